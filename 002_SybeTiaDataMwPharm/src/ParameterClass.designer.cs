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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ParameterClasses")]
	public class ParameterClass : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ParNO;
		
		private string _Symbol;
		
		private string _Unit;
		
		private EntitySet<ParameterValue> _ParameterValues;
		
		public ParameterClass()
		{
			this._ParameterValues = new EntitySet<ParameterValue>(new Action<ParameterValue>(this.attach_ParameterValues), new Action<ParameterValue>(this.detach_ParameterValues));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParNO", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._ParNO = value;
					this.SendPropertyChanged("ParNO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Symbol", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string Symbol
		{
			get
			{
				return this._Symbol;
			}
			set
			{
				if ((this._Symbol != value))
				{
					this.SendPropertyChanging();
					this._Symbol = value;
					this.SendPropertyChanged("Symbol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				if ((this._Unit != value))
				{
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ParameterClass_ParameterValue", Storage="_ParameterValues", ThisKey="ParNO", OtherKey="ParNO")]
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

		private void attach_ParameterValues(ParameterValue entity)
		{
			this.SendPropertyChanging();
			entity.ParameterClass = this;
		}

		private void detach_ParameterValues(ParameterValue entity)
		{
			this.SendPropertyChanging();
			entity.ParameterClass = null;
		}
	}
}
#pragma warning restore 1591
