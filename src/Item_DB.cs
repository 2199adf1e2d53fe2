/*
 * Maps the ItemDB database for LINQ to SQL. Item_DBDataContext connects using a mapping read from
 * the attributes on Kalo, and its Kalo property exposes the queryable table. Each Kalo row keeps
 * its columns in private fields behind properties. Those properties raise PropertyChanging before
 * and PropertyChanged after an actual change, which lets the context track edits to loaded rows
 * and write them on SubmitChanges. The partial hooks called around construction and each change do
 * nothing unless an implementing declaration exists.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace MyCalManager
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ItemDB")]
	public partial class Item_DBDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One instance is shared by every context, so the attribute mapping is built once rather
		/// than once per context. The constructors that take no mappingSource argument pass this
		/// one to the base.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
	    #region Extensibility Method Definitions
	    partial void OnCreated();
	    #endregion
		
		/// <summary>
		/// Each constructor hands its connection (a string or an IDbConnection) to DataContext and
		/// only then calls OnCreated, so any setup in that hook runs after the base is initialised.
		/// </summary>
		public Item_DBDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public Item_DBDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public Item_DBDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public Item_DBDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		/// <summary>
		/// Returns this context's table for Kalo. Queries over it become SQL against dbo.Kalo, and
		/// rows read or attached through it are tracked by this context.
		/// </summary>
		public System.Data.Linq.Table<Kalo> Kalo
		{
			get
			{
				return this.GetTable<Kalo>();
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Kalo")]
	public partial class Kalo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single reused argument object with an empty property name, because
		/// SendPropertyChanging never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private short _ID;
		
		private string _Nahrungsmittel;
		
		private System.Nullable<int> _Kcal;
		
		private System.Nullable<float> _Fett;
		
		private System.Nullable<float> _Kh;
		
		private System.Nullable<float> _Eiweiß;
		
		private string _Rubrik;
		
		private System.Nullable<double> _WWPoints;
		
	    #region Extensibility Method Definitions
	    partial void OnCreated();
		partial void OnIDChanging(short value);
		partial void OnIDChanged();
		partial void OnNahrungsmittelChanging(string value);
		partial void OnNahrungsmittelChanged();
		partial void OnKcalChanging(int? value);
		partial void OnKcalChanged();
		partial void OnFettChanging(float? value);
		partial void OnFettChanged();
		partial void OnKhChanging(float? value);
		partial void OnKhChanged();
		partial void OnEiweißChanging(float? value);
		partial void OnEiweißChanged();
		partial void OnRubrikChanging(string value);
		partial void OnRubrikChanged();
		partial void OnWWPointsChanging(double? value);
		partial void OnWWPointsChanged();
	    #endregion
		
		public Kalo()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The context identifies a row by this primary key. SmallInt only holds -32768 to 32767,
		/// the same range as short.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the value already stored raises no events and calls no hooks. The
				// order matters: the Changing hook and event run while the old value is still
				// stored, so a listener can capture it. Only then is the field set and
				// PropertyChanged raised with the property's name.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nahrungsmittel", DbType="NVarChar(100)")]
		public string Nahrungsmittel
		{
			get
			{
				return this._Nahrungsmittel;
			}
			set
			{
				if ((this._Nahrungsmittel != value))
				{
					this.OnNahrungsmittelChanging(value);
					this.SendPropertyChanging();
					this._Nahrungsmittel = value;
					this.SendPropertyChanged("Nahrungsmittel");
					this.OnNahrungsmittelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kcal", DbType="Int")]
		public System.Nullable<int> Kcal
		{
			get
			{
				return this._Kcal;
			}
			set
			{
				// This is lifted != on nullables: null to null is no change, while null to 5 or 5
				// to null is a change.
				if ((this._Kcal != value))
				{
					this.OnKcalChanging(value);
					this.SendPropertyChanging();
					this._Kcal = value;
					this.SendPropertyChanged("Kcal");
					this.OnKcalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fett", DbType="Real")]
		public System.Nullable<float> Fett
		{
			get
			{
				return this._Fett;
			}
			set
			{
				// NaN never equals itself, so assigning NaN over NaN still raises both events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kh", DbType="Real")]
		public System.Nullable<float> Kh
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eiweiß", DbType="Real")]
		public System.Nullable<float> Eiweiß
		{
			get
			{
				return this._Eiweiß;
			}
			set
			{
				if ((this._Eiweiß != value))
				{
					this.OnEiweißChanging(value);
					this.SendPropertyChanging();
					this._Eiweiß = value;
					this.SendPropertyChanged("Eiweiß");
					this.OnEiweißChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rubrik", DbType="NVarChar(100)")]
		public string Rubrik
		{
			get
			{
				return this._Rubrik;
			}
			set
			{
				if ((this._Rubrik != value))
				{
					this.OnRubrikChanging(value);
					this.SendPropertyChanging();
					this._Rubrik = value;
					this.SendPropertyChanged("Rubrik");
					this.OnRubrikChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Float here is the 8-byte type and maps to double; the Real columns are 4-byte and
		/// map to float.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWPoints", DbType="Float")]
		public System.Nullable<double> WWPoints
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Uses the shared empty-name args. With no subscribers nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the Changing event, this creates new args carrying the property name on every
		/// call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
