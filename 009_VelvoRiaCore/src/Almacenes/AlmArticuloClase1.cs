/*
 * Holds one class-1 record: an id, a name and an active flag, serialized under the contract name
 * WarehouseItemClass1. Setters ignore equal values and otherwise report Modified, and the id
 * setter also sets IsKeyChanged. Equality, hashing and Copy are keyed on the id alone.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Core;
using EvilAttributes;

namespace VelvoRia.Core.Almacenes
{
    [DataContract(IsReference = true, Name = "WarehouseItemClass1")]
    public class AlmArticuloClase1 : BusinessObject
    {
        #region Atributos

        #region campos mapeados

        private long idArticuloClase1;
        private string nombre;
        private bool activo;

        #endregion

        #region campos no mapeados


        #endregion

        #endregion

        #region Constructores

        /// <summary>
        /// A new record starts with id 0, an empty name and active.
        /// </summary>
        public AlmArticuloClase1()
            : base()
        {
            this.idArticuloClase1 = 0;
            this.nombre = string.Empty;
            this.activo = true;
        }

        public AlmArticuloClase1(
            long idArticuloClase1,
            string nombre,
            bool activo
        )
        {

            // Fields are written directly, so building from stored values reports no change.
            this.idArticuloClase1 = idArticuloClase1;
            this.nombre = nombre;
            this.activo = activo;

        }

        #endregion

        #region Propiedades

        #region Campos Mapeados

        /// <summary>
        /// The only key. A different value sets IsKeyChanged as well as reporting Modified.
        /// </summary>
        [DataMember(Name = "ItemClass1Id", Order = 10)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticuloClase1
        {
            get
            {
                return this.idArticuloClase1;
            }
            set
            {
                if (idArticuloClase1 != value)
                {
                    this.idArticuloClase1 = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloClase1");
                }
            }
        }

        [DataMember(Name = "Name", Order = 20)]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get
            {
                return this.nombre;
            }
            set
            {
                if (nombre != value)
                {
                    this.nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember(Name = "Active", Order = 30)]
        public bool Activo
        {
            get
            {
                return this.activo;
            }
            set
            {
                if (activo != value)
                {
                    this.activo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

        #endregion

        #region Campos No Mapeados
        #endregion

        #endregion

        #region Metodos

        /// <summary>
        /// Compares ids only, so two records still at id 0 compare equal; null or another type
        /// gives false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is AlmArticuloClase1 && this.idArticuloClase1.Equals(((AlmArticuloClase1)obj).IdArticuloClase1));
        }

        public override int GetHashCode()
        {
            return this.idArticuloClase1.ToString().GetHashCode();
        }

        public AlmArticuloClase1 Clone()
        {
            return (AlmArticuloClase1)base.GetClone();
        }

        /// <summary>
        /// Copies id, name and flag through the setters. Only differing values report Modified, and
        /// a new id sets IsKeyChanged; a wrong type throws at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticuloClase1 obj = (AlmArticuloClase1)objBO;
            this.IdArticuloClase1 = obj.IdArticuloClase1;
            this.Nombre = obj.Nombre;
            this.Activo = obj.Activo;
        }
        #endregion
    }
}
