/*
 * Holds three string codes, IBIPROM, IBICOM and IBITIPPROD, as a BusinessObject. Each setter
 * reports a real change to the base class and sets IsKeyChanged. Equality and hashing use these
 * three codes and nothing else. Copy pushes another instance's codes through the same setters, so
 * change tracking runs as if each value were assigned by hand. Validation rules are declared as
 * attributes on the properties, and the setters do not check them.
 */
using System;

namespace VelvoRia.Core.Promotora
{
    using EvilAttributes;

    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so an instance reached
    /// twice in a graph is written once and then referenced.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class Ibis : BusinessObject
    {
        #region Member variables

        private string iBIPROM;

        private string iBICOM;

        private string iBITIPPROD;
        #endregion

        #region Constructors

        /// <summary>
        /// Starts all three codes as empty strings rather than null, because Equals and GetHashCode
        /// call methods on each field.
        /// </summary>
        public Ibis() : base()
        {
            this.iBIPROM = string.Empty;
            this.iBICOM = string.Empty;
            this.iBITIPPROD = string.Empty;
        }

        /// <summary>
        /// Stores the arguments as given, without validation or change tracking; a null argument
        /// makes Equals and GetHashCode throw NullReferenceException when they reach that field.
        /// </summary>
        public Ibis(string iBIPROM, string iBICOM, string iBITIPPROD) : base()
        {
            this.iBIPROM = iBIPROM;
            this.iBICOM = iBICOM;
            this.iBITIPPROD = iBITIPPROD;
        }
        #endregion

        #region Properties

        /// <summary>
        ///<para>Nombre de Campo: iBIPROM</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 4</para>		
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        public string IBIPROM
        {
            get { return this.iBIPROM; }
            set
            {
                // Assigning the same value does nothing, so neither IsKeyChanged nor the
                // persistence state moves; the comparison is ordinal and case-sensitive, so "ab"
                // replacing "AB" counts as a change.
                if (this.iBIPROM != value)
                {
                    this.iBIPROM = value;

                    // Set because this code is one of the three that Equals compares; nothing in
                    // this class resets it.
                    this.IsKeyChanged = true;

                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIPROM");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: iBICOM</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 3</para>		
        /// </summary>
         [ValidateRequired("Campo obligatorio.")]
         [ValidateNotBlankString("El Código no puede quedar en blanco.")]
         [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string IBICOM
        {
            get { return this.iBICOM; }
            set
            {
                if (this.iBICOM != value)
                {
                    this.iBICOM = value;

                    this.IsKeyChanged = true;

                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBICOM");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBITIPPROD</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 2</para>		
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
         [ValidateRequired("Campo obligatorio.")]
         [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IBITIPPROD
        {
            get { return this.iBITIPPROD; }
            set
            {
                if (this.iBITIPPROD != value)
                {
                    this.iBITIPPROD = value;

                    this.IsKeyChanged = true;

                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBITIPPROD");
                }
            }
        }
        #endregion

        #region Basic methods
        /// <summary>
        /// Null or any non-Ibis gives false; otherwise all three codes must match by ordinal,
        /// case-sensitive comparison, and an instance of a subclass also passes the is check.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is Ibis))
                return false;
            else
                return this.iBIPROM.Equals(((Ibis)obj).IBIPROM) && this.iBICOM.Equals(((Ibis)obj).IBICOM) && this.iBITIPPROD.Equals(((Ibis)obj).IBITIPPROD);
        }


        public override int GetHashCode()
        {
            // Adds the three string hashes, so equal objects always hash alike; the sum wraps on
            // overflow in the default unchecked context, and codes swapped between fields, such as
            // "A"/"B" versus "B"/"A", give the same sum even though Equals is false.
            return this.iBIPROM.GetHashCode() + this.iBICOM.GetHashCode() + this.iBITIPPROD.GetHashCode();
        }
        #endregion

        #region Cloning support
        public Ibis Clone()
        {
            // The explicit cast throws InvalidCastException if GetClone returns something that is
            // not an Ibis.
            return (Ibis)base.GetClone();
        }
        #endregion

        #region Copying support
        /// <summary>
        /// Throws InvalidCastException for an argument that is not an Ibis and
        /// NullReferenceException for null; values go through the property setters, so only codes
        /// that differ mark the object Modified and set IsKeyChanged.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            Ibis tmpObj = (Ibis)objBO;
            this.IBIPROM = tmpObj.IBIPROM;
            this.IBICOM = tmpObj.IBICOM;
            this.IBITIPPROD = tmpObj.IBITIPPROD;
        }
        #endregion
    }
}
