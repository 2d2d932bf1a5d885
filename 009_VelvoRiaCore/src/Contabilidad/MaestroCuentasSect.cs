/*
 * Holds a code of at most 2 characters and a description of at most 60. Identity rests on the code
 * alone in Equals and GetHashCode. Its setters record Modified without touching IsKeyChanged, even
 * for the code. Copy pulls both values from another instance through those setters.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Contabilidad
{
    [DataContract(IsReference = true)]
    public class MaestroCuentasSect : BusinessObject
    {
        private string codigo;
        private string descripcion;

        public MaestroCuentasSect() 
        {   
            this.codigo = string.Empty;
            this.descripcion = string.Empty;
        }

        public MaestroCuentasSect(string codigo, string descripcion)
        {
            this.codigo = codigo;
            this.descripcion = descripcion;
        }

        /// <summary>
        /// The setter accepts a code of any length; the 2-character limit exists only as the
        /// attribute declared here.
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")] 
        public string Codigo
        {
            get { return codigo; }
            set
            {
                if (codigo != value)
                {
                    codigo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                if (descripcion != value)
                {
                    descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        public override bool Equals(object obj)
        {
            return ((obj is MaestroCuentasSect) && (codigo.Equals(((MaestroCuentasSect)obj).Codigo)));
        }

        public override int GetHashCode()
        {
            return codigo.GetHashCode();
        }

        public MaestroCuentasSect Clone()
        {
            return (MaestroCuentasSect)GetClone();
        }

        /// <summary>
        /// Copying through the setters rather than the fields means only values that actually
        /// differ raise Modified. Passing an object that is not a MaestroCuentasSect throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            MaestroCuentasSect temp = (MaestroCuentasSect)objBO;
            this.Codigo = temp.Codigo;
            this.Descripcion = temp.Descripcion;

        }
    }
}
