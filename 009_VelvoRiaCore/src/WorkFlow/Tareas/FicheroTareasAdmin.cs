/*
 * Business object, serialized as a data contract, that holds a byte array together with a public
 * flag, a comment and a file name, identified by the trio codigo, codigoTarea and nroItem. Each
 * setter does nothing when the value is unchanged; otherwise it stores the value and reports a
 * Modified state with the property name. The three key setters also raise IsKeyChanged. Equals and
 * GetHashCode use only those three key fields, and Copy brings another instance's values in
 * through the same setters.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.Workflow.Tareas
{
    /// <summary>
    /// IsReference = true makes the DataContractSerializer keep object identity, so an instance
    /// reached twice is written once and referenced afterwards.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FicheroTareasAdmin : BusinessObject
    {
        private string codigo;
        private string codigoTarea;
        private int nroItem;
        private Byte[] fichero;
        private bool publico;
        private string comentario;
        private string nombreFichero;

        /// <summary>
        /// Strings start empty and the byte array zero-length, not null, so Equals and GetHashCode
        /// can run on a fresh instance; publico starts as true.
        /// </summary>
        public FicheroTareasAdmin()
        {
            this.codigo = string.Empty;
            this.codigoTarea = string.Empty;
            this.nroItem = 0;
            this.fichero = new Byte[] { };
            this.publico = true;
            this.comentario = string.Empty;
            this.nombreFichero = string.Empty;
        }

        /// <summary>
        /// Assigns the arguments straight to the fields without the setters, so building an object
        /// this way reports no Modified state or key change; null arguments are stored as given.
        /// </summary>
        public FicheroTareasAdmin(string codigo, string codigoTarea, int nroItem, Byte[] fichero, bool publico, string comentario, string nombreFichero)
        {
            this.codigo = codigo;
            this.codigoTarea = codigoTarea;
            this.nroItem = nroItem;
            this.fichero = fichero;
            this.publico = publico;
            this.comentario = comentario;
            this.nombreFichero = nombreFichero; 
        }
        
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]        
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo
        {
            get 
            {
                return this.codigo; 
            }
            set 
            {
                // String != compares contents, so assigning an equal string, even a different
                // instance, is a no-op and reports nothing.
                if (this.codigo != value)
                {                
                    this.codigo = value;                
                    IsKeyChanged = true; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        
        [ValidateRequired("Campo obligatorio.")]        
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]        
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodigoTarea
        {
            get 
            {
                return this.codigoTarea; 
            }
            set 
            {
                if (this.codigoTarea != value)
                {                
                    this.codigoTarea = value;                
                    IsKeyChanged = true; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoTarea");
                }
            }
        }
        
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]        
        [ValidateRequired("Campo obligatorio.")]        
        public int NroItem
        {
            get 
            {
                return this.nroItem; 
            }
            set 
            {
                if (this.nroItem != value)
                {                
                    this.nroItem = value;                
                    IsKeyChanged = true; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroItem");
                }
            }
        }
        
        public Byte[] Fichero
        {
            get 
            {
                return this.fichero; 
            }
            set 
            {
                // For Byte[] the != operator compares references: assigning a new array with
                // identical bytes still marks Modified. Bytes changed inside the array returned by
                // the getter report nothing.
                if (this.fichero != value)
                {                
                    this.fichero = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fichero");
                }
            }
        }
        public bool Publico
        {
            get
            {
                return this.publico; 
            }
            set 
            {
                if (this.publico != value)
                {                
                    this.publico = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Publico");
                }
            }
        }

        [ValidateMaxLength(600, "El largo no puede superar 600 caracteres.")]        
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
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
            }
        }
        [ValidateMaxLength(600, "El largo no puede superar 300 caracteres.")]
        public string NombreFichero
        {
            get
            {
                return this.nombreFichero;
            }
            set
            {
                if (this.nombreFichero != value)
                {
                    this.nombreFichero = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreFichero");
                }
            }
        }
        
        public override bool Equals(object obj)
        {
            // Equal when obj is a FicheroTareasAdmin with the same codigo, codigoTarea and
            // nroItem; for example ("A", "T1", 3) equals ("A", "T1", 3) even if Fichero differs. A
            // null codigo or codigoTarea on this side throws NullReferenceException.
            return (obj is FicheroTareasAdmin
            && codigo.Equals(((FicheroTareasAdmin)obj).Codigo) && 
            codigoTarea.Equals(((FicheroTareasAdmin)obj).CodigoTarea) && 
             nroItem.Equals(((FicheroTareasAdmin)obj).NroItem));
        }

        public override int GetHashCode()
        {
            // Sums the hashes of the three key fields, using nroItem's string form, and wraps on
            // overflow in the default unchecked context. Objects equal under Equals share all
            // three values and therefore the same hash.
            return (codigo.GetHashCode() + codigoTarea.GetHashCode() +   nroItem.ToString().GetHashCode());
        }
        
        public FicheroTareasAdmin Clone()
        {
            return (FicheroTareasAdmin)base.GetClone();
        }

        /// <summary>
        /// Copying through the setters raises Modified and IsKeyChanged for every field that
        /// differs. NombreFichero is copied through its setter too, so a change there also marks
        /// the object as Modified.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is not a FicheroTareasAdmin. Key
            // fields are assigned before the others.
            FicheroTareasAdmin objCopy = (FicheroTareasAdmin)objBO;
            Codigo = objCopy.Codigo;
            CodigoTarea = objCopy.CodigoTarea;
            NroItem = objCopy.NroItem;
            Fichero = objCopy.Fichero;
            Publico = objCopy.Publico;
            Comentario = objCopy.Comentario;
            NombreFichero = objCopy.NombreFichero;
        }
    }
}
