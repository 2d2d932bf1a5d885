/*
 * Records one adjustment made to an inventoried article as a serializable business object. It uses
 * the same seven-part key as InventarioArticulo: company, warehouse type, warehouse id, date,
 * inventory id, article id and adjustment id. Key setters raise IsKeyChanged, and every setter
 * acts only on a real change and reports it through ChangePersistenceState. Equals and GetHashCode
 * work from those seven values alone. Beyond the key it stores a quantity, a comment, an
 * adjustment class id, and the last modifier and modification date.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;
using VelvoRia.Utils;


namespace VelvoRia.Core.Almacenes.Almacenes
{
    /// <summary>
    /// Representa los ajustes realizados al inventario
    /// </summary>
    [DataContract(IsReference = true, Name = "InventoryAdjustment")]
    public class InventarioArticuloAjuste : BusinessObject
    {        
        #region Instance Variables (private)

        /// <summary>
        /// Key fields. IdAjusteClase below is stored alongside them but is not one of them.
        /// </summary>
        string codEmpresa;
        string tipoAlmacen;
        string idAlmacen;
        DateTime fecha;
        long idInventario;
        long idArticulo;
        long idAjuste;
        decimal cantidad;
        string comentario;
        /// <summary>
        /// Numeric class id outside the key. Its setter marks the object Modified but never raises
        /// IsKeyChanged.
        /// </summary>
        long idAjusteClase;
        DateTime fechaModificacion;
        string usuarioModificacion;

        #endregion Instance Variables (private)

        #region Constructors
        /// <summary>
        /// Neutral defaults: empty strings, zeros and DateUtil.MinValue for both dates.
        /// DataContractSerializer does not run constructors, so deserialized objects get only the
        /// values present in the data.
        /// </summary>
        public InventarioArticuloAjuste(): base()
		{
			codEmpresa = String.Empty;
			tipoAlmacen = String.Empty;
			idAlmacen = String.Empty;
			fecha = DateUtil.MinValue;
			idInventario = 0;
			idArticulo = 0;
			idAjuste = 0;
			cantidad = 0;
			comentario = String.Empty;
			idAjusteClase = 0;
			fechaModificacion = DateUtil.MinValue;
			usuarioModificacion = String.Empty;
		}
	
		/// <summary>
		/// Direct field assignment, so a freshly built object has no Modified state and no
		/// IsKeyChanged. Equals calls methods on the key strings, so they should not be null.
		/// </summary>
		public InventarioArticuloAjuste(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, long idInventario, long idArticulo, long idAjuste, decimal cantidad, string comentario, long idAjusteClase,  DateTime fechaModificacion, String usuarioModificacion): base()
        {
			this.codEmpresa = codEmpresa;
			this.tipoAlmacen = tipoAlmacen;
			this.idAlmacen = idAlmacen;
			this.fecha = fecha;
			this.idInventario = idInventario;
			this.idArticulo = idArticulo;
			this.idAjuste = idAjuste;
			this.cantidad = cantidad;
			this.comentario = comentario;
			this.idAjusteClase = idAjusteClase;
			this.fechaModificacion = fechaModificacion;
			this.usuarioModificacion = usuarioModificacion;
        }
        #endregion Constructors

        #region Public Properties

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("No puede quedar en blanco.")]
        [DataMember(Name = "CompanyId", Order = 10)]
        public String CodEmpresa
        {
			get { return codEmpresa;  }
			set
            {
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        /// <summary>
        /// At most 3 characters for the warehouse type, the same limit InventarioArticulo declares.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [ValidateNotBlankString("No puede quedar en blanco.")]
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

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("No puede quedar en blanco.")]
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

        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Name = "Date", Order = 40)]
        public DateTime Fecha
        {
			get { return fecha;  }
			set
            {
                if (this.fecha != value)
                {
                    this.fecha = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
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

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember(Name = "ItemId", Order = 60)]
        public long IdArticulo
        {
			get { return idArticulo;  }
			set
            {
                if (this.idArticulo != value)
                {
                    this.idArticulo = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticulo");
                }
            }
        }

        /// <summary>
        /// Seventh key part. With it, several adjustments of the same article in the same inventory
        /// can coexist as distinct rows.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember(Name = "AdjustmentId", Order = 70)]
        public long IdAjuste
        {
			get { return idAjuste;  }
			set
            {
                if (this.idAjuste != value)
                {
                    this.idAjuste = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdAjuste");
                }
            }
        }

        /// <summary>
        /// Adjusted quantity. Being a decimal it can carry fractions and a sign, and the length
        /// limit is left to ValidateMaxLength.
        /// </summary>
        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        [DataMember(Name = "Quantity", Order = 80)]
        public decimal Cantidad
        {
			get { return cantidad;  }
			set
            {
                if (this.cantidad != value)
                {
                    this.cantidad = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Cantidad");
                }
            }
        }

        [ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
        [DataMember(Name = "Comment", Order = 90)]
        public string Comentario
        {
			get { return comentario;  }
			set
            {
                if (this.comentario != value)
                {
                    this.comentario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
            }
        }

        /// <summary>
        /// Outside the key, so reclassifying an adjustment keeps its identity and only marks it
        /// Modified.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember(Name = "AdjustmentTypeId", Order = 100)]
        public long IdAjusteClase
        {
			get { return idAjusteClase;  }
			set
            {
                if (this.idAjusteClase != value)
                {
                    this.idAjusteClase = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdAjusteClase");
                }
            }
        }

        [DataMember(Name = "ModificationDate", Order = 110)]
        public DateTime FechaModificacion
        {
			get { return fechaModificacion;  }
			set
            {
                // Stored as given; this class never stamps the current time itself. As with Fecha,
                // a value that differs only in DateTime Kind is not seen as a change.
                if (this.fechaModificacion != value)
                {
                    this.fechaModificacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaModificacion");
                }
            }
        }

        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        [DataMember(Name = "ModificationUser", Order = 120)]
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

        #endregion Public Properties

        #region Equals / GetHashCode

        /// <summary>
        /// Compares only the seven key fields; quantity, comment, class id and audit data do not
        /// affect equality. This instance's key strings must not be null.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is InventarioArticuloAjuste && 
					codEmpresa.Equals(((InventarioArticuloAjuste)obj).CodEmpresa) 
				&& tipoAlmacen.Equals(((InventarioArticuloAjuste)obj).TipoAlmacen) 
				&& idAlmacen.Equals(((InventarioArticuloAjuste)obj).IdAlmacen) 
				&& fecha.Equals(((InventarioArticuloAjuste)obj).Fecha) 
				&& idInventario.Equals(((InventarioArticuloAjuste)obj).IdInventario) 
				&& idArticulo.Equals(((InventarioArticuloAjuste)obj).IdArticulo) 
				&& idAjuste.Equals(((InventarioArticuloAjuste)obj).IdAjuste) 
				;
        }

        /// <summary>
        /// Joins the seven key values without separators, the date through its current-culture
        /// ToString, and hashes the getSHA1 result. Because there are no separators, inventory 1
        /// with article 23 and inventory 12 with article 3 build the same string and get the same
        /// hash. Equals still distinguishes them.
        /// </summary>
        public override int GetHashCode()
        {
            string strHash = codEmpresa + tipoAlmacen + idAlmacen + fecha + idInventario + idArticulo + idAjuste;
            var sha1 = getSHA1(strHash);
            return sha1.GetHashCode();
        }

        /// <summary>
        /// Delegates to the base GetClone and casts the result.
        /// </summary>
        public InventarioArticuloAjuste Clone()
        {
            return (InventarioArticuloAjuste)this.GetClone();
        }

        /// <summary>
        /// Copies all twelve fields through the setters, so only values that differ mark this
        /// object Modified, and a differing key part raises IsKeyChanged. An argument of another
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            InventarioArticuloAjuste newObj = (InventarioArticuloAjuste)objBO;

            CodEmpresa = newObj.CodEmpresa;
            TipoAlmacen = newObj.TipoAlmacen;
            IdAlmacen = newObj.IdAlmacen;
            Fecha = newObj.Fecha;
            IdInventario = newObj.IdInventario;
            IdArticulo = newObj.IdArticulo;
            IdAjuste = newObj.IdAjuste;
            Cantidad = newObj.Cantidad;
            Comentario = newObj.Comentario;
            IdAjusteClase = newObj.IdAjusteClase;
            FechaModificacion = newObj.FechaModificacion;
            UsuarioModificacion = newObj.UsuarioModificacion;
        }
        #endregion Equals / GetHashCode
    }
}
