/*
 * Represents one account type, identified by IdCuentaTipo, with an internal name, a short internal
 * value, a display name and an Activo flag. Every setter ignores the current value and reports
 * real changes to ChangePersistenceState; a key change also sets IsKeyChanged. Equality and
 * hashing rest on the key alone. Copy moves all five values through the setters, so copying counts
 * as editing.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    #region CrmCuentasTipos

    /// <summary>
    /// IsReference = true keeps shared instances as single objects when the serializer writes and
    /// reads the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmCuentasTipos : BusinessObject
    {
        #region Campos privados

        long idcuentatipo = 0;
        string nombreinterno;
        string valorinterno;
        string nombre;
        bool activo = true;

        #endregion Campos privados

        #region Constructores


        public CrmCuentasTipos()
        {
            // The string fields have no initializers, so these assignments are what keep
            // NombreInterno, ValorInterno and Nombre from starting as null.
            idcuentatipo = 0;
            nombreinterno = string.Empty;
            valorinterno = string.Empty;
            nombre = string.Empty;
            activo = true;
        }

        #endregion

        #region Propiedades publicas

        /// <summary>Código del tipo de cuenta.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute]
        public long IdCuentaTipo
        {
            get { return idcuentatipo; }
            set
            {
                // Only a different key value sets IsKeyChanged and marks the type Modified.
                if (idcuentatipo != value)
                {
                    idcuentatipo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuentaTipo");
                }
            }
        }

        /// <summary>Indica el nombre interno del tipo de cuenta.</summary>
        [ValidateMaxLengthAttribute(100, "El largo no puede superar 100 caracteres.")]
        [DataMemberAttribute]
        public string NombreInterno
        {
            get { return nombreinterno; }
            set
            {
                // A real change is reported as NombreInterno, with a 100-character limit declared
                // on the property.
                if (nombreinterno != value)
                {
                    nombreinterno = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NombreInterno");
                }
            }
        }

        /// <summary>Indica el valor interno del tipo de cuenta.</summary>
        [ValidateMaxLengthAttribute(3, "El largo no puede superar 3 caracteres.")]
        [DataMemberAttribute]
        public string ValorInterno
        {
            get { return valorinterno; }
            set
            {
                // The attribute caps ValorInterno at 3 characters, far shorter than the 100
                // allowed for the two name fields.
                if (valorinterno != value)
                {
                    valorinterno = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ValorInterno");
                }
            }
        }

        /// <summary>Indica el nombre del tipo de cuenta.</summary>
        [ValidateMaxLengthAttribute(100, "El largo no puede superar 100 caracteres.")]
        [DataMemberAttribute]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                // The display name follows the same compare-then-report pattern as every other
                // setter here.
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        /// <summary>Indica si el tipo de cuenta está activo.</summary>
        [DataMemberAttribute]
        public bool Activo
        {
            get { return activo; }
            set
            {
                // Toggling Activo reports a modification but does not touch the key flag.
                if (activo != value)
                {
                    activo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }


        #endregion Propiedades publicas

        #region Metodos

        public override bool Equals(object obj)
        {
            // Null and other types return false. Any two types with the same IdCuentaTipo are
            // equal, whatever their names or values.
            return (obj is CrmCuentasTipos && this.idcuentatipo.Equals(((CrmCuentasTipos)obj).IdCuentaTipo));
        }
        /// <summary>Devuelve una versión clonada de la instancia actual.</summary>
        public CrmCuentasTipos Clone()
        {
            return (CrmCuentasTipos)this.GetClone();
        }

        public override int GetHashCode()
        {
            // Hashes the key's decimal text, so IdCuentaTipo 12 hashes as "12" and equal keys
            // always share a hash.
            return idcuentatipo.ToString().GetHashCode();
        }

        /// <summary>Copia los valores de los miembros del objeto enviado por parámetro a la instancia actual.</summary>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for a foreign type, and throws on the first read for
            // null.
            CrmCuentasTipos z = (CrmCuentasTipos)objBO;

            // All five values go through the setters, so each differing one raises its own
            // notification and a differing key sets IsKeyChanged.
            this.IdCuentaTipo = z.IdCuentaTipo;
            this.NombreInterno = z.NombreInterno;
            this.ValorInterno = z.ValorInterno;
            this.Nombre = z.Nombre;
            this.Activo = z.Activo;
        }

        /// <summary>Propósito: Comprobar que el objeto sea válido.</summary>
        ///<return>Booleano indicando si el objeto es válido </return>
        public override bool IsValid()
        {
            // Clears externally recorded errors, then returns the base validation result.
            this.CleanExternalErrors();
            return base.IsValid();
        }

        #endregion

    }

    #endregion
}
