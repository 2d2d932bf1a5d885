/*
 * Holds one physical inventory count of a warehouse as a serializable business object, with the
 * counted articles kept in a child container. Five fields form the key: company code, warehouse
 * type, warehouse id, date and inventory id. Their setters raise IsKeyChanged, and Equals and
 * GetHashCode use exactly these five. Every setter backed by a field, except the item container's,
 * acts only when the value differs and then reports the property name through
 * ChangePersistenceState. Copy goes through those setters, so it marks only the fields it actually
 * changes.
 */
using System;
using NGenerics.DataStructures;
using System.Runtime.Serialization;
using EvilAttributes;
using System.ServiceModel;
using VelvoRia.Utils;

namespace VelvoRia.Core.Almacenes.Almacenes
{
    /// <summary>
    /// Representa los inventarios físicos realizados
    /// </summary>
    [DataContract(IsReference = true, Name = "Inventory")]
    public class Inventario : BusinessObject
    {		
		/// <summary>
		/// Inventory type codes. The first two are the codes listed by the Tipo validation pattern,
		/// and each code has a matching description constant below.
		/// </summary>
		public const String TIPO_PARCIAL = "PAR";
		public const String TIPO_TOTAL = "TOT";
		public const String TIPO_TODOS = "TODOS";

		/// <summary>
		/// Display texts paired one to one with the codes above. Nothing in this class maps a code
		/// to its text, and TipoDescr is set on its own.
		/// </summary>
		public const String TIPO_PARCIAL_DESC = "Inventario Parcial";
		public const String TIPO_TOTAL_DESC = "Inventario Total";
		public const String TIPO_TODOS_DESC = "Todos";

        #region Instance Variables (private)

        /// <summary>
        /// Key fields. Together these five identify an inventory, and each one's setter raises
        /// IsKeyChanged.
        /// </summary>
        string codEmpresa;
        string tipoAlmacen;
        string idAlmacen;
        DateTime fecha;
        long idInventario;
        string descripcion;
        string tipo;
        /// <summary>
        /// Valor and Moneda are stored side by side. This class neither totals item values into
        /// Valor nor checks Moneda against a list.
        /// </summary>
        decimal valor;
        string moneda;
        bool movimientosNoIncluidos;
        DateTime fechaAlta;
        string usuarioAlta;
        DateTime fechaModificacion;

        string usuarioModificacion;
        /// <summary>
        /// Child articles of this inventory. Both constructors create it empty, and Copy leaves it
        /// untouched.
        /// </summary>
        BusinessContainer<InventarioArticulo> inventarioArticuloContainer;

		#endregion Instance Variables (private)

		#region Constructors
		/// <summary>
		/// Fills every field with a neutral value: empty strings, zero numbers, false, and
		/// DateUtil.NullValueGenexus for the three dates, which FechaToStr treats as no date.
		/// DataContractSerializer does not run constructors, so these defaults only apply to
		/// objects built in code.
		/// </summary>
		public Inventario(): base()
		{
			codEmpresa = String.Empty;
			tipoAlmacen = String.Empty;
			idAlmacen = String.Empty;
			fecha = DateUtil.NullValueGenexus;
			idInventario = 0;
			descripcion = String.Empty;
			tipo = String.Empty;
			valor = 0;
			moneda = String.Empty;
			movimientosNoIncluidos = false;
			fechaAlta = DateUtil.NullValueGenexus;
			usuarioAlta = String.Empty;
			fechaModificacion = DateUtil.NullValueGenexus;
			usuarioModificacion = String.Empty;
			// Creating the container here means it is not null right after construction. The
			// parameterized constructor does the same.
			inventarioArticuloContainer = new BusinessContainer<InventarioArticulo>();
		}
	
