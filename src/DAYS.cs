/*
 * Maps one row of a DAYS table, holding a DateTime, a required decimal and two optional decimals,
 * and links it to many Breakfast entries and at most one User. Column setters follow the same
 * order: skip equal values, run the hook, notify before, write, notify after. The Breakfast
 * collection is an EntitySet whose attach and detach callbacks assign each entry's own DAYS
 * reference, so changing either side also keeps the entry's DAYID in step. The User setter does
 * the same from the child side, updating that user's DAYS collection and the UserID key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MyCalManager
{
	[Table]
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
		
		private EntityRef<User> _User;

#pragma warning disable 1591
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
			// The callbacks run when entries are added to or removed from the set. Each one
			// assigns the entry's DAYS, whose setter updates DAYID and, finding its own work
			// already done, does not loop back into this set.
			this._Breakfast = new EntitySet<Breakfast>(new Action<Breakfast>(this.attach_Breakfast), new Action<Breakfast>(this.detach_Breakfast));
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
		
		/// <summary>
		/// UserID is nullable, so a day can exist without a user; clearing User sets it back to
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// After the owning User is loaded or assigned, the owner can change only
					// through User, which keeps the key and the reference consistent.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timekey", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Decimal(18,1) NOT NULL keeps one fractional digit, while the other decimal columns here
		/// have scale 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gewicht", DbType="Decimal(18,1) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DAYS_Breakfast", Storage="_Breakfast", ThisKey="ID", OtherKey="DAYID")]
		public EntitySet<Breakfast> Breakfast
		{
			get
			{
				return this._Breakfast;
			}
			set
			{
				// Assign replaces the contents of the existing set, not the set object, so the
				// callbacks wired in the constructor stay attached.
				this._Breakfast.Assign(value);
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
				// A first assignment of null still passes this check, marking the reference as
				// assigned and leaving UserID null.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old user's collection is touched, so any call that
						// reaches back into this setter finds the reference already gone.
						this._User.Entity = null;
						previousValue.DAYS.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.DAYS.Add(this);
						// Written to the field, not through UserID, whose setter throws once the
						// reference is assigned.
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
		
		/// <summary>
		/// Raised before a field is written so that a listener can record the prior state; with no
		/// handler nothing is called.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises this day's changing event, then points the entry at this day; the entry's setter
		/// removes it from any previous day and copies this day's ID into its DAYID.
		/// </summary>
		private void attach_Breakfast(Breakfast entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = this;
		}
		
		/// <summary>
		/// Clearing the entry's DAYS also resets its DAYID to 0.
		/// </summary>
		private void detach_Breakfast(Breakfast entity)
		{
			this.SendPropertyChanging();
			entity.DAYS = null;
		}
#pragma warning restore 1591
	}
}
