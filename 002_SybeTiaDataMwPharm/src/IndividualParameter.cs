/*
 * Maps rows of dbo.IndividualParameters for LINQ to SQL. Each row pairs a Symbol and Unit with an
 * optional Value and Sd for a DrugId and an optional PatientId. LINQ to SQL writes the fields
 * named in Storage directly when loading, so the setters run only for code assignments, each
 * skipping the write when the value is unchanged.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SybeTia.Data.MwPharm
{
    /// <summary>
    /// No IsPrimaryKey column is declared, so LINQ to SQL serves this type for reading only.
    /// </summary>
    [Table(Name = "dbo.IndividualParameters")]
    public class IndividualParameter
    {
        private string _DrugName;
        private string _FullName;
        private int _ComNO;
        private string _Symbol;
        private double? _Value;
        private double? _Sd;
        private string _Unit;
        private int _DrugId;
        /// <summary>
        /// PatientId is nullable here, unlike in Event and HistoryList, so a row may have no
        /// patient, and code comparing it with an int must handle null.
        /// </summary>
        private int? _PatientId;
        private int _ParNO;
        /// <summary>
        /// ComNO, ParNO and Status are NOT NULL ints that read 0 on a new instance.
        /// </summary>
        private int _Status;

        public IndividualParameter()
        {
        }

        [Column(Storage = "_DrugName", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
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
                    this._DrugName = value;
                }
            }
        }

        [Column(Storage = "_FullName", DbType = "NVarChar(50)")]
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
                    this._FullName = value;
                }
            }
        }

        [Column(Storage = "_ComNO", DbType = "Int NOT NULL")]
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
                    this._ComNO = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull=false lets LINQ to SQL treat Symbol and Unit as never null in queries, but the
        /// setter still accepts null.
        /// </summary>
        [Column(Storage = "_Symbol", DbType = "VarChar(15) NOT NULL", CanBeNull = false)]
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
                    this._Symbol = value;
                }
            }
        }

        [Column(Storage = "_Value", DbType = "Float")]
        public double? Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                // Under the lifted comparison, null to 0.0 counts as a change and is stored; NaN
                // is always stored because it is unequal to itself.
                if ((this._Value != value))
                {
                    this._Value = value;
                }
            }
        }

        [Column(Storage = "_Sd", DbType = "Float")]
        public double? Sd
        {
            get
            {
                return this._Sd;
            }
            set
            {
                if ((this._Sd != value))
                {
                    this._Sd = value;
                }
            }
        }

        [Column(Storage="_Unit", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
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
						this._Unit = value;
				}
			}
		}

		[Column(Storage="_DrugId", DbType="Int NOT NULL")]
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
						this._DrugId = value;
				}
			}
		}

        [Column(Storage = "_PatientId", DbType = "Int")]
        public int? PatientId
        {
            get
            {
                return this._PatientId;
            }
            set
            {
                // Clearing a set PatientId to null passes this check and is stored; null to null
                // is skipped.
                if ((this._PatientId != value))
                {
                    this._PatientId = value;
                }
            }
        }

        [Column(Storage = "_ParNO", DbType = "Int NOT NULL")]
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
                    this._ParNO = value;
                }
            }
        }

        [Column(Storage = "_Status", DbType = "Int NOT NULL")]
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
                    this._Status = value;
                }
            }
        }
    }
}
