/*
 * Links a CodPromocion string, a GrupoVendedor string and an integer CodPlantilla, which together
 * decide Equals and GetHashCode, and adds a free description. The three coded setters report real
 * changes through ChangePersistenceState and set IsKeyChanged. DescripcionPlantilla is a plain
 * field: it is not tracked, compared, hashed or copied.
 */
using System;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
    /// <summary>
    /// [Serializable] marks all four fields, snombre included, for runtime serialization.
    /// </summary>
    [Serializable]
    public class PlantillaPromocion : BusinessObject
    {
#region Member Variables
        private string codPromocion;
        private string grupoVendedor;
        private int codPlantilla;
        /// <summary>
        /// Initialized at declaration, so both constructors leave the description as an empty
        /// string.
        /// </summary>
        private string snombre= string.Empty;
#endregion

#region Constructors

        /// <summary>
        /// Empty strings keep Equals and GetHashCode from calling methods on null; CodPlantilla
        /// starts at 0.
        /// </summary>
        public PlantillaPromocion():base()
        {
            this.codPromocion = string.Empty;
            this.grupoVendedor = string.Empty;
            this.codPlantilla = 0;
        }
        
        /// <summary>
        /// Stores the arguments without going through the setters, so no change is recorded; null
        /// strings are kept as given and make Equals and GetHashCode throw.
        /// </summary>
        public PlantillaPromocion(string codPromocion, string grupoVendedor, int codPlantilla):base()
        {
            this.codPromocion = codPromocion;
            this.grupoVendedor = grupoVendedor;
            this.codPlantilla = codPlantilla;
        }
#endregion

#region Properties
        
        [ValidateRequiredAttribute("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CodPromocion 
        {
            get { return this.codPromocion; }
            set {
                    // A value equal to the stored one, by ordinal comparison, changes nothing;
                    // otherwise the key flag and the Modified state are both raised.
                    if (this.codPromocion != value)
                    {
                        this.codPromocion = value;
                        this.IsKeyChanged = true;
                        this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPromocion");
                    }
                }
        }
        
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        [ValidateRequiredAttribute("Campo obligatorio.")]
        public string GrupoVendedor 
        {
            get { return this.grupoVendedor; }
            set {
                    if (this.grupoVendedor != value)
                    {
                        this.grupoVendedor = value;
                        this.IsKeyChanged = true;
                        this.ChangePersistenceState(PersistenceStateEnum.Modified, "GrupoVendedor");
                    }
                }
        }
        
        /// <summary>
        /// CodPlantilla is an int, so the 5-digit limit exists only as this attribute, and the
        /// setter itself accepts any int, such as 123456.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequiredAttribute("Campo obligatorio.")]
        public int CodPlantilla 
        {
            get { return this.codPlantilla; }
            set {
                    if (this.codPlantilla != value)
                    {
                        this.codPlantilla = value;

                        this.IsKeyChanged = true;

                        this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPlantilla");
                    }
                }
        }

        /// <summary>
        /// The setter assigns without comparing and reports nothing to the base class, so changing
        /// the description never marks the object Modified.
        /// </summary>
        public string DescripcionPlantilla
        {
            get { return this.snombre; }
            set
            {
                this.snombre = value;
            }
        }
#endregion

    #region Basic methods
        public override bool Equals(object obj)
        {
            // Null or any non-PlantillaPromocion returns false; the two strings compare ordinally
            // and the template code compares as an int.
            if (!(obj is PlantillaPromocion))
                return false;
            else
                return
                    this.codPromocion.Equals(((PlantillaPromocion) obj).CodPromocion) &&
                    this.grupoVendedor.Equals(((PlantillaPromocion) obj).GrupoVendedor) &&
                    this.codPlantilla.Equals(((PlantillaPromocion) obj).CodPlantilla);
        }


        public override int GetHashCode()
        {
            // Hashes the int through its string form, so 12 hashes as "12"; adding the three
            // hashes gives equal objects the same hash.
            return this.codPromocion.GetHashCode() + this.grupoVendedor.GetHashCode() + this.codPlantilla.ToString().GetHashCode();
        }
        #endregion

#region Cloning support
        public PlantillaPromocion Clone()
        {
            return (PlantillaPromocion)base.GetClone();
        }
#endregion

#region Copying support
        /// <summary>
        /// Copies the three coded values through their setters, so only those that differ set
        /// Modified and IsKeyChanged; DescripcionPlantilla keeps its current value, and a wrong
        /// type or null argument throws.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            PlantillaPromocion tmpObj = (PlantillaPromocion) objBO;
            this.CodPromocion = tmpObj.CodPromocion;
            this.GrupoVendedor = tmpObj.GrupoVendedor;
            this.CodPlantilla = tmpObj.CodPlantilla;
        }
#endregion        
    }
}
