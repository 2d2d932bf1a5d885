/*
 * Business object for a comment record that holds workflow and instancia strings, a task number,
 * the comment text, a user and a date, identified only by the integer id. Setters skip unchanged
 * values and otherwise report Modified with a lowercase field name; only the id setter also raises
 * IsKeyChanged. Equals and GetHashCode follow id alone. Copy writes every field directly, so it
 * reports no state change.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.Workflow.Tareas
{
    [DataContract(IsReference = true)]
    public class WfComentarios : BusinessObject
    {
        private int id;
        private string workflow;
        private string instancia;
        private int nroTarea;
        private string comentario;
        private string usuario;
        private DateTime fecha;

        /// <summary>
        /// Strings start empty and fecha starts at DateUtil.MinValue, so a fresh object compares
        /// and hashes by id 0.
        /// </summary>
        public WfComentarios()
        {
            this.id = 0;
            this.workflow = string.Empty;
            this.instancia = string.Empty;
            this.nroTarea = 0;
            this.comentario = string.Empty;
            this.usuario = string.Empty;
            this.fecha = DateUtil.MinValue;
        }

        /// <summary>
        /// Copies the arguments straight into the fields; no setter runs, so no Modified state or
        /// key change is raised.
        /// </summary>
        public WfComentarios(int id, string workflow, string instancia, int nroTarea, string comentario, string usuario, DateTime fecha)
        {
            this.id = id;
            this.workflow = workflow;
            this.instancia = instancia;
            this.nroTarea = nroTarea;
            this.comentario = comentario;
            this.usuario = usuario;
            this.fecha = fecha;        
        }
        
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]        
        public int Id
        {
            get 
            {
                return this.id; 
            }
            set 
            {
                // Id is the whole identity, so any real change raises IsKeyChanged before the
                // Modified state is reported.
                if (this.id != value)
                {                
                    this.id = value;                
                    IsKeyChanged = true; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "id");
                }
            }
        }
        
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]        
        public string Workflow
        {
            get 
            {
                return this.workflow; 
            }
            set 
            {
                if (this.workflow != value)
                {                
                    this.workflow = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "workflow");
                }
            }
        }
        
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]        
        public string Instancia
        {
            get 
            {
                return this.instancia; 
            }
            set 
            {
                if (this.instancia != value)
                {                
                    this.instancia = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "instancia");
                }
            }
        }
        
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]        
        public int NroTarea
        {
            get 
            {
                return this.nroTarea; 
            }
            set 
            {
                // NroTarea is not part of the key, so a change reports Modified but leaves
                // IsKeyChanged alone.
                if (this.nroTarea != value)
                {                
                    this.nroTarea = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "nroTarea");
                }
            }
        }
        
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]        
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
        
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]        
        public string Usuario
        {
            get 
            {
                return this.usuario; 
            }
            set 
            {
                if (this.usuario != value)
                {                
                    this.usuario = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "usuario");
                }
            }
        }
        public DateTime Fecha
        {
            get 
            {
                return this.fecha; 
            }
            set 
            {
                // DateTime != compares ticks only, so two values for the same ticks but a
                // different Kind count as equal and are not reassigned.
                if (this.fecha != value)
                {                
                    this.fecha = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "fecha");
                }
            }
        }
        
        public override bool Equals(object obj)
        {                        
            // Equal when obj is a WfComentarios with the same id; for example, two records with id
            // 12 are equal even with different comments or dates. The is check short-circuits a
            // null or foreign obj to false.
            return (obj is WfComentarios 
            && id.Equals(((WfComentarios)obj).id)); 
        }
        
        public override int GetHashCode()
        {
            // Hashes id's decimal string; for example, id 12 hashes "12", so equal ids give equal
            // hashes as Equals requires.
            return id.ToString().GetHashCode();
        }
        
        public WfComentarios Clone()
        {
            return (WfComentarios)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for any other type. Fields are overwritten directly,
            // bypassing the setters, so neither Modified nor IsKeyChanged is reported even if id
            // changes.
            WfComentarios objCopy = (WfComentarios)objBO;
            this.id = objCopy.id;
            this.workflow = objCopy.workflow;
            this.instancia = objCopy.instancia;
            this.nroTarea = objCopy.nroTarea;
            this.comentario = objCopy.comentario;
            this.usuario = objCopy.usuario;
            this.fecha = objCopy.fecha;
        }
    }
}
