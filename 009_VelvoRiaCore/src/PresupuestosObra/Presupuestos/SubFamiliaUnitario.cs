/*
 * SubFamiliaUnitario holds the key and description of a unit-item subfamily. The family and
 * subfamily codes form its identity for Equals and GetHashCode, and their setters raise
 * IsKeyChanged. All setters call ChangePersistenceState when a value changes. Copy routes the
 * source values through those setters.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Subfamily of unit items, keyed by family code plus subfamily code. The three fields are marked
    /// DataMember, so they are serialized by the contract.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SubFamiliaUnitario : BusinessObject
    {
        #region Variables de Instancia

        /// <summary>
        /// Fields carry DataMember, so serialization reads and writes them directly and skips the
        /// property setters and their tracking.
        /// </summary>
        [DataMember]
        private string famUniCod;
        [DataMember]
        private string famSUniCod;
        [DataMember]
        private string famSUniDes;

        #endregion

        #region Constructores y Destructores

        /// <summary>
        /// Empty codes ensure a new instance can be compared and hashed without null fields.
        /// </summary>
        public SubFamiliaUnitario()
            : base()
        {
            famUniCod = string.Empty;
            famSUniCod = string.Empty;
            famSUniDes = string.Empty;
        }

        /// <summary>
        /// Assigns fields directly, so no persistence state or key change is recorded.
        /// </summary>
        public SubFamiliaUnitario(string famUniCod, string famSUniCod, string famSUniDes)
        {
            this.famUniCod = famUniCod;
            this.famSUniCod = famSUniCod;
            this.famSUniDes = famSUniDes;

        }

        #endregion

        #region Propiedades

        /// <summary>
        /// First key part. It is required, non-blank and up to five characters.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco."), ValidateMaxLength(5, "El largo no puede superar 5 caracteres."), ValidateRequired("Campo obligatorio.")]
        public string FamUniCod
        {
            get { return this.famUniCod; }
            set { if (this.famUniCod != value)
                { this.famUniCod = value; IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "FamUniCod"); } }
        }

        /// <summary>
        /// Second key part, validated the same way as the family code.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco."), ValidateMaxLength(5, "El largo no puede superar 5 caracteres."), ValidateRequired("Campo obligatorio.")]
        public string FamSUniCod
        {
            get { return this.famSUniCod; }
            set { if (this.famSUniCod != value)
                { this.famSUniCod = value; IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "FamSUniCod"); } }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string FamSUniDes
        {
            get { return this.famSUniDes; }
            set { if (this.famSUniDes != value)
                { this.famSUniDes = value; ChangePersistenceState(PersistenceStateEnum.Modified, "FamSUniDes"); } }
        }

        #endregion

        #region Métodos

        public override bool Equals(object obj)
        {
            // Equal only when both codes match. Null or another type yields false through the `is`
            // test.
            return (obj is SubFamiliaUnitario) && (this.famUniCod.Equals(((SubFamiliaUnitario)obj).FamUniCod)) && (this.famSUniCod.Equals(((SubFamiliaUnitario)obj).FamSUniCod));
        }

        public override int GetHashCode()
        {
            // Adds the two code hashes, for example "F1" and "S1" give "F1".GetHashCode() +
            // "S1".GetHashCode(). Equal objects therefore hash alike.
            return this.famUniCod.GetHashCode() + this.famSUniCod.GetHashCode();
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Hides the base Clone and returns GetClone's result cast to this type.
        /// </summary>
        public new SubFamiliaUnitario Clone()
        {
            return (SubFamiliaUnitario)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws for a different BusinessObject type. Key changes set IsKeyChanged
            // through the setters.
            SubFamiliaUnitario objC = (SubFamiliaUnitario)objBO;
            this.FamUniCod = objC.FamUniCod;
            this.FamSUniCod = objC.FamSUniCod;
            this.FamSUniDes = objC.FamSUniDes;
        }

        #endregion
    }
}
