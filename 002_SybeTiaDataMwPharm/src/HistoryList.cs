/*
 * Maps rows of dbo.HistoryList for LINQ to SQL queries. Each row carries the same dosing and
 * measurement columns as Event plus Status, Note, Canceled and Dob. LINQ to SQL fills the private
 * fields named by each Storage setting directly, so the setters take part only when code assigns
 * values. Every property wraps one field with a skip-if-equal check, and no state is shared
 * between properties.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SybeTia.Data.MwPharm
{
	/// <summary>
	/// No column is marked IsPrimaryKey, so LINQ to SQL cannot insert, update or delete through
	/// this mapping.
	/// </summary>
	[Table(Name = "dbo.HistoryList")]
	public class HistoryList
	{
	    /// <summary>
	    /// Unlike in Event, DrugName and FullName here are nullable columns, so rows may arrive
	    /// with null names and callers cannot assume text.
	    /// </summary>
	    private string _DrugName;
	    private int _HistoryId;
	    private int _PatientId;
	    private int _DrugId;
	    private int _Status;
	    private DateTime _DateTime;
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
	    private string _Note;
	    /// <summary>
	    /// Canceled maps a NOT NULL Bit column to bool, so a new instance reads false until set.
	    /// </summary>
	    private bool _Canceled;
	    private string _Number;
	    private string _FullName;
	    /// <summary>
	    /// Dob is the only nullable date here; DateTime is NOT NULL and holds DateTime.MinValue on
	    /// a new instance.
	    /// </summary>
	    private DateTime? _Dob;


		public HistoryList()
		{
		}

		[Column(Storage="_DrugName", DbType="NVarChar(200)")]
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

		/// <summary>
		/// Status is a NOT NULL int with no enum or range check, so the setter accepts any integer
		/// and a new instance holds 0.
		/// </summary>
		[Column(Storage="_Status", DbType="Int NOT NULL")]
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

		[Column(Storage="_DateTime", DbType="DateTime NOT NULL")]
		public DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				// Inequality on DateTime ignores Kind, so assigning the same instant with a
				// different Kind keeps the stored Kind.
				if ((this._DateTime != value))
				{
						this._DateTime = value;
				}
			}
		}

		[Column(Storage="_Dose", DbType="Float")]
		public double? Dose
		{
			get
			{
				return this._Dose;
			}
			set
			{
				// Setting Dose to null when it holds 10.0 counts as a change and is written;
				// setting null again is skipped.
				if ((this._Dose != value))
				{
						this._Dose = value;
				}
			}
		}

		[Column(Storage="_Roa", DbType="Int")]
		public int? Roa
		{
			get
			{
				return this._Roa;
			}
			set
			{
				if ((this._Roa != value))
				{
						this._Roa = value;
				}
			}
		}

		[Column(Storage="_Ndos", DbType="Int")]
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

		[Column(Storage="_Tint", DbType="Float")]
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

		[Column(Storage="_Tinf", DbType="Float")]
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

		[Column(Storage="_Conc", DbType="Float")]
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

		[Column(Storage="_Bw", DbType="Float")]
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

		[Column(Storage="_Ccr", DbType="Float")]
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

		[Column(Storage="_Qec", DbType="Float")]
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

		[Column(Storage="_Nec", DbType="Float")]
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

		[Column(Storage="_Tec", DbType="Float")]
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

		[Column(Storage="_Dec", DbType="Float")]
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
		/// NVarChar(MAX) puts no length limit on Note, and null is kept because the column allows
		/// NULL.
		/// </summary>
		[Column(Storage="_Note", DbType="NVarChar(MAX)")]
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
						this._Note = value;
				}
			}
		}

        [Column(Storage = "_Canceled", DbType = "Bit NOT NULL")]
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
                    this._Canceled = value;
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
                if ((this._Number != value))
                {
                    this._Number = value;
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

        [Column(Storage = "_Dob", DbType = "DateTime")]
        public DateTime? Dob
        {
            get
            {
                return this._Dob;
            }
            set
            {
                // For DateTime? the lifted != also ignores Kind when both sides have values. Null
                // versus a date counts as a change, so clearing a set Dob writes null.
                if ((this._Dob != value))
                {
                    this._Dob = value;
                }
            }
        }
	}
}
