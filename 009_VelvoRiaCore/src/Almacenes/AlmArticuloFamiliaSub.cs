/*
 * Stores a subfamily inside an item family, keyed by the parent family id together with its own
 * sub id, with a name and an active flag. The constructors set the fields directly. The setters
 * report a change only when the value differs, and the two id setters also raise IsKeyChanged.
 * Equals and GetHashCode use just the two ids. Copy goes through the setters, so copying from an
 * identical source reports nothing.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes 
{
    /// <summary>
    /// Clase que representa a la entidad AlmArticuloFamiliaSub
    /// </summary>
    [DataContract(Name = "WarehouseItemFamilySub", IsReference = true)]
    public class AlmArticuloFamiliaSub : BusinessObject
    {
        #region Atributos Privados
        
        private long idArticuloFamilia; 
        private long idArticuloFamiliaSub; 
        private string nombre; 
        private bool activo; 
        
        #endregion

        #region Constructores

        /// <summary>
        /// A default subfamily has both ids at zero, an empty name and is active. No change state
        /// is reported because the setters are bypassed.
        /// </summary>
        public AlmArticuloFamiliaSub()
        {
            this.idArticuloFamilia = 0;
            this.idArticuloFamiliaSub = 0;
            this.nombre = String.Empty;
            this.activo = true;
        }

        /// <summary>
        /// Direct field assignment lets stored rows be rebuilt as unmodified objects. The name may
        /// be null, since nothing checks it.
        /// </summary>
        public AlmArticuloFamiliaSub(long idArticuloFamilia, long idArticuloFamiliaSub, string nombre, bool activo)
        {
            this.idArticuloFamilia = idArticuloFamilia;
            this.idArticuloFamiliaSub = idArticuloFamiliaSub;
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
                // Changing the parent family id moves the row to another key, so IsKeyChanged is
                // set as well as Modified.
                if (this.idArticuloFamilia != value)
                {
                    this.idArticuloFamilia = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloFamilia");
                }
            }
        }

        [DataMember(Name = "ItemFamilyIdSub", Order = 20)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticuloFamiliaSub
        {
            get { return this.idArticuloFamiliaSub; }
            set
            {
                // The sub id is the second half of the key and gets the same key-change treatment
                // as the parent id.
                if (this.idArticuloFamiliaSub != value)
                {
                    this.idArticuloFamiliaSub = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloFamiliaSub");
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
                // Text equal by content counts as unchanged, so the state is left alone.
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
                // A real change of the active flag is a non-key modification.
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
        /// Two subfamilies are equal when both the family id and the sub id match. A null argument
        /// or one of another type returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is AlmArticuloFamiliaSub && this.IdArticuloFamilia.Equals(((AlmArticuloFamiliaSub)obj).IdArticuloFamilia) && this.IdArticuloFamiliaSub.Equals(((AlmArticuloFamiliaSub)obj).IdArticuloFamiliaSub));
        }

        /// <summary>
        /// Sums the string hashes of the two ids. Family 3 with sub 9 and family 9 with sub 3
        /// therefore share a hash without being equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.IdArticuloFamilia.ToString().GetHashCode() + this.IdArticuloFamiliaSub.ToString().GetHashCode();
        }

        public AlmArticuloFamiliaSub Clone()
        {
            return (AlmArticuloFamiliaSub)this.GetClone();
        }

        /// <summary>
        /// A source of another type throws InvalidCastException. A null source throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticuloFamiliaSub objOrigenBO = (AlmArticuloFamiliaSub)objBO;
            this.IdArticuloFamilia = objOrigenBO.IdArticuloFamilia;
            this.IdArticuloFamiliaSub = objOrigenBO.IdArticuloFamiliaSub;
            this.Nombre = objOrigenBO.Nombre;
            this.Activo = objOrigenBO.Activo;
        }

        #endregion
    }
}
