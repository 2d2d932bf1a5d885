/*
 * Holds an article family keyed by a string code, with a description, serialized as a data
 * contract with references preserved. Changing CodFamilia sets IsKeyChanged and calls
 * ChangePersistenceState with Modified and the property name, while Descripcion only does the
 * latter. Equals and GetHashCode use CodFamilia alone, and Copy sets both fields without recording
 * changes.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Familia de artículos (tabla GFAMILIA).
    /// </summary>
    [DataContract(IsReference = true)]
    public class FamiliaArticulos : BusinessObject
    {
        private string codFamilia;
        private string descripcion;

        /// <summary>
        /// Both strings start empty rather than null, so Equals and GetHashCode work on a new
        /// instance.
        /// </summary>
        public FamiliaArticulos()
        {
            this.codFamilia = string.Empty;
            this.descripcion = string.Empty;
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public string CodFamilia
        {
            get { return this.codFamilia; }
            set
            {
                // Nothing is recorded when the same code is assigned again.
                if (this.codFamilia != value)
                {
                    this.codFamilia = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodFamilia");
                }
            }
        }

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
            // Families match on CodFamilia under ordinal comparison; descriptions are ignored.
            return obj is FamiliaArticulos && this.codFamilia.Equals(((FamiliaArticulos)obj).codFamilia);
        }

        public override int GetHashCode()
        {
            return this.codFamilia.GetHashCode();
        }

        public FamiliaArticulos Clone()
        {
            return (FamiliaArticulos)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for other BusinessObject types; fields are
            // assigned directly, bypassing the setters' tracking.
            FamiliaArticulos other = (FamiliaArticulos)objBO;
            this.codFamilia = other.codFamilia;
            this.descripcion = other.descripcion;
        }
    }
}
