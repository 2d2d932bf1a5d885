/*
 * Links an account to one version of an opportunity, with a flag saying whether it is the
 * principal account and a comment. Identity is the triple of opportunity id, version and account
 * id. Equals and GetHashCode use that triple, and its setters raise IsKeyChanged as well as
 * reporting Modified. A second group of account fields (name, type id, type, phone, fax and web)
 * is serialized with the record but kept out of persistence tracking. Their setters report no
 * state change, and Copy does not carry them over.
 */
using System;
using EvilAttributes;
using NGenerics.DataStructures.General;
using System.Runtime.Serialization;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep shared references and cycles as
    /// references instead of duplicating objects.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmOportunidadesClientes : BusinessObject
    {
        #region Attributes
        /// <summary>
        /// idOportunidad, idOportunidadVersion and idCuenta together form the key that Equals and
        /// GetHashCode read.
        /// </summary>
        private long idOportunidad;
        private long idOportunidadVersion;
        private long idCuenta;
        private bool principal;
        private string comentario;
        //datos extras
        private string nombreCuenta = string.Empty;
        /// <summary>
        /// Like nombreCuenta above, these display fields start as empty strings through their
        /// initializers, so both constructors leave them empty rather than null.
        /// </summary>
        private string idtipoCuenta = string.Empty;
        private string tipoCuenta = string.Empty;
        private string telCuenta = string.Empty;
        private string faxCuenta = string.Empty;
        private string webCuenta = string.Empty;
        #endregion Attributes

        #region Constructor
        /// <summary>
        /// The ids start at 0, the link is not principal and the comment is empty; no persistence
        /// state is reported.
        /// </summary>
        public CrmOportunidadesClientes()
        {
            idOportunidad = 0;
            idOportunidadVersion = 0;
            idCuenta = 0;
            principal = false;
            comentario = string.Empty;
        }

        /// <summary>
        /// Sets only the five persisted fields, straight into the fields, so no Modified state or
        /// key change is reported; a null comentario is stored as given.
        /// </summary>
        public CrmOportunidadesClientes(long idOportunidad, long idOportunidadVersion, long idCuenta, bool principal, string comentario)
        {
            this.idOportunidad = idOportunidad;
            this.idOportunidadVersion = idOportunidadVersion;
            this.idCuenta = idCuenta;
            this.principal = principal;
            this.comentario = comentario;
        }
        #endregion Constructor

        #region Properties 
        /// <summary>
        /// The required and 10-digit rules are declared by attributes only; the setter accepts any
        /// long, including 0.
        /// </summary>
        [DataMember]
        [ValidateRequired("el campo IdOportunidad es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo IdOportunidad no puede superar 10 dígitos.")]
        public long IdOportunidad
        {
            get { return idOportunidad; }
            set 
            {
                // Only a real change sets IsKeyChanged and reports Modified, so writing the
                // current id back leaves both untouched.
                if (idOportunidad != value)
                {
                    idOportunidad = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidad");
                }
            }
        }

        [ValidateRequired("el campo Oportunidad Version es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo Oportunidad Version no puede superar 10 dígitos.")]
        [DataMember]
        public long IdOportunidadVersion
        {
            get { return idOportunidadVersion; }
            set 
            {
                if (idOportunidadVersion != value)
                {
                    idOportunidadVersion = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadVersion");
                }
            }
        }

        [DataMember]
        [ValidateRequired("El campo IdCuenta es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo IdCuenta no puede superar 10 dígitos.")]
        public long IdCuenta
        {
            get { return idCuenta; }
            set {
                if (idCuenta != value)
                {
                    idCuenta = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuenta");
                }
            }
        }

        [DataMember]
        public bool Principal
        {
            get { return principal; }
            set {
                // Principal is not part of the key, so changing it reports Modified without
                // raising IsKeyChanged.
                if (principal != value)
                {
                    principal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Principal");
                }
            }
        }

        /// <summary>
        /// Comentario has no required rule, only a 1000-character limit, so an empty comment passes
        /// the declared rules.
        /// </summary>
        [ValidateMaxLength(1000, "El largo del campo Comentario no puede superar 1000 caracteres.")]
        [DataMember]
        public string Comentario
        {
            get { return comentario; }
            set {
                if (comentario != value)
                {
                    comentario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
            }
        }

        //datos extras
        [DataMember]
        public string NombreCuenta
        {
            get { return nombreCuenta; }
            set
            {
                // Unlike the persisted properties, these display-field setters only store the
                // value; they raise no Modified state and no key flag.
                if (nombreCuenta != value)
                {
                    nombreCuenta = value;
                }
            }
        }

        [DataMember]
        public string IdTipoCuenta
        {
            get { return idtipoCuenta; }
            set
            {
                if (idtipoCuenta != value)
                {
                    idtipoCuenta = value;
                }
            }
        }

        [DataMember]
        public string TipoCuenta
        {
            get { return tipoCuenta; }
            set
            {
                if (tipoCuenta != value)
                {
                    tipoCuenta = value;
                }
            }
        }

        [DataMember]
        public string TelCuenta
        {
            get { return telCuenta; }
            set
            {
                if (telCuenta != value)
                {
                    telCuenta = value;
                }
            }
        }

        [DataMember]
        public string FaxCuenta
        {
            get { return faxCuenta; }
            set
            {
                if (faxCuenta != value)
                {
                    faxCuenta = value;
                }
            }
        }

        [DataMember]
        public string WebCuenta
        {
            get { return webCuenta; }
            set
            {
                if (webCuenta != value)
                {
                    webCuenta = value;
                }
            }
        }
       #endregion Properties

        #region Methods
        public override bool Equals(Object obj)
        {
            // Two links are equal when opportunity, version and account all match; Principal,
            // Comentario and the display fields are ignored, so the same account on the same
            // version counts once whatever its comment.
            return (obj is CrmOportunidadesClientes &&
                ((this.idOportunidad.Equals(((CrmOportunidadesClientes)obj).IdOportunidad) &&
                (this.idOportunidadVersion.Equals(((CrmOportunidadesClientes)obj).IdOportunidadVersion)) &&
                (this.idCuenta.Equals(((CrmOportunidadesClientes)obj).IdCuenta)))));
        }

        public override int GetHashCode()
        {
            // Adds the hashes of the three ids as decimal strings, e.g. (5, 1, 20) gives hash("5")
            // + hash("1") + hash("20"); any reordering of those values hashes alike, but Equals
            // still separates them.
            return (this.idOportunidad.ToString().GetHashCode() + this.idOportunidadVersion.ToString().GetHashCode() + this.idCuenta.ToString().GetHashCode());
        }

        /// <summary>
        /// Casts the base GetClone result so callers receive this type directly.
        /// </summary>
        public CrmOportunidadesClientes Clone()
        {
            return (CrmOportunidadesClientes)this.GetClone();
        }

        /// <summary>
        /// Copies the five persisted properties through their setters, so each differing value is
        /// reported, and a differing id also raises IsKeyChanged. The display fields keep this
        /// instance's values. The cast throws InvalidCastException for another type.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CrmOportunidadesClientes objBOClass = (CrmOportunidadesClientes)objBO;
            this.IdOportunidad = objBOClass.IdOportunidad;
            this.IdOportunidadVersion = objBOClass.IdOportunidadVersion;
            this.IdCuenta = objBOClass.IdCuenta;
            this.Principal = objBOClass.Principal;
            this.Comentario = objBOClass.Comentario;
        }
        #endregion Methods
    }
}
