#pragma warning disable 1591

namespace MyCalManager.OldDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="userDB")]
	public partial class OldUserDB : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
    public OldUserDB(string connection) : 
            base(connection, mappingSource)
        {
            OnCreated();
        }
		
		public OldUserDB(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public OldUserDB(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public OldUserDB(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<Breakfast> Breakfast
		{
			get
			{
				return this.GetTable<Breakfast>();
			}
		}
		
		public System.Data.Linq.Table<DAYS> DAYS
		{
			get
			{
				return this.GetTable<DAYS>();
			}
		}
		
		public System.Data.Linq.Table<Dinner> Dinner
		{
			get
			{
				return this.GetTable<Dinner>();
			}
		}
		
		public System.Data.Linq.Table<Else> Else
		{
			get
			{
				return this.GetTable<Else>();
			}
		}
		
		public System.Data.Linq.Table<Lunch> Lunch
		{
			get
			{
				return this.GetTable<Lunch>();
			}
		}
		
		public System.Data.Linq.Table<User> User
		{
			get
			{
				return this.GetTable<User>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Breakfast")]
	public partial class Breakfast : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _DAYID;
		
		private string _Item;
		
		private System.Nullable<decimal> _Menge;
		
		private System.Nullable<decimal> _Kal;
		
		private System.Nullable<decimal> _Kh;
		
		private System.Nullable<decimal> _Fett;
		
		private System.Nullable<decimal> _Eiweiss;
		
		private System.Nullable<decimal> _WWPoints;
		
		private EntityRef<DAYS> _DAYS;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDAYIDChanging(int value);
    partial void OnDAYIDChanged();
    partial void OnItemChanging(string value);
    partial void OnItemChanged();
    partial void OnMengeChanging(System.Nullable<decimal> value);
    partial void OnMengeChanged();
    partial void OnKalChanging(System.Nullable<decimal> value);
    partial void OnKalChanged();
    partial void OnKhChanging(System.Nullable<decimal> value);
    partial void OnKhChanged();
    partial void OnFettChanging(System.Nullable<decimal> value);
    partial void OnFettChanged();
    partial void OnEiweissChanging(System.Nullable<decimal> value);
    partial void OnEiweissChanged();
    partial void OnWWPointsChanging(System.Nullable<decimal> value);
    partial void OnWWPointsChanged();
    #endregion
		
		public Breakfast()
		{
			this._DAYS = default(EntityRef<DAYS>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DAYID", DbType="Int NOT NULL")]
		public int DAYID
		{
			get
			{
				return this._DAYID;
			}
			set
			{
				if ((this._DAYID != value))
				{
					if (this._DAYS.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDAYIDChanging(value);
					this.SendPropertyChanging();
					this._DAYID = value;
					this.SendPropertyChanged("DAYID");
					this.OnDAYIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Item", DbType="VarChar(100)")]
		public string Item
		{
			get
			{
				return this._Item;
			}
			set
			{
				if ((this._Item != value))
				{
					this.OnItemChanging(value);
					this.SendPropertyChanging();
					this._Item = value;
					this.SendPropertyChanged("Item");
					this.OnItemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Menge", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Menge
		{
			get
			{
				return this._Menge;
			}
			set
			{
				if ((this._Menge != value))
				{
					this.OnMengeChanging(value);
					this.SendPropertyChanging();
					this._Menge = value;
					this.SendPropertyChanged("Menge");
					this.OnMengeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kal", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kal
		{
			get
			{
				return this._Kal;
			}
			set
			{
				if ((this._Kal != value))
				{
					this.OnKalChanging(value);
					this.SendPropertyChanging();
					this._Kal = value;
					this.SendPropertyChanged("Kal");
					this.OnKalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kh", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kh
		{
			get
			{
				return this._Kh;
			}
			set
			{
				if ((this._Kh != value))
				{
					this.OnKhChanging(value);
					this.SendPropertyChanging();
					this._Kh = value;
					this.SendPropertyChanged("Kh");
					this.OnKhChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fett", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Fett
		{
			get
			{
				return this._Fett;
			}
			set
			{
				if ((this._Fett != value))
				{
					this.OnFettChanging(value);
					this.SendPropertyChanging();
					this._Fett = value;
					this.SendPropertyChanged("Fett");
					this.OnFettChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eiweiss", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Eiweiss
		{
			get
			{
				return this._Eiweiss;
			}
			set
			{
				if ((this._Eiweiss != value))
				{
					this.OnEiweissChanging(value);
					this.SendPropertyChanging();
					this._Eiweiss = value;
					this.SendPropertyChanged("Eiweiss");
					this.OnEiweissChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWPoints", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> WWPoints
		{
			get
			{
				return this._WWPoints;
			}
			set
			{
				if ((this._WWPoints != value))
				{
					this.OnWWPointsChanging(value);
					this.SendPropertyChanging();
					this._WWPoints = value;
					this.SendPropertyChanged("WWPoints");
					this.OnWWPointsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Breakfast", Storage="_DAYS", ThisKey="DAYID", OtherKey="ID", IsForeignKey=true)]
		public DAYS DAYS
		{
			get
			{
				return this._DAYS.Entity;
			}
			set
			{
				DAYS previousValue = this._DAYS.Entity;
				if (((previousValue != value) 
							|| (this._DAYS.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DAYS.Entity = null;
						previousValue.Breakfast.Remove(this);
					}
					this._DAYS.Entity = value;
					if ((value != null))
					{
						value.Breakfast.Add(this);
						this._DAYID = value.ID;
					}
					else
					{
						this._DAYID = default(int);
					}
					this.SendPropertyChanged("DAYS");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DAYS")]
	public partial class DAYS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _UserID;
		
		private System.DateTime _Timekey;
		
		private decimal _Gewicht;
		
		private System.Nullable<decimal> _Kal;
		
		private System.Nullable<decimal> _WWPoints;
		
		private EntitySet<Breakfast> _Breakfast;
		
		private EntitySet<Dinner> _Dinner;
		
		private EntitySet<Else> _Else;
		
		private EntitySet<Lunch> _Lunch;
		
		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUserIDChanging(System.Nullable<int> value);
    partial void OnUserIDChanged();
    partial void OnTimekeyChanging(System.DateTime value);
    partial void OnTimekeyChanged();
    partial void OnGewichtChanging(decimal value);
    partial void OnGewichtChanged();
    partial void OnKalChanging(System.Nullable<decimal> value);
    partial void OnKalChanged();
    partial void OnWWPointsChanging(System.Nullable<decimal> value);
    partial void OnWWPointsChanged();
    #endregion
		
		public DAYS()
		{
			this._Breakfast = new EntitySet<Breakfast>(new Action<Breakfast>(this.attach_Breakfast), new Action<Breakfast>(this.detach_Breakfast));
			this._Dinner = new EntitySet<Dinner>(new Action<Dinner>(this.attach_Dinner), new Action<Dinner>(this.detach_Dinner));
			this._Else = new EntitySet<Else>(new Action<Else>(this.attach_Else), new Action<Else>(this.detach_Else));
			this._Lunch = new EntitySet<Lunch>(new Action<Lunch>(this.attach_Lunch), new Action<Lunch>(this.detach_Lunch));
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int")]
		public System.Nullable<int> UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserIDChanging(value);
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
					this.OnUserIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timekey", DbType="DateTime NOT NULL")]
		public System.DateTime Timekey
		{
			get
			{
				return this._Timekey;
			}
			set
			{
				if ((this._Timekey != value))
				{
					this.OnTimekeyChanging(value);
					this.SendPropertyChanging();
					this._Timekey = value;
					this.SendPropertyChanged("Timekey");
					this.OnTimekeyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gewicht", DbType="Decimal(18,1) NOT NULL")]
		public decimal Gewicht
		{
			get
			{
				return this._Gewicht;
			}
			set
			{
				if ((this._Gewicht != value))
				{
					this.OnGewichtChanging(value);
					this.SendPropertyChanging();
					this._Gewicht = value;
					this.SendPropertyChanged("Gewicht");
					this.OnGewichtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kal", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kal
		{
			get
			{
				return this._Kal;
			}
			set
			{
				if ((this._Kal != value))
				{
					this.OnKalChanging(value);
					this.SendPropertyChanging();
					this._Kal = value;
					this.SendPropertyChanged("Kal");
					this.OnKalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWPoints", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> WWPoints
		{
			get
			{
				return this._WWPoints;
			}
			set
			{
				if ((this._WWPoints != value))
				{
					this.OnWWPointsChanging(value);
					this.SendPropertyChanging();
					this._WWPoints = value;
					this.SendPropertyChanged("WWPoints");
					this.OnWWPointsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Breakfast", Storage="_Breakfast", ThisKey="ID", OtherKey="DAYID")]
		public EntitySet<Breakfast> Breakfast
		{
			get
			{
				return this._Breakfast;
			}
			set
			{
				this._Breakfast.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Dinner", Storage="_Dinner", ThisKey="ID", OtherKey="DAYID")]
		public EntitySet<Dinner> Dinner
		{
			get
			{
				return this._Dinner;
			}
			set
			{
				this._Dinner.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Else", Storage="_Else", ThisKey="ID", OtherKey="DAYID")]
		public EntitySet<Else> Else
		{
			get
			{
				return this._Else;
			}
			set
			{
				this._Else.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Lunch", Storage="_Lunch", ThisKey="ID", OtherKey="DAYID")]
		public EntitySet<Lunch> Lunch
		{
			get
			{
				return this._Lunch;
			}
			set
			{
				this._Lunch.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DAYS", Storage="_User", ThisKey="UserID", OtherKey="ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.DAYS.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.DAYS.Add(this);
						this._UserID = value.ID;
					}
					else
					{
						this._UserID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Breakfast(Breakfast entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = this;
		}
		
		private void detach_Breakfast(Breakfast entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = null;
		}
		
		private void attach_Dinner(Dinner entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = this;
		}
		
		private void detach_Dinner(Dinner entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = null;
		}
		
		private void attach_Else(Else entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = this;
		}
		
		private void detach_Else(Else entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = null;
		}
		
		private void attach_Lunch(Lunch entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = this;
		}
		
		private void detach_Lunch(Lunch entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dinner")]
	public partial class Dinner : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _DAYID;
		
		private string _Item;
		
		private System.Nullable<decimal> _Menge;
		
		private System.Nullable<decimal> _Kal;
		
		private System.Nullable<decimal> _Kh;
		
		private System.Nullable<decimal> _Fett;
		
		private System.Nullable<decimal> _Eiweiss;
		
		private System.Nullable<decimal> _WWPoints;
		
		private EntityRef<DAYS> _DAYS;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDAYIDChanging(int value);
    partial void OnDAYIDChanged();
    partial void OnItemChanging(string value);
    partial void OnItemChanged();
    partial void OnMengeChanging(System.Nullable<decimal> value);
    partial void OnMengeChanged();
    partial void OnKalChanging(System.Nullable<decimal> value);
    partial void OnKalChanged();
    partial void OnKhChanging(System.Nullable<decimal> value);
    partial void OnKhChanged();
    partial void OnFettChanging(System.Nullable<decimal> value);
    partial void OnFettChanged();
    partial void OnEiweissChanging(System.Nullable<decimal> value);
    partial void OnEiweissChanged();
    partial void OnWWPointsChanging(System.Nullable<decimal> value);
    partial void OnWWPointsChanged();
    #endregion
		
		public Dinner()
		{
			this._DAYS = default(EntityRef<DAYS>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DAYID", DbType="Int NOT NULL")]
		public int DAYID
		{
			get
			{
				return this._DAYID;
			}
			set
			{
				if ((this._DAYID != value))
				{
					if (this._DAYS.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDAYIDChanging(value);
					this.SendPropertyChanging();
					this._DAYID = value;
					this.SendPropertyChanged("DAYID");
					this.OnDAYIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Item", DbType="VarChar(100)")]
		public string Item
		{
			get
			{
				return this._Item;
			}
			set
			{
				if ((this._Item != value))
				{
					this.OnItemChanging(value);
					this.SendPropertyChanging();
					this._Item = value;
					this.SendPropertyChanged("Item");
					this.OnItemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Menge", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Menge
		{
			get
			{
				return this._Menge;
			}
			set
			{
				if ((this._Menge != value))
				{
					this.OnMengeChanging(value);
					this.SendPropertyChanging();
					this._Menge = value;
					this.SendPropertyChanged("Menge");
					this.OnMengeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kal", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kal
		{
			get
			{
				return this._Kal;
			}
			set
			{
				if ((this._Kal != value))
				{
					this.OnKalChanging(value);
					this.SendPropertyChanging();
					this._Kal = value;
					this.SendPropertyChanged("Kal");
					this.OnKalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kh", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kh
		{
			get
			{
				return this._Kh;
			}
			set
			{
				if ((this._Kh != value))
				{
					this.OnKhChanging(value);
					this.SendPropertyChanging();
					this._Kh = value;
					this.SendPropertyChanged("Kh");
					this.OnKhChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fett", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Fett
		{
			get
			{
				return this._Fett;
			}
			set
			{
				if ((this._Fett != value))
				{
					this.OnFettChanging(value);
					this.SendPropertyChanging();
					this._Fett = value;
					this.SendPropertyChanged("Fett");
					this.OnFettChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eiweiss", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Eiweiss
		{
			get
			{
				return this._Eiweiss;
			}
			set
			{
				if ((this._Eiweiss != value))
				{
					this.OnEiweissChanging(value);
					this.SendPropertyChanging();
					this._Eiweiss = value;
					this.SendPropertyChanged("Eiweiss");
					this.OnEiweissChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWPoints", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> WWPoints
		{
			get
			{
				return this._WWPoints;
			}
			set
			{
				if ((this._WWPoints != value))
				{
					this.OnWWPointsChanging(value);
					this.SendPropertyChanging();
					this._WWPoints = value;
					this.SendPropertyChanged("WWPoints");
					this.OnWWPointsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Dinner", Storage="_DAYS", ThisKey="DAYID", OtherKey="ID", IsForeignKey=true)]
		public DAYS DAYS
		{
			get
			{
				return this._DAYS.Entity;
			}
			set
			{
				DAYS previousValue = this._DAYS.Entity;
				if (((previousValue != value) 
							|| (this._DAYS.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DAYS.Entity = null;
						previousValue.Dinner.Remove(this);
					}
					this._DAYS.Entity = value;
					if ((value != null))
					{
						value.Dinner.Add(this);
						this._DAYID = value.ID;
					}
					else
					{
						this._DAYID = default(int);
					}
					this.SendPropertyChanged("DAYS");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Else")]
	public partial class Else : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _DAYID;
		
		private string _Item;
		
		private System.Nullable<decimal> _Menge;
		
		private System.Nullable<decimal> _Kal;
		
		private System.Nullable<decimal> _Kh;
		
		private System.Nullable<decimal> _Fett;
		
		private System.Nullable<decimal> _Eiweiss;
		
		private System.Nullable<decimal> _WWPoints;
		
		private EntityRef<DAYS> _DAYS;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDAYIDChanging(int value);
    partial void OnDAYIDChanged();
    partial void OnItemChanging(string value);
    partial void OnItemChanged();
    partial void OnMengeChanging(System.Nullable<decimal> value);
    partial void OnMengeChanged();
    partial void OnKalChanging(System.Nullable<decimal> value);
    partial void OnKalChanged();
    partial void OnKhChanging(System.Nullable<decimal> value);
    partial void OnKhChanged();
    partial void OnFettChanging(System.Nullable<decimal> value);
    partial void OnFettChanged();
    partial void OnEiweissChanging(System.Nullable<decimal> value);
    partial void OnEiweissChanged();
    partial void OnWWPointsChanging(System.Nullable<decimal> value);
    partial void OnWWPointsChanged();
    #endregion
		
		public Else()
		{
			this._DAYS = default(EntityRef<DAYS>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DAYID", DbType="Int NOT NULL")]
		public int DAYID
		{
			get
			{
				return this._DAYID;
			}
			set
			{
				if ((this._DAYID != value))
				{
					if (this._DAYS.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDAYIDChanging(value);
					this.SendPropertyChanging();
					this._DAYID = value;
					this.SendPropertyChanged("DAYID");
					this.OnDAYIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Item", DbType="VarChar(100)")]
		public string Item
		{
			get
			{
				return this._Item;
			}
			set
			{
				if ((this._Item != value))
				{
					this.OnItemChanging(value);
					this.SendPropertyChanging();
					this._Item = value;
					this.SendPropertyChanged("Item");
					this.OnItemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Menge", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Menge
		{
			get
			{
				return this._Menge;
			}
			set
			{
				if ((this._Menge != value))
				{
					this.OnMengeChanging(value);
					this.SendPropertyChanging();
					this._Menge = value;
					this.SendPropertyChanged("Menge");
					this.OnMengeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kal", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kal
		{
			get
			{
				return this._Kal;
			}
			set
			{
				if ((this._Kal != value))
				{
					this.OnKalChanging(value);
					this.SendPropertyChanging();
					this._Kal = value;
					this.SendPropertyChanged("Kal");
					this.OnKalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kh", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kh
		{
			get
			{
				return this._Kh;
			}
			set
			{
				if ((this._Kh != value))
				{
					this.OnKhChanging(value);
					this.SendPropertyChanging();
					this._Kh = value;
					this.SendPropertyChanged("Kh");
					this.OnKhChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fett", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Fett
		{
			get
			{
				return this._Fett;
			}
			set
			{
				if ((this._Fett != value))
				{
					this.OnFettChanging(value);
					this.SendPropertyChanging();
					this._Fett = value;
					this.SendPropertyChanged("Fett");
					this.OnFettChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eiweiss", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Eiweiss
		{
			get
			{
				return this._Eiweiss;
			}
			set
			{
				if ((this._Eiweiss != value))
				{
					this.OnEiweissChanging(value);
					this.SendPropertyChanging();
					this._Eiweiss = value;
					this.SendPropertyChanged("Eiweiss");
					this.OnEiweissChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWPoints", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> WWPoints
		{
			get
			{
				return this._WWPoints;
			}
			set
			{
				if ((this._WWPoints != value))
				{
					this.OnWWPointsChanging(value);
					this.SendPropertyChanging();
					this._WWPoints = value;
					this.SendPropertyChanged("WWPoints");
					this.OnWWPointsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Else", Storage="_DAYS", ThisKey="DAYID", OtherKey="ID", IsForeignKey=true)]
		public DAYS DAYS
		{
			get
			{
				return this._DAYS.Entity;
			}
			set
			{
				DAYS previousValue = this._DAYS.Entity;
				if (((previousValue != value) 
							|| (this._DAYS.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DAYS.Entity = null;
						previousValue.Else.Remove(this);
					}
					this._DAYS.Entity = value;
					if ((value != null))
					{
						value.Else.Add(this);
						this._DAYID = value.ID;
					}
					else
					{
						this._DAYID = default(int);
					}
					this.SendPropertyChanged("DAYS");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Lunch")]
	public partial class Lunch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _DAYID;
		
		private string _Item;
		
		private System.Nullable<decimal> _Menge;
		
		private System.Nullable<decimal> _Kal;
		
		private System.Nullable<decimal> _Kh;
		
		private System.Nullable<decimal> _Fett;
		
		private System.Nullable<decimal> _Eiweiss;
		
		private System.Nullable<decimal> _WWPoints;
		
		private EntityRef<DAYS> _DAYS;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDAYIDChanging(int value);
    partial void OnDAYIDChanged();
    partial void OnItemChanging(string value);
    partial void OnItemChanged();
    partial void OnMengeChanging(System.Nullable<decimal> value);
    partial void OnMengeChanged();
    partial void OnKalChanging(System.Nullable<decimal> value);
    partial void OnKalChanged();
    partial void OnKhChanging(System.Nullable<decimal> value);
    partial void OnKhChanged();
    partial void OnFettChanging(System.Nullable<decimal> value);
    partial void OnFettChanged();
    partial void OnEiweissChanging(System.Nullable<decimal> value);
    partial void OnEiweissChanged();
    partial void OnWWPointsChanging(System.Nullable<decimal> value);
    partial void OnWWPointsChanged();
    #endregion
		
		public Lunch()
		{
			this._DAYS = default(EntityRef<DAYS>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DAYID", DbType="Int NOT NULL")]
		public int DAYID
		{
			get
			{
				return this._DAYID;
			}
			set
			{
				if ((this._DAYID != value))
				{
					if (this._DAYS.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDAYIDChanging(value);
					this.SendPropertyChanging();
					this._DAYID = value;
					this.SendPropertyChanged("DAYID");
					this.OnDAYIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Item", DbType="VarChar(100)")]
		public string Item
		{
			get
			{
				return this._Item;
			}
			set
			{
				if ((this._Item != value))
				{
					this.OnItemChanging(value);
					this.SendPropertyChanging();
					this._Item = value;
					this.SendPropertyChanged("Item");
					this.OnItemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Menge", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Menge
		{
			get
			{
				return this._Menge;
			}
			set
			{
				if ((this._Menge != value))
				{
					this.OnMengeChanging(value);
					this.SendPropertyChanging();
					this._Menge = value;
					this.SendPropertyChanged("Menge");
					this.OnMengeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kal", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kal
		{
			get
			{
				return this._Kal;
			}
			set
			{
				if ((this._Kal != value))
				{
					this.OnKalChanging(value);
					this.SendPropertyChanging();
					this._Kal = value;
					this.SendPropertyChanged("Kal");
					this.OnKalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kh", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Kh
		{
			get
			{
				return this._Kh;
			}
			set
			{
				if ((this._Kh != value))
				{
					this.OnKhChanging(value);
					this.SendPropertyChanging();
					this._Kh = value;
					this.SendPropertyChanged("Kh");
					this.OnKhChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fett", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Fett
		{
			get
			{
				return this._Fett;
			}
			set
			{
				if ((this._Fett != value))
				{
					this.OnFettChanging(value);
					this.SendPropertyChanging();
					this._Fett = value;
					this.SendPropertyChanged("Fett");
					this.OnFettChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eiweiss", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Eiweiss
		{
			get
			{
				return this._Eiweiss;
			}
			set
			{
				if ((this._Eiweiss != value))
				{
					this.OnEiweissChanging(value);
					this.SendPropertyChanging();
					this._Eiweiss = value;
					this.SendPropertyChanged("Eiweiss");
					this.OnEiweissChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWPoints", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> WWPoints
		{
			get
			{
				return this._WWPoints;
			}
			set
			{
				if ((this._WWPoints != value))
				{
					this.OnWWPointsChanging(value);
					this.SendPropertyChanging();
					this._WWPoints = value;
					this.SendPropertyChanged("WWPoints");
					this.OnWWPointsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Lunch", Storage="_DAYS", ThisKey="DAYID", OtherKey="ID", IsForeignKey=true)]
		public DAYS DAYS
		{
			get
			{
				return this._DAYS.Entity;
			}
			set
			{
				DAYS previousValue = this._DAYS.Entity;
				if (((previousValue != value) 
							|| (this._DAYS.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DAYS.Entity = null;
						previousValue.Lunch.Remove(this);
					}
					this._DAYS.Entity = value;
					if ((value != null))
					{
						value.Lunch.Add(this);
						this._DAYID = value.ID;
					}
					else
					{
						this._DAYID = default(int);
					}
					this.SendPropertyChanged("DAYS");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[User]")]
	public partial class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _UserName;
		
		private string _Name;
		
		private string _Vorname;
		
		private EntitySet<DAYS> _DAYS;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnVornameChanging(string value);
    partial void OnVornameChanged();
    #endregion
		
		public User()
		{
			this._DAYS = new EntitySet<DAYS>(new Action<DAYS>(this.attach_DAYS), new Action<DAYS>(this.detach_DAYS));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(100)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vorname", DbType="NVarChar(100)")]
		public string Vorname
		{
			get
			{
				return this._Vorname;
			}
			set
			{
				if ((this._Vorname != value))
				{
					this.OnVornameChanging(value);
					this.SendPropertyChanging();
					this._Vorname = value;
					this.SendPropertyChanged("Vorname");
					this.OnVornameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DAYS", Storage="_DAYS", ThisKey="ID", OtherKey="UserID")]
		public EntitySet<DAYS> DAYS
		{
			get
			{
				return this._DAYS;
			}
			set
			{
				this._DAYS.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_DAYS(DAYS entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_DAYS(DAYS entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
	}
}
#pragma warning restore 1591
