/*
 * Maps one row of a Breakfast table to an object that LINQ to SQL can load, track and save. Each
 * column setter ignores an equal value; otherwise it runs its partial hook, raises
 * PropertyChanging, writes the field, raises PropertyChanged and runs the after-hook, so listeners
 * see the old state first. The DAYS reference and the DAYID key are kept in step: assigning DAYS
 * updates the owning day's Breakfast collection and copies its ID. Once that reference is loaded
 * or assigned, DAYID can no longer be set directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MyCalManager
{
	[Table]
	public partial class Breakfast : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every changing event, so a
		/// listener learns only that this entity is about to change, not which property.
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
		
		/// <summary>
		/// Stays unloaded and unassigned until the runtime loads it or the DAYS setter writes it;
		/// the DAYID setter checks exactly that state.
		/// </summary>
		private EntityRef<DAYS> _DAYS;

#pragma warning disable 1591
		#region Extensibility Method Definitions
		/// <summary>
		/// These are declared without bodies; if no other part of this partial class implements
		/// one, the compiler drops every call to it.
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
		
		public Breakfast()
		{
			this._DAYS = default(EntityRef<DAYS>);
			OnCreated();
		}
		
		/// <summary>
		/// The database fills ID on insert and the value is copied back into _ID afterwards, so a
		/// new object holds 0 until it has been submitted.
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
		/// UpdateCheck.Never leaves this column out of the concurrency check when an update is
		/// sent, as for every non-key column here.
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
					// Once DAYS is loaded or assigned, the key may change only through DAYS; a
					// different number here throws, while the same number already returned above
					// without error.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Menge", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Menge
		{
			get
			{
				return this._Menge;
			}
			set
			{
				// The lifted comparison treats two nulls as equal but null and 0 as different, so
				// changing Menge from null to 0 raises both events.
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
				// The second condition lets a first assignment of null through, which marks the
				// reference as assigned and sets DAYID to 0.
				if (((previousValue != value) 
							|| (this._DAYS.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the removal because Remove runs the old
						// day's detach callback, which sets DAYS to null again; that nested call
						// finds the reference already null and assigned and does nothing, so no
						// loop arises.
						this._DAYS.Entity = null;
						previousValue.Breakfast.Remove(this);
					}
					this._DAYS.Entity = value;
					if ((value != null))
					{
						// Add runs the new day's attach callback, which assigns this same day
						// back; the nested call sees no change and returns. Moving from a day with
						// ID 3 to one with ID 7 leaves this entry only in the second day's set and
						// DAYID 7.
						value.Breakfast.Add(this);
						// Written to the field because the DAYID setter would now throw; no DAYID
						// change event is raised.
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
		
		/// <summary>
		/// Raised before a field is written so a listener can record the old values; nothing
		/// happens when no handler is attached.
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
#pragma warning restore 1591
	}
}
