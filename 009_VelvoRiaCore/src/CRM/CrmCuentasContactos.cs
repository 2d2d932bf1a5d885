/*
 * Represents the link between an account and a contact, keyed by IdCuenta and IdContacto. Two
 * flags mark whether the link is principal for the account and for the contact. Only the keys and
 * these two flags report changes to ChangePersistenceState; the keys also set IsKeyChanged. The
 * remaining string and bool properties carry contact and account details for display. They are
 * serialized under readonly_ names and only hold values, with no change tracking. Equals and
 * GetHashCode use the two keys, and Copy transfers the keys and flags.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    #region CrmCuentasContactos

    /// <summary>
    /// Name and Namespace fix the contract's wire identity as CRMAccountContact in Core,
    /// independent of the class name. The member names below are set explicitly for the same
    /// reason.
    /// </summary>
    [DataContract(IsReference = true, Name = "CRMAccountContact", Namespace = "Core")]
    public class CrmCuentasContactos : BusinessObject
    {

        #region Campos privados

        long idcuenta = 0;
        long idcontacto = 0;
        bool principalCuenta = false;
        bool principalContacto = false;
        /// <summary>
        /// The display fields get empty strings from these initializers, which is why the
        /// constructor does not set them.
        /// </summary>
        string nombreContacto = string.Empty;
        string telFijoContacto = string.Empty;
        string telMovilContacto = string.Empty;
        string mailContacto = string.Empty;
        string dptoContacto = string.Empty;
        string cargoContacto = string.Empty;
        string idiomaContacto = string.Empty;
        bool seleccion = false;
        string nombreCuenta = string.Empty;
        string tipoCuenta = string.Empty;
        string telCuenta = string.Empty;
        string faxCuenta = string.Empty;
        string webCuenta = string.Empty;

        #endregion

        #region Constructores


        public CrmCuentasContactos()
        {
            // The constructor resets only the keys and the two principal flags. The display fields
            // keep their initializer values.
            idcuenta = 0;
            idcontacto = 0;
            principalCuenta = false;
            principalContacto = false;
        }

        #endregion

        #region Propiedades publicas

        /// <summary>Indica el código de la cuenta.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute(Name = "AccountCode", Order = 10)]
        public long IdCuenta
        {
            get { return idcuenta; }
            set
            {
                // A real change to the account key sets IsKeyChanged and marks the link Modified.
                // Assigning the same value does neither.
                if (idcuenta != value)
                {
                    idcuenta = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuenta");
                }
            }
        }

        /// <summary>Indica el código del contacto.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute(Name = "ContactCode", Order = 20)]
        public long IdContacto
        {
            get { return idcontacto; }
            set
            {
                // The contact key behaves like the account key: only a differing value raises
                // IsKeyChanged and the persistence notification.
                if (idcontacto != value)
                {
                    idcontacto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdContacto");
                }
            }
        }

        /// <summary>Indica si es el principal de la cuenta.</summary>
        [DataMemberAttribute(Name = "PrincipalAccount", Order = 125)]
        public bool PrincipalCuenta
        {
            // Order 125 serializes PrincipalAccount after readonly_Selection (120) and before
            // readonly_AccountName (130), not next to PrincipalContact (40).
            get { return principalCuenta; }
            set
            {
                // Only a real change of this flag reports PrincipalCuenta as modified.
                if (principalCuenta != value)
                {
                    principalCuenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrincipalCuenta");
                }
            }
        }

        /// <summary>Indica si el contacto es principal para la cuenta.</summary>
        [DataMemberAttribute(Name = "PrincipalContact", Order = 40)]
        public bool PrincipalContacto
        {
            get { return principalContacto; }
            set
            {
                // Like PrincipalCuenta, this flag takes part in change tracking and is carried
                // over by Copy.
                if (principalContacto != value)
                {
                    principalContacto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrincipalContacto");
                }
            }
        }

        /// <summary>Indica el nombre compuesto del contacto.</summary>
        [DataMemberAttribute(Name = "readonly_FullNameAndCode", Order = 50)]
        public string NombreCompuesto
        {
            // NombreCompuesto reads and writes nombreContacto and is serialized as
            // readonly_FullNameAndCode.
            get { return nombreContacto; }
            set
            {
                // This setter, like every display setter after it, never calls
                // ChangePersistenceState, so editing display values does not mark the link
                // modified. The inequality test only skips a redundant assignment.
                if (nombreContacto != value)
                {
                    nombreContacto = value;
                }
            }
        }

        /// <summary>Indica el teléfono fijo del contacto.</summary>
        [DataMemberAttribute(Name = "readonly_Phone", Order = 60)]
        public string Telefono
        {
            // Telefono is backed by telFijoContacto and serialized as readonly_Phone.
            get { return telFijoContacto; }
            set
            {
                if (telFijoContacto != value)
                {
                    telFijoContacto = value;
                }
            }
        }

        /// <summary>Indica el teléfono celular del contacto.</summary>
        [DataMemberAttribute(Name = "readonly_Mobile", Order = 70)]
        public string TelMovil
        {
            // TelMovil is backed by telMovilContacto and serialized as readonly_Mobile.
            get { return telMovilContacto; }
            set
            {
                if (telMovilContacto != value)
                {
                    telMovilContacto = value;
                }
            }
        }

        /// <summary>Indica el mail del contacto.</summary>
        [DataMemberAttribute(Name = "readonly_Email", Order = 80)]
        public string Mail
        {
            // Mail is backed by mailContacto and serialized as readonly_Email.
            get { return mailContacto; }
            set
            {
                if (mailContacto != value)
                {
                    mailContacto = value;
                }
            }
        }

        /// <summary>Indica el departamento del contacto.</summary>
        [DataMemberAttribute(Name = "readonly_Department", Order = 90)]
        public string Departamento
        {
            // Departamento is backed by dptoContacto and serialized as readonly_Department.
            get { return dptoContacto; }
            set
            {
                if (dptoContacto != value)
                {
                    dptoContacto = value;
                }
            }
        }

        /// <summary>Indica el cargo del contacto.</summary>
        [DataMemberAttribute(Name = "readonly_Position", Order = 100)]
        public string Cargo
        {
            // Cargo is backed by cargoContacto and serialized as readonly_Position.
            get { return cargoContacto; }
            set
            {
                if (cargoContacto != value)
                {
                    cargoContacto = value;
                }
            }
        }

        /// <summary>Indica el idioma del contacto.</summary>
        [DataMemberAttribute(Name = "readonly_LanguageAndCode", Order = 110)]
        public string Idioma
        {
            // Idioma is backed by idiomaContacto and serialized as readonly_LanguageAndCode.
            get { return idiomaContacto; }
            set
            {
                if (idiomaContacto != value)
                {
                    idiomaContacto = value;
                }
            }
        }

        /// <summary>Indica si la fila está seleccionada.</summary>
        [DataMemberAttribute(Name = "readonly_Selection", Order = 120)]
        public bool Seleccion
        {
            // The selection flag travels in the contract as readonly_Selection. It is not part of
            // equality, hashing or Copy.
            get { return seleccion; }
            set
            {
                if (seleccion != value)
                {
                    seleccion = value;
                }
            }
        }

        /// <summary>Indica el nombre de la cuenta.</summary>
        [DataMemberAttribute(Name = "readonly_AccountName", Order = 130)]
        public string NombreCuenta
        {
            // The account-side display values from here on are serialized with Orders 130 to 170,
            // after all contact-side members.
            get { return nombreCuenta; }
            set
            {
                if (nombreCuenta != value)
                {
                    nombreCuenta = value;
                }
            }
        }

        /// <summary>Indica el tipo de la cuenta.</summary>
        [DataMemberAttribute(Name = "readonly_AccountType", Order = 140)]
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

        /// <summary>Indica el teléfono de la cuenta.</summary>
        [DataMemberAttribute(Name = "readonly_AccountPhone", Order = 150)]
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

        /// <summary>Indica el fax de la cuenta.</summary>
        [DataMemberAttribute(Name = "readonly_AccountFax", Order = 160)]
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

        /// <summary>Indica la web de la cuenta.</summary>
        [DataMemberAttribute(Name = "readonly_AccountWeb", Order = 170)]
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


        #endregion

        #region Métodos
        public override bool Equals(object obj)
        {

            if (obj is CrmCuentasContactos)
            {
                // Both keys must match. Principal flags and display values are ignored, so two
                // links between the same account and contact are equal whatever their flags say.
                return (idcuenta.Equals(((CrmCuentasContactos)obj).IdCuenta) && idcontacto.Equals(((CrmCuentasContactos)obj).IdContacto));
            }
            // Null and objects of any other type end here as unequal.
            return false;
        }

        public override int GetHashCode()
        {
            // Adds the hashes of both keys' decimal text. IdCuenta 10 with IdContacto 20 hashes
            // like IdCuenta 20 with IdContacto 10, although Equals keeps them apart.
            return (this.idcuenta.ToString().GetHashCode() + this.idcontacto.ToString().GetHashCode());
        }

        /// <summary>Devuelve una versión clonada de la instancia actual.</summary>
        public CrmCuentasContactos Clone()
        {
            return (CrmCuentasContactos)this.GetClone();
        }

        /// <summary>Copia los valores de los miembros del objeto enviado por parámetro a la instancia actual.</summary>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for another BusinessObject type, and throws on the first
            // read for null.
            CrmCuentasContactos cont = (CrmCuentasContactos)objBO;
            // Only the two keys and the two principal flags are assigned. Every display field
            // keeps this instance's current value.
            this.IdCuenta = cont.IdCuenta;
            this.IdContacto = cont.IdContacto;
            this.PrincipalCuenta = cont.PrincipalCuenta;
            this.PrincipalContacto = cont.PrincipalContacto;
        }

        /// <summary>Propósito: Comprobar que el objeto sea válido.</summary>
        ///<return>Booleano indicando si el objeto es válido </return>
        public override bool IsValid()
        {
            // Clears errors added from outside, then returns whatever base.IsValid reports.
            this.CleanExternalErrors();
            return base.IsValid();
        }

        #endregion
    }
    #endregion
}
