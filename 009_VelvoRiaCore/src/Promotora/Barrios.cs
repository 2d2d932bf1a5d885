/*
 * Holds one neighbourhood option for promotions as a serializable business object keyed by an
 * integer code. Equality and hashing use the code alone, so the description can change without
 * changing identity; only the Codigo setter raises IsKeyChanged, and both setters report real
 * changes to the base class.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
    /// <summary>
    /// Valor del combo de barrios de las promociones (tabla Net08ComboBarrios).
    /// </summary>
    [DataContract(IsReference = true)]
    public class Barrios : BusinessObject
    {
        private int codigo;
        private String descripcion;

        public Barrios()
        {
            this.codigo = 0;
            this.descripcion = string.Empty;
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember]
        public int Codigo
        {
            get { return this.codigo; }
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

        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember]
        public String Descripcion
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

        /// <summary>
        /// Two entries with the same code are equal whatever their descriptions; null or another
        /// type gives false because the is test fails first.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Barrios
                && this.codigo.Equals(((Barrios)obj).codigo);
        }

        public override int GetHashCode()
        {
            // int.GetHashCode returns the value itself, so code 42 hashes to 42, matching Equals
            // for equal codes.
            return this.codigo.GetHashCode();
        }

        public Barrios Clone()
        {
            return (Barrios)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Like the other classes' Copy, direct assignment skips the setters, so neither
            // IsKeyChanged nor the persistence state changes here.
            Barrios other = (Barrios)objBO;
            this.codigo = other.codigo;
            this.descripcion = other.descripcion;
        }
    }
}
