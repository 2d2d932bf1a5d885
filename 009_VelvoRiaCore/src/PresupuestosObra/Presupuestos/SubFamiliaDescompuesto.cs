/*
 * SubFamiliaDescompuesto holds the key and description of a decomposed-item subfamily. Its two
 * code setters raise IsKeyChanged, and all three setters call ChangePersistenceState when the
 * value differs. Equality and hashing use the two codes only. Copy reuses the setters so tracking
 * still applies.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Subfamily of decomposed items, keyed by family code plus subfamily code. Its fields carry
    /// DataMember, so the data contract serializes the codes and the description.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SubFamiliaDescompuesto: BusinessObject
    {
        #region Variables de Instancia

        /// <summary>
        /// Because DataMember sits on the fields, deserialization fills them directly, bypassing
        /// the setters and their persistence-state updates.
        /// </summary>
        [DataMember]
        private string famDesCod;
        [DataMember]
        private string famSDesCod;
        [DataMember]
        private string famSDesDes;

        #endregion

        #region Constructores y Destructores

        /// <summary>
        /// Empty strings keep Equals and GetHashCode free of null codes on a new instance.
        /// </summary>
        public SubFamiliaDescompuesto()
            : base()
        {
            famDesCod = string.Empty;
            famSDesCod = string.Empty;            
            famSDesDes = string.Empty;
        }

        /// <summary>
        /// Direct field writes, so construction does not mark the object Modified.
        /// </summary>
        public SubFamiliaDescompuesto(string famDesCod, string famSDesCod, string famSDesDes)
        {
            this.famDesCod = famDesCod;
            this.famSDesCod = famSDesCod;
            this.famSDesDes = famSDesDes;

        }

        #endregion

        #region Propiedades

        /// <summary>
        /// First key part, required, non-blank and at most five characters.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco."), ValidateMaxLength(5, "El largo no puede superar 5 caracteres."), ValidateRequired("Campo obligatorio.")]
        public string FamDesCod
        {
            get { return this.famDesCod; }
            set { if (this.famDesCod != value)
                { this.famDesCod = value; IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "FamDesCod"); } }
        }

        /// <summary>
        /// Second key part, with the same rules as the family code.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco."), ValidateMaxLength(5, "El largo no puede superar 5 caracteres."), ValidateRequired("Campo obligatorio.")]
        public string FamSDesCod
        {
            get { return this.famSDesCod; }
            set { if (this.famSDesCod != value)
                { this.famSDesCod = value; IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "FamSDesCod"); } }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string FamSDesDes
        {
            get { return this.famSDesDes; }
            set { if (this.famSDesDes != value)
                { this.famSDesDes = value; ChangePersistenceState(PersistenceStateEnum.Modified, "FamSDesDes"); } }
        }

        #endregion

        #region Métodos

        public override bool Equals(object obj)
        {
            // Both codes must match. The comparison calls Equals on this instance's fields, so
            // they must be non-null.
            return (obj is SubFamiliaDescompuesto) && (this.famDesCod.Equals(((SubFamiliaDescompuesto)obj).FamDesCod)) && (this.famSDesCod.Equals(((SubFamiliaDescompuesto)obj).FamSDesCod));
        }

        public override int GetHashCode()
        {
            // Sums the two code hashes, for example "A" and "B" give "A".GetHashCode() +
            // "B".GetHashCode(). The sum wraps on overflow in the default unchecked context.
            return this.famDesCod.GetHashCode() + this.famSDesCod.GetHashCode();
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Typed Clone hiding the base one, cast from GetClone.
        /// </summary>
        public new SubFamiliaDescompuesto Clone()
        {
            return (SubFamiliaDescompuesto)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // A source that is not a SubFamiliaDescompuesto throws on the cast. Only differing
            // values trigger change tracking.
            SubFamiliaDescompuesto objC = (SubFamiliaDescompuesto)objBO;
            this.FamDesCod = objC.FamDesCod;
            this.FamSDesCod = objC.FamSDesCod;
            this.FamSDesDes = objC.FamSDesDes;
        }

        #endregion
    }
}
