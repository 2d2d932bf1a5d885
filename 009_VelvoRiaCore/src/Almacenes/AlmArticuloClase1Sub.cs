/*
 * Stores one subclass under a first-level item class: a pair of ids that together form its key, a
 * name and an active flag. The constructors write the fields directly. Every property setter, and
 * Copy because it goes through them, reports a change to the base class only when the value really
 * differs. The two id setters also set IsKeyChanged. Equals and GetHashCode look only at the two
 * ids, so renaming or deactivating an instance never changes its identity.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes 
{
    /// <summary>
    /// Clase que representa a la entidad AlmArticuloClase1Sub
    /// </summary>
    [DataContract(Name = "WarehouseItemClass1Sub", IsReference = true)]
    public class AlmArticuloClase1Sub : BusinessObject
    {
        #region Atributos Privados
        
        private long idArticuloClase1; 
        private long idArticuloClase1Sub; 
        private string nombre; 
        private bool activo; 
        
        #endregion

        #region Constructores

        /// <summary>
        /// Defaults are both ids zero, an empty name and active. These are field writes, so
        /// constructing the object reports no Modified state.
        /// </summary>
        public AlmArticuloClase1Sub()
        {
            this.idArticuloClase1 = 0;
            this.idArticuloClase1Sub = 0;
            this.nombre = String.Empty;
            this.activo = true;
        }

        /// <summary>
        /// Bypasses the setters so that an instance built from stored values starts unmodified.
        /// Nothing here checks nombre, so it may arrive as null.
        /// </summary>
        public AlmArticuloClase1Sub(long idArticuloClase1, long idArticuloClase1Sub, string nombre, bool activo)
        {
            this.idArticuloClase1 = idArticuloClase1;
            this.idArticuloClase1Sub = idArticuloClase1Sub;
            this.nombre = nombre;
            this.activo = activo;
        }

        #endregion

        #region Propiedades Públicas

        [DataMember(Name = "ItemClass1Id", Order = 10)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticuloClase1
        {
            get { return this.idArticuloClase1; }
            set
            {
                // Assigning the current id is a no-op. A different value is part of the key, so
                // IsKeyChanged is raised before the Modified change is reported.
                if (this.idArticuloClase1 != value)
                {
                    this.idArticuloClase1 = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloClase1");
                }
            }
        }

        [DataMember(Name = "ItemClass1SubId", Order = 20)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticuloClase1Sub
        {
            get { return this.idArticuloClase1Sub; }
            set
            {
                if (this.idArticuloClase1Sub != value)
                {
                    this.idArticuloClase1Sub = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloClase1Sub");
                }
            }
        }

        [DataMember(Name = "Name", Order = 30)]
        [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                // String inequality compares contents, so assigning an equal string taken from
                // another source does not mark the object as modified.
                if (this.nombre != value)
                {
                    this.nombre = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember(Name = "Active", Order = 40)]
        public bool Activo
        {
            get { return this.activo; }
            set
            {
                if (this.activo != value)
                {
                    this.activo = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

        #endregion

        #region Funciones Públicas

        /// <summary>
        /// Identity is the pair of ids. A null argument or one of another type fails the is test
        /// and returns false without throwing.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is AlmArticuloClase1Sub && this.IdArticuloClase1.Equals(((AlmArticuloClase1Sub)obj).IdArticuloClase1) && this.IdArticuloClase1Sub.Equals(((AlmArticuloClase1Sub)obj).IdArticuloClase1Sub));
        }

        /// <summary>
        /// Adds the string hashes of both ids, so objects that are equal always hash equal. The
        /// pairs (5, 7) and (7, 5) add the same two terms and share a hash without being equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.IdArticuloClase1.ToString().GetHashCode() + this.IdArticuloClase1Sub.ToString().GetHashCode();
        }

        public AlmArticuloClase1Sub Clone()
        {
            return (AlmArticuloClase1Sub)this.GetClone();
        }

        /// <summary>
        /// Uses the setters, so the target is marked Modified only for values that differ. A source
        /// of another type throws InvalidCastException. A null source passes the cast and then
        /// throws NullReferenceException on the first read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticuloClase1Sub objOrigenBO = (AlmArticuloClase1Sub)objBO;
            this.IdArticuloClase1 = objOrigenBO.IdArticuloClase1;
            this.IdArticuloClase1Sub = objOrigenBO.IdArticuloClase1Sub;
            this.Nombre = objOrigenBO.Nombre;
            this.Activo = objOrigenBO.Activo;
        }

        #endregion
    }
}
