/*
 * Maps each row of the dbo.Events table to an Event object for LINQ to SQL. LINQ to SQL reads the
 * Table and Column attributes and fills the private fields named in each Storage setting when it
 * materializes query results. Every property wraps exactly one backing field, so the object holds
 * only column values and needs no call order. The patient, history and drug ids are plain ints
 * with no Association attribute, so queries must join other tables on those ids explicitly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SybeTia.Data.MwPharm
{
    /// <summary>
    /// No column on this type sets IsPrimaryKey, so LINQ to SQL refuses inserts, updates and
    /// deletes through this table, and instances serve as query results.
    /// </summary>
    [Table(Name = "dbo.Events")]
    public class Event
    {
        /// <summary>
        /// LINQ to SQL writes these fields directly through the Storage names, so renaming a field
        /// also requires renaming it in its Column attribute, or the mapping no longer resolves.
        /// </summary>
        private DateTime _DateTime;
        private string _Number;
        private string _FullName;
        private string _DrugName;
        /// <summary>
        /// The nullable fields match columns declared without NOT NULL; a NULL read from the
        /// database becomes null here rather than 0 or 0.0.
        /// </summary>
        private double? _Dose;
        private int? _Roa;
        private int? _Ndos;
        private double? _Tint;
        private double? _Tinf;
        private double? _Conc;
        private double? _Bw;
        private double? _Ccr;
        private double? _Qec;
        private double? _Nec;
        private double? _Tec;
        private double? _Dec;
        /// <summary>
        /// These ids are non-nullable because their columns are NOT NULL; on a new Event they start
        /// at 0 until set.
        /// </summary>
        private int _PatientId;
        private int _HistoryId;
        private int _DrugId;


        public Event()
        {
        }

        /// <summary>
        /// Because Storage names the field, LINQ to SQL bypasses this setter when loading rows; the
        /// setter runs only for assignments made by code.
        /// </summary>
        [Column(Storage = "_DateTime", DbType = "DateTime NOT NULL")]
        public DateTime DateTime
        {
            get
            {
                return this._DateTime;
            }
            set
            {
                // DateTime inequality compares ticks only. A value that differs from the stored
                // one only in Kind is therefore not written and the old Kind stays: an Unspecified
                // 08:00 is kept when a Utc 08:00 is assigned.
                if ((this._DateTime != value))
                {
                    this._DateTime = value;
                }
            }
        }

        [Column(Storage = "_Number", DbType = "VarChar(15)")]
        public string Number
        {
            get
            {
                return this._Number;
            }
            set
            {
                // String != compares content ordinally, so assigning an equal but different string
                // instance keeps the existing reference; null equals null and is skipped.
                if ((this._Number != value))
                {
                    this._Number = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull=false matches the NOT NULL column, but the property itself does not enforce
        /// it: a new Event holds null here until assigned.
        /// </summary>
        [Column(Storage = "_FullName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_Dose", DbType = "Float")]
        public double? Dose
        {
            get
            {
                return this._Dose;
            }
            set
            {
                // Lifted != on double? treats two nulls as equal and null versus a number as
                // unequal, so null to 2.5 is written. NaN compares unequal to itself and is always
                // written.
                if ((this._Dose != value))
                {
                    this._Dose = value;
                }
            }
        }

        [Column(Storage = "_Roa", DbType = "Int")]
        public int? Roa
        {
            get
            {
                return this._Roa;
            }
            set
            {
                // The same lifted rule holds for int?: null to 0 counts as a change and is
                // assigned.
                if ((this._Roa != value))
                {
                    this._Roa = value;
                }
            }
        }

        [Column(Storage = "_Ndos", DbType = "Int")]
        public int? Ndos
        {
            get
            {
                return this._Ndos;
            }
            set
            {
                if ((this._Ndos != value))
                {
                    this._Ndos = value;
                }
            }
        }

        [Column(Storage = "_Tint", DbType = "Float")]
        public double? Tint
        {
            get
            {
                return this._Tint;
            }
            set
            {
                if ((this._Tint != value))
                {
                    this._Tint = value;
                }
            }
        }

        [Column(Storage = "_Tinf", DbType = "Float")]
        public double? Tinf
        {
            get
            {
                return this._Tinf;
            }
            set
            {
                if ((this._Tinf != value))
                {
                    this._Tinf = value;
                }
            }
        }

        [Column(Storage = "_Conc", DbType = "Float")]
        public double? Conc
        {
            get
            {
                return this._Conc;
            }
            set
            {
                if ((this._Conc != value))
                {
                    this._Conc = value;
                }
            }
        }

        [Column(Storage = "_Bw", DbType = "Float")]
        public double? Bw
        {
            get
            {
                return this._Bw;
            }
            set
            {
                if ((this._Bw != value))
                {
                    this._Bw = value;
                }
            }
        }

        [Column(Storage = "_Ccr", DbType = "Float")]
        public double? Ccr
        {
            get
            {
                return this._Ccr;
            }
            set
            {
                if ((this._Ccr != value))
                {
                    this._Ccr = value;
                }
            }
        }

        [Column(Storage = "_Qec", DbType = "Float")]
        public double? Qec
        {
            get
            {
                return this._Qec;
            }
            set
            {
                if ((this._Qec != value))
                {
                    this._Qec = value;
                }
            }
        }

        [Column(Storage = "_Nec", DbType = "Float")]
        public double? Nec
        {
            get
            {
                return this._Nec;
            }
            set
            {
                if ((this._Nec != value))
                {
                    this._Nec = value;
                }
            }
        }

        [Column(Storage = "_Tec", DbType = "Float")]
        public double? Tec
        {
            get
            {
                return this._Tec;
            }
            set
            {
                if ((this._Tec != value))
                {
                    this._Tec = value;
                }
            }
        }

        [Column(Storage = "_Dec", DbType = "Float")]
        public double? Dec
        {
            get
            {
                return this._Dec;
            }
            set
            {
                if ((this._Dec != value))
                {
                    this._Dec = value;
                }
            }
        }

        /// <summary>
        /// The DbType text describes the column to LINQ to SQL, for example when a DataContext
        /// creates the database; it does not validate values assigned here.
        /// </summary>
        [Column(Storage = "_PatientId", DbType = "Int NOT NULL")]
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
                    this._PatientId = value;
                }
            }
        }

        [Column(Storage = "_HistoryId", DbType = "Int NOT NULL")]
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
                    this._HistoryId = value;
                }
            }
        }

        [Column(Storage = "_DrugId", DbType = "Int NOT NULL")]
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
    }
}
