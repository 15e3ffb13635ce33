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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Patients")]
	public class Patient : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PatientId;
		
		private System.Nullable<int> _RecNUM;
		
		private System.Nullable<System.DateTime> _LastModified;
		
		private string _Number;
		
		private string _FullName;
		
		private System.DateTime _Dob;
		
		private string _Address;
		
		private string _ZipCode;
		
		private string _City;
		
		private string _Doctor;
		
		private string _Physician;
		
		private string _Ward;
		
		private string _RoomNumber;
		
		private string _LastMedication;
		
		private int _Sex;
		
		private System.Nullable<double> _Bw;
		
		private System.Nullable<double> _Bh;
		
		private System.Nullable<double> _Ccr;
		
		private string _Pathology;
		
		private System.Nullable<int> _parmcomp;
		
		private System.Nullable<int> _parmweg;
		
		private System.Nullable<int> _parmkclmethode;
		
		private System.Nullable<int> _parmkclmethode2;
		
		private string _Note;
		
		private System.Nullable<int> _RenalFunction;
		
		private System.Nullable<int> _Race;
		
		private System.Nullable<double> _Ccr2;
		
		private System.Nullable<double> _Liverfunction;
		
		private System.Nullable<double> _Hydration;
		
		private System.Nullable<double> _dt;
		
		private bool _Canceled;
		
		private string _Number2;
		
		private EntitySet<Correlation> _Correlations;
		
		private EntitySet<History> _Histories;
		
		private EntitySet<ParameterValue> _ParameterValues;
		
		private EntityRef<Gender> _Gender;

		public Patient()
		{
			this._Correlations = new EntitySet<Correlation>(new Action<Correlation>(this.attach_Correlations), new Action<Correlation>(this.detach_Correlations));
			this._Histories = new EntitySet<History>(new Action<History>(this.attach_Histories), new Action<History>(this.detach_Histories));
			this._ParameterValues = new EntitySet<ParameterValue>(new Action<ParameterValue>(this.attach_ParameterValues), new Action<ParameterValue>(this.detach_ParameterValues));
			this._Gender = default(EntityRef<Gender>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="VarChar(15)")]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this.SendPropertyChanging();
					this._Number = value;
					this.SendPropertyChanged("Number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this.SendPropertyChanging();
					this._FullName = value;
					this.SendPropertyChanged("FullName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dob", DbType="DateTime NOT NULL")]
		public System.DateTime Dob
		{
			get
			{
				return this._Dob;
			}
			set
			{
				if ((this._Dob != value))
				{
					this.SendPropertyChanging();
					this._Dob = value;
					this.SendPropertyChanged("Dob");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(2000)")]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZipCode", DbType="VarChar(32)")]
		public string ZipCode
		{
			get
			{
				return this._ZipCode;
			}
			set
			{
				if ((this._ZipCode != value))
				{
					this.SendPropertyChanging();
					this._ZipCode = value;
					this.SendPropertyChanged("ZipCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_City", DbType="NVarChar(200)")]
		public string City
		{
			get
			{
				return this._City;
			}
			set
			{
				if ((this._City != value))
				{
					this.SendPropertyChanging();
					this._City = value;
					this.SendPropertyChanged("City");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Doctor", DbType="NVarChar(200)")]
		public string Doctor
		{
			get
			{
				return this._Doctor;
			}
			set
			{
				if ((this._Doctor != value))
				{
					this.SendPropertyChanging();
					this._Doctor = value;
					this.SendPropertyChanged("Doctor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Physician", DbType="NVarChar(200)")]
		public string Physician
		{
			get
			{
				return this._Physician;
			}
			set
			{
				if ((this._Physician != value))
				{
					this.SendPropertyChanging();
					this._Physician = value;
					this.SendPropertyChanged("Physician");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ward", DbType="NVarChar(50)")]
		public string Ward
		{
			get
			{
				return this._Ward;
			}
			set
			{
				if ((this._Ward != value))
				{
					this.SendPropertyChanging();
					this._Ward = value;
					this.SendPropertyChanged("Ward");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoomNumber", DbType="VarChar(6)")]
		public string RoomNumber
		{
			get
			{
				return this._RoomNumber;
			}
			set
			{
				if ((this._RoomNumber != value))
				{
					this.SendPropertyChanging();
					this._RoomNumber = value;
					this.SendPropertyChanged("RoomNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastMedication", DbType="VarChar(30)")]
		public string LastMedication
		{
			get
			{
				return this._LastMedication;
			}
			set
			{
				if ((this._LastMedication != value))
				{
					this.SendPropertyChanging();
					this._LastMedication = value;
					this.SendPropertyChanged("LastMedication");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sex", DbType="Int NOT NULL")]
		public int Sex
		{
			get
			{
				return this._Sex;
			}
			set
			{
				if ((this._Sex != value))
				{
					if (this._Gender.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Sex = value;
					this.SendPropertyChanged("Sex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bw", DbType="Float")]
		public System.Nullable<double> Bw
		{
			get
			{
				return this._Bw;
			}
			set
			{
				if ((this._Bw != value))
				{
					this.SendPropertyChanging();
					this._Bw = value;
					this.SendPropertyChanged("Bw");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bh", DbType="Float")]
		public System.Nullable<double> Bh
		{
			get
			{
				return this._Bh;
			}
			set
			{
				if ((this._Bh != value))
				{
					this.SendPropertyChanging();
					this._Bh = value;
					this.SendPropertyChanged("Bh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ccr", DbType="Float")]
		public System.Nullable<double> Ccr
		{
			get
			{
				return this._Ccr;
			}
			set
			{
				if ((this._Ccr != value))
				{
					this.SendPropertyChanging();
					this._Ccr = value;
					this.SendPropertyChanged("Ccr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pathology", DbType="NVarChar(MAX)")]
		public string Pathology
		{
			get
			{
				return this._Pathology;
			}
			set
			{
				if ((this._Pathology != value))
				{
					this.SendPropertyChanging();
					this._Pathology = value;
					this.SendPropertyChanged("Pathology");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parmcomp", DbType="Int")]
		public System.Nullable<int> parmcomp
		{
			get
			{
				return this._parmcomp;
			}
			set
			{
				if ((this._parmcomp != value))
				{
					this.SendPropertyChanging();
					this._parmcomp = value;
					this.SendPropertyChanged("parmcomp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parmweg", DbType="Int")]
		public System.Nullable<int> parmweg
		{
			get
			{
				return this._parmweg;
			}
			set
			{
				if ((this._parmweg != value))
				{
					this.SendPropertyChanging();
					this._parmweg = value;
					this.SendPropertyChanged("parmweg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parmkclmethode", DbType="Int")]
		public System.Nullable<int> parmkclmethode
		{
			get
			{
				return this._parmkclmethode;
			}
			set
			{
				if ((this._parmkclmethode != value))
				{
					this.SendPropertyChanging();
					this._parmkclmethode = value;
					this.SendPropertyChanged("parmkclmethode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parmkclmethode2", DbType="Int")]
		public System.Nullable<int> parmkclmethode2
		{
			get
			{
				return this._parmkclmethode2;
			}
			set
			{
				if ((this._parmkclmethode2 != value))
				{
					this.SendPropertyChanging();
					this._parmkclmethode2 = value;
					this.SendPropertyChanged("parmkclmethode2");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RenalFunction", DbType="Int")]
		public System.Nullable<int> RenalFunction
		{
			get
			{
				return this._RenalFunction;
			}
			set
			{
				if ((this._RenalFunction != value))
				{
					this.SendPropertyChanging();
					this._RenalFunction = value;
					this.SendPropertyChanged("RenalFunction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Race", DbType="Int")]
		public System.Nullable<int> Race
		{
			get
			{
				return this._Race;
			}
			set
			{
				if ((this._Race != value))
				{
					this.SendPropertyChanging();
					this._Race = value;
					this.SendPropertyChanged("Race");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ccr2", DbType="Float")]
		public System.Nullable<double> Ccr2
		{
			get
			{
				return this._Ccr2;
			}
			set
			{
				if ((this._Ccr2 != value))
				{
					this.SendPropertyChanging();
					this._Ccr2 = value;
					this.SendPropertyChanged("Ccr2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Liverfunction", DbType="Float")]
		public System.Nullable<double> Liverfunction
		{
			get
			{
				return this._Liverfunction;
			}
			set
			{
				if ((this._Liverfunction != value))
				{
					this.SendPropertyChanging();
					this._Liverfunction = value;
					this.SendPropertyChanged("Liverfunction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hydration", DbType="Float")]
		public System.Nullable<double> Hydration
		{
			get
			{
				return this._Hydration;
			}
			set
			{
				if ((this._Hydration != value))
				{
					this.SendPropertyChanging();
					this._Hydration = value;
					this.SendPropertyChanged("Hydration");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dt", DbType="Float")]
		public System.Nullable<double> dt
		{
			get
			{
				return this._dt;
			}
			set
			{
				if ((this._dt != value))
				{
					this.SendPropertyChanging();
					this._dt = value;
					this.SendPropertyChanged("dt");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number2", DbType="VarChar(15)")]
		public string Number2
		{
			get
			{
				return this._Number2;
			}
			set
			{
				if ((this._Number2 != value))
				{
					this.SendPropertyChanging();
					this._Number2 = value;
					this.SendPropertyChanged("Number2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Patient_Correlation", Storage="_Correlations", ThisKey="PatientId", OtherKey="PatientId")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Patient_History", Storage="_Histories", ThisKey="PatientId", OtherKey="PatientId")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Patient_ParameterValue", Storage="_ParameterValues", ThisKey="PatientId", OtherKey="PatientId")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Gender_Patient", Storage="_Gender", ThisKey="Sex", OtherKey="Code", IsForeignKey=true)]
		public Gender Gender
		{
			get
			{
				return this._Gender.Entity;
			}
			set
			{
				Gender previousValue = this._Gender.Entity;
				if (((previousValue != value) 
							|| (this._Gender.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Gender.Entity = null;
						previousValue.Patients.Remove(this);
					}
					this._Gender.Entity = value;
					if ((value != null))
					{
						value.Patients.Add(this);
						this._Sex = value.Code;
					}
					else
					{
						this._Sex = default(int);
					}
					this.SendPropertyChanged("Gender");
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

		private void attach_Correlations(Correlation entity)
		{
			this.SendPropertyChanging();
			entity.Patient = this;
		}

		private void detach_Correlations(Correlation entity)
		{
			this.SendPropertyChanging();
			entity.Patient = null;
		}

		private void attach_Histories(History entity)
		{
			this.SendPropertyChanging();
			entity.Patient = this;
		}

		private void detach_Histories(History entity)
		{
			this.SendPropertyChanging();
			entity.Patient = null;
		}

		private void attach_ParameterValues(ParameterValue entity)
		{
			this.SendPropertyChanging();
			entity.Patient = this;
		}

		private void detach_ParameterValues(ParameterValue entity)
		{
			this.SendPropertyChanging();
			entity.Patient = null;
		}
	}
}
#pragma warning restore 1591
