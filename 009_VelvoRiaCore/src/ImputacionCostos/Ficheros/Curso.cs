/*
 * Holds a training course identified by an integer code, with a description, serialized as a data
 * contract with references preserved. Changing Codigo sets IsKeyChanged and, like changing
 * Descripcion, calls ChangePersistenceState with Modified and the property name. Equals and
 * GetHashCode use the code alone, and Copy writes both fields directly.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Curso de formación que se asigna a los trabajadores (tabla CURSOS); CursoTrabajador lo nombra por CodCurso.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Curso : BusinessObject
    {
        private int codigo;
        private string descripcion;

        /// <summary>
        /// Codigo starts at 0, which does not meet the greater-than-zero rule its attribute states,
        /// so a new course needs a code before it passes that check.
        /// </summary>
        public Curso()
        {
            this.codigo = 0;
            this.descripcion = string.Empty;
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidatePositiveNumber("El código debe ser mayor que cero.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember]
        public int Codigo
        {
            get { return this.codigo; }
            set
            {
                // Only a different code counts, so re-assigning the same number sets neither
                // IsKeyChanged nor a persistence change.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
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
            // Courses match on Codigo by integer value; two courses with the same code and
            // different descriptions compare equal.
            return obj is Curso && this.codigo.Equals(((Curso)obj).codigo);
        }

        public override int GetHashCode()
        {
            return this.codigo.GetHashCode();
        }

        public Curso Clone()
        {
            return (Curso)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for other types; writing the fields directly
            // records no change.
            Curso other = (Curso)objBO;
            this.codigo = other.codigo;
            this.descripcion = other.descripcion;
        }
    }
}
