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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.History")]
	public class History : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _HistoryId;
		
		private int _PatientId;
		
		private int _DrugId;
		
		private int _Status;
		
		private System.DateTime _DateTime;
		
		private System.Nullable<double> _Dose;
		
		private System.Nullable<int> _Roa;
		
		private System.Nullable<int> _Ndos;
		
		private System.Nullable<double> _Tint;
		
		private System.Nullable<double> _Tinf;
		
		private System.Nullable<double> _Conc;
		
		private System.Nullable<double> _Bw;
		
		private System.Nullable<double> _Ccr;
		
		private System.Nullable<double> _Qec;
		
		private System.Nullable<double> _Nec;
		
		private System.Nullable<double> _Tec;
		
		private System.Nullable<double> _Dec;
		
		private string _Note;
		
		private bool _Canceled;
		
		private EntityRef<Drug> _Drug;
		
		private EntityRef<Patient> _Patient;
		
		public History()
		{
			this._Drug = default(EntityRef<Drug>);
			this._Patient = default(EntityRef<Patient>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int HistoryId
		{
			get
			{
				return this._HistoryId;
			}
			set
			{
				if ((this._HistoryId != value))
				{
					this.SendPropertyChanging();
					this._HistoryId = value;
					this.SendPropertyChanged("HistoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="DateTime NOT NULL")]
		public System.DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dose", DbType="Float")]
		public System.Nullable<double> Dose
		{
			get
			{
				return this._Dose;
			}
			set
			{
				if ((this._Dose != value))
				{
					this.SendPropertyChanging();
					this._Dose = value;
					this.SendPropertyChanged("Dose");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Roa", DbType="Int")]
		public System.Nullable<int> Roa
		{
			get
			{
				return this._Roa;
			}
			set
			{
				if ((this._Roa != value))
				{
					this.SendPropertyChanging();
					this._Roa = value;
					this.SendPropertyChanged("Roa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ndos", DbType="Int")]
		public System.Nullable<int> Ndos
		{
			get
			{
				return this._Ndos;
			}
			set
			{
				if ((this._Ndos != value))
				{
					this.SendPropertyChanging();
					this._Ndos = value;
					this.SendPropertyChanged("Ndos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tint", DbType="Float")]
		public System.Nullable<double> Tint
		{
			get
			{
				return this._Tint;
			}
			set
			{
				if ((this._Tint != value))
				{
					this.SendPropertyChanging();
					this._Tint = value;
					this.SendPropertyChanged("Tint");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tinf", DbType="Float")]
		public System.Nullable<double> Tinf
		{
			get
			{
				return this._Tinf;
			}
			set
			{
				if ((this._Tinf != value))
				{
					this.SendPropertyChanging();
					this._Tinf = value;
					this.SendPropertyChanged("Tinf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Conc", DbType="Float")]
		public System.Nullable<double> Conc
		{
			get
			{
				return this._Conc;
			}
			set
			{
				if ((this._Conc != value))
				{
					this.SendPropertyChanging();
					this._Conc = value;
					this.SendPropertyChanged("Conc");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qec", DbType="Float")]
		public System.Nullable<double> Qec
		{
			get
			{
				return this._Qec;
			}
			set
			{
				if ((this._Qec != value))
				{
					this.SendPropertyChanging();
					this._Qec = value;
					this.SendPropertyChanged("Qec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nec", DbType="Float")]
		public System.Nullable<double> Nec
		{
			get
			{
				return this._Nec;
			}
			set
			{
				if ((this._Nec != value))
				{
					this.SendPropertyChanging();
					this._Nec = value;
					this.SendPropertyChanged("Nec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tec", DbType="Float")]
		public System.Nullable<double> Tec
		{
			get
			{
				return this._Tec;
			}
			set
			{
				if ((this._Tec != value))
				{
					this.SendPropertyChanging();
					this._Tec = value;
					this.SendPropertyChanged("Tec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dec", DbType="Float")]
		public System.Nullable<double> Dec
		{
			get
			{
				return this._Dec;
			}
			set
			{
				if ((this._Dec != value))
				{
					this.SendPropertyChanging();
					this._Dec = value;
					this.SendPropertyChanged("Dec");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drug_History", Storage="_Drug", ThisKey="DrugId", OtherKey="DrugId", IsForeignKey=true)]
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
						previousValue.Histories.Remove(this);
					}
					this._Drug.Entity = value;
					if ((value != null))
					{
						value.Histories.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Patient_History", Storage="_Patient", ThisKey="PatientId", OtherKey="PatientId", IsForeignKey=true)]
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
						previousValue.Histories.Remove(this);
					}
					this._Patient.Entity = value;
					if ((value != null))
					{
						value.Histories.Add(this);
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
}
#pragma warning restore 1591