		/// <summary>
		/// Assigns the fields directly rather than through the properties, so a freshly built
		/// instance is not marked Modified and IsKeyChanged is not raised. Equals calls methods on
		/// the key strings, so pass empty strings rather than null.
		/// </summary>
		public Inventario(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, long idInventario, string descripcion, string tipo, decimal valor, string moneda, bool movimientosNoIncluidos, DateTime fechaAlta, String usuarioAlta, DateTime fechaModificacion, String usuarioModificacion): base()
        {
			this.codEmpresa = codEmpresa;
			this.tipoAlmacen = tipoAlmacen;
			this.idAlmacen = idAlmacen;
			this.fecha = fecha;
			this.idInventario = idInventario;
			this.descripcion = descripcion;
			this.tipo = tipo;
			this.valor = valor;
			this.moneda = moneda;
			this.movimientosNoIncluidos = movimientosNoIncluidos;
			this.fechaAlta = fechaAlta;
			this.usuarioAlta = usuarioAlta;
			this.fechaModificacion = fechaModificacion;
			this.usuarioModificacion = usuarioModificacion;
			inventarioArticuloContainer = new BusinessContainer<InventarioArticulo>();
		}
     
        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The validation attributes declare the rules: not blank, at most 10 characters, required.
        /// The DataMember Name fixes the serialized name, so renaming the C# property leaves the
        /// contract intact, while changing Name or Order alters it.
        /// </summary>
        [ValidateNotBlankString("El código de empresa no puede quedar en blanco")]
        [ValidateMaxLength(10, "El código de empresa supera los 10 caracteres")]
		[ValidateRequired("El código de empresa es obligatorio")]
        [DataMember(Name = "CompanyCode", Order = 10)]
		public String CodEmpresa
        {
			get { return codEmpresa;  }
			set
            {
                // The inequality guard keeps a same-value assignment from flagging the key as
                // changed or marking the object Modified.
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    // Raised because CodEmpresa is one of the key parts compared in Equals. This
                    // class only ever sets the flag and never resets it.
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

		/// <summary>
		/// The pattern lists the three warehouse type codes EMP, DEL and PRO.
		/// </summary>
		[ValidateRequired("El tipo de almacén es obligatorio")]
		[ValidateRegex("EMP|DEL|PRO", "El tipo de almacén debe ser 'EMP', 'DEL' o 'PRO'")]
		[DataMember(Name = "WarehouseType", Order = 20)]
		public String TipoAlmacen
        {
			get { return tipoAlmacen;  }
			set
            {
                if (this.tipoAlmacen != value)
                {
                    this.tipoAlmacen = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoAlmacen");
                }
            }
        }

        [ValidateNotBlankString("El identificado de almacén no puede quedar en blanco")]
        [ValidateMaxLength(10, "El identificador de almacén supera los 10 caracteres")]
		[ValidateRequired("El identificador de almacén es obligatorio")]
		[DataMember(Name = "WarehouseId", Order = 30)]
		public String IdAlmacen
        {
			get { return idAlmacen;  }
			set
            {
                if (this.idAlmacen != value)
                {
                    this.idAlmacen = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdAlmacen");
                }
            }
        }

        [ValidateRequired("La fecha es obligatoria")]
        [DataMember(Name = "Date", Order = 40)]
        public DateTime Fecha
        {
			get { return fecha;  }
			set
            {
                // DateTime equality compares ticks only. A value that differs from the stored one
                // just in Kind is therefore not seen as a change and is not stored.
                if (this.fecha != value)
                {
                    this.fecha = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        /// <summary>
        /// Read-only display text in the current culture's short date pattern "{0:d}". It is an
        /// empty string while Fecha still holds the DateUtil.NullValueGenexus value set by the
        /// default constructor. It has no DataMember, so it is not serialized.
        /// </summary>
        public String FechaToStr
        {
            get
            {
                if (Fecha != DateUtil.NullValueGenexus)
                    return string.Format("{0:d}", Fecha);
                return string.Empty;
            }
        }

        /// <summary>
        /// Fifth key part. GetHashCode uses its decimal string, so 123 contributes the hash of
        /// "123".
        /// </summary>
        [ValidateRequired("El identificador de inventario es obligatorio")]
        [ValidateMaxLength(10, "El identificador de inventario supera los 10 dígitos")]
		[DataMember(Name = "InventoryId", Order = 50)]
		public long IdInventario
        {
			get { return idInventario;  }
			set
            {
                if (this.idInventario != value)
                {
                    this.idInventario = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdInventario");
                }
            }
        }

        [ValidateMaxLength(1000, "La descripción supera los 1000 caracteres")]
        [DataMember(Name = "Description", Order = 60)]
        public string Descripcion
        {
			get { return descripcion;  }
			set
            {
                // Outside the key, so a change here marks the object Modified without raising
                // IsKeyChanged.
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

		/// <summary>
		/// Unlike the key fields, Tipo carries no required rule.
		/// </summary>
		[ValidateRegex("TOT|PAR|", "El tipo de inventario debe ser 'TOT' o 'PAR'")]
		[DataMember(Name = "Type", Order =70)]
		public String Tipo
        {
			get { return tipo;  }
			set
            {
                if (this.tipo != value)
                {
                    this.tipo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

		/// <summary>
		/// Plain auto-property. It does not follow Tipo and does not report changes through
		/// ChangePersistenceState, and Copy leaves it as it was on the target. Its Order of 71
		/// places it between Type and Value in the serialized form.
		/// </summary>
		[DataMember(Name = "TypeDescription", Order = 71)]
		public string TipoDescr { get; set; }

		[ValidateMaxLength(17, "El valor no puede superar 17 dígitos")]
		[DataMember(Name = "Value", Order = 75)]
		public decimal Valor
        {
			get { return valor;  }
			set
            {
                if (this.valor != value)
                {
                    this.valor = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Valor");
                }
            }
        }

        [ValidateMaxLength(5, "La moneda supera los 5 caracteres")]
        [DataMember(Name = "Currency", Order = 80)]
        public string Moneda
        {
			get { return moneda;  }
			set
            {
                if (this.moneda != value)
                {
                    this.moneda = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda");
                }
            }
        }

        [DataMember(Name = "MovementsNotIncluded", Order = 90)]
        public bool MovimientosNoIncluidos
        {
			get { return movimientosNoIncluidos;  }
			set
            {
                if (this.movimientosNoIncluidos != value)
                {
                    this.movimientosNoIncluidos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MovimientosNoIncluidos");
                }
            }
        }

        /// <summary>
        /// FechaAlta, UsuarioAlta and the modification pair are plain data. This class never stamps
        /// them itself, so callers must fill them.
        /// </summary>
        [DataMember(Name = "CreationDate", Order = 100)]
        public DateTime FechaAlta
        {
			get { return fechaAlta;  }
			set
            {
                if (this.fechaAlta != value)
                {
                    this.fechaAlta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        [ValidateMaxLength(255, "El usuario supera los 255 caracteres")]
        [DataMember(Name = "CreatedBy", Order = 110)]
        public String UsuarioAlta
        {
			get { return usuarioAlta;  }
			set
            {
                if (this.usuarioAlta != value)
                {
                    this.usuarioAlta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioAlta");
                }
            }
        }

        [DataMember(Name = "ModificationDate", Order = 120)]
        public DateTime FechaModificacion
        {
			get { return fechaModificacion;  }
			set
            {
                if (this.fechaModificacion != value)
                {
                    this.fechaModificacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaModificacion");
                }
            }
        }

        [ValidateMaxLength(255, "El usuario supera los 255 caracteres")]
        [DataMember(Name = "ModifiedBy", Order = 130)]
        public String UsuarioModificacion
        {
			get { return usuarioModificacion;  }
			set
            {
                if (this.usuarioModificacion != value)
                {
                    this.usuarioModificacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioModificacion");
                }
            }
        }

        /// <summary>
        /// The setter replaces the container reference without a change check or a persistence
        /// state change, and it accepts null.
        /// </summary>
        [DataMember(Name = "Items", Order = 140)]
        public BusinessContainer<InventarioArticulo> InventarioArticuloContainer
		{
			get
			{
			    return inventarioArticuloContainer;
			}
			set
			{
				inventarioArticuloContainer = value;
			}
		}

		#endregion Public Properties

		#region Equals / GetHashCode

		/// <summary>
		/// Two inventories are equal when their five key fields match, whatever their description,
		/// value, audit data or articles. Strings are compared with string.Equals(string), which is
		/// ordinal and case-sensitive. Because the call is made on this instance's fields, those
		/// fields must not be null.
		/// </summary>
		public override bool Equals(object obj)
        {
            return obj is Inventario && 
					codEmpresa.Equals(((Inventario)obj).CodEmpresa) 
				&& tipoAlmacen.Equals(((Inventario)obj).TipoAlmacen) 
				&& idAlmacen.Equals(((Inventario)obj).IdAlmacen) 
				&& fecha.Equals(((Inventario)obj).Fecha) 
				&& idInventario.Equals(((Inventario)obj).IdInventario) 
				;
        }

        /// <summary>
        /// Adds the hash codes of the three key strings and of the string forms of the date and the
        /// inventory id. Instances that are equal by Equals therefore get the same hash within one
        /// process and culture. Changing only Descripcion leaves the hash unchanged, so the object
        /// stays findable in a hash set.
        /// </summary>
        public override int GetHashCode()
        {
			return codEmpresa.GetHashCode() + tipoAlmacen.GetHashCode() + idAlmacen.GetHashCode() + fecha.ToString().GetHashCode() + idInventario.ToString().GetHashCode();
		}

        /// <summary>
        /// Delegates to the base GetClone and casts the result. How deep the copy goes is decided
        /// there.
        /// </summary>
        public Inventario Clone()
        {
            return (Inventario)this.GetClone();
        }

        /// <summary>
        /// Copies every field except TipoDescr and the item container through the property setters.
        /// Each value that differs marks this object Modified, and a differing key field also
        /// raises IsKeyChanged. An argument of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            Inventario newObj = (Inventario)objBO;

            CodEmpresa = newObj.CodEmpresa;
            TipoAlmacen = newObj.TipoAlmacen;
            IdAlmacen = newObj.IdAlmacen;
            // Fecha is a key part, so copying from an inventory of another date changes this
            // object's identity.
            Fecha = newObj.Fecha;
            IdInventario = newObj.IdInventario;
            Descripcion = newObj.Descripcion;
            Tipo = newObj.Tipo;
            Valor = newObj.Valor;
            Moneda = newObj.Moneda;
            MovimientosNoIncluidos = newObj.MovimientosNoIncluidos;
            FechaAlta = newObj.FechaAlta;
            UsuarioAlta = newObj.UsuarioAlta;
            FechaModificacion = newObj.FechaModificacion;
            UsuarioModificacion = newObj.UsuarioModificacion;
        }
        #endregion Equals / GetHashCode
    }
}
