/*
 * Holds a detail record of twelve values: four string codes that Equals and GetHashCode use
 * (IBIPROM, IBICOM, IBITIPPROD, IBIPROD), two dates, two decimals and four further strings. Each
 * setter compares the new value with the stored one. On a real change it calls
 * ChangePersistenceState with Modified and the property name, and only the four codes also set
 * IsKeyChanged. The dates, amounts and other strings never affect equality. Copy replays every
 * value of another instance through the setters, so change tracking sees each difference.
 */
using System;

namespace VelvoRia.Core.Promotora
{
    using EvilAttributes;
    using VelvoRia.Utils;

    /// <summary>
    /// As on Ibis, IsReference = true keeps object identity under DataContractSerializer, so a
    /// shared instance is written once.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class IbisDetalle : BusinessObject
    {
        #region Member variables

        private string iBIPROM;

        private string iBICOM;

        private string iBITIPPROD;

        private string iBIPROD;

        private DateTime iBIFECCAM;

        private decimal iBIPREANT;

        private decimal iBIPREACT;

        private string iBIPERCOB;

        private string iBIPRE;

        private string iBIPAR;

        private string iBISUBP;

        private DateTime iBIFECIP;
        #endregion

        #region Constructors

        /// <summary>
        /// Fills the strings with empty values and both dates with DateUtil.MinValue, so no field
        /// is null; the four code strings must stay non-null because Equals and GetHashCode call
        /// methods on them.
        /// </summary>
        public IbisDetalle() : base()
        {
            this.iBIPROM = string.Empty;
            this.iBICOM = string.Empty;
            this.iBITIPPROD = string.Empty;
            this.iBIPROD = string.Empty;
            this.iBIFECCAM = DateUtil.MinValue;
            this.iBIPREANT = 0;
            this.iBIPREACT = 0;
            this.iBIPERCOB = string.Empty;
            this.iBIPRE = string.Empty;
            this.iBIPAR = string.Empty;
            this.iBISUBP = string.Empty;
            this.iBIFECIP = DateUtil.MinValue;
        }

        /// <summary>
        /// Assigns all twelve values directly and bypasses the setters, so this constructor records
        /// no Modified change and no IsKeyChanged flag; null string arguments are stored as given.
        /// </summary>
        public IbisDetalle(string iBIPROM, string iBICOM, string iBITIPPROD, string iBIPROD, DateTime iBIFECCAM, decimal iBIPREANT, decimal iBIPREACT, string iBIPERCOB, string iBIPRE, string iBIPAR, string iBISUBP, DateTime iBIFECIP)
            : base()
        {
            this.iBIPROM = iBIPROM;
            this.iBICOM = iBICOM;
            this.iBITIPPROD = iBITIPPROD;
            this.iBIPROD = iBIPROD;
            this.iBIFECCAM = iBIFECCAM;
            this.iBIPREANT = iBIPREANT;
            this.iBIPREACT = iBIPREACT;
            this.iBIPERCOB = iBIPERCOB;
            this.iBIPRE = iBIPRE;
            this.iBIPAR = iBIPAR;
            this.iBISUBP = iBISUBP;
            this.iBIFECIP = iBIFECIP;
        }
        #endregion

        #region Properties

        /// <summary>
        ///<para>Nombre de Campo: iBIPROM</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 4</para>		
        /// </summary>
       [ValidateNotBlankString("El Código no puede quedar en blanco.")]
       [ValidateRequired("Campo obligatorio.")]
       [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string IBIPROM
        {
            get { return this.iBIPROM; }
            set
            {
                // An equal value leaves state untouched; a differing value is stored, flags the
                // key as changed and reports the name "IBIPROM" to the base class.
                if (this.iBIPROM != value)
                {
                    this.iBIPROM = value;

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
         [ValidateRequired("Campo obligatorio.")]
         [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
         [ValidateNotBlankString("El Código no puede quedar en blanco.")]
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

        /// <summary>
        ///<para>Nombre de Campo: IBIPROD</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 10</para>		
        /// </summary>
         [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
         [ValidateRequired("Campo obligatorio.")]
         [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string IBIPROD
        {
            get { return this.iBIPROD; }
            set
            {
                if (this.iBIPROD != value)
                {
                    this.iBIPROD = value;

                    // IBIPROD is the fourth code that Equals compares, so it sets IsKeyChanged
                    // like the other three.
                    this.IsKeyChanged = true;

                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIPROD");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBIFECCAM</para> 
        ///<para>Tipo: DATE</para> 
        ///<para>Tamaño: 8</para>		
        /// </summary>

        public DateTime IBIFECCAM
        {
            get { return this.iBIFECCAM; }
            set
            {
                // DateTime inequality compares ticks only, so the same instant with a different
                // DateTimeKind is not treated as a change.
                if (this.iBIFECCAM != value)
                {
                    this.iBIFECCAM = value;
                    // Dates take no part in equality, so unlike the code setters this one does not
                    // set IsKeyChanged.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIFECCAM");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBIPREANT</para> 
        ///<para>Tipo: NUMERIC</para> 
        ///<para>Tamaño: 17</para>		
        /// </summary>
         [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal IBIPREANT
        {
            get { return this.iBIPREANT; }
            set
            {
                // Decimals compare by value, so 1.00m replacing 1.0m is no change even though the
                // scale differs.
                if (this.iBIPREANT != value)
                {
                    this.iBIPREANT = value;
                    // Records the change without touching IsKeyChanged; the ValidateMaxLength(17)
                    // attribute is only declarative, and the setter accepts any decimal.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIPREANT");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBIPREACT</para> 
        ///<para>Tipo: NUMERIC</para> 
        ///<para>Tamaño: 17</para>		
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal IBIPREACT
        {
            get { return this.iBIPREACT; }
            set
            {
                if (this.iBIPREACT != value)
                {
                    this.iBIPREACT = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIPREACT");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBIPERCOB</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 1</para>		
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string IBIPERCOB
        {
            // IBIPERCOB and the three strings after it carry only a maximum-length attribute,
            // without the required and not-blank attributes of the four codes, and their setters
            // do not set IsKeyChanged.
            get { return this.iBIPERCOB; }
            set
            {
                if (this.iBIPERCOB != value)
                {
                    this.iBIPERCOB = value;

                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIPERCOB");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBIPRE</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 10</para>		
        /// </summary>
         [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string IBIPRE
        {
            get { return this.iBIPRE; }
            set
            {
                // A null assigned here is stored; Equals and GetHashCode never read IBIPRE, so
                // such a value cannot make them throw.
                if (this.iBIPRE != value)
                {
                    this.iBIPRE = value;

                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIPRE");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBIPAR</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 10</para>		
        /// </summary>
         [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string IBIPAR
        {
            get { return this.iBIPAR; }
            set
            {
                if (this.iBIPAR != value)
                {
                    this.iBIPAR = value;

                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIPAR");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBISUBP</para> 
        ///<para>Tipo: CHAR</para> 
        ///<para>Tamaño: 5</para>		
        /// </summary>
         [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string IBISUBP
        {
            get { return this.iBISUBP; }
            set
            {
                if (this.iBISUBP != value)
                {
                    this.iBISUBP = value;

                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBISUBP");
                }
            }
        }

        /// <summary>
        ///<para>Nombre de Campo: IBIFECIP</para> 
        ///<para>Tipo: DATE</para> 
        ///<para>Tamaño: 8</para>		
        /// </summary>

        public DateTime IBIFECIP
        {
            get { return this.iBIFECIP; }
            set
            {
                // Follows the same rule as IBIFECCAM: a change in ticks marks the object Modified
                // but leaves IsKeyChanged alone.
                if (this.iBIFECIP != value)
                {
                    this.iBIFECIP = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IBIFECIP");
                }
            }
        }
        #endregion

        #region Basic methods
        public override bool Equals(object obj)
        {
            // Compares only the four codes, ordinally; two details with the same codes but
            // different amounts, say IBIPREANT 10 versus 20, are equal, and null or any
            // non-IbisDetalle gives false.
            if (!(obj is IbisDetalle))
                return false;
            else
                return this.iBIPROM.Equals(((IbisDetalle)obj).IBIPROM) && this.iBICOM.Equals(((IbisDetalle)obj).IBICOM) && this.iBITIPPROD.Equals(((IbisDetalle)obj).IBITIPPROD) && this.iBIPROD.Equals(((IbisDetalle)obj).IBIPROD);
        }


        public override int GetHashCode()
        {
            // Sums the hashes of the same four codes that Equals compares, so equal objects get
            // equal hashes; the sum wraps on overflow in an unchecked context.
            return this.iBIPROM.GetHashCode() + this.iBICOM.GetHashCode() + this.iBITIPPROD.GetHashCode() + this.iBIPROD.GetHashCode();
        }
        #endregion

        #region Cloning support
        public IbisDetalle Clone()
        {
            // The explicit cast throws InvalidCastException if GetClone returns something that is
            // not an IbisDetalle.
            return (IbisDetalle)base.GetClone();
        }
        #endregion

        #region Copying support
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws for an argument that is not an IbisDetalle, and a null argument
            // fails at the first property read.
            IbisDetalle tmpObj = (IbisDetalle)objBO;
            // The four codes are copied first through their setters, so IsKeyChanged becomes true
            // only if at least one of them differs from this instance's current value.
            this.IBIPROM = tmpObj.IBIPROM;
            this.IBICOM = tmpObj.IBICOM;
            this.IBITIPPROD = tmpObj.IBITIPPROD;
            this.IBIPROD = tmpObj.IBIPROD;
            // The other eight values follow, and each setter reports Modified only when its value
            // really changes, so copying an identical instance changes no state.
            this.IBIFECCAM = tmpObj.IBIFECCAM;
            this.IBIPREANT = tmpObj.IBIPREANT;
            this.IBIPREACT = tmpObj.IBIPREACT;
            this.IBIPERCOB = tmpObj.IBIPERCOB;
            this.IBIPRE = tmpObj.IBIPRE;
            this.IBIPAR = tmpObj.IBIPAR;
            this.IBISUBP = tmpObj.IBISUBP;
            this.IBIFECIP = tmpObj.IBIFECIP;
        }
        #endregion
    }
}
