/*
 * Stores an item family, identified by a single numeric id, with a name and an active flag. The
 * constructors write the fields directly, so a new or loaded instance starts without reported
 * changes. The setters report Modified only when the value really differs; changing the id also
 * sets IsKeyChanged. Equality and hashing depend on the id alone, so two instances with the same
 * id but different names compare equal.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes 
{
    /// <summary>
    /// Clase que representa a la entidad AlmArticuloFamilia
    /// </summary>
    [DataContract(Name = "WarehouseItemFamily", IsReference = true)]
    public class AlmArticuloFamilia : BusinessObject
    {
        #region Atributos Privados
        
        private long idArticuloFamilia; 
        private string nombre; 
        private bool activo; 
        
        #endregion

        #region Constructores

        /// <summary>
        /// Zero id, empty name and active by default. These are direct field writes, so no change
        /// is reported.
        /// </summary>
        public AlmArticuloFamilia()
        {
            this.idArticuloFamilia = 0;
            this.nombre = String.Empty;
            this.activo = true;
        }

        /// <summary>
        /// Used to build an instance from existing values without marking it as modified.
        /// </summary>
        public AlmArticuloFamilia(long idArticuloFamilia, string nombre, bool activo)
        {
            this.idArticuloFamilia = idArticuloFamilia;
            this.nombre = nombre;
            this.activo = activo;
        }

        #endregion

        #region Propiedades Públicas

        [DataMember(Name = "ItemFamilyId", Order = 10)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticuloFamilia
        {
            get { return this.idArticuloFamilia; }
            set
            {
                // Equal values are ignored. A new id changes the key, so IsKeyChanged is raised
                // before the Modified state is reported.
                if (this.idArticuloFamilia != value)
                {
                    this.idArticuloFamilia = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloFamilia");
                }
            }
        }

        [DataMember(Name = "Name", Order = 20)]
        [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                // Strings are compared by content, so reassigning the same text reports nothing.
                if (this.nombre != value)
                {
                    this.nombre = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember(Name = "Active", Order = 30)]
        public bool Activo
        {
            get { return this.activo; }
            set
            {
                // Toggling the flag is an ordinary change: it is reported as Modified without
                // touching IsKeyChanged.
                if (this.activo != value)
                {
                    this.activo = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

        #endregion

        #region Funciones Públicas

        public override bool Equals(object obj)
        {
            // Only IdArticuloFamilia decides equality; a null argument or one of another type
            // returns false.
            return (obj is AlmArticuloFamilia && this.IdArticuloFamilia.Equals(((AlmArticuloFamilia)obj).IdArticuloFamilia));
        }

        public override int GetHashCode()
        {
            // Hashes the decimal string of the id. For example, id 12 hashes as
            // "12".GetHashCode(), so instances that are equal always share a hash.
            return this.IdArticuloFamilia.ToString().GetHashCode();
        }

        public AlmArticuloFamilia Clone()
        {
            return (AlmArticuloFamilia)this.GetClone();
        }

        /// <summary>
        /// Copying through the setters means only the fields that differ are reported as Modified
        /// on the target.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticuloFamilia objOrigenBO = (AlmArticuloFamilia)objBO;
            this.IdArticuloFamilia = objOrigenBO.IdArticuloFamilia;
            this.Nombre = objOrigenBO.Nombre;
            this.Activo = objOrigenBO.Activo;
        }

        #endregion
    }
}
