/*
 * Represents one statement whose three-part key is set through setters that each raise
 * IsKeyChanged, while the statement text is the only non-key data. Every setter ignores an equal
 * value and otherwise reports its property name to ChangePersistenceState as Modified. Equals and
 * GetHashCode both use the full triple and ignore the text. The full constructor assigns fields
 * directly and records no change.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// One statement of a schema update, identified by the triple IdVersion, IdSecuencia,
    /// IdParcial.
    /// </summary>
    [DataContract(IsReference = true)]
    public class BaseDatosEstructura : BusinessObject
    {
        private long idVersion;
        private long idSecuencia;
        /// <summary>
        /// IdParcial is an Int32 while the other two key parts are long; its attribute message
        /// limits it to 2 digits, that is, at most 99.
        /// </summary>
        private Int32 idParcial;
        /// <summary>
        /// The statement text, limited to 4000 characters by its attribute and excluded from
        /// equality.
        /// </summary>
        private string sentencia;

        // ---------------------------------------------------------------------
        // Constructor sin parámetros
        // ---------------------------------------------------------------------
        public BaseDatosEstructura()
        {
            // Zeroed key parts and an empty statement give a new instance a defined key of (0, 0,
            // 0) before any setter runs.
            idVersion = 0;
            idSecuencia = 0;
            idParcial = 0;
            sentencia = "";
        }

        // ---------------------------------------------------------------------
        // Constructor con todos los parámetros
        // ---------------------------------------------------------------------
        public BaseDatosEstructura(long idVersion, long idSecuencia, Int32 idParcial, string sentencia)
        {
            this.idVersion = idVersion;
            this.idSecuencia = idSecuencia;
            this.idParcial = idParcial;
            this.sentencia = sentencia;
        }

        // ---------------------------------------------------------------------
        // Public properties
        // ---------------------------------------------------------------------
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public long IdVersion
        {
            get { return idVersion; }
            set
            {
                if (idVersion != value)
                {
                    idVersion = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersion");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public long IdSecuencia
        {
            get { return idSecuencia; }
            set
            {
                if (idSecuencia != value)
                {
                    idSecuencia = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdSecuencia");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        [DataMember]
        public Int32 IdParcial
        {
            get { return idParcial; }
            set
            {
                // Each of the three key setters raises IsKeyChanged, so changing any single part
                // of the triple counts as a key change.
                if (idParcial != value)
                {
                    idParcial = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdParcial");
                }
            }
        }

        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        [DataMember]
        public string Sentencia
        {
            get { return sentencia; }
            set
            {
                if (sentencia != value)
                {
                    sentencia = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Sentencia");
                }
            }
        }

        // ---------------------------------------------------------------------
        // Methods
        // ---------------------------------------------------------------------

        public override bool Equals(object obj)
        {
            // All three key parts must match; Sentencia is ignored, so two instances with the same
            // triple but different text compare equal.
            return ((obj is BaseDatosEstructura) && (this.idVersion.Equals(((BaseDatosEstructura)obj).IdVersion)) && (this.idSecuencia.Equals(((BaseDatosEstructura)obj).IdSecuencia)) && (this.idParcial.Equals(((BaseDatosEstructura)obj).IdParcial)));
        }

        public override int GetHashCode()
        {
            // Sums the hashes of the three numbers' decimal strings. Because addition is
            // commutative, keys (1, 2, 3) and (3, 2, 1) hash alike while Equals keeps them apart,
            // so such instances share a hash but remain distinct.
            return idVersion.ToString().GetHashCode() + idSecuencia.ToString().GetHashCode() + idParcial.ToString().GetHashCode(); ;
        }
        public BaseDatosEstructura Clone()
        {
            return (BaseDatosEstructura)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The three key parts are copied before the text, each through its setter, so any
            // differing part raises IsKeyChanged on this instance; a BusinessObject of another
            // type fails the cast.
            BaseDatosEstructura objTemp = (BaseDatosEstructura)objBO;
            this.IdVersion = objTemp.IdVersion;
            this.IdSecuencia = objTemp.IdSecuencia;
            this.IdParcial = objTemp.IdParcial;
            this.Sentencia = objTemp.Sentencia;
        }
    }
}
