/*
 * Holds one serializable record of a code, a name and an active flag, identified by
 * ProductoCodigo, with edits reported to the BusinessObject base. Constructors set fields
 * directly; setters store only differing values, then call ChangePersistenceState, and the key
 * setter also raises IsKeyChanged. Equals and GetHashCode read only productoCodigo, and Copy
 * reuses the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.WebVentas
{
    [DataContract(IsReference=true)]
    public class SusProducto : BusinessObject
    {
        private string productoCodigo;
        private string productoNombre;
        private bool productoActivo;
        #region Constructors

        /// <summary>
        /// Starts active, so a new blank instance has ProductoActivo true while its code and name
        /// are empty strings.
        /// </summary>
        public SusProducto()
        {
            productoCodigo = string.Empty;
            productoNombre = string.Empty;
            productoActivo = true;
        }
        /// <summary>
        /// No setter runs here, so the new object carries no Modified state or key-change flag from
        /// construction.
        /// </summary>
        public SusProducto(string productoCodigo, string productoNombre, bool productoActivo)
        {
            this.productoCodigo = productoCodigo;
            this.productoNombre = productoNombre;
            this.productoActivo = productoActivo;
        }
        #endregion

        /// <summary>
        /// Key property. A five-character limit and non-blank rules are declared for the validation
        /// that reads them; changing the value raises IsKeyChanged before the Modified call.
        /// </summary>
        [DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres.")]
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
        [DataMember]
        [ValidateMaxLength( 100, "El largo no puede superar 100 caracteres.")]
        public string ProductoNombre
        {
            get { return productoNombre; }
            set
            {
                if (productoNombre != value)
                {
                    productoNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProductoNombre");
                }
            }
        }
        [DataMember]
        public bool ProductoActivo
        {
            get { return productoActivo; }
            set
            {
                if (productoActivo != value)
                {
                    productoActivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProductoActivo");
                }
            }
        }


        #region Comparación

        /// <summary>
        /// Two products are equal when their codes match ordinally and case-sensitively, whatever
        /// their names or active flags.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is SusProducto &&
               this.productoCodigo.Equals(((SusProducto)obj).ProductoCodigo));
        }
        /// <summary>
        /// Hashes the same single field that Equals compares. productoCodigo must be non-null here,
        /// or GetHashCode throws.
        /// </summary>
        public override int GetHashCode()
        {
            return productoCodigo.GetHashCode() ;
        }
        #endregion
       

        /// <summary>
        /// Casts objBO to SusProducto, so a different type throws InvalidCastException. Values pass
        /// through the setters, so the key flag rises only if the code actually differs.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            SusProducto otro = (SusProducto)objBO;
            this.ProductoCodigo = otro.ProductoCodigo;
            this.ProductoNombre = otro.ProductoNombre;
            this.ProductoActivo = otro.ProductoActivo;
        }
    }
}
