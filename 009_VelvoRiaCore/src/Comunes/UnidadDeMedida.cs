/*
 * Holds one unit of measure as a business object: a code of up to three characters and a
 * description of up to forty. Identity is the code alone, used by Equals and GetHashCode, and its
 * setter raises IsKeyChanged when it changes. Both setters report only real changes through
 * ChangePersistenceState, and Copy applies another instance's values through them.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    [DataContract( IsReference = true)]
    public class UnidadDeMedida : BusinessObject
    {
        #region Campos
        private String codigo;
        private String descripcion;
        #endregion
        
        #region Constructores

        /// <summary>
        /// Fields start as empty strings and are set directly, so construction records no change.
        /// </summary>
        public UnidadDeMedida()
        {
            this.codigo = "";
            this.descripcion = "";
        }

        public UnidadDeMedida(String codigo, String descripcion)
        {
            this.codigo = codigo;
            this.descripcion = descripcion;
        }

        #endregion
        
        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [DataMember]
        public String Codigo
        {
            get
            {
                return codigo;
            }

            set
            {
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        

        
        [ValidateNotBlankString("Descripción no puede quedar en blanco.")]
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        [DataMember]
        public String Descripcion
        {
            get
            {
                return descripcion;
            }

            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        #endregion
        
        #region Operadores

        /// <summary>
        /// Si es que se redefine el Equals a la clase, hay que redefinir el HashCode y no hace falta redefinir el operator==, 
        /// ya hace lo que queremos por defecto(compara referencias) en este caso.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            Boolean valor;
            if (obj is UnidadDeMedida)
                valor = this.codigo.Equals(((UnidadDeMedida)obj).Codigo);
            else
                valor = false;
            return valor;
        }

        public override int GetHashCode()
        {
            // Hashes the same code Equals compares, so equal units always share a hash code.
            return this.codigo.GetHashCode();
        }

        #endregion

        public UnidadDeMedida Clone()
        {
            return (UnidadDeMedida)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for another type; a differing Codigo sets
            // IsKeyChanged here.
            UnidadDeMedida objBOTrueno = (UnidadDeMedida)objBO;
            this.Codigo = objBOTrueno.Codigo;
            this.Descripcion = objBOTrueno.Descripcion;
        }
    }
}
