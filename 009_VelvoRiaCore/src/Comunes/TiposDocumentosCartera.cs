/*
 * Holds one document type record, keyed by a numeric id, with a description and a fixed-type code
 * of up to three characters. Setters store and report only changed values, and Id also raises
 * IsKeyChanged because Equals and GetHashCode use the id alone. Copy transfers all three values
 * through the setters.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    [DataContract(IsReference = true)]
    public class TiposDocumentosCartera : BusinessObject
    {
        #region Campos

        private long id;
        private String descripcion;
        private String tipoFijo;

        #endregion

        #region Constructores

        public TiposDocumentosCartera()
        {
            // Starts with id 0 and tipoFijo "EFE"; fields are assigned directly, so no change is
            // reported.
            this.id = 0;
            this.descripcion = "";
            this.tipoFijo = "EFE";
        }

        public TiposDocumentosCartera(long id, String descripcion, String tipoFijo)
        {
            this.id = id;
            this.descripcion = descripcion;
            this.tipoFijo = tipoFijo;
        }

        #endregion

        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public long Id
        {
            get
            {
                return id;
            }

            set
            {
                // Id is the identity used by Equals and GetHashCode, hence IsKeyChanged on a real
                // change; reassigning the same id does nothing.
                if (this.id != value)
                {
                    this.id = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Id");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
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
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public String TipoFijo
        {
            get
            {
                return tipoFijo;
            }

            set
            {
                if (this.tipoFijo != value)
                {
                    this.tipoFijo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFijo");
                }
            }
        }

        #endregion

        #region Operadores

        /// <summary>
        /// Si es que se redefine el Equals a la clase, hay que redefinir 
        /// el HashCode y no hace falta redefinir el operator==, 
        /// ya hace lo que queremos por defecto(compara referencias) en este caso.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            Boolean valor;
            if (obj is TiposDocumentosCartera)
                valor = this.id.Equals(((TiposDocumentosCartera)obj).Id);
            else
                valor = false;
            return valor;
        }

        public override int GetHashCode()
        {
            // Hashes the id's decimal text rather than the number: id 42 hashes the string "42".
            // Equal ids give equal strings, so the hash stays consistent with Equals.
            return this.id.ToString().GetHashCode();
        }

        #endregion

        public TiposDocumentosCartera Clone()
        {
            return (TiposDocumentosCartera)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for another type; a differing Id reaches its
            // setter and sets IsKeyChanged on this instance.
            TiposDocumentosCartera objBOTrueno = (TiposDocumentosCartera)objBO;
            this.Id = objBOTrueno.Id;
            this.Descripcion = objBOTrueno.Descripcion;
            this.TipoFijo = objBOTrueno.TipoFijo;
        }
    }
}
