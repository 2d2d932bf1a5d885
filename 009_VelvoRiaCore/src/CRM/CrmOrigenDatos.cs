/*
 * Models a data-origin catalogue entry: a numeric code, a name limited to 100 characters and an
 * active flag, serializable with object references preserved. Each setter ignores unchanged values
 * and otherwise reports the property through ChangePersistenceState, with code changes also
 * setting IsKeyChanged. Identity for Equals and GetHashCode is the code alone.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EvilAttributes;
using NGenerics;


namespace VelvoRia.Core.CRM
{
    [DataContractAttribute(IsReference = true)]
    public class CrmOrigenDatos : BusinessObject
    {

        private Int64 codigo;
        private string nombre;
        private bool activo;

        /// <summary>
        /// Fields are set directly, so a new entry starts active, with code 0 and an empty name,
        /// without reporting any modification.
        /// </summary>
        public CrmOrigenDatos()
        {
            this.codigo = 0;
            this.nombre = string.Empty;
            this.activo = true;

        }



        [DataMember]

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 Codigo
        {
            get { return codigo; }
            set
            {
                if (codigo != value)
                {
                    codigo = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    nombre = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember]
        public bool Activo
        {
            get { return activo; }
            set
            {
                if (activo != value)
                {
                    activo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

        /// <summary>
        /// Entries with the same code are equal whatever their names or flags. Null or other types
        /// give false, and the hash is taken from the code's text to match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CrmOrigenDatos)
            {
                return codigo.Equals(((CrmOrigenDatos)obj).Codigo);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return codigo.ToString().GetHashCode();
        }
        public CrmOrigenDatos Clone()
        {
            return (CrmOrigenDatos)this.GetClone();
        }

        /// <summary>
        /// Copying through the setters reports each differing value. A source of another type
        /// throws InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CrmOrigenDatos obj = (CrmOrigenDatos)objBO;
            this.Codigo = obj.Codigo;
            this.Nombre = obj.Nombre;
            this.Activo = obj.Activo;

        }
        /// <summary>
        /// CleanExternalErrors runs before base.IsValid on each call.
        /// </summary>
        public override bool IsValid()
        {
            this.CleanExternalErrors();
            return base.IsValid();
        }

    }
}
