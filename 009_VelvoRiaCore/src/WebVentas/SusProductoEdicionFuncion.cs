/*
 * Holds one serializable record that is nothing but a three-part key: ProductoCodigo,
 * EdicionCodigo and FuncionCodigo. Each setter stores a differing value, raises IsKeyChanged and
 * calls ChangePersistenceState with Modified and its name. Equals requires all three codes to
 * match, GetHashCode adds their three hashes, and Copy sets them through the same setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.WebVentas
{
    [DataContract(IsReference=true)]
    public class SusProductoEdicionFuncion : BusinessObject
    {
        #region Constructors

        /// <summary>
        /// The fields are declared further down, which C# allows. Empty strings here let Equals and
        /// GetHashCode run without a null check.
        /// </summary>
        public SusProductoEdicionFuncion()
        {
            productoCodigo = string.Empty;
            edicionCodigo = string.Empty;
            funcionCodigo = string.Empty;
        }
        /// <summary>
        /// Direct field writes: no key-change flag and no Modified state come from construction.
        /// </summary>
        public SusProductoEdicionFuncion(string productoCodigo, string edicionCodigo, string funcionCodigo)
        {
            this.productoCodigo = productoCodigo;
            this.edicionCodigo = edicionCodigo;
            this.funcionCodigo = funcionCodigo;
        }
        #endregion

        private string productoCodigo;
        private string edicionCodigo;
        private string funcionCodigo;

        /// <summary>
        /// Every property of this class is part of the key, so a change to any of them sets
        /// IsKeyChanged.
        /// </summary>
        [DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5,  "El largo no puede superar 5 caracteres.") ]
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
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5,  "El largo no puede superar 5 caracteres.")]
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
        /// <summary>
        /// The third key part allows up to ten characters by its declared rule, where the other two
        /// allow five.
        /// </summary>
        [DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength( 10, "El largo no puede superar 10 caracteres.")]
        public string FuncionCodigo
        {
            get { return funcionCodigo; }
            set
            {
                if (funcionCodigo != value)
                {
                    funcionCodigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FuncionCodigo");
                }
            }
        }
       
        #region Comparación

        /// <summary>
        /// Compares all three codes ordinally and case-sensitively. ("P1","E1","F1") and
        /// ("P1","E1","F2") differ only in the last part and so are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is SusProductoEdicionFuncion  &&
               this.productoCodigo.Equals(((SusProductoEdicionFuncion)obj).ProductoCodigo) &&
               this.edicionCodigo.Equals(((SusProductoEdicionFuncion)obj).EdicionCodigo) &&
               this.funcionCodigo.Equals(((SusProductoEdicionFuncion)obj).FuncionCodigo));
        }
        /// <summary>
        /// Sum of three string hashes. Any permutation of the same three values hashes the same,
        /// and Equals then separates them; all three fields must be non-null.
        /// </summary>
        public override int GetHashCode()
        {
            return this.productoCodigo.GetHashCode() + this.edicionCodigo.GetHashCode() + this.funcionCodigo.GetHashCode();
        }
        #endregion

     
        #region Copia

        /// <summary>
        /// Casts to SusProductoEdicionFuncion and copies the three codes through the setters. Any
        /// part that differs raises IsKeyChanged, and copying from an identical key records
        /// nothing.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            SusProductoEdicionFuncion other = (SusProductoEdicionFuncion)objBO;
            this.ProductoCodigo = other.ProductoCodigo;
            this.EdicionCodigo = other.EdicionCodigo;
            this.FuncionCodigo = other.FuncionCodigo;
        }
        #endregion

       
    }
}
