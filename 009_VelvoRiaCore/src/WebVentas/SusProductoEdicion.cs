/*
 * Holds one serializable record keyed by the pair ProductoCodigo and EdicionCodigo, plus a name,
 * four flags, seven integer settings and a ProductoNombre. Setters store a differing value and
 * call ChangePersistenceState with their own name, and both key setters raise IsKeyChanged; the
 * ProductoNombre setter only stores. Equals and GetHashCode combine the two codes. EdicionKey and
 * EdicionText derive strings from the stored values, and Copy moves values through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.WebVentas
{
    [DataContract(IsReference = true)]
    public class SusProductoEdicion : BusinessObject
    {
        #region Atributos
        private string productoCodigo;
        private string edicionCodigo;
        private string edicionNombre;
        private bool edicionActiva;
        private bool edicionDePago;
        private int edicionOrden;
        private bool edicionPorDefecto;
        private int edicionPruebaDias;
        private int edicionPruebaUsuarios;
        private int edicionDiasGracia;
        private int edicionDiasBorrado;
        private int edicionDiasBorradoValidado;
        private bool edicionConDistribuidor;
        private int edicionMaximoUsuarios;
        /// <summary>
        /// Not set by either constructor, so a default instance holds null here. It is serialized,
        /// but it stays out of Equals, change tracking and Copy.
        /// </summary>
        private string productoNombre;
        #endregion

        #region Constructors

        /// <summary>
        /// Defaults: active, paid and with-distributor flags start true, EdicionPorDefecto false,
        /// and every integer 0. productoNombre is not assigned and stays null.
        /// </summary>
        public SusProductoEdicion()
        {
            productoCodigo = string.Empty;
            edicionCodigo = string.Empty;
            edicionNombre = string.Empty;
            edicionActiva = true;
            edicionDePago = true;
            edicionOrden = 0;
            edicionPorDefecto = false;
            edicionPruebaDias = 0;
            edicionPruebaUsuarios = 0;
            edicionDiasGracia = 0;
            edicionDiasBorrado = 0;
            edicionDiasBorradoValidado = 0;
            edicionConDistribuidor = true;
            edicionMaximoUsuarios = 0;
        }
        /// <summary>
        /// Assigns thirteen settings plus the two key codes directly, so nothing is flagged
        /// Modified. No argument exists for productoNombre, which stays null until its setter runs.
        /// </summary>
        public SusProductoEdicion(
            string productoCodigo,
            string edicionCodigo,
            string edicionNombre,
            bool edicionActiva,
            bool edicionDePago,
            int edicionOrden,
            bool edicionPorDefecto,
            int edicionPruebaDias,
            int edicionPruebaUsuarios,
            int edicionDiasGracia,
            int edicionDiasBorrado,
            int edicionDiasBorradoValidado,
            bool edicionConDistribuidor,
            int edicionMaximoUsuarios
         )
        {
            this.productoCodigo = productoCodigo;
            this.edicionCodigo = edicionCodigo;
            this.edicionNombre = edicionNombre;
            this.edicionActiva = edicionActiva;
            this.edicionDePago = edicionDePago;
            this.edicionOrden = edicionOrden;
            this.edicionPorDefecto = edicionPorDefecto;
            this.edicionPruebaDias = edicionPruebaDias;
            this.edicionPruebaUsuarios = edicionPruebaUsuarios;
            this.edicionDiasGracia = edicionDiasGracia;
            this.edicionDiasBorrado = edicionDiasBorrado;
            this.edicionDiasBorradoValidado = edicionDiasBorradoValidado;
            this.edicionConDistribuidor = edicionConDistribuidor;
            this.edicionMaximoUsuarios = edicionMaximoUsuarios;
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// First half of the composite key. Changing it raises IsKeyChanged, just as a change to
        /// EdicionCodigo does, then marks the object Modified.
        /// </summary>
        [DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres.") ]
        public string ProductoCodigo
        {
            get { return productoCodigo; }
            set
            {
                if (productoCodigo != value)
                {
                    productoCodigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProductoCodigo");
                }
            }
        }
        /// <summary>
        /// Second half of the key. Both halves carry non-blank, required and five-character rules
        /// for the validation that reads the attributes.
        /// </summary>
        [DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres.")]
        public string EdicionCodigo
        {
            get { return edicionCodigo; }
            set
            {
                if (edicionCodigo != value)
                {
                    edicionCodigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionCodigo");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength( 100, "El largo no puede superar 100 caracteres.")]
        public string EdicionNombre
        {
            get { return edicionNombre; }
            set
            {
                if (edicionNombre != value)
                {
                    edicionNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionNombre");
                }
            }
        }
        [DataMember]
        public bool EdicionActiva
        {
            get { return edicionActiva; }
            set
            {
                if (edicionActiva != value)
                {
                    edicionActiva = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionActiva");
                }
            }
        }
        [DataMember]
        public bool EdicionDePago
        {
            get { return edicionDePago; }
            set
            {
                if (edicionDePago != value)
                {
                    edicionDePago = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionDePago");
                }
            }
        }
        /// <summary>
        /// Integer settings use the same compare-store-flag pattern; writing 0 over 0 records
        /// nothing.
        /// </summary>
        [DataMember]
        public int EdicionOrden
        {
            get { return edicionOrden; }
            set
            {
                if (edicionOrden != value)
                {
                    edicionOrden = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionOrden");
                }
            }
        }
        [DataMember]
        public bool EdicionPorDefecto
        {
            get { return edicionPorDefecto; }
            set
            {
                if (edicionPorDefecto != value)
                {
                    edicionPorDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionPorDefecto");
                }
            }
        }
        /// <summary>
        /// The length attributes on this and the following int properties declare digit counts; how
        /// an int is checked against them depends on the validation code that reads them.
        /// </summary>
        [DataMember]
        [ValidateMaxLength( 3, "El largo no puede superar 3 dígitos.")]
        public int EdicionPruebaDias
        {
            get { return edicionPruebaDias; }
            set
            {
                if (edicionPruebaDias != value)
                {
                    edicionPruebaDias = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionPruebaDias");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength( 3, "El largo no puede superar 3 dígitos.")]
        public int EdicionPruebaUsuarios
        {
            get { return edicionPruebaUsuarios; }
            set
            {
                if (edicionPruebaUsuarios != value)
                {
                    edicionPruebaUsuarios = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionPruebaUsuarios");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength( 2, "El largo no puede superar 2 dígitos.")]
        public int EdicionDiasGracia
        {
            get { return edicionDiasGracia; }
            set
            {
                if (edicionDiasGracia != value)
                {
                    edicionDiasGracia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionDiasGracia");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength( 3, "El largo no puede superar 3 dígitos.")]
        public int EdicionDiasBorrado
        {
            get { return edicionDiasBorrado; }
            set
            {
                if (edicionDiasBorrado != value)
                {
                    edicionDiasBorrado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionDiasBorrado");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength( 3, "El largo no puede superar 3 dígitos.")]
        public int EdicionDiasBorradoValidado
        {
            get { return edicionDiasBorradoValidado; }
            set
            {
                if (edicionDiasBorradoValidado != value)
                {
                    edicionDiasBorradoValidado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionDiasBorradoValidado");
                }
            }
        }
        [DataMember]
        public bool EdicionConDistribuidor
        {
            get { return edicionConDistribuidor; }
            set
            {
                if (edicionConDistribuidor != value)
                {
                    edicionConDistribuidor = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionConDistribuidor");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength( 5, "El largo no puede superar 5 dígitos.")]
        public int EdicionMaximoUsuarios
        {
            get { return edicionMaximoUsuarios; }
            set
            {
                if (edicionMaximoUsuarios != value)
                {
                    edicionMaximoUsuarios = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionMaximoUsuarios");
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, this one only stores the value: changing ProductoNombre
        /// neither marks the object Modified nor touches IsKeyChanged.
        /// </summary>
        [DataMember]
        public string ProductoNombre
        {
            get { return productoNombre; }
            set
            {
                if (productoNombre != value)
                {
                    productoNombre = value;
                }
            }
        }

        /// <summary>
        /// Joins both codes when ProductoCodigo is non-empty: "P1" and "E2" give "P1?E2". When
        /// ProductoCodigo is null or empty, only EdicionCodigo is returned, for example "E2".
        /// </summary>
        public string EdicionKey
		{
			get
            {
                if ( !string.IsNullOrEmpty(ProductoCodigo) || !string.IsNullOrEmpty(ProductoCodigo))
                    return ProductoCodigo + "?" + EdicionCodigo;
                else
                    return EdicionCodigo;
            }
		}
		/// <summary>
		/// Used when at least one name is non-empty. ProductoNombre null and EdicionNombre "Base"
		/// give " Base", because null concatenates as nothing; "Alfa" with an empty EdicionNombre
		/// gives "Alfa ". With both names empty, EdicionCodigo is returned.
		/// </summary>
		public string EdicionText
		{
            get 
            {
                if (!string.IsNullOrEmpty(ProductoNombre) || !string.IsNullOrEmpty(EdicionNombre))
                    return ProductoNombre + " " + EdicionNombre;
                else
                    return EdicionCodigo;
            }
		}

        #endregion

        #region Comparación

        /// <summary>
        /// Equal only when both codes match ordinally and case-sensitively: ("P1","E1") equals
        /// ("P1","E1") but not ("P1","E2"). Names, flags and numbers are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is SusProductoEdicion  &&
               this.productoCodigo.Equals(((SusProductoEdicion)obj).ProductoCodigo) &&
               this.edicionCodigo.Equals(((SusProductoEdicion)obj).EdicionCodigo));
        }
        /// <summary>
        /// Adds the two string hashes. Addition is order-blind, so ("A","B") and ("B","A") hash
        /// alike, which is harmless because Equals still tells them apart. In C#'s default
        /// unchecked context an overflowing sum wraps rather than throws.
        /// </summary>
        public override int GetHashCode()
        {
            return this.productoCodigo.GetHashCode() + this.edicionCodigo.GetHashCode();
        }

        #endregion

    

        #region Copia
        /// <summary>
        /// objBO must be a non-null SusProductoEdicion. Key codes are copied first, then the other
        /// settings, each through its setter so only differences are flagged.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            SusProductoEdicion other = (SusProductoEdicion)objBO;

            this.ProductoCodigo = other.ProductoCodigo;
            this.EdicionCodigo = other.EdicionCodigo;
            this.EdicionNombre = other.EdicionNombre;
            this.EdicionActiva = other.EdicionActiva;
            this.EdicionDePago = other.EdicionDePago;
            this.EdicionOrden = other.EdicionOrden;
            this.EdicionPorDefecto = other.EdicionPorDefecto;
            this.EdicionPruebaDias = other.EdicionPruebaDias;
            this.EdicionPruebaUsuarios = other.EdicionPruebaUsuarios;
            this.EdicionDiasGracia = other.EdicionDiasGracia;
            this.EdicionDiasBorrado = other.EdicionDiasBorrado;
            this.EdicionDiasBorradoValidado = other.EdicionDiasBorradoValidado;
            this.EdicionConDistribuidor = other.EdicionConDistribuidor;
            // ProductoNombre is not among the copied values, so this instance keeps its own.
            this.EdicionMaximoUsuarios = other.EdicionMaximoUsuarios;
        }
        #endregion


    }
}
