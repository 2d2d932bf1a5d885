/*
 * Extends Rol with twelve report and folder permission flags, each held as a one-character string
 * and tracked for persistence. Identity stays with the inherited codigo, which Equals and
 * GetHashCode use alone, so the flags never affect equality. Copy calls base.Copy first and then
 * assigns each flag through its property, so change tracking applies to the copied flags.
 */
using System;
using VelvoRia.Core.Seguridad;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;


namespace VelvoRia.Core.Seguridad
{
    /// <summary>
    /// IsReference lets the data-contract serializer write one instance once in a graph and refer
    /// to it from other places.
    /// </summary>
    [DataContract(IsReference = true)]
    public class RolOrathor : Rol
    {
        /// <summary>
        /// Each field backs one property below. The validation attributes limit only its length;
        /// this class checks it against no fixed set of values.
        /// </summary>
        private string editarInforme;
        private string crearInforme;
        private string eliminarInforme;
        private string renombrarInforme;
        private string abrirInforme;
        private string crearCarpeta;
        private string renombrarCarpeta;
        private string eliminarCarpeta;
        private string copiarInforme;
        private string clonarInforme;
        private string configMenu;
        private string modificarFiltro;

        /// <summary>
        /// Every flag starts as String.Empty, so no flag is null on a new role. The inherited code
        /// and name come from the base constructor.
        /// </summary>
        public RolOrathor()
            : base()
        {
            editarInforme = string.Empty;
            crearInforme = string.Empty;
            eliminarInforme = string.Empty;
            renombrarInforme = string.Empty;
            abrirInforme = string.Empty;
            crearCarpeta = string.Empty;
            renombrarCarpeta = string.Empty;
            eliminarCarpeta = string.Empty;
            copiarInforme = string.Empty;
            clonarInforme = string.Empty;
            configMenu = string.Empty;
            modificarFiltro= string.Empty;
        }

        /// <summary>
        /// Code, description and the permission container go to the Rol constructor. The flags are
        /// stored exactly as passed, with no length check and no null replacement, so the
        /// one-character limit is only checked where the attributes are evaluated.
        /// </summary>
        public RolOrathor(string codigo, string denominacion, BusinessContainer<RolPermiso> rolPermiso, 
            string editarInforme, string crearInforme, string eliminarInforme,
            string renombrarInforme, string abrirInforme, string crearCarpeta,
            string renombrarCarpeta, string eliminarCarpeta, string copiarInforme,
            string clonarInforme, string configMenu, string modificarFiltro) : base(codigo, denominacion, rolPermiso)
        {
            this.editarInforme = editarInforme;
            this.crearInforme = crearInforme;
            this.eliminarInforme = eliminarInforme;
            this.renombrarInforme = renombrarInforme;
            this.abrirInforme = abrirInforme;
            this.crearCarpeta = crearCarpeta;
            this.renombrarCarpeta = renombrarCarpeta;
            this.eliminarCarpeta = eliminarCarpeta;
            this.copiarInforme = copiarInforme;
            this.clonarInforme = clonarInforme;
            this.configMenu = configMenu;
            this.modificarFiltro = modificarFiltro;
        }

        /// <summary>
        /// Permite modificar los informes
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string EditarInforme
        {
            get { return editarInforme; }
            set
            {
                // As in every flag setter here, an equal value returns without marking the role
                // Modified. A differing value records the change under the property's name.
                if (editarInforme != value)
                {
                    editarInforme = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EditarInforme");
                }
            }
        }

        /// <summary>
        /// Permite crear informes
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string CrearInforme
        {
            get { return crearInforme; }
            set
            {
                if (crearInforme != value)
                {
                    crearInforme = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CrearInforme");
                }
            }
        }

        /// <summary>
        /// Permite eliminar informes
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string EliminarInforme
        {
            get { return eliminarInforme; }
            set
            {
                // The comparison is ordinal string inequality, so a different case such as "s"
                // against "S" counts as a change.
                if (eliminarInforme != value)
                {
                    eliminarInforme = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EliminarInforme");
                }
            }
        }

