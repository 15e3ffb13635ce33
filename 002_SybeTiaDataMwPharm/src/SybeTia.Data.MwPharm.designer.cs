#pragma warning disable 1591

namespace SybeTia.Data.MwPharm
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="MwPharm")]
	public partial class DataClasses1DataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public static string DynamicConnectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\MwPharm.mdf;Integrated Security=True;User Instance=True;Connection Timeout=60";
		
		public static bool SkipLogin;
		
		public static DataClasses1DataContext DynamicConnection()
		{
			return new DataClasses1DataContext(DynamicConnectionString);
		}
		
		public DataClasses1DataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Patient> Patients
		{
			get
			{
				return this.GetTable<Patient>();
			}
		}
		
		public System.Data.Linq.Table<Drug> Drugs
		{
			get
			{
				return this.GetTable<Drug>();
			}
		}
		
		public System.Data.Linq.Table<History> Histories
		{
			get
			{
				return this.GetTable<History>();
			}
		}
		
		public System.Data.Linq.Table<HistoryList> HistoryLists
		{
			get
			{
				return this.GetTable<HistoryList>();
			}
		}
		
		public System.Data.Linq.Table<Dosage> Dosages
		{
			get
			{
				return this.GetTable<Dosage>();
			}
		}
		
		public System.Data.Linq.Table<ConstantValue> ConstantValues
		{
			get
			{
				return this.GetTable<ConstantValue>();
			}
		}
		
		public System.Data.Linq.Table<ParameterValue> ParameterValues
		{
			get
			{
				return this.GetTable<ParameterValue>();
			}
		}
		
		public System.Data.Linq.Table<ParameterClass> ParameterClasses
		{
			get
			{
				return this.GetTable<ParameterClass>();
			}
		}
	}

		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Doses")]
		public class Dose : INotifyPropertyChanging, INotifyPropertyChanged
		{
			
			private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
			
			private int _DosID;
			
			private int _DrugId;

			private double _Dose1;

			private string _Note;
			
			private bool _Canceled;
			
			private EntityRef<Drug> _Drug;

		public Dose()
		{
			this._Drug = default(EntityRef<Drug>);
		}
			
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DosID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DosID
		{
			get
			{
				return this._DosID;
			}
			set
			{
				if ((this._DosID != value))
				{
					this.SendPropertyChanging();
					this._DosID = value;
					this.SendPropertyChanged("DosID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugId", DbType="Int NOT NULL")]
		public int DrugId
		{
			get
			{
				return this._DrugId;
			}
			set
			{
				if ((this._DrugId != value))
				{
					if (this._Drug.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DrugId = value;
					this.SendPropertyChanged("DrugId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Dose", Storage="_Dose1", DbType="Float NOT NULL")]
		public double Dose1
		{
			get
			{
				return this._Dose1;
			}
			set
			{
				if ((this._Dose1 != value))
				{
					this.SendPropertyChanging();
					this._Dose1 = value;
					this.SendPropertyChanged("Dose1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(2000)")]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Canceled", DbType="Bit NOT NULL")]
		public bool Canceled
		{
			get
			{
				return this._Canceled;
			}
			set
			{
				if ((this._Canceled != value))
				{
					this.SendPropertyChanging();
					this._Canceled = value;
					this.SendPropertyChanged("Canceled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_Dose", Storage="_Drug", ThisKey="DrugId", OtherKey="DrugId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Drug Drug
		{
			get
			{
				return this._Drug.Entity;
			}
			set
			{
				Drug previousValue = this._Drug.Entity;
				if (((previousValue != value) 
							|| (this._Drug.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Drug.Entity = null;
						previousValue.Doses.Remove(this);
					}
					this._Drug.Entity = value;
					if ((value != null))
					{
						value.Doses.Add(this);
						this._DrugId = value.DrugId;
					}
					else
					{
						this._DrugId = default(int);
					}
					this.SendPropertyChanged("Drug");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Drugs")]
	public class Drug : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DrugId;
		
		private System.Nullable<int> _MetaId;
		
		private System.Nullable<int> _RecNUM;
		
		private System.Nullable<System.DateTime> _LastModified;
		
		private string _DrugName;
		
		private string _DrugNameLOC;
		
		private string _MetaName;
		
		private string _Reference;
		
		private string _DUnit;
		
		private string _CUnit;
		
		private int _Nc;
		
		private int _Calc_PO;
		
		private int _Calc_IM;
		
		private int _Calc_IN;
		
		private int _Calc_IF;
		
		private int _Calc_IFS;
		
		private int _doscav;
		
		private int _logconc;
		
		private int _logparm;
		
		private int _kclmethode;
		
		private int _kclmethode2;
		
		private int _pdmodel;
		
		private int _linkcomp;
		
		private string _Note;
		
		private bool _Canceled;
		
		private EntitySet<ConstantValue> _ConstantValues;
		
		private EntitySet<Correlation> _Correlations;
		
		private EntitySet<Dose> _Doses;
		
		private EntitySet<Drug> _Drugs;
		
		private EntitySet<History> _Histories;
		
		private EntitySet<ParameterValue> _ParameterValues;
		
		private EntityRef<Drug> _Drug1;

		public Drug()
		{
			this._ConstantValues = new EntitySet<ConstantValue>(new Action<ConstantValue>(this.attach_ConstantValues), new Action<ConstantValue>(this.detach_ConstantValues));
			this._Correlations = new EntitySet<Correlation>(new Action<Correlation>(this.attach_Correlations), new Action<Correlation>(this.detach_Correlations));
			this._Doses = new EntitySet<Dose>(new Action<Dose>(this.attach_Doses), new Action<Dose>(this.detach_Doses));
			this._Drugs = new EntitySet<Drug>(new Action<Drug>(this.attach_Drugs), new Action<Drug>(this.detach_Drugs));
			this._Histories = new EntitySet<History>(new Action<History>(this.attach_Histories), new Action<History>(this.detach_Histories));
			this._ParameterValues = new EntitySet<ParameterValue>(new Action<ParameterValue>(this.attach_ParameterValues), new Action<ParameterValue>(this.detach_ParameterValues));
			this._Drug1 = default(EntityRef<Drug>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DrugId
		{
			get
			{
				return this._DrugId;
			}
			set
			{
				if ((this._DrugId != value))
				{
					this.SendPropertyChanging();
					this._DrugId = value;
					this.SendPropertyChanged("DrugId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MetaId", DbType="Int")]
		public System.Nullable<int> MetaId
		{
			get
			{
				return this._MetaId;
			}
			set
			{
				if ((this._MetaId != value))
				{
					if (this._Drug1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._MetaId = value;
					this.SendPropertyChanged("MetaId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecNUM", DbType="Int")]
		public System.Nullable<int> RecNUM
		{
			get
			{
				return this._RecNUM;
			}
			set
			{
				if ((this._RecNUM != value))
				{
					this.SendPropertyChanging();
					this._RecNUM = value;
					this.SendPropertyChanged("RecNUM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string DrugName
		{
			get
			{
				return this._DrugName;
			}
			set
			{
				if ((this._DrugName != value))
				{
					this.SendPropertyChanging();
					this._DrugName = value;
					this.SendPropertyChanged("DrugName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugNameLOC", DbType="NVarChar(200)")]
		public string DrugNameLOC
		{
			get
			{
				return this._DrugNameLOC;
			}
			set
			{
				if ((this._DrugNameLOC != value))
				{
					this.SendPropertyChanging();
					this._DrugNameLOC = value;
					this.SendPropertyChanged("DrugNameLOC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MetaName", DbType="NVarChar(200)")]
		public string MetaName
		{
			get
			{
				return this._MetaName;
			}
			set
			{
				if ((this._MetaName != value))
				{
					this.SendPropertyChanging();
					this._MetaName = value;
					this.SendPropertyChanged("MetaName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(2000)")]
		public string Reference
		{
			get
			{
				return this._Reference;
			}
			set
			{
				if ((this._Reference != value))
				{
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DUnit", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string DUnit
		{
			get
			{
				return this._DUnit;
			}
			set
			{
				if ((this._DUnit != value))
				{
					this.SendPropertyChanging();
					this._DUnit = value;
					this.SendPropertyChanged("DUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUnit", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string CUnit
		{
			get
			{
				return this._CUnit;
			}
			set
			{
				if ((this._CUnit != value))
				{
					this.SendPropertyChanging();
					this._CUnit = value;
					this.SendPropertyChanged("CUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nc", DbType="Int NOT NULL")]
		public int Nc
		{
			get
			{
				return this._Nc;
			}
			set
			{
				if ((this._Nc != value))
				{
					this.SendPropertyChanging();
					this._Nc = value;
					this.SendPropertyChanged("Nc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Calc_PO", DbType="Int NOT NULL")]
		public int Calc_PO
		{
			get
			{
				return this._Calc_PO;
			}
			set
			{
				if ((this._Calc_PO != value))
				{
					this.SendPropertyChanging();
					this._Calc_PO = value;
					this.SendPropertyChanged("Calc_PO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Calc_IM", DbType="Int NOT NULL")]
		public int Calc_IM
		{
			get
			{
				return this._Calc_IM;
			}
			set
			{
				if ((this._Calc_IM != value))
				{
					this.SendPropertyChanging();
					this._Calc_IM = value;
					this.SendPropertyChanged("Calc_IM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Calc_IN", DbType="Int NOT NULL")]
		public int Calc_IN
		{
			get
			{
				return this._Calc_IN;
			}
			set
			{
				if ((this._Calc_IN != value))
				{
					this.SendPropertyChanging();
					this._Calc_IN = value;
					this.SendPropertyChanged("Calc_IN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Calc_IF", DbType="Int NOT NULL")]
		public int Calc_IF
		{
			get
			{
				return this._Calc_IF;
			}
			set
			{
				if ((this._Calc_IF != value))
				{
					this.SendPropertyChanging();
					this._Calc_IF = value;
					this.SendPropertyChanged("Calc_IF");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Calc_IFS", DbType="Int NOT NULL")]
		public int Calc_IFS
		{
			get
			{
				return this._Calc_IFS;
			}
			set
			{
				if ((this._Calc_IFS != value))
				{
					this.SendPropertyChanging();
					this._Calc_IFS = value;
					this.SendPropertyChanged("Calc_IFS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_doscav", DbType="Int NOT NULL")]
		public int doscav
		{
			get
			{
				return this._doscav;
			}
			set
			{
				if ((this._doscav != value))
				{
					this.SendPropertyChanging();
					this._doscav = value;
					this.SendPropertyChanged("doscav");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logconc", DbType="Int NOT NULL")]
		public int logconc
		{
			get
			{
				return this._logconc;
			}
			set
			{
				if ((this._logconc != value))
				{
					this.SendPropertyChanging();
					this._logconc = value;
					this.SendPropertyChanged("logconc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logparm", DbType="Int NOT NULL")]
		public int logparm
		{
			get
			{
				return this._logparm;
			}
			set
			{
				if ((this._logparm != value))
				{
					this.SendPropertyChanging();
					this._logparm = value;
					this.SendPropertyChanged("logparm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kclmethode", DbType="Int NOT NULL")]
		public int kclmethode
		{
			get
			{
				return this._kclmethode;
			}
			set
			{
				if ((this._kclmethode != value))
				{
					this.SendPropertyChanging();
					this._kclmethode = value;
					this.SendPropertyChanged("kclmethode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kclmethode2", DbType="Int NOT NULL")]
		public int kclmethode2
		{
			get
			{
				return this._kclmethode2;
			}
			set
			{
				if ((this._kclmethode2 != value))
				{
					this.SendPropertyChanging();
					this._kclmethode2 = value;
					this.SendPropertyChanged("kclmethode2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pdmodel", DbType="Int NOT NULL")]
		public int pdmodel
		{
			get
			{
				return this._pdmodel;
			}
			set
			{
				if ((this._pdmodel != value))
				{
					this.SendPropertyChanging();
					this._pdmodel = value;
					this.SendPropertyChanged("pdmodel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_linkcomp", DbType="Int NOT NULL")]
		public int linkcomp
		{
			get
			{
				return this._linkcomp;
			}
			set
			{
				if ((this._linkcomp != value))
				{
					this.SendPropertyChanging();
					this._linkcomp = value;
					this.SendPropertyChanged("linkcomp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(MAX)")]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Canceled", DbType="Bit NOT NULL")]
		public bool Canceled
		{
			get
			{
				return this._Canceled;
			}
			set
			{
				if ((this._Canceled != value))
				{
					this.SendPropertyChanging();
					this._Canceled = value;
					this.SendPropertyChanged("Canceled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_ConstantValue", Storage="_ConstantValues", ThisKey="DrugId", OtherKey="DrugId")]
		public EntitySet<ConstantValue> ConstantValues
		{
			get
			{
				return this._ConstantValues;
			}
			set
			{
				this._ConstantValues.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_Correlation", Storage="_Correlations", ThisKey="DrugId", OtherKey="DrugId")]
		public EntitySet<Correlation> Correlations
		{
			get
			{
				return this._Correlations;
			}
			set
			{
				this._Correlations.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_Dose", Storage="_Doses", ThisKey="DrugId", OtherKey="DrugId")]
		public EntitySet<Dose> Doses
		{
			get
			{
				return this._Doses;
			}
			set
			{
				this._Doses.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_Drug", Storage="_Drugs", ThisKey="DrugId", OtherKey="MetaId")]
		public EntitySet<Drug> Drugs
		{
			get
			{
				return this._Drugs;
			}
			set
			{
				this._Drugs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_History", Storage="_Histories", ThisKey="DrugId", OtherKey="DrugId")]
		public EntitySet<History> Histories
		{
			get
			{
				return this._Histories;
			}
			set
			{
				this._Histories.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_ParameterValue", Storage="_ParameterValues", ThisKey="DrugId", OtherKey="DrugId")]
		public EntitySet<ParameterValue> ParameterValues
		{
			get
			{
				return this._ParameterValues;
			}
			set
			{
				this._ParameterValues.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_Drug", Storage="_Drug1", ThisKey="MetaId", OtherKey="DrugId", IsForeignKey=true)]
		public Drug Drug1
		{
			get
			{
				return this._Drug1.Entity;
			}
			set
			{
				Drug previousValue = this._Drug1.Entity;
				if (((previousValue != value) 
							|| (this._Drug1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Drug1.Entity = null;
						previousValue.Drugs.Remove(this);
					}
					this._Drug1.Entity = value;
					if ((value != null))
					{
						value.Drugs.Add(this);
						this._MetaId = value.DrugId;
					}
					else
					{
						this._MetaId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Drug1");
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

		private void attach_ConstantValues(ConstantValue entity)
		{
			this.SendPropertyChanging();
			entity.Drug = this;
		}
		
		private void detach_ConstantValues(ConstantValue entity)
		{
			this.SendPropertyChanging();
			entity.Drug = null;
		}

		private void attach_Correlations(Correlation entity)
		{
			this.SendPropertyChanging();
			entity.Drug = this;
		}
		
		private void detach_Correlations(Correlation entity)
		{
			this.SendPropertyChanging();
			entity.Drug = null;
		}

		private void attach_Doses(Dose entity)
		{
			this.SendPropertyChanging();
			entity.Drug = this;
		}
		
		private void detach_Doses(Dose entity)
		{
			this.SendPropertyChanging();
			entity.Drug = null;
		}

		private void attach_Drugs(Drug entity)
		{
			this.SendPropertyChanging();
			entity.Drug1 = this;
		}
		
		private void detach_Drugs(Drug entity)
		{
			this.SendPropertyChanging();
			entity.Drug1 = null;
		}

		private void attach_Histories(History entity)
		{
			this.SendPropertyChanging();
			entity.Drug = this;
		}
		
		private void detach_Histories(History entity)
		{
			this.SendPropertyChanging();
			entity.Drug = null;
		}

		private void attach_ParameterValues(ParameterValue entity)
		{
			this.SendPropertyChanging();
			entity.Drug = this;
		}
		
		private void detach_ParameterValues(ParameterValue entity)
		{
			this.SendPropertyChanging();
			entity.Drug = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Genders")]
	public class Gender : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GenderId;
		
		private int _Code;
		
		private string _Text;
		
		private EntitySet<Patient> _Patients;

		public Gender()
		{
			this._Patients = new EntitySet<Patient>(new Action<Patient>(this.attach_Patients), new Action<Patient>(this.detach_Patients));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenderId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int GenderId
		{
			get
			{
				return this._GenderId;
			}
			set
			{
				if ((this._GenderId != value))
				{
					this.SendPropertyChanging();
					this._GenderId = value;
					this.SendPropertyChanged("GenderId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this.SendPropertyChanging();
					this._Code = value;
					this.SendPropertyChanged("Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text", DbType="NVarChar(50)")]
		public string Text
		{
			get
			{
				return this._Text;
			}
			set
			{
				if ((this._Text != value))
				{
					this.SendPropertyChanging();
					this._Text = value;
					this.SendPropertyChanged("Text");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Gender_Patient", Storage="_Patients", ThisKey="Code", OtherKey="Sex")]
		public EntitySet<Patient> Patients
		{
			get
			{
				return this._Patients;
			}
			set
			{
				this._Patients.Assign(value);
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

		private void attach_Patients(Patient entity)
		{
			this.SendPropertyChanging();
			entity.Gender = this;
		}
		
		private void detach_Patients(Patient entity)
		{
			this.SendPropertyChanging();
			entity.Gender = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Correlations")]
	public class Correlation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DrugId;
		
		private int _PatientId;
		
		private EntityRef<Drug> _Drug;
		
		private EntityRef<Patient> _Patient;
		
		public Correlation()
		{
			this._Drug = default(EntityRef<Drug>);
			this._Patient = default(EntityRef<Patient>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DrugId
		{
			get
			{
				return this._DrugId;
			}
			set
			{
				if ((this._DrugId != value))
				{
					if (this._Drug.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DrugId = value;
					this.SendPropertyChanged("DrugId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PatientId
		{
			get
			{
				return this._PatientId;
			}
			set
			{
				if ((this._PatientId != value))
				{
					if (this._Patient.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_Correlation", Storage="_Drug", ThisKey="DrugId", OtherKey="DrugId", IsForeignKey=true)]
		public Drug Drug
		{
			get
			{
				return this._Drug.Entity;
			}
			set
			{
				Drug previousValue = this._Drug.Entity;
				if (((previousValue != value) 
							|| (this._Drug.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Drug.Entity = null;
						previousValue.Correlations.Remove(this);
					}
					this._Drug.Entity = value;
					if ((value != null))
					{
						value.Correlations.Add(this);
						this._DrugId = value.DrugId;
					}
					else
					{
						this._DrugId = default(int);
					}
					this.SendPropertyChanged("Drug");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Patient_Correlation", Storage="_Patient", ThisKey="PatientId", OtherKey="PatientId", IsForeignKey=true)]
		public Patient Patient
		{
			get
			{
				return this._Patient.Entity;
			}
			set
			{
				Patient previousValue = this._Patient.Entity;
				if (((previousValue != value) 
							|| (this._Patient.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Patient.Entity = null;
						previousValue.Correlations.Remove(this);
					}
					this._Patient.Entity = value;
					if ((value != null))
					{
						value.Correlations.Add(this);
						this._PatientId = value.PatientId;
					}
					else
					{
						this._PatientId = default(int);
					}
					this.SendPropertyChanged("Patient");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ChangeLog")]
	public class ChangeLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _UserId;
		
		private EntityRef<User> _User;
		
		public ChangeLog()
		{
			this._User = default(EntityRef<User>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="Int NOT NULL")]
		public int UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ChangeLog", Storage="_User", ThisKey="UserId", OtherKey="UserId", IsForeignKey=true)]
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
						previousValue.ChangeLogs.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.ChangeLogs.Add(this);
						this._UserId = value.UserId;
					}
					else
					{
						this._UserId = default(int);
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
	}
}
#pragma warning restore 1591
