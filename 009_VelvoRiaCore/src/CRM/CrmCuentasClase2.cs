/*
 * Represents one account class entry, identified by a single numeric Codigo with a Nombre and an
 * Activo flag. Setters change state only when the new value differs. Each real change is reported
 * by name to ChangePersistenceState, and a Codigo change also raises IsKeyChanged. Equals and
 * GetHashCode depend on Codigo only. Copy routes another instance's values through the setters, so
 * they are tracked like manual edits.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    #region CrmCuentasClase2

    /// <summary>
    /// IsReference = true lets the data contract serializer write a repeated instance once and
    /// restore it as one shared object.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmCuentasClase2 : BusinessObject
    {
        #region Campos privados

        long codigo= 0;
        string nombre;
        bool activo = true;

        #endregion Campos privados

        #region Constructores


        public CrmCuentasClase2()
        {
            codigo = 0;
            // nombre is declared without an initializer, so the constructor is what gives Nombre
            // an empty string instead of null.
            nombre = string.Empty;
            activo = true;
        }

        #endregion

        #region Propiedades publicas

        /// <summary>Indica el código de clase de la clasificación de cuentas.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute]
        public long Codigo
        {
            get { return codigo; }
            set
            {
                // Setting the same Codigo again is ignored, so IsKeyChanged is raised only by an
                // actual key change.
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        /// <summary>Indica el nombre de la clasificación.</summary>
        [ValidateMaxLengthAttribute(100, "El largo no puede superar 100 caracteres.")]
        [DataMemberAttribute]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        /// <summary>Indica si la clasificación está activa.</summary>
        [DataMemberAttribute]
        public bool Activo
        {
            get { return activo; }
            set
            {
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
            // Returns false for null or any other type. For this type only the key counts, so
            // differing names or Activo flags do not make two entries unequal.
            return (obj is CrmCuentasClase2 && this.codigo.Equals(((CrmCuentasClase2)obj).Codigo));
        }
        /// <summary>Devuelve una versión clonada de la instancia actual.</summary>
        public CrmCuentasClase2 Clone()
        {
            return (CrmCuentasClase2)this.GetClone();
        }

        public override int GetHashCode()
        {
            // The hash comes from the key's decimal text: Codigo 7 hashes as "7". That keeps the
            // hash consistent with Equals, as long as Codigo is not changed while the object is
            // stored in a hash-based collection.
            return codigo.ToString().GetHashCode();
        }

        /// <summary>Copia los valores de los miembros del objeto enviado por parámetro a la instancia actual.</summary>
        public override void Copy(BusinessObject objBO)
        {
            // Casting a BusinessObject of another type throws InvalidCastException. A null objBO
            // fails on the first property read.
            CrmCuentasClase2 z = (CrmCuentasClase2)objBO;

            this.Codigo = z.Codigo;
            this.Nombre = z.Nombre;
            this.Activo = z.Activo;
        }

        /// <summary>Propósito: Comprobar que el objeto sea válido.</summary>
        ///<return>Booleano indicando si el objeto es válido </return>
        public override bool IsValid()
        {
            // External errors are cleared before delegating, so the answer is just the base
            // check's result.
            this.CleanExternalErrors();
            return base.IsValid();
        }

        #endregion

    }

    #endregion
}