        /// <summary>
        /// Permite renombrar informes
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string RenombrarInforme
        {
            get { return renombrarInforme; }
            set
            {
                if (renombrarInforme != value)
                {
                    renombrarInforme = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "RenombrarInforme");
                }
            }
        }

        /// <summary>
        /// Permite abrir informes
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string AbrirInforme
        {
            get { return abrirInforme; }
            set
            {
                if (abrirInforme != value)
                {
                    abrirInforme = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AbrirInforme");
                }
            }
        }

        /// <summary>
        /// Permite crear carpetas
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string CrearCarpeta
        {
            get { return crearCarpeta; }
            set
            {
                // The folder flags follow the same pattern. Assigning the same value again leaves
                // the persistence state untouched.
                if (crearCarpeta != value)
                {
                    crearCarpeta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CrearCarpeta");
                }
            }
        }

        /// <summary>
        /// Permite renombrar carpetas
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string RenombrarCarpeta
        {
            get { return renombrarCarpeta; }
            set
            {
                if (renombrarCarpeta != value)
                {
                    renombrarCarpeta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "RenombrarCarpeta");
                }
            }
        }

        /// <summary>
        /// Permite eliminar carpetas
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string EliminarCarpeta
        {
            get { return eliminarCarpeta; }
            set
            {
                if (eliminarCarpeta != value)
                {
                    eliminarCarpeta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EliminarCarpeta");
                }
            }
        }

        /// <summary>
        /// Permite copiar informes
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string CopiarInforme
        {
            get { return copiarInforme; }
            set
            {
                if (copiarInforme != value)
                {
                    copiarInforme = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CopiarInforme");
                }
            }
        }

        /// <summary>
        /// Permite clonar informes
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ClonarInforme
        {
            get { return clonarInforme; }
            set
            {
                if (clonarInforme != value)
                {
                    clonarInforme = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ClonarInforme");
                }
            }
        }

        /// <summary>
        /// Permite configurar el menu
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ConfigMenu
        {
            get { return configMenu; }
            set
            {
                // Once assigned, a null value is stored as is and compares unequal to
                // String.Empty, so switching between the two records a change.
                if (configMenu != value)
                {
                    configMenu = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ConfigMenu");
                }
            }
        }

        /// <summary>
        /// Permite modificar los filtros de los informes
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ModificarFiltro
        {
            get { return modificarFiltro; }
            set
            {
                if (modificarFiltro != value)
                {
                    modificarFiltro = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ModificarFiltro");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Only codigo is compared, against the other role's Codigo property, so flag
            // differences do not matter. Null or non-RolOrathor arguments return false, and a null
            // codigo on this role throws NullReferenceException.
            return ((obj is RolOrathor) && (codigo.Equals(((RolOrathor)obj).Codigo)));
        }

        public override int GetHashCode()
        {
            // Hashes only codigo to stay consistent with Equals, so equal roles hash alike. codigo
            // must not be null.
            return codigo.GetHashCode();
        }

        public new RolOrathor Clone()
        {
            // new hides the base Clone so callers get a RolOrathor without a cast.
            return (RolOrathor)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast comes before base.Copy, so a wrong argument type fails with
            // InvalidCastException before any state changes.
            RolOrathor tmpGetter = (RolOrathor)objBO;

            // The base part is copied first. Each flag then goes through its setter, so only flags
            // whose value differs raise a Modified change on this role.
            base.Copy(objBO);
            EditarInforme = tmpGetter.EditarInforme;
            CrearInforme = tmpGetter.CrearInforme;
            EliminarInforme = tmpGetter.EliminarInforme;
            RenombrarInforme = tmpGetter.RenombrarInforme;
            AbrirInforme = tmpGetter.AbrirInforme;
            CrearCarpeta = tmpGetter.CrearCarpeta;
            RenombrarCarpeta = tmpGetter.RenombrarCarpeta;
            EliminarCarpeta = tmpGetter.EliminarCarpeta;
            CopiarInforme = tmpGetter.CopiarInforme;
            ClonarInforme = tmpGetter.ClonarInforme;
            ConfigMenu = tmpGetter.ConfigMenu;
            ModificarFiltro = tmpGetter.ModificarFiltro;
        }
    }
}
