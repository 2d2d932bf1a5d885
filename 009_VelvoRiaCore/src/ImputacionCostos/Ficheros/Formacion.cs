/*
 * Holds one training-level entry as a code and a description, and the code alone is its identity:
 * Equals and GetHashCode read only Codigo, and only Codigo's setter raises IsKeyChanged.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Nivel de formación que se elige en la ficha del trabajador (tabla Net07ComboFormacion).
    /// </summary>
    [DataContract(IsReference = true)]
    public class Formacion : BusinessObject
    {
        /// <summary>
        /// Key of the entry, 0 in a new object; two entries with the same code and different
        /// descriptions compare equal and hash alike.
        /// </summary>
        private int codigo;
        private string descripcion;

        public Formacion()
        {
            this.codigo = 0;
            this.descripcion = string.Empty;
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember]
        public int Codigo
        {
            get { return this.codigo; }
            set
            {
                // Guards against no-op assignments: setting the current code neither raises
                // IsKeyChanged nor calls ChangePersistenceState.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember]
        public string Descripcion
        {
            get { return this.descripcion; }
            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        public override bool Equals(object obj)
        {
            return obj is Formacion && this.codigo.Equals(((Formacion)obj).codigo);
        }

        public override int GetHashCode()
        {
            return this.codigo.GetHashCode();
        }

        public Formacion Clone()
        {
            return (Formacion)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Writes the fields directly, bypassing the setters, so this method neither raises
            // IsKeyChanged nor calls ChangePersistenceState; an argument of another BusinessObject
            // type fails the cast.
            Formacion other = (Formacion)objBO;
            this.codigo = other.codigo;
            this.descripcion = other.descripcion;
        }
    }
}
