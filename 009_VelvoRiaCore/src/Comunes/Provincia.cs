/*
 * Represents a province record with a numeric code, an alphanumeric code, a name, a zone code, a
 * country code and an automatic flag. Setters report a Modified state only when the value really
 * changes. The REGIACOD and PAISCOD setters also raise IsKeyChanged, because those two fields form
 * the identity used by Equals and GetHashCode. Copy overwrites an existing instance through its
 * setters, while Clone returns a new one from GetClone.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
    [DataContract(IsReference=true)]
    public class Provincia : BusinessObject
    {
        #region atributos
        private long regicod;
        private string regiacod;
        private string regiden;
        private string ztcod;
        private string paiscod;
        private bool automatico;
        #endregion

        #region constructores
        /// <summary>
        /// Uses empty strings rather than null, so Equals and GetHashCode can read regiacod and
        /// paiscod on a fresh instance.
        /// </summary>
        public Provincia() 
        {
            regicod = 0;
            regiacod =string.Empty;
            regiden =string.Empty;
            ztcod =string.Empty;
            paiscod =string.Empty;
            automatico = false;
        }

        /// <summary>
        /// Public, unlike the factory constructors of the other business objects here. It assigns
        /// fields directly, so no state change or key change is raised.
        /// </summary>
        public Provincia(long regicod, string regiacod, string regiden, string ztcod, string paiscod, bool automatico)	
        {
            this.regicod= regicod;
            this.regiacod= regiacod;
            this.regiden= regiden;
            this.ztcod= ztcod;
            this.paiscod= paiscod;
            this.automatico = automatico;
        }

        #endregion

        #region propiedades
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long REGICOD 	
        {
            get { return this.regicod; }
            set
            {
                // REGICOD is not part of Equals, so changing it marks the object modified but
                // leaves IsKeyChanged untouched; ProvinciaContainer.getByKey still searches by
                // this value.
                if (this.regicod != value)
                {
                    this.regicod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"REGICOD");
                }
            }
        }
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El campo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco")]

        public string REGIACOD 
        {
            get { return this.regiacod; }
            set
            {
                if (this.regiacod != value)
                {
                    this.regiacod = value;
                    // Forms the identity pair with PAISCOD, hence the key change flag.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"REGIACOD");
                }
            }
        }
        [DataMember]
        [ValidateRequired("Campo Requerido")]
        [ValidateMaxLength(30, "El Nombre no puede superar los 30 caracteres")]
        [ValidateNotBlankString("El Nombre no puede quedar en blanco")]

        public string REGIDEN 	
        {
            get { return this.regiden; }
            set
            {
                if (this.regiden != value)
                {
                    this.regiden = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"REGIDEN");
                }
            }
        }
        [DataMember]
        [ValidateRequired("Campo Requerido")]
        [ValidateMaxLength(5, "El campo no puede superar 5 caracteres.")]
        public string ZTCOD 	
        {
            get { return this.ztcod; }
            set
            {
                if (this.ztcod != value)
                {
                    this.ztcod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"ZTCOD");
                }
            }
        }
        [DataMember]
        [ValidateRequired("Campo Requerido")]
		[ValidateMaxLength(10, "El campo no puede superar 10 caracteres.")]
        public string PAISCOD 	
        {
            get { return this.paiscod; }
            set
            {
                if (this.paiscod != value)
                {
                    this.paiscod = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"PAISCOD");
                }
            }
        }
        [DataMember]
        public bool Automatico
        {
            get { return this.automatico; }
            set
            {
                if (this.automatico != value)
                {
                    this.automatico = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Automatico");
                }
            }
        }
        #endregion

        #region Métodos Heredados de Renrerix.Persistence.Business

        public override bool Equals(object obj)	
        {
            // Equal only when both REGIACOD and PAISCOD match; a null regiacod or paiscod on this
            // instance throws NullReferenceException here.
            return (obj is Provincia && (this.regiacod.Equals(((Provincia)obj).REGIACOD)) && (this.paiscod.Equals(((Provincia)obj).PAISCOD)));
        }

        public override int GetHashCode()	
        {
            // Hashes the concatenated codes through getSHA1. Concatenation can map different pairs
            // to one string, for example "AB"+"C" and "A"+"BC", but that only produces a hash
            // collision, since Equals still compares the two parts separately.
            return getSHA1(this.regiacod + this.paiscod).GetHashCode();
        }

        #endregion
        #region Métodos Cloner

    /// <summary>
    /// Returs a NEW instance of the same class, with exactly the same attributes values
    /// </summary>
    /// <returns></returns>
    public Provincia Clone()
    {
        // Casts the GetClone result back to Provincia so callers get a typed copy.
        return (Provincia)this.GetClone(); 
    }

	#endregion
    #region Copy
    /// <summary>
    /// Copies from source(input argument) to target(object calling(this))
    /// </summary>
    /// <param name="objBO"> source</param>
    public override void Copy(BusinessObject objBO)
    {
        // Every field goes through its setter, so the target reports a Modified change for each
        // differing value and a key change if REGIACOD or PAISCOD differ. A non-Provincia argument
        // makes the cast throw.
        Provincia objBufBO = (Provincia)objBO;
        this.REGICOD = objBufBO.REGICOD;
        this.REGIDEN = objBufBO.REGIDEN;
        this.ZTCOD = objBufBO.ZTCOD;
        this.REGIACOD = objBufBO.REGIACOD;
        this.PAISCOD = objBufBO.PAISCOD;
        this.Automatico = objBufBO.Automatico;
    }
    #endregion

    } //class
}
