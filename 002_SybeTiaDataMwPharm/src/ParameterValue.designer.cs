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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ParameterValues")]
	public class ParameterValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ParID;
		
		private int _ParNO;
		
		private int _ComNO;
		
		private int _DrugId;
		
		private System.Nullable<int> _PatientId;
		
		private System.Nullable<double> _Value;
		
		private System.Nullable<double> _Sd;
		
		private int _Status;
		
		private string _Note;
		
		private bool _Canceled;
		
		private EntityRef<Drug> _Drug;
		
		private EntityRef<ParameterClass> _ParameterClass;

		private EntityRef<Patient> _Patient;

		public ParameterValue()
		{
			this._Drug = default(EntityRef<Drug>);
			this._ParameterClass = default(EntityRef<ParameterClass>);
			this._Patient = default(EntityRef<Patient>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ParID
		{
			get
			{
				return this._ParID;
			}
			set
			{
				if ((this._ParID != value))
				{
					this.SendPropertyChanging();
					this._ParID = value;
					this.SendPropertyChanged("ParID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParNO", DbType="Int NOT NULL")]
		public int ParNO
		{
			get
			{
				return this._ParNO;
			}
			set
			{
				if ((this._ParNO != value))
				{
					if (this._ParameterClass.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParNO = value;
					this.SendPropertyChanged("ParNO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComNO", DbType="Int NOT NULL")]
		public int ComNO
		{
			get
			{
				return this._ComNO;
			}
			set
			{
				if ((this._ComNO != value))
				{
					this.SendPropertyChanging();
					this._ComNO = value;
					this.SendPropertyChanged("ComNO");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="Int")]
		public System.Nullable<int> PatientId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="Float")]
		public System.Nullable<double> Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sd", DbType="Float")]
		public System.Nullable<double> Sd
		{
			get
			{
				return this._Sd;
			}
			set
			{
				if ((this._Sd != value))
				{
					this.SendPropertyChanging();
					this._Sd = value;
					this.SendPropertyChanged("Sd");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_ParameterValue", Storage="_Drug", ThisKey="DrugId", OtherKey="DrugId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.ParameterValues.Remove(this);
					}
					this._Drug.Entity = value;
					if ((value != null))
					{
						value.ParameterValues.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ParameterClass_ParameterValue", Storage="_ParameterClass", ThisKey="ParNO", OtherKey="ParNO", IsForeignKey=true)]
		public ParameterClass ParameterClass
		{
			get
			{
				return this._ParameterClass.Entity;
			}
			set
			{
				ParameterClass previousValue = this._ParameterClass.Entity;
				if (((previousValue != value) 
							|| (this._ParameterClass.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ParameterClass.Entity = null;
						previousValue.ParameterValues.Remove(this);
					}
					this._ParameterClass.Entity = value;
					if ((value != null))
					{
						value.ParameterValues.Add(this);
						this._ParNO = value.ParNO;
					}
					else
					{
						this._ParNO = default(int);
					}
					this.SendPropertyChanged("ParameterClass");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Patient_ParameterValue", Storage="_Patient", ThisKey="PatientId", OtherKey="PatientId", IsForeignKey=true, DeleteRule="CASCADE")]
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
						previousValue.ParameterValues.Remove(this);
					}
					this._Patient.Entity = value;
					if ((value != null))
					{
						value.ParameterValues.Add(this);
						this._PatientId = value.PatientId;
					}
					else
					{
						this._PatientId = default(Nullable<int>);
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
}
#pragma warning restore 1591
