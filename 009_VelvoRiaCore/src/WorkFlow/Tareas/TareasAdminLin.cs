/*
 * Business object holding a byte array named plantilla, its name and a comment, identified by the
 * pair id and codigoTareaAdmin. Setters act only when the value changes, reporting Modified with a
 * lowercase field name. The id and codigoTareaAdmin setters also raise IsKeyChanged. Equals and
 * GetHashCode use just that pair, while Copy overwrites all five fields directly and bypasses the
 * setters.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.Workflow.Tareas
{
    [DataContract(IsReference = true)]
    public class TareasAdminLin : BusinessObject
    {
        private int id;
        private string codigoTareaAdmin;
        private string nombrePlantilla;
        private Byte[] plantilla;
        private string comentario;

        /// <summary>
        /// Starts with id 0, empty strings and a zero-length array, so Equals and GetHashCode can
        /// run on a fresh instance.
        /// </summary>
        public TareasAdminLin()
        {
            this.id = 0;
            this.codigoTareaAdmin = string.Empty;
            this.nombrePlantilla = string.Empty;
            this.plantilla = new Byte[] { };
            this.comentario = string.Empty;
        }

        /// <summary>
        /// Stores the arguments directly, bypassing the setters, so no Modified state or key change
        /// is reported.
        /// </summary>
        public TareasAdminLin(int id, string codigoTareaAdmin, string nombrePlantilla, Byte[] plantilla, string comentario)
        {
            this.id = id;
            this.codigoTareaAdmin = codigoTareaAdmin;
            this.nombrePlantilla = nombrePlantilla;
            this.plantilla = plantilla;
            this.comentario = comentario;        
        }
        
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]        
        [ValidateRequired("Campo obligatorio.")]        
        public int Id
        {
            get 
            {
                return this.id; 
            }
            set 
            {
                // Assigning the current id is a no-op; any other value changes the key used by
                // Equals, so IsKeyChanged is raised as well as Modified.
                if (this.id != value)
                {                
                    this.id = value;                
                    IsKeyChanged = true; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "id");
                }
            }
        }
        
        [ValidateRequired("Campo obligatorio.")]        
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]        
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodigoTareaAdmin
        {
            get 
            {
                return this.codigoTareaAdmin; 
            }
            set 
            {
                if (this.codigoTareaAdmin != value)
                {                
                    this.codigoTareaAdmin = value;                
                    IsKeyChanged = true; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "codigoTareaAdmin");
                }
            }
        }
        
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]        
        public string NombrePlantilla
        {
            get 
            {
                return this.nombrePlantilla; 
            }
            set 
            {
                if (this.nombrePlantilla != value)
                {                
                    this.nombrePlantilla = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "nombrePlantilla");
                }
            }
        }
        
        public Byte[] Plantilla
        {
            get 
            {
                return this.plantilla; 
            }
            set 
            {
                // Byte[] != compares references, so a new array with the same bytes still marks
                // Modified, and edits made inside the current array report nothing.
                if (this.plantilla != value)
                {                
                    this.plantilla = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "plantilla");
                }
            }
        }        
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]        
        public string Comentario
        {
            get 
            {
                return this.comentario; 
            }
            set 
            {
                if (this.comentario != value)
                {                
                    this.comentario = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "comentario");
                }
            }
        }
        
        public override bool Equals(object obj)
        {                        
            // Equal when obj is a TareasAdminLin with the same id and codigoTareaAdmin, read from
            // the other instance's private fields; NombrePlantilla, Plantilla and Comentario are
            // ignored. A null codigoTareaAdmin on this side throws NullReferenceException.
            return (obj is TareasAdminLin 
            && id.Equals(((TareasAdminLin)obj).id) && codigoTareaAdmin.Equals(((TareasAdminLin)obj).codigoTareaAdmin)); 
        }
        
        public override int GetHashCode()
        {
            // Adds the hash of id's string form to the hash of codigoTareaAdmin, wrapping on
            // overflow, so pairs equal under Equals give equal hashes.
            return (id.ToString().GetHashCode() + codigoTareaAdmin.GetHashCode());
        }
        
        public TareasAdminLin Clone()
        {
            return (TareasAdminLin)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if objBO is not a TareasAdminLin. Because no setter
            // runs, no Modified state or IsKeyChanged is reported even when the key changes, and
            // the plantilla array reference ends up shared with the source.
            TareasAdminLin objCopy = (TareasAdminLin)objBO;
            this.id = objCopy.id;
            this.codigoTareaAdmin = objCopy.codigoTareaAdmin;
            this.nombrePlantilla = objCopy.nombrePlantilla;
            this.plantilla = objCopy.plantilla;
            this.comentario = objCopy.comentario;
        }
    }
}
