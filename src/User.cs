/*
 * Maps one row of the User table for LINQ to SQL, with setters that act only on a real change: the
 * partial hook, PropertyChanging, the store, PropertyChanged, then the second hook. The user's
 * days are kept in an EntitySet whose add and remove callbacks set or clear each day's User, so
 * each day added to DAYS gets this user as its User.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MyCalManager
{
	[Table]
	public partial class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _UserName;
		
		private string _Name;
		
		private string _Vorname;
		
		/// <summary>
		/// Created once in the constructor and never replaced; the DAYS setter refills it instead.
		/// </summary>
		private EntitySet<DAYS> _DAYS;

#pragma warning disable 1591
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
		
		/// <summary>
		/// The attach and detach callbacks keep each day's User reference and UserID in step
		/// with this collection.
		/// </summary>
		public User()
		{
			this._DAYS = new EntitySet<DAYS>(new Action<DAYS>(this.attach_DAYS), new Action<DAYS>(this.detach_DAYS));
			OnCreated();
		}
		
		/// <summary>
		/// The columns stand in the order ID, UserName, Name, Vorname: ImportTool inserts users by
		/// position in that order.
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
		/// As with the other non-key columns, UpdateCheck.Never leaves UserName out of the conflict
		/// check, so an update matches on ID alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vorname", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// There is no IsForeignKey here: the key lives in DAYS.UserID, which makes this side the
		/// parent, and reading the set can query the days whose UserID equals this ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DAYS", Storage="_DAYS", ThisKey="ID", OtherKey="UserID")]
		public EntitySet<DAYS> DAYS
		{
			get
			{
				return this._DAYS;
			}
			set
			{
				// Assign keeps the same EntitySet object and takes the given days as its contents,
				// so code holding the set sees the new days.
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_DAYS(DAYS entity)
		{
			// The user raises PropertyChanging although none of its columns change, so a context
			// tracking the user notes it before the day is relinked.
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		/// <summary>
		/// Detaching a day, as DAYS.Clear() does before a user is deleted, leaves it with no UserID.
		/// </summary>
		private void detach_DAYS(DAYS entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
#pragma warning restore 1591
	}
}
