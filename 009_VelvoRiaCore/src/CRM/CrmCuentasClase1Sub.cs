/*
 * Represents a subdivision inside an account class. It is identified by the pair CodigoClase and
 * Codigo and carries Nombre and Activo. Every setter ignores assignments of the current value. On
 * a real change it reports the property name to ChangePersistenceState. Either key part also sets
 * IsKeyChanged. Equals and GetHashCode use both key parts together. Copy pushes another instance's
 * values through the setters, so the receiving object records them as modifications.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    #region CrmCuentasClase1Sub

    /// <summary>
    /// With IsReference = true the serializer keeps shared references as one object instead of
    /// duplicating them.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmCuentasClase1Sub : BusinessObject
    {
        #region Campos privados

        long codigoClase=0;
        long codigo=0;
        string nombre;
        bool activo = true;

        #endregion Campos privados

        #region Constructores
        
        public CrmCuentasClase1Sub()
        {
            codigoClase = 0;
            codigo = 0;
            // No field initializer gives nombre a value, so without this line Nombre would start
            // as null.
            nombre = string.Empty;
            activo = true;
        }

        #endregion

        #region Propiedades publicas

        /// <summary>Indica el código de clase de la clasificación de la clase.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute]
        public long CodigoClase
        {
            get { return codigoClase; }
            set
            {
                // CodigoClase is half of the composite key. Changing it marks the key as changed,
                // just as changing Codigo does.
                if (codigoClase != value)
                {
                    codigoClase = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoClase");
                }
            }
        }

        /// <summary>Indica el código de la clasificación de la clase.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute]
        public long Codigo
        {
            get { return codigo; }
            set
            {
                // Equal values skip both the key flag and the persistence notification.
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
            // Both key parts must match. A null or foreign-typed argument fails the is test and
            // returns false before any cast runs.
            return (obj is CrmCuentasClase1Sub && (this.codigo.Equals(((CrmCuentasClase1Sub)obj).Codigo)&& this.codigoClase.Equals(((CrmCuentasClase1Sub)obj).CodigoClase)));
        }
        
        /// <summary>Devuelve una versión clonada de la instancia actual.</summary>
        public CrmCuentasClase1Sub Clone()
        {
            return (CrmCuentasClase1Sub)this.GetClone();
        }

        public override int GetHashCode()
        {
            // Adds the hashes of both keys' decimal text. Addition is symmetric, so Codigo 1 with
            // CodigoClase 2 hashes the same as Codigo 2 with CodigoClase 1. Those objects are
            // still unequal, because Equals compares each part in its own place.
            return (this.codigo.ToString().GetHashCode() + this.codigoClase.ToString().GetHashCode());
        }

        /// <summary>Copia los valores de los miembros del objeto enviado por parámetro a la instancia actual.</summary>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for another BusinessObject type. A null
            // argument throws on the first read.
            CrmCuentasClase1Sub z = (CrmCuentasClase1Sub)objBO;

            // Each assignment goes through its setter. Any key part that differs sets
            // IsKeyChanged, and every differing field raises its own persistence notification.
            this.CodigoClase = z.CodigoClase;
            this.Codigo = z.Codigo;
            this.Nombre = z.Nombre;
            this.Activo = z.Activo;
        }

        /// <summary>Propósito: Comprobar que el objeto sea válido.</summary>
        ///<return>Booleano indicando si el objeto es válido </return>
        public override bool IsValid()
        {
            // Clears externally recorded errors, then returns the base validation result
            // unchanged.
            this.CleanExternalErrors();
            return base.IsValid();
        }

        #endregion

    }

    #endregion
}
