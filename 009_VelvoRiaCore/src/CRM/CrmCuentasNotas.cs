/*
 * Represents one note attached to an account, keyed by IdCuenta and IdNota. Each note carries a
 * date, a user, the note text and a user display name. Each setter reports only real changes to
 * ChangePersistenceState, and changing either key also sets IsKeyChanged. A new note starts dated
 * today. The note is serialized under the contract name CRMAccountNote with English member names
 * in a fixed order. Equals and GetHashCode use the two keys.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    #region CrmCuentasNotas

    /// <summary>
    /// The explicit Name and Namespace keep the serialized identity as CRMAccountNote in Core,
    /// whatever the class is called.
    /// </summary>
    [DataContract(IsReference = true, Name = "CRMAccountNote", Namespace = "Core")]
    public class CrmCuentasNotas : BusinessObject
    {

        #region Campos privados

        long idcuenta = 0;
        long idnota = 0;
        DateTime fecha;
        string usuario;
        string nota;
        string usuarioNombre;

        #endregion

        #region Constructores


        /// <summary>Constructor de la clase.</summary>
        public CrmCuentasNotas()
            : base()
        {
            idcuenta = 0;
            idnota = 0;
            // DateTime.Today is the local date at midnight. SpecifyKind relabels it as Utc without
            // shifting the clock, so a new note holds today's local date tagged as UTC.
            fecha = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Utc);
            usuario = string.Empty;
            nota = string.Empty;
            usuarioNombre = string.Empty;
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
                // A differing account key sets IsKeyChanged and marks the note Modified. Equal
                // values are ignored.
                if (idcuenta != value)
                {
                    idcuenta = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuenta");
                }
            }
        }

        /// <summary>Indica el código de la nota.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute(Name = "NoteCode", Order = 20)]
        public long IdNota
        {
            get { return idnota; }
            set
            {
                // The note key is the second half of the composite key and is tracked the same
                // way.
                if (idnota != value)
                {
                    idnota = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdNota");
                }
            }
        }

        /// <summary>Indica la fecha relacionada con la nota.</summary>
        [DataMemberAttribute(Name = "Date", Order = 30)]
        public DateTime Fecha
        {
            get { return fecha; }
            set
            {
                // DateTime inequality compares ticks and ignores Kind, so a value differing only
                // in Kind leaves the note unmodified.
                if (fecha != value)
                {
                    fecha = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        /// <summary>Indica el nombre de usuario que creó la nota.</summary>
        [ValidateMaxLengthAttribute(255, "El largo no puede superar 255 caracteres.")]
        [DataMemberAttribute(Name = "User", Order = 40)]
        public string Usuario
        {
            get { return usuario; }
            set
            {
                // A real change is reported as Usuario. The attribute limits it to 255 characters.
                if (usuario != value)
                {
                    usuario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }

        /// <summary>Indica el texto de la nota.</summary>
        [ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(30000, "El largo no puede superar 30000 caracteres.")]
        [DataMemberAttribute(Name = "Note", Order = 25)]
        public string Nota
        {
            // Nota is the only required text field, limited to 30000 characters. Its Order 25
            // places Note between NoteCode (20) and Date (30) on the wire.
            get { return nota; }
            set
            {
                if (nota != value)
                {
                    nota = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nota");
                }
            }
        }

        /// <summary>Indica el nombre del usuario que creó la nota.</summary>
        [DataMemberAttribute(Name = "UserName", Order = 50)]
        public string UsuarioNombre
        {
            get { return usuarioNombre; }
            set
            {
                // Unlike the display fields of account contacts, this name is change-tracked and
                // reports UsuarioNombre as modified.
                if (usuarioNombre != value)
                {
                    usuarioNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioNombre");
                }
            }
        }

        #endregion

        #region Métodos
        public override bool Equals(object obj)
        {
            // Null and other types give false. Otherwise both keys must match, and date, user and
            // text are not compared.
            return (obj is CrmCuentasNotas && this.idcuenta.Equals(((CrmCuentasNotas)obj).IdCuenta) && this.idnota.Equals(((CrmCuentasNotas)obj).IdNota));
        }

        public override int GetHashCode()
        {
            // The hash is the sum of both keys' string hashes. IdCuenta 1 with IdNota 2 and
            // IdCuenta 2 with IdNota 1 collide, while Equals still separates them.
            return (this.idcuenta.ToString().GetHashCode() + this.idnota.ToString().GetHashCode());
        }

        /// <summary>Devuelve una versión clonada de la instancia actual.</summary>
        public CrmCuentasNotas Clone()
        {
            return (CrmCuentasNotas)this.GetClone();
        }

        /// <summary>Copia los valores de los miembros del objeto enviado por parámetro a la instancia actual.</summary>
        public override void Copy(BusinessObject objBO)
        {
            // Another BusinessObject type throws InvalidCastException. A null argument throws on
            // the first property read.
            CrmCuentasNotas c = (CrmCuentasNotas)objBO;

            // Keys, date, user and text are assigned through their setters. UsuarioNombre is not
            // assigned and keeps this instance's value.
            this.IdCuenta = c.IdCuenta;
            this.IdNota = c.IdNota;
            this.Fecha = c.Fecha;
            this.Usuario = c.Usuario;
            this.Nota = c.Nota;
        }

        /// <summary>Propósito: Comprobar que el objeto sea válido.</summary>
        ///<return>Booleano indicando si el objeto es válido </return>
        public override bool IsValid()
        {
            // External errors are cleared before the base check, whose result is returned
            // unchanged.
            this.CleanExternalErrors();
            return base.IsValid();
        }

        #endregion

    }
    #endregion
}
