/*
 * Represents a subdivision within an account class, keyed by the pair CodigoClase and Codigo, with
 * Nombre and Activo. Setters skip no-op assignments. They report real changes to
 * ChangePersistenceState, and either key part also sets IsKeyChanged. Equality and hashing both
 * use the two key parts. Copy replays another instance's values through the setters, so the copy
 * is tracked as modifications on the receiving object.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    #region CrmCuentasClase2Sub

    /// <summary>
    /// IsReference = true makes the serializer preserve reference identity across the object graph.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmCuentasClase2Sub : BusinessObject
    {
        #region Campos privados

        long codigoclase = 0;
        long codigo = 0;
        string nombre;
        bool activo = true;

        #endregion Campos privados


        #region Constructores

        public CrmCuentasClase2Sub()
        {
            codigoclase = 0;
            codigo = 0;
            // Without this assignment Nombre would start as null, because the nombre field has no
            // initializer.
            nombre = string.Empty;
            activo = true;
        }

        #endregion


        #region Propiedades publicas

        /// <summary>Indica el código de clase de la clasificación de cuentas.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute]
        public long CodigoClase
        {
            get { return codigoclase; }
            set
            {
                // CodigoClase is part of the composite key, so a real change to it sets
                // IsKeyChanged as well as the Modified state.
                if (codigoclase != value)
                {
                    codigoclase = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoClase");
                }
            }
        }

        /// <summary>Indica el código de la clasificación en la clase.</summary>
        [EvilAttributes.ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        [DataMemberAttribute]
        public long Codigo
        {
            get { return codigo; }
            set
            {
                // Equal values change nothing. A different value sets the key flag and reports
                // Codigo as modified.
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
            // Null or another type returns false. Otherwise both CodigoClase and Codigo must be
            // equal, each compared with its counterpart.
            return (obj is CrmCuentasClase2Sub && (this.codigoclase.Equals(((CrmCuentasClase2Sub)obj).CodigoClase) && this.codigo.Equals(((CrmCuentasClase2Sub)obj).Codigo)));
        }

        /// <summary>Devuelve una versión clonada de la instancia actual.</summary>
        public CrmCuentasClase2Sub Clone()
        {
            return (CrmCuentasClase2Sub)this.GetClone();
        }

        public override int GetHashCode()
        {
            // Sums the hashes of both keys' decimal text. Because the sum is symmetric,
            // CodigoClase 3 with Codigo 5 and CodigoClase 5 with Codigo 3 share a hash, while
            // Equals still tells them apart.
            return (this.codigoclase.ToString().GetHashCode() + this.codigo.ToString().GetHashCode());
        }

        /// <summary>Copia los valores de los miembros del objeto enviado por parámetro a la instancia actual.</summary>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for another BusinessObject type. A null argument throws
            // when its first property is read.
            CrmCuentasClase2Sub z = (CrmCuentasClase2Sub)objBO;

            // Codigo is assigned before CodigoClase. The setters are independent, so the order
            // only affects the sequence of persistence notifications, not the final values.
            this.Codigo = z.Codigo;
            this.CodigoClase = z.CodigoClase;
            this.Nombre = z.Nombre;
            this.Activo = z.Activo;
        }


        /// <summary>Propósito: Comprobar que el objeto sea válido.</summary>
        ///<return>Booleano indicando si el objeto es válido </return>
        public override bool IsValid()
        {
            // Removes externally added errors and then returns the base validation result as is.
            this.CleanExternalErrors();
            return base.IsValid();
        }

        #endregion

    }

    #endregion
}
