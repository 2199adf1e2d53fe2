/*
 * Maps one row of the Lunch table for LINQ to SQL. Each column sits in a private field behind a
 * property whose setter acts only on a real change, in this order: the partial On…Changing hook,
 * PropertyChanging, the store, PropertyChanged with the property's name, then the On…Changed hook.
 * A change reaches the DataContext through PropertyChanging, which fires before the new value is
 * stored. DAYID and the Lunch_DAYS reference describe the same link to a DAYS row.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MyCalManager
{
	[Table]
	public partial class Lunch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, empty-named args instance serves every PropertyChanging event on a Lunch
		/// entry.
		/// </summary>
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

		private EntityRef<DAYS> _Lunch_DAYS;

#pragma warning disable 1591
		#region Extensibility Method Definitions
		/// <summary>
		/// These hooks are empty unless another part of the partial class implements them; without
		/// an implementation their calls do nothing, so validation or defaults belong there and not
		/// in the setters.
		/// </summary>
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
		
		/// <summary>
		/// _Lunch_DAYS starts empty, so DAYID can be written directly until a day is loaded or
		/// assigned.
		/// </summary>
		public Lunch()
		{
			this._Lunch_DAYS = default(EntityRef<DAYS>);
			OnCreated();
		}
		
		/// <summary>
		/// IDENTITY with IsDbGenerated means the database picks the ID: a new entry keeps 0 until
		/// SubmitChanges inserts it, and AutoSync.OnInsert then reads the generated value back into
		/// this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Writing the value already held raises no event, so the DataContext records no
				// change for it.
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
		
		/// <summary>
		/// UpdateCheck.Never keeps this column out of the conflict check of an UPDATE; with every
		/// non-key column set this way, only the ID decides which row is updated, and the last
		/// write wins.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DAYID", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once the day is loaded or assigned, a new key here would contradict it, so
					// the entry has to be moved through Lunch_DAYS instead; writing the unchanged
					// value never gets this far because the outer check stops it.
					if (this._Lunch_DAYS.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Item", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Decimal(18,0) keeps no digits after the point, so a quantity such as 12.5 set here does
		/// not come back from the database unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Menge", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kal", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kh", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fett", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eiweiss", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWPoints", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// The association is named DAYS_Lunch and joins DAYID to DAYS.ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Lunch", Storage="_Lunch_DAYS", ThisKey="DAYID", OtherKey="ID", IsForeignKey=true)]
		public DAYS Lunch_DAYS
		{
			get
			{
				// Through the EntityRef, the first read may fetch the day from the database when
				// the context loads references on demand; later reads return the same object.
				return this._Lunch_DAYS.Entity;
			}
			set
			{
				// Only a different day object raises the events; once stored in the EntityRef, the
				// day blocks direct writes to DAYID.
				if ((this._Lunch_DAYS.Entity != value))
				{
					this.SendPropertyChanging();
					this._Lunch_DAYS.Entity = value;
					this.SendPropertyChanged("Lunch_DAYS");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared args carry no property name, so a PropertyChanging listener learns
				// which entry is about to change but not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A fresh args object is built each time because it carries the changed property's
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
#pragma warning restore 1591
	}
}
