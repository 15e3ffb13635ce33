/*
 * Maps each row of the dbo.DrugList table to one DrugList object through LINQ to SQL attributes,
 * so a DataContext can turn rows into instances and translate queries over these properties into
 * SQL. Each column has a private backing field named by its Storage setting, which LINQ to SQL
 * fills directly when loading, and a public property whose setter writes the field only when the
 * new value differs. The class keeps no state beyond these fields and raises no change
 * notifications.
 */
namespace SybeTia.Data.MwPharm
{
	using System.Data.Linq;
	using System;
	using System.Linq.Expressions;

	/// <summary>
	/// Name binds the class to the DrugList table in the dbo schema, so queries over a
	/// Table&lt;DrugList&gt; select from that table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DrugList")]
	public class DrugList
	{
		private int _DrugId;

		private string _DrugName;

		private string _Metabolite;

		private string _Reference;

		private string _LastModified;

		/// <summary>
		/// This is the only nullable value-type field, so a NULL in its DateTime column loads as an
		/// empty Nullable.
		/// </summary>
		private System.Nullable<System.DateTime> _Expr1;

		private string _DrugNameLOC;

		private string _DUnit;

		private string _CUnit;

		/// <summary>
		/// Until a row is loaded or a value is assigned, each int field holds 0.
		/// </summary>
		private int _Nc;

		private int _Calc_PO;

		private int _Calc_IM;

		private int _Calc_IN;

		private int _Calc_IF;

		private int _Calc_IFS;

		private int _pdmodel;

		private int _kclmethode2;

		private int _kclmethode;

		private int _logparm;

		private int _logconc;

		private int _doscav;

		/// <summary>
		/// LINQ to SQL uses this parameterless constructor when it reads rows. Strings and Expr1
		/// stay null and ints stay 0 until the Storage fields are filled.
		/// </summary>
		public DrugList()
		{
		}

		/// <summary>
		/// No Name is given, so the column name defaults to the property name. Storage makes LINQ
		/// to SQL write _DrugId directly on load, which bypasses the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugId", DbType="Int NOT NULL")]
		public int DrugId
		{
			get
			{
				return this._DrugId;
			}
			set
			{
				// The field is written only on a changed value, so assigning the same value again
				// leaves it untouched.
				if ((this._DrugId != value))
				{
					this._DrugId = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull=false and the length of 200 describe the column to LINQ to SQL. The setter
		/// does not enforce either rule, so a null or longer string can still be assigned in
		/// memory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrugName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string DrugName
		{
			get
			{
				return this._DrugName;
			}
			set
			{
				// String != compares contents, so an equal string held in a different instance
				// counts as unchanged.
				if ((this._DrugName != value))
				{
					this._DrugName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Metabolite", DbType="NVarChar(200)")]
		public string Metabolite
		{
			get
			{
				return this._Metabolite;
			}
			set
			{
				if ((this._Metabolite != value))
				{
					this._Metabolite = value;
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
					this._Reference = value;
				}
			}
		}

		/// <summary>
		/// The value is kept as text of at most 10 characters rather than as a DateTime, and
		/// nothing here parses it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="VarChar(10)")]
		public string LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					this._LastModified = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Expr1", DbType="DateTime")]
		public System.Nullable<System.DateTime> Expr1
		{
			get
			{
				return this._Expr1;
			}
			set
			{
				// This uses the lifted Nullable comparison: going from null to any DateTime counts
				// as a change, while null to null does not.
				if ((this._Expr1 != value))
				{
					this._Expr1 = value;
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
					this._DrugNameLOC = value;
				}
			}
		}

		/// <summary>
		/// DUnit and CUnit are both required VarChar(10) columns that hold unit text, with the same
		/// non-null rule as DrugName.
		/// </summary>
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
					this._DUnit = value;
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
					this._CUnit = value;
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
					this._Nc = value;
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
					this._Calc_PO = value;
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
					this._Calc_IM = value;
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
					this._Calc_IN = value;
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
					this._Calc_IF = value;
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
					this._Calc_IFS = value;
				}
			}
		}

		/// <summary>
		/// The remaining int columns are mapped under their exact lowercase column names, since the
		/// property name supplies the column name.
		/// </summary>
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
					this._pdmodel = value;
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
					this._kclmethode2 = value;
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
					this._kclmethode = value;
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
					this._logparm = value;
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
					this._logconc = value;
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
					this._doscav = value;
				}
			}
		}
	}
}
