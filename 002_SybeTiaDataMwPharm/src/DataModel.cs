/*
 * Defines LINQ to SQL entity classes, each mapped by attributes to a database table: program data,
 * settings lists, units, users, standard variables, drug constants and recommended dosages. The
 * first five implement INotifyPropertyChanging and INotifyPropertyChanged. Each of their property
 * setters ignores a value equal to the current one. Otherwise it raises PropertyChanging with a
 * shared empty-name argument, writes the backing field, and then raises PropertyChanged with the
 * property name, so a DataContext is told before anything is modified. User also owns an EntitySet
 * of ChangeLog rows whose attach and detach callbacks keep each ChangeLog's User reference
 * pointing back at it. Constant and Dosage are plain property bags that raise no events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace SybeTia.Data.MwPharm
{
    #region Обрабатываемые (редактируемые) таблицы
    /// <summary>   
    /// Таблица данных
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProgramData")]
	public class ProgramData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every ProgramData, so raising PropertyChanging allocates
		/// nothing. Because its property name is empty, a listener learns only that some property
		/// of this row is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// DataId is the primary key but is not marked IsDbGenerated. The caller must therefore
		/// assign a unique value before the row is inserted, because the database supplies none
		/// here.
		/// </summary>
		private int _DataId;
		private string _Section;
		/// <summary>
		/// Value, Population, Individual and Relative are nullable because their Float columns
		/// allow NULL. A null value means the column holds no number, which is different from zero.
		/// </summary>
		private System.Nullable<double> _Value;
		private System.Nullable<double> _Population;
		private System.Nullable<double> _Individual;
		private string _Symbol;
		private string _Units;
		private System.Nullable<double> _Relative;
		/// <summary>
		/// Mapped to NVarChar(MAX), so the column sets no practical length limit on the note,
		/// unlike the NVarChar(200) text columns above.
		/// </summary>
		private string _Note;
        /// <inheritdoc/>
		public event PropertyChangingEventHandler PropertyChanging;
        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <inheritdoc/>
        public ProgramData()
		{
		}
		
        /// <summary>   
        /// Уникальный идентификатор
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DataId
		{
			get
			{
				return this._DataId;
			}
			set
			{
				// The guard makes assigning the current value a no-op, so no events fire and the
				// DataContext does not mark the row as modified. On a real change the order
				// matters: PropertyChanging must run before the field is written, because that is
				// when LINQ to SQL can still record the original value.
				if ((_DataId != value))
				{
                    SendPropertyChanging();
					this._DataId = value;
					SendPropertyChanged("DataId");
				}
			}
		}

        /// <summary>   
        /// Вкладка программы, к которой относятся данные
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Section", DbType="NVarChar(200)")]
		public string Section
		{
			get
			{
				return this._Section;
			}
			set
			{
				if ((this._Section != value))
				{
                    SendPropertyChanging();
					this._Section = value;
					SendPropertyChanged("Section");
				}
			}
		}

        /// <summary>   
        /// Значение используемое при вычислениях
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="Float")]
		public System.Nullable<double> Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				// This is a lifted nullable comparison: null against null counts as equal and
				// raises no events, while null against 2.5 counts as a change. For NaN, NaN != NaN
				// is true, so assigning NaN again raises both events every time.
				if ((this._Value != value))
				{
                    SendPropertyChanging();
					this._Value = value;
					SendPropertyChanged("Value");
				}
			}
		}

        /// <summary>   
        /// Значения, соответствующее популяционным данным
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Population", DbType="Float")]
		public System.Nullable<double> Population
		{
			get
			{
				return this._Population;
			}
			set
			{
				if ((this._Population != value))
				{
                    SendPropertyChanging();
					this._Population = value;
					SendPropertyChanged("Population");
				}
			}
		}

        /// <summary>   
        /// Значения, соответствующее индивидуальным данным
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Individual", DbType="Float")]
		public System.Nullable<double> Individual
		{
			get
			{
				return this._Individual;
			}
			set
			{
				if ((this._Individual != value))
				{
                    SendPropertyChanging();
					this._Individual = value;
					SendPropertyChanged("Individual");
				}
			}
		}

        /// <summary>   
        /// Символ переменной
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Symbol", DbType="NVarChar(200)")]
		public string Symbol
		{
			get
			{
				return this._Symbol;
			}
			set
			{
				// String != compares by value, so assigning an equal string held in a different
				// instance raises nothing. The setter does not check the 200-character column
				// limit; that limit applies only when the row is written to the database.
				if ((this._Symbol != value))
				{
                    SendPropertyChanging();
					this._Symbol = value;
					SendPropertyChanged("Symbol");
				}
			}
		}

        /// <summary>   
        /// Единица измерения
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="NVarChar(200)")]
		public string Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				if ((this._Units != value))
				{
                    SendPropertyChanging();
					this._Units = value;
					SendPropertyChanged("Units");
				}
			}
		}

        /// <summary>   
        /// Относительное значение
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Relative", DbType="Float")]
		public System.Nullable<double> Relative
		{
			get
			{
				return this._Relative;
			}
			set
			{
				if ((this._Relative != value))
				{
                    SendPropertyChanging();
					this._Relative = value;
					SendPropertyChanged("Relative");
				}
			}
		}

        /// <summary>   
        /// Примечание
        /// </summary>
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
                    SendPropertyChanging();
					this._Note = value;
					SendPropertyChanged("Note");
				}
			}
		}

        /// <summary>
        /// Called by every setter before the backing field changes. It passes the shared empty-name
        /// argument, so the event says nothing about which property is changing. Nothing is raised
        /// when no handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
		/// <summary>
		/// Called after the backing field is written. It creates a new argument carrying the
		/// property name, so a bound UI can refresh just that property.
		/// </summary>
		protected virtual void SendPropertyChanged (String propertyName)
		{
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	}
    #endregion
    #region Таблицы справочников   
    /// <summary>   
    /// Режимы использования приборов
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SetList")]
	public class SetList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This shared empty-name argument plays the same role here as in ProgramData, but each
		/// entity class keeps its own static copy.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// SettingId is the primary key and is not generated by the database, so inserts must set
		/// it explicitly.
		/// </summary>
		private int _SettingId;
		
		private string _Setting;
		
		/// <summary>
		/// Value is an int mapped to Int NOT NULL, so it cannot be absent. A newly constructed
		/// SetList holds 0 until a value is assigned.
		/// </summary>
		private int _Value;
		
		private string _Text;
		
		private string _Note;
		
		/// <summary>
		/// Canceled is nullable, unlike the bool Canceled of the other lookup tables, because its
		/// column is a plain Int that allows NULL.
		/// </summary>
		private System.Nullable<int> _Canceled;

		/// <inheritdoc/>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <inheritdoc/>
		public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc/>
		public SetList()
		{
		}

        /// <summary>   
        /// Уникальный идентификатор
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int SettingId
		{
			get
			{
				return this._SettingId;
			}
			set
			{
				if ((this._SettingId != value))
				{
                    SendPropertyChanging();
					this._SettingId = value;
					SendPropertyChanged("SettingId");
				}
			}
		}

        /// <summary>   
        /// Режим
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Setting", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string Setting
		{
			get
			{
				return this._Setting;
			}
			set
			{
				if ((this._Setting != value))
				{
                    SendPropertyChanging();
					this._Setting = value;
					SendPropertyChanged("Setting");
				}
			}
		}

        /// <summary>   
        /// Значение
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="Int NOT NULL")]
		public int Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
                    SendPropertyChanging();
					this._Value = value;
					SendPropertyChanged("Value");
				}
			}
		}

        /// <summary>   
        /// Текст 
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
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
                    SendPropertyChanging();
					this._Text = value;
					SendPropertyChanged("Text");
				}
			}
		}

        /// <summary>   
        /// Дополнительное описание режима
        /// </summary>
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
                    SendPropertyChanging();
					this._Note = value;
					SendPropertyChanged("Note");
				}
			}
		}

        /// <summary>   
        /// Удалённая запись (0 или null - нет, 1 -да)
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Canceled", DbType="Int")]
		public System.Nullable<int> Canceled
		{
			get
			{
				return this._Canceled;
			}
			set
			{
				// Null and 0 are different values to this guard. Changing Canceled from null to 0
				// raises both events and marks the row modified, even though both values mean the
				// same thing under the property's description.
				if ((this._Canceled != value))
				{
                    SendPropertyChanging();
					this._Canceled = value;
					SendPropertyChanged("Canceled");
				}
			}
		}

        /// <inheritdoc/>
		protected virtual void SendPropertyChanging()
		{
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
		/// <inheritdoc/>
		protected virtual void SendPropertyChanged (String propertyName)
		{
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	}
	
    /// <summary>   
    /// Единицы измерения
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UnitList")]
	public class UnitList : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);		
		/// <summary>
		/// UnitID is the primary key and is not generated by the database, so inserts must set it
		/// explicitly.
		/// </summary>
		private int _UnitID;
		private string _Quantity;
		/// <summary>
		/// Quantity and Unit are mapped to VarChar(10), a non-Unicode column type, unlike the
		/// NVarChar text columns of the other tables. CanBeNull=false declares that the column is
		/// never null, but the setter still accepts null.
		/// </summary>
		private string _Unit;
		/// <summary>
		/// Factor is a non-nullable double mapped to Float NOT NULL, so a newly constructed
		/// UnitList holds 0 until a value is assigned.
		/// </summary>
		private double _Factor;
		private string _Note;
		/// <summary>
		/// Canceled is mapped to a Bit NOT NULL column, so it is always either false or true, with
		/// no null state.
		/// </summary>
		private bool _Canceled;
		/// <inheritdoc/>
		public event PropertyChangingEventHandler PropertyChanging;
		/// <inheritdoc/>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <inheritdoc/>
		public UnitList()
		{
		}

        /// <summary>   
        /// Уникальный идентификатор
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int UnitID
		{
			get
			{
				return this._UnitID;
			}
			set
			{
				if ((this._UnitID != value))
				{
                    SendPropertyChanging();
					this._UnitID = value;
					SendPropertyChanged("UnitID");
				}
			}
		}

        /// <summary>   
        /// Величина (масса, объем, ...)
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
                    SendPropertyChanging();
					this._Quantity = value;
					SendPropertyChanged("Quantity");
				}
			}
		}

        /// <summary>   
        /// Единица измерения
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
                    SendPropertyChanging();
					this._Unit = value;
					SendPropertyChanged("Unit");
				}
			}
		}

        /// <summary>   
        /// Значение коэффициента перевода в базовую еденицу измерения
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor", DbType="Float NOT NULL")]
		public double Factor
		{
			get
			{
				return this._Factor;
			}
			set
			{
				// Doubles are compared exactly, so 0.1 + 0.2 is treated as a different value from
				// 0.3 and raises both events.
				if ((this._Factor != value))
				{
                    SendPropertyChanging();
					this._Factor = value;
					SendPropertyChanged("Factor");
				}
			}
		}

        /// <summary>   
        /// Дополнительное описание
        /// </summary>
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
                    SendPropertyChanging();
					this._Note = value;
					SendPropertyChanged("Note");
				}
			}
		}

        /// <summary>   
        /// Удалённая запись (0 - нет, 1 -да)
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Canceled", DbType="Bit NOT NULL")]
		public bool Canceled
		{
			get
			{
				return this._Canceled;
			}
			set
			{
				if (this._Canceled != value)
				{
                    SendPropertyChanging();
					this._Canceled = value;
					SendPropertyChanged("Canceled");
				}
			}
		}

        /// <inheritdoc/>
		protected virtual void SendPropertyChanging()
		{
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
		}
		
		/// <inheritdoc/>
		protected virtual void SendPropertyChanged (String propertyName)
		{
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
		}
	}
	
    /// <summary>   
    /// Список пользователей
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Users")]
	public class User : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// This shared empty-name argument is also raised from the ChangeLogs attach and detach
		/// callbacks, not only from the scalar setters.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);		
		private int _UserId;		
		private string _Login;		
		private string _Password;		
		private bool _Enabled;		
        private bool _Canceled;		
        /// <summary>
        /// Holds the ChangeLog rows linked to this user through UserId. The field is created once
        /// in the constructor and keeps the same instance for the object's whole life.
        /// </summary>
        private EntitySet<ChangeLog> _ChangeLogs;
        
        /// <inheritdoc/>
		public event PropertyChangingEventHandler PropertyChanging;
        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <inheritdoc/>
        public User()
		{
			// The set is created eagerly so that ChangeLogs is never null. Passing the attach and
			// detach callbacks means every addition to or removal from the set also updates the
			// ChangeLog side of the association.
			this._ChangeLogs = new EntitySet<ChangeLog>(new Action<ChangeLog>(this.attach_ChangeLogs), new Action<ChangeLog>(this.detach_ChangeLogs));
		}

        /// <summary>   
        /// Уникальный идентификатор
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", AutoSync=AutoSync.OnInsert,DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int UserId
		{
			get
			{
				return this._UserId;
			}
			// UserId is an identity column marked IsDbGenerated with AutoSync.OnInsert. The
			// database assigns the value on insert, and LINQ to SQL then writes it back into
			// _UserId, so a value set here before the insert is not the one stored.
			set
			{
				if ((this._UserId != value))
				{
                    SendPropertyChanging();
					this._UserId = value;
					SendPropertyChanged("UserId");
				}
			}
		}

        /// <summary>   
        /// Логин
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Login", DbType="NVarChar(100)")]
		public string Login
		{
			get
			{
				return this._Login;
			}
			set
			{    
                // Logins are compared ordinally, so "Admin" and "admin" are treated as different
                // values and raise the change events.
                if (this._Login != value)
				{
                    SendPropertyChanging();
					this._Login = value;
					SendPropertyChanged("Login");
				}
			}
		}

        /// <summary>   
        /// Пароль
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(100)")]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
                    SendPropertyChanging();
					this._Password = value;
					SendPropertyChanged("Password");
				}
			}
		}

        /// <summary>   
        /// Активен (1 - да, 0 - нет)
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enabled", DbType="Bit NOT NULL")]
		public bool Enabled
		{
			get
			{
				return this._Enabled;
			}
			set
			{
				// Enabled is independent of Canceled. The two bits are separate columns, and this
				// setter does not change one when the other is set.
				if ((this._Enabled != value))
				{
                    SendPropertyChanging();
					this._Enabled = value;
					SendPropertyChanged("Enabled");
				}
			}
		}

        /// <summary>   
        /// Удалённая запись (0 - нет, 1 -да)
        /// </summary>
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
                    SendPropertyChanging();
					this._Canceled = value;
					SendPropertyChanged("Canceled");
				}
			}
		}

        /// <summary>   
        /// Действия с данными, проводимые пользователями
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ChangeLog", Storage="_ChangeLogs", ThisKey="UserId", OtherKey="UserId")]
		public EntitySet<ChangeLog> ChangeLogs
		{
			get
			{
				return this._ChangeLogs;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet rather than swapping the
				// instance. Each entity removed goes through detach_ChangeLogs, and each entity
				// added goes through attach_ChangeLogs.
				this._ChangeLogs.Assign(value);
			}
		}
        /// <inheritdoc/>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <inheritdoc/>
        protected virtual void SendPropertyChanged (String propertyName)
		{
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
		
		/// <summary>
		/// Runs when a ChangeLog is added to ChangeLogs. It first raises PropertyChanging on this
		/// user so the DataContext records the user before the association changes, then sets the
		/// ChangeLog's User to this instance so both ends agree. No PropertyChanged event follows.
		/// </summary>
		private void attach_ChangeLogs(ChangeLog entity)
		{
            SendPropertyChanging();
			entity.User = this;
		}
		
		/// <summary>
		/// Runs when a ChangeLog is removed from ChangeLogs. It raises PropertyChanging on this
		/// user and then clears the ChangeLog's User reference, leaving that row with no user on
		/// the object side.
		/// </summary>
		private void detach_ChangeLogs(ChangeLog entity)
		{
            SendPropertyChanging();
			entity.User = null;
		}
	}
	
    /// <summary>   
    /// Стандартные переменные
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VariableClasses")]
	public class VariableClass : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// This shared empty-name argument is used by every VariableClass, in the same way as in
		/// the other notifying entity classes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);		
		/// <summary>
		/// VarNO is the primary key and is not generated by the database, so inserts must supply
		/// it.
		/// </summary>
		private int _VarNO;		
		/// <summary>
		/// Symbol and Unit are VarChar(15) NOT NULL columns. Their setters still accept null and
		/// strings of any length, and those limits apply only when the row is written to the
		/// database.
		/// </summary>
		private string _Symbol;		
		private string _Unit;		
		private string _Description;		
		/// <summary>
		/// MinComp and MaxComp are nullable ints, where null means no bound is stored. The setters
		/// check each value on its own, so the relation between the two is not enforced here.
		/// </summary>
		private System.Nullable<int> _MinComp;		
		private System.Nullable<int> _MaxComp;		
		private bool _Canceled;

        /// <inheritdoc/>
		public event PropertyChangingEventHandler PropertyChanging;
        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <inheritdoc/>
        public VariableClass()
		{
		}

        /// <summary>   
        /// Уникальный идентификатор
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VarNO", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int VarNO
		{
			get
			{
				return this._VarNO;
			}
			set
			{
				if ((this._VarNO != value))
				{
                    SendPropertyChanging();
					this._VarNO = value;
					SendPropertyChanged("VarNO");
				}
			}
		}

        /// <summary>   
        /// Символ переменной
        /// </summary>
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
                    SendPropertyChanging();
					this._Symbol = value;
					SendPropertyChanged("Symbol");
				}
			}
		}

        /// <summary>   
        /// Единица измерения
        /// </summary>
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
                    SendPropertyChanging();
					this._Unit = value;
					SendPropertyChanged("Unit");
				}
			}
		}

        /// <summary>   
        /// Назначение переменной
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(2000)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
                    SendPropertyChanging();
					this._Description = value;
					SendPropertyChanged("Description");
				}
			}
		}

        /// <summary>   
        /// Минимально допустимый код сравнения
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinComp", DbType="Int")]
		public System.Nullable<int> MinComp
		{
			get
			{
				return this._MinComp;
			}
			set
			{
				// The lifted comparison treats null and 0 as different. Changing MinComp from null
				// to 0 therefore raises both events.
				if ((this._MinComp != value))
				{
                    SendPropertyChanging();
					this._MinComp = value;
					SendPropertyChanged("MinComp");
				}
			}
		}

        /// <summary>   
        /// Максимально допустимый код сравнения
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxComp", DbType="Int")]
		public System.Nullable<int> MaxComp
		{
			get
			{
				return this._MaxComp;
			}
			set
			{
				if ((this._MaxComp != value))
				{
                    SendPropertyChanging();
					this._MaxComp = value;
					SendPropertyChanged("MaxComp");
				}
			}
		}

        /// <summary>   
        /// Удалённая запись (0 - нет, 1 -да)
        /// </summary>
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
                    SendPropertyChanging();
					this._Canceled = value;
					SendPropertyChanged("Canceled");
				}
			}
		}

        /// <inheritdoc/>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <inheritdoc/>
        protected virtual void SendPropertyChanged (String propertyName)
		{
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	}

    /// <summary>   
    /// Константы препаратов
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Constants")]
    public class Constant
    {

        #region Member data 
        /// <summary>
        /// Constant implements neither notification interface, so its setters raise no events. LINQ
        /// to SQL tracks changes to such a class by comparing against a copy of the original
        /// values.
        /// </summary>
        private string _DrugName;
        private string _Symbol;
        private System.Nullable<double> _Value;
        private string _Unit;
        /// <summary>
        /// DrugId only holds the drug's identifier. No association attribute links it to another
        /// entity here, so no related object is loaded through it.
        /// </summary>
        private int _DrugId;
        /// <summary>
        /// ConID is not marked IsPrimaryKey, and no other column of Constant is either. LINQ to SQL
        /// can read these rows, but it cannot insert, update or delete them through this type.
        /// </summary>
        private int _ConID;
        /// <summary>
        /// ConNO holds the variable number, which matches by value the VarNO key of VariableClass.
        /// No association attribute enforces that link.
        /// </summary>
        private int _ConNO;
        #endregion

        #region Public properties 

        /// <summary>   
        /// Название препарата
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DrugName", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string DrugName
        {
            get
            {
                return this._DrugName;
            }
            set
            {
                // Without notification events, this guard only skips a redundant write and has no
                // visible effect. Assigning a different value changes the field silently.
                if (this._DrugName != value)
                {
                    this._DrugName = value;
                }
            }
        }

        /// <summary>   
        /// Символ переменной
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Symbol", DbType = "VarChar(15) NOT NULL", CanBeNull = false)]
        public string Symbol
        {
            get
            {
                return this._Symbol;
            }
            set
            {
                if (this._Symbol != value)
                {
                    this._Symbol = value;
                }
            }
        }

        /// <summary>   
        /// Значение переменной
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Value", DbType = "Float")]
        public System.Nullable<double> Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                // The lifted comparison treats null and 0.0 as different values, so the field can
                // move between the two states.
                if (this._Value != value)
                {
                    this._Value = value;
                }
            }
        }

        /// <summary>   
        /// Единица измерения
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Unit", DbType = "VarChar(15) NOT NULL", CanBeNull = false)]
        public string Unit
        {
            get
            {
                return this._Unit;
            }
            set
            {
                if (this._Unit != value)
                {
                    this._Unit = value;
                }
            }
        }

        /// <summary>   
        /// Идентификатор лекарственного препарата
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DrugId", DbType = "Int NOT NULL")]
        public int DrugId
        {
            get
            {
                return this._DrugId;
            }
            set
            {
                if (this._DrugId != value)
                {
                    this._DrugId = value;
                }
            }
        }

        /// <summary>   
        /// Уникальный идентификатор константы
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConID", DbType = "Int NOT NULL")]
        public int ConID
        {
            get
            {
                return this._ConID;
            }
            set
            {
                if (this._ConID != value)
                {
                    this._ConID = value;
                }
            }
        }

        /// <summary>   
        /// Номер переменной (из таблицы переменных)
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConNO", DbType = "Int NOT NULL")]
        public int ConNO
        {
            get
            {
                return this._ConNO;
            }
            set
            {
                if (this._ConNO != value)
                {
                    this._ConNO = value;
                }
            }
        }
        #endregion
    }

    /// <summary>   
    /// Рекомендованные дозировки
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Dosages")]
    public class Dosage
    {
        #region Member data 
        /// <summary>
        /// Like Constant, Dosage raises no change events, and none of its columns is marked as a
        /// primary key. LINQ to SQL can read these rows, but it cannot insert, update or delete
        /// them through this type.
        /// </summary>
        private string _DrugName;
        /// <summary>
        /// Dose is a non-nullable double mapped to Float NOT NULL. A newly constructed Dosage holds
        /// 0.0 until a value is read or assigned.
        /// </summary>
        private double _Dose;
        /// <summary>
        /// DrugId only stores the drug identifier. No association attribute links it to another
        /// entity here.
        /// </summary>
        private int _DrugId;
        private int _DosID;
        #endregion

        #region Public properties 
        /// <summary>   
        /// Название препарата
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DrugName", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string DrugName
        {
            get
            {
                return this._DrugName;
            }
            set
            {
                if (this._DrugName != value)
                {
                    this._DrugName = value;
                }
            }
        }
        
        /// <summary>   
        /// Дозировка
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Dose", DbType = "Float NOT NULL")]
        public double Dose
        {
            get
            {
                return this._Dose;
            }
            set
            {
                if (this._Dose != value)
                {
                    this._Dose = value;
                }
            }
        }
        
        /// <summary>   
        /// Идентификатор лекарственного препарата
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DrugId", DbType = "Int NOT NULL")]
        public int DrugId
        {
            get
            {
                return this._DrugId;
            }
            set
            {
                if (this._DrugId != value)
                {
                    this._DrugId = value;
                }
            }
        }
        
        /// <summary>   
        /// Уникальный идентификатор дозировки
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DosID", DbType = "Int NOT NULL")]
        public int DosID
        {
            get
            {
                return this._DosID;
            }
            set
            {
                // The guard only skips a redundant write. DosID is described as a unique
                // identifier, but it is not mapped as a key, so uniqueness is not checked in this
                // class.
                if (_DosID != value)
                {
                    this._DosID = value;
                }
            }
        }
        #endregion
    }

    #endregion
    #region Таблицы результатов
    #endregion
}
#pragma warning restore 1591
