/*
 * Holds one log entry, keyed by RegId, that records a date, a starting (version, sequence,
 * partial) triple, an ending triple, a status and an error text. Every setter compares against the
 * stored value and does nothing on an equal assignment. A different value is stored and its
 * property name is passed to ChangePersistenceState as Modified; only RegId also raises
 * IsKeyChanged. Equality and hashing depend on RegId alone, so two entries with the same id but
 * different triples or status are treated as the same object.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    [DataContract(IsReference = true)]
    public class BaseDatosActualizador : BusinessObject
    {
        /// <summary>
        /// These are the two status values meant for Estado; each is five characters, exactly the
        /// ValidateMaxLength(5) limit on that property.
        /// </summary>
        public const string ESTADO_EXITO = "Exito";
        public const string ESTADO_ERROR = "Error";
        /// <summary>
        /// RegId is the only key field; the date, both triples, the status and the log are ordinary
        /// data.
        /// </summary>
        private Int64 regId;
        private DateTime fecha;
        /// <summary>
        /// The Inicial and Final groups each follow the IdVersion, IdSecuencia and IdParcial key of
        /// BaseDatosEstructura, but all six fields here are Int64, including the partial numbers.
        /// </summary>
        private Int64 idVersionInicial;
        private Int64 idSecuenciaInicial;
        private Int64 idParcialInicial;
        private Int64 idVersionFinal;
        private Int64 idSecuenciaFinal;
        private Int64 idParcialFinal;
        private String estado;
        private String errorLog;

        // ---------------------------------------------------------------------
        // Constructor sin parámetros
        // ---------------------------------------------------------------------
        public BaseDatosActualizador()
        {
            // Zero ids and empty strings give a new entry a RegId of 0 and a non-null status and
            // log until the setters or Copy fill them in.
            regId = 0;
            fecha = DateUtil.MinValue;
            idVersionInicial = 0;
            idSecuenciaInicial = 0;
            idParcialInicial = 0;
            idVersionFinal = 0;
            idSecuenciaFinal = 0;
            idParcialFinal = 0;
            estado = String.Empty;
            errorLog = String.Empty;
        }

        // ---------------------------------------------------------------------
        // Constructor con todos los parámetros
        // ---------------------------------------------------------------------
        public BaseDatosActualizador(Int64 regId, DateTime fecha, Int64 idVersionInicial, Int64 idSecuenciaInicial, Int64 idParcialInicial, Int64 idVersionFinal, Int64 idSecuenciaFinal, Int64 idParcialFinal, String estado, String errorLog)
        {
            // Fields are assigned directly, bypassing the setters, so an entry built this way
            // starts with no recorded persistence change and no key change.
            this.regId = regId;
            this.fecha = fecha;
            this.idVersionInicial = idVersionInicial;
            this.idSecuenciaInicial = idSecuenciaInicial;
            this.idParcialInicial = idParcialInicial;
            this.idVersionFinal = idVersionFinal;
            this.idSecuenciaFinal = idSecuenciaFinal;
            this.idParcialFinal = idParcialFinal;
            this.estado = estado;
            this.errorLog = errorLog;
        }

        // ---------------------------------------------------------------------
        // Public properties
        // ---------------------------------------------------------------------
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        public Int64 RegId
        {
            get { return regId; }
            set
            {
                // A change of RegId alters this entry's identity for Equals and GetHashCode, so it
                // is the one setter that raises IsKeyChanged.
                if (regId != value)
                {
                    regId = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RegId");
                }
            }
        }

        /// <summary>
        /// Fecha carries no validation attribute and takes no part in the key or in equality.
        /// </summary>
        [DataMember]
        public DateTime Fecha
        {
            get { return fecha; }
            set
            {
                if (fecha != value)
                {
                    fecha = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        /// <summary>
        /// The attribute message caps each id at 10 digits although Int64 holds up to 19, so
        /// 9999999999 is the largest value within the stated limit.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public Int64 IdVersionInicial
        {
            get { return idVersionInicial; }
            set
            {
                if (idVersionInicial != value)
                {
                    idVersionInicial = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersionInicial");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public Int64 IdSecuenciaInicial
        {
            get { return idSecuenciaInicial; }
            set
            {
                if (idSecuenciaInicial != value)
                {
                    idSecuenciaInicial = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdSecuenciaInicial");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public Int64 IdParcialInicial
        {
            get { return idParcialInicial; }
            set
            {
                if (idParcialInicial != value)
                {
                    idParcialInicial = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdParcialInicial");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public Int64 IdVersionFinal
        {
            get { return idVersionFinal; }
            set
            {
                if (idVersionFinal != value)
                {
                    idVersionFinal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersionFinal");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public Int64 IdSecuenciaFinal
        {
            get { return idSecuenciaFinal; }
            set
            {
                if (idSecuenciaFinal != value)
                {
                    idSecuenciaFinal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdSecuenciaFinal");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public Int64 IdParcialFinal
        {
            get { return idParcialFinal; }
            set
            {
                if (idParcialFinal != value)
                {
                    idParcialFinal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdParcialFinal");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember]
        public String Estado
        {
            get { return estado; }
            set
            {
                if (estado != value)
                {
                    estado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                }
            }
        }

        /// <summary>
        /// The error text is bounded at 4000 characters, the same bound BaseDatosEstructura puts on
        /// its statement text.
        /// </summary>
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        [DataMember]
        public String ErrorLog
        {
            get { return errorLog; }
            set
            {
                if (errorLog != value)
                {
                    errorLog = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ErrorLog");
                }
            }
        }


        // ---------------------------------------------------------------------
        // Methods
        // ---------------------------------------------------------------------
        public override bool Equals(object obj)
        {
            // Only RegId is compared; an object of another type is unequal.
            return ((obj is BaseDatosActualizador) && (this.regId.Equals(((BaseDatosActualizador)obj).RegId)));
        }

        public override int GetHashCode()
        {
            // Hashes the decimal text of RegId, for example 42 hashes as the string "42"; equal
            // ids always give equal text, which keeps the hash consistent with Equals.
            return regId.ToString().GetHashCode(); ;
        }

        public BaseDatosActualizador Clone()
        {
            return (BaseDatosActualizador)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // A BusinessObject of another type fails this cast with InvalidCastException, and a
            // null argument fails at the first property read.
            BaseDatosActualizador objTemp = (BaseDatosActualizador)objBO;
            // RegId is copied first through its setter, so a differing id raises IsKeyChanged.
            // Each later field marks this entry Modified only if it differs from the source.
            this.RegId = objTemp.RegId;
            this.Fecha = objTemp.Fecha;
            this.IdVersionInicial = objTemp.IdVersionInicial;
            this.IdSecuenciaInicial = objTemp.IdSecuenciaInicial;
            this.IdParcialInicial = objTemp.IdParcialInicial;
            this.IdVersionFinal = objTemp.IdVersionFinal;
            this.IdSecuenciaFinal = objTemp.IdSecuenciaFinal;
            this.IdParcialFinal = objTemp.IdParcialFinal;
            this.Estado = objTemp.Estado;
            this.ErrorLog = objTemp.ErrorLog;
        }
    }
}
