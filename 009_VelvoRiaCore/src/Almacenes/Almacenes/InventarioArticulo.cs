/*
 * Records one counted article within an inventory as a serializable business object, the element
 * type of Inventario's item container. Its key extends the five-part inventory key with an article
 * id and an adjustment id. Those seven setters raise IsKeyChanged, and Equals compares exactly
 * those seven values. GetHashCode joins the same seven values into one string and hashes what
 * getSHA1 returns for it. Every stored-field setter acts only on a real change and reports it
 * through ChangePersistenceState, which Copy relies on to mark only the fields it changes.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Almacenes.Almacenes
{
    /// <summary>
    /// Representa los artículos que han sido inventariados
    /// </summary>
    [DataContract(IsReference = true, Name = "InventoryAdjustment")]
    public class InventarioArticulo : BusinessObject
    {        
        #region Instance Variables (private)

        /// <summary>
        /// Key fields. The first five match Inventario's key in order and type.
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
        long usuarioSistemaId;
        DateTime fechaModificacion;
        string usuarioModificacion;

		/// <summary>
		/// This flag is outside the key. It is left untouched by both constructors, so it stays
		/// false until it is set through the property or by Copy.
		/// </summary>
		private bool contable;
		/// <summary>
		/// Serialized last, with Order 130, under the name AdjustCapability. A setter call that
		/// changes the flag marks the object Modified.
		/// </summary>
		[DataMember(Name = "AdjustCapability", Order = 130)]
		public bool Contable
		{
			get { return contable; }
			set
			{
				if (this.contable != value)
				{
					this.contable = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Contable");
				}
			}
		}

		#endregion Instance Variables (private)

		#region Constructors
		/// <summary>
		/// Sets neutral values for every field except contable. Dates start at DateUtil.MinValue
		/// here, while Inventario starts its dates at DateUtil.NullValueGenexus.
		/// </summary>
		public InventarioArticulo(): base()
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
			usuarioSistemaId = 0;
			fechaModificacion = DateUtil.MinValue;
			usuarioModificacion = String.Empty;
		}
	
		/// <summary>
		/// Assigns fields directly, bypassing the setters, so the new object is not marked Modified
		/// and IsKeyChanged stays unset. Contable is not a parameter and stays false. Equals calls
		/// methods on the key strings, so pass empty strings rather than null.
		/// </summary>
		public InventarioArticulo(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, long idInventario, long idArticulo, long idAjuste, decimal cantidad, string comentario, long usuarioSistemaId,  DateTime fechaModificacion, String usuarioModificacion): base()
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
			this.usuarioSistemaId = usuarioSistemaId;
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
        /// The warehouse type here is limited to 3 characters, whereas Inventario lists the allowed
        /// codes in a pattern.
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

        /// <summary>
        /// Sixth key part, identifying the article within the inventory.
        /// </summary>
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
        /// Seventh key part. The same article can therefore appear more than once in one inventory
        /// under different adjustment ids, and Equals tells those rows apart.
        /// </summary>
        [DataMember(Name = "AdjustmentId", Order = 70)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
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
        /// Counted quantity, outside the key. Correcting it keeps the row's identity and only marks
        /// it Modified.
        /// </summary>
        [DataMember(Name = "Quantity", Order = 80)]
        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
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

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember(Name = "SystemUserId", Order = 100)]
        public long UsuarioSistemaId
        {
			get { return usuarioSistemaId;  }
			set
            {
                if (this.usuarioSistemaId != value)
                {
                    this.usuarioSistemaId = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioSistemaId");
                }
            }
        }

        [DataMember(Name = "ModificationDate", Order = 110)]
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
        /// Equal when all seven key fields match; quantity, comment, system user, audit fields and
        /// Contable are ignored. Strings compare ordinally and case-sensitively, and this
        /// instance's key strings must not be null.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is InventarioArticulo && 
					codEmpresa.Equals(((InventarioArticulo)obj).CodEmpresa) 
				&& tipoAlmacen.Equals(((InventarioArticulo)obj).TipoAlmacen) 
				&& idAlmacen.Equals(((InventarioArticulo)obj).IdAlmacen) 
				&& fecha.Equals(((InventarioArticulo)obj).Fecha) 
				&& idInventario.Equals(((InventarioArticulo)obj).IdInventario) 
				&& idArticulo.Equals(((InventarioArticulo)obj).IdArticulo) 
				&& idAjuste.Equals(((InventarioArticulo)obj).IdAjuste) 
				;
        }

        /// <summary>
        /// Joins the seven key values into one string with no separators. Numbers and the date are
        /// converted with ToString, the date in the current culture.
        /// </summary>
        public override int GetHashCode()
        {
            // Take company "E1", type "EMP", warehouse "A1" and inventory 5. Article 1 with
            // adjustment 23 ends the string in "5123", and so does article 12 with adjustment 3.
            // Those two keys share a hash code while Equals still tells them apart, which
            // hash-based collections tolerate.
            string strHash = codEmpresa + tipoAlmacen + idAlmacen + fecha + idInventario + idArticulo + idAjuste;
            // Instances that are equal under Equals build the same string and so pass the same
            // input to getSHA1.
            var sha1 = getSHA1(strHash);
            return sha1.GetHashCode();
        }

        /// <summary>
        /// Delegates to the base GetClone and casts the result.
        /// </summary>
        public InventarioArticulo Clone()
        {
            return (InventarioArticulo)this.GetClone();
        }

        /// <summary>
        /// Copies every stored field, Contable included, through the setters. Only differing values
        /// mark this object Modified, and a differing key part raises IsKeyChanged. An argument of
        /// another type makes the cast throw InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            InventarioArticulo newObj = (InventarioArticulo)objBO;

            CodEmpresa = newObj.CodEmpresa;
            TipoAlmacen = newObj.TipoAlmacen;
            IdAlmacen = newObj.IdAlmacen;
            Fecha = newObj.Fecha;
            IdInventario = newObj.IdInventario;
            IdArticulo = newObj.IdArticulo;
            IdAjuste = newObj.IdAjuste;
            Cantidad = newObj.Cantidad;
            Comentario = newObj.Comentario;
            UsuarioSistemaId = newObj.UsuarioSistemaId;
            FechaModificacion = newObj.FechaModificacion;
            UsuarioModificacion = newObj.UsuarioModificacion;
            Contable = newObj.Contable;
        }
        #endregion Equals / GetHashCode
    }
}
