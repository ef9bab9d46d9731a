#pragma warning disable 1591

namespace LINQDAL {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Taxi")]
	public class TaxiDataContext : System.Data.Linq.DataContext {
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public TaxiDataContext() : 
				base(global::LinqDAL.Properties.Settings.Default.TaxiConnectionString, mappingSource) {
		}
		
		public TaxiDataContext(string connection) : 
				base(connection, mappingSource) {
		}
		
		public TaxiDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
		}
		
		public TaxiDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public TaxiDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public System.Data.Linq.Table<TAXI_GUESTBOOK> TAXI_GUESTBOOK {
			get {
				return this.GetTable<TAXI_GUESTBOOK>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TAXI_GUESTBOOK")]
	public class TAXI_GUESTBOOK : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _I_BOOKID;
		
		private string _V_USERNAME;
		
		private string _V_GENDER;
		
		private string _V_QQ;
		
		private string _V_EMAIL;
		
		private string _V_CONTENT;
		
		private string _V_REPLY;
		
		private System.Nullable<System.DateTime> _D_POSTTIME;
		
		private string _I_HASREPLY;
		
		private System.Nullable<System.DateTime> _D_REPLYTIME;
		
		private string _V_TELPHONE;
		
		private System.Nullable<int> _I_DEPARTMENT;
		
		public TAXI_GUESTBOOK() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_I_BOOKID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int I_BOOKID {
			get {
				return this._I_BOOKID;
			}
			set {
				if ((this._I_BOOKID != value)) {
					this.SendPropertyChanging();
					this._I_BOOKID = value;
					this.SendPropertyChanged("I_BOOKID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_V_USERNAME", DbType="VarChar(50)")]
		public string V_USERNAME {
			get {
				return this._V_USERNAME;
			}
			set {
				if ((this._V_USERNAME != value)) {
					this.SendPropertyChanging();
					this._V_USERNAME = value;
					this.SendPropertyChanged("V_USERNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_V_GENDER", DbType="VarChar(4)")]
		public string V_GENDER {
			get {
				return this._V_GENDER;
			}
			set {
				if ((this._V_GENDER != value)) {
					this.SendPropertyChanging();
					this._V_GENDER = value;
					this.SendPropertyChanged("V_GENDER");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_V_QQ", DbType="VarChar(20)")]
		public string V_QQ {
			get {
				return this._V_QQ;
			}
			set {
				if ((this._V_QQ != value)) {
					this.SendPropertyChanging();
					this._V_QQ = value;
					this.SendPropertyChanged("V_QQ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_V_EMAIL", DbType="VarChar(100)")]
		public string V_EMAIL {
			get {
				return this._V_EMAIL;
			}
			set {
				if ((this._V_EMAIL != value)) {
					this.SendPropertyChanging();
					this._V_EMAIL = value;
					this.SendPropertyChanged("V_EMAIL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_V_CONTENT", DbType="VarChar(1000)")]
		public string V_CONTENT {
			get {
				return this._V_CONTENT;
			}
			set {
				if ((this._V_CONTENT != value)) {
					this.SendPropertyChanging();
					this._V_CONTENT = value;
					this.SendPropertyChanged("V_CONTENT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_V_REPLY", DbType="VarChar(1000)")]
		public string V_REPLY {
			get {
				return this._V_REPLY;
			}
			set {
				if ((this._V_REPLY != value)) {
					this.SendPropertyChanging();
					this._V_REPLY = value;
					this.SendPropertyChanged("V_REPLY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_D_POSTTIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> D_POSTTIME {
			get {
				return this._D_POSTTIME;
			}
			set {
				if ((this._D_POSTTIME != value)) {
					this.SendPropertyChanging();
					this._D_POSTTIME = value;
					this.SendPropertyChanged("D_POSTTIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_I_HASREPLY", DbType="VarChar(10)")]
		public string I_HASREPLY {
			get {
				return this._I_HASREPLY;
			}
			set {
				if ((this._I_HASREPLY != value)) {
					this.SendPropertyChanging();
					this._I_HASREPLY = value;
					this.SendPropertyChanged("I_HASREPLY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_D_REPLYTIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> D_REPLYTIME {
			get {
				return this._D_REPLYTIME;
			}
			set {
				if ((this._D_REPLYTIME != value)) {
					this.SendPropertyChanging();
					this._D_REPLYTIME = value;
					this.SendPropertyChanged("D_REPLYTIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_V_TELPHONE", DbType="VarChar(50)")]
		public string V_TELPHONE {
			get {
				return this._V_TELPHONE;
			}
			set {
				if ((this._V_TELPHONE != value)) {
					this.SendPropertyChanging();
					this._V_TELPHONE = value;
					this.SendPropertyChanged("V_TELPHONE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_I_DEPARTMENT", DbType="Int")]
		public System.Nullable<int> I_DEPARTMENT {
			get {
				return this._I_DEPARTMENT;
			}
			set {
				if ((this._I_DEPARTMENT != value)) {
					this.SendPropertyChanging();
					this._I_DEPARTMENT = value;
					this.SendPropertyChanged("I_DEPARTMENT");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
namespace LinqDAL.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=Taxi;User ID=sa;Password=YOUR_PASSWORD")]
        public string TaxiConnectionString {
            get {
                return ((string)(this["TaxiConnectionString"]));
            }
        }
    }
}

#pragma warning restore 1591
