/*
 * Links an item to a company code and records which tax code applies to that pair. The key is the
 * item id together with EmibCod. IvasCod is an ordinary attribute, so changing it marks the object
 * as modified but never sets IsKeyChanged. The constructors write the fields without going through
 * the setters. Copy uses the setters, so it follows the same change reporting as a caller would.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes 
{
    /// <summary>
    /// Clase que representa a la entidad AlmArticuloEmpresa
    /// </summary>
    [DataContract(Name = "WarehouseItemCompany", IsReference = true)]
    public class AlmArticuloEmpresa : BusinessObject
    {
        #region Atributos Privados
        
        private long idArticulo; 
        private string emibCod; 
        private string ivasCod; 
        
        #endregion

        #region Constructores

        /// <summary>
        /// Both codes start as empty strings rather than null, so Equals and GetHashCode work on a
        /// default instance.
        /// </summary>
        public AlmArticuloEmpresa()
        {
            this.idArticulo = 0;
            this.emibCod = String.Empty;
            this.ivasCod = String.Empty;
        }

        /// <summary>
        /// Writes the fields without reporting a change. The caller owns the values, and null codes
        /// are accepted here without any check.
        /// </summary>
        public AlmArticuloEmpresa(long idArticulo, string emibCod, string ivasCod)
        {
            this.idArticulo = idArticulo;
            this.emibCod = emibCod;
            this.ivasCod = ivasCod;
        }

        #endregion

        #region Propiedades Públicas

        [DataMember(Name = "ItemId", Order = 10)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticulo
        {
            get { return this.idArticulo; }
            set
            {
                if (this.idArticulo != value)
                {
                    this.idArticulo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticulo");
                }
            }
        }

        [DataMember(Name = "CompanyId", Order = 20)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmibCod
        {
            get { return this.emibCod; }
            set
            {
                // EmibCod is half of the key, so a real change sets IsKeyChanged as well as
                // reporting Modified.
                if (this.emibCod != value)
                {
                    this.emibCod = value; 
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmibCod");
                }
            }
        }

        [DataMember(Name = "TaxId", Order = 30)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco."), EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IvasCod
        {
            get { return this.ivasCod; }
            set
            {
                // A changed tax code is reported as Modified only. It does not count as a key
                // change, so IsKeyChanged stays as it was.
                if (this.ivasCod != value)
                {
                    this.ivasCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IvasCod");
                }
            }
        }

        #endregion

        #region Funciones Públicas

        public override bool Equals(object obj)
        {
            // Matches on IdArticulo and EmibCod. The code comparison is ordinal and
            // case-sensitive, so "a1" and "A1" count as different companies.
            return (obj is AlmArticuloEmpresa && this.IdArticulo.Equals(((AlmArticuloEmpresa)obj).IdArticulo) && this.EmibCod.Equals(((AlmArticuloEmpresa)obj).EmibCod));
        }

        public override int GetHashCode()
        {
            // Built from the same two key values as Equals, which keeps equal instances in the
            // same hash bucket.
            return this.IdArticulo.ToString().GetHashCode() + this.EmibCod.GetHashCode();
        }

        public AlmArticuloEmpresa Clone()
        {
            return (AlmArticuloEmpresa)this.GetClone();
        }

        /// <summary>
        /// A source of another type throws InvalidCastException. Each differing key value also sets
        /// IsKeyChanged on the target.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticuloEmpresa objOrigenBO = (AlmArticuloEmpresa)objBO;
            this.IdArticulo = objOrigenBO.IdArticulo;
            this.EmibCod = objOrigenBO.EmibCod;
            this.IvasCod = objOrigenBO.IvasCod;
        }

        #endregion
    }
}
