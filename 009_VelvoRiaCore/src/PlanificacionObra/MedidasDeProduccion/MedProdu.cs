/*
 * Holds one production measurement row, keyed by project code, budget code, measurement date and
 * task number, plus chapter, development, metre and profile values. Each setter changes its field
 * only when the value differs and then reports the change by property name. The four key setters
 * also raise IsKeyChanged, matching the four fields that Equals and GetHashCode use. Copy routes
 * another instance's values through those setters so that tracking applies.
 */
using EvilAttributes;
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using VelvoRia.Utils;


namespace VelvoRia.Core.PlanificacionObra.MedidasDeProduccion
{
    #region Proxy

    /// <summary>
    /// The backing fields carry DataMember attributes, so under DataContract serialization the
    /// values are sent without going through the property setters.
    /// </summary>
    [DataContract(IsReference = true)]
    public class MedProdu : BusinessObject
    {
        #region Constructor

        ///<summary>
        ///Constructor por defecto de la Clase MedProdu.
        ///</summary>
        public MedProdu()
        {
            // Fields are set directly, so construction reports no change; medFecha starts at
            // DateUtil.MinValue and each number at 0.
            this.obrCod = string.Empty;
            this.tPreCod = string.Empty;
            this.medFecha = DateUtil.MinValue;
            this.medProlNum = 0;
            this.medCapCod = string.Empty;
            this.medDesCon = 0;
            this.medDesCod = string.Empty;
            this.medMeter = 0;
            this.medPNuml = 0;
        }

        ///<summary>
        ///Constructor completo de la Clase MedProdu.
        ///</summary>
        public MedProdu(string obrCod, string tPreCod, DateTime medFecha, int medProlNum, string medCapCod, int medDesCon, string medDesCod, decimal medMeter, int medPNuml)
        {
            // Stores the nine values as given, with no validation or change notification.
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.medFecha = medFecha;
            this.medProlNum = medProlNum;
            this.medCapCod = medCapCod;
            this.medDesCon = medDesCon;
            this.medDesCod = medDesCod;
            this.medMeter = medMeter;
            this.medPNuml = medPNuml;
        }

        #endregion

        #region Propiedades

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Código"
        ///</summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObrCod
        {
            get { return this.obrCod; }
            // ObrCod, TPreCod, MedFecha and MedProlNum form the identity used by Equals and
            // GetHashCode, so their setters also raise IsKeyChanged.
            set { if (obrCod != value) { obrCod = value; this.IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod"); } }
        }


        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Código"
        ///</summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string TPreCod
        {
            get { return this.tPreCod; }
            set { if (tPreCod != value) { tPreCod = value; this.IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "TPreCod"); } }
        }


        ///<summary>
        ///Gets or sets Fecha de la Propiedad "Fecha"
        ///</summary>
        [ValidateRequired("Campo obligatorio.")]
        public DateTime MedFecha
        {
            get { return this.medFecha; }
            // DateTime.Compare uses ticks only, so a value that differs just in Kind is not a
            // change. Any tick difference is a change, and because the date is part of the key it
            // also sets IsKeyChanged.
            set { if (DateTime.Compare(medFecha, value) != 0) { medFecha = value; this.IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "MedFecha"); } }
        }


        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Tarea"
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public int MedProlNum
        {
            get { return this.medProlNum; }
            set { if (medProlNum != value) { medProlNum = value; this.IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "MedProlNum"); } }
        }


        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Capítulo"
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string MedCapCod
        {
            get { return this.medCapCod; }
            // Non-key values like this one only report the modification.
            set { if (medCapCod != value) { medCapCod = value; ChangePersistenceState(PersistenceStateEnum.Modified, "MedCapCod"); } }
        }


        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Desarrollo"
        ///</summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int MedDesCon
        {
            get { return this.medDesCon; }
            set { if (medDesCon != value) { medDesCon = value; ChangePersistenceState(PersistenceStateEnum.Modified, "MedDesCon"); } }
        }


        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Desarrollo"
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string MedDesCod
        {
            get { return this.medDesCod; }
            set { if (medDesCod != value) { medDesCod = value; ChangePersistenceState(PersistenceStateEnum.Modified, "MedDesCod"); } }
        }


        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Metros"
        ///</summary>
        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        public decimal MedMeter
        {
            get { return this.medMeter; }
            // Decimal comparison is by value, so 1.5 and 1.50 are equal. Assigning one over the
            // other reports nothing and keeps the old scale.
            set { if (medMeter != value) { medMeter = value; ChangePersistenceState(PersistenceStateEnum.Modified, "MedMeter"); } }
        }


        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Perfil"
        ///</summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int MedPNuml
        {
            get { return this.medPNuml; }
            set { if (medPNuml != value) { medPNuml = value; ChangePersistenceState(PersistenceStateEnum.Modified, "MedPNuml"); } }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Equal when all four key parts match: the strings ordinally and case-sensitively, the
        /// date by ticks and the task number by value. Any argument that is not a MedProdu,
        /// including null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is MedProdu)) return false;
            else return (this.obrCod.Equals(((MedProdu)obj).ObrCod) && this.tPreCod.Equals(((MedProdu)obj).TPreCod) && this.medFecha.Equals(((MedProdu)obj).MedFecha) && this.medProlNum.Equals(((MedProdu)obj).MedProlNum));
        }

        public override int GetHashCode()
        {
            // The date enters through its ToString text, which drops fractions of a second. So
            // 10:00:00.100 and 10:00:00.900 on the same day are not Equal yet share a hash, which
            // is allowed because only equal objects must match. The text follows the current
            // culture, so the same object hashes differently under different cultures.
            return obrCod.GetHashCode() + tPreCod.GetHashCode() + medFecha.ToString().GetHashCode() + medProlNum.ToString().GetHashCode();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the object from base.GetClone already cast to MedProdu, so callers need no cast
        /// of their own.
        /// </summary>
        new public MedProdu Clone()
        {
            return (MedProdu)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Copies all nine values through the setters, so each differing value reports its
            // change and differing key values set IsKeyChanged. An argument that is not a MedProdu
            // throws InvalidCastException at the cast.
            MedProdu c = (MedProdu)objBO;
            this.ObrCod = c.ObrCod;
            this.TPreCod = c.TPreCod;
            this.MedFecha = c.MedFecha;
            this.MedProlNum = c.MedProlNum;
            this.MedCapCod = c.MedCapCod;
            this.MedDesCon = c.MedDesCon;
            this.MedDesCod = c.MedDesCod;
            this.MedMeter = c.MedMeter;
            this.MedPNuml = c.MedPNuml;
        }
        #endregion

        #region Members

        /// <summary>
        /// With no Name or Order, each field is sent under its own name (obrCod and so on) and the
        /// members are written alphabetically, so renaming a field changes the contract.
        /// </summary>
        [DataMember]
        private string obrCod;
        [DataMember]
        private string tPreCod;
        [DataMember]
        private DateTime medFecha;
        [DataMember]
        private int medProlNum;
        [DataMember]
        private string medCapCod;
        [DataMember]
        private int medDesCon;
        [DataMember]
        private string medDesCod;
        [DataMember]
        private decimal medMeter;
        [DataMember]
        private int medPNuml;
        #endregion
    }
    #endregion
}
