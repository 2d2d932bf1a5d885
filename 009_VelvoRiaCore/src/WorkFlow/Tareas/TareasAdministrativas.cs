/*
 * Business object with a single key, codigo, and two texts limited by attributes to 300 and 4000
 * characters. Setters store a value and report Modified only on a real change, and the codigo
 * setter also raises IsKeyChanged. Equals and GetHashCode depend on codigo alone, and Copy routes
 * another instance's values through these setters.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.Workflow.Tareas
{
    [DataContract(IsReference = true)]
    public class TareasAdministrativas : BusinessObject
    {
        private string codigo;
        private string textoCorto;
        private string textoLargo;
        
        /// <summary>
        /// Empty strings, not null, so Equals and GetHashCode work on a new instance.
        /// </summary>
        public TareasAdministrativas()
        {
            this.codigo = string.Empty;
            this.textoCorto = string.Empty;
            this.textoLargo = string.Empty;
        }

        /// <summary>
        /// Bypasses the setters, so constructing with values reports no state change.
        /// </summary>
        public TareasAdministrativas(string codigo, string textoCorto, string textoLargo)
        {
            this.codigo = codigo;
            this.textoCorto = textoCorto;
            this.textoLargo = textoLargo;        
        }
        
        [ValidateNotBlankString("El Código no puede quedar en blanco.")] 
        [ValidateRequired("Campo obligatorio.")]        
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Codigo
        {
            get 
            {
                return this.codigo; 
            }
            set 
            {
                if (this.codigo != value)
                {                
                    this.codigo = value;                
                    IsKeyChanged = true; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        
        [ValidateMaxLength(300, "El largo no puede superar 300 caracteres.")]        
        public string TextoCorto
        {
            get 
            {
                return this.textoCorto; 
            }
            set 
            {
                if (this.textoCorto != value)
                {                
                    this.textoCorto = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TextoCorto");
                }
            }
        }
        
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]        
        public string TextoLargo
        {
            get 
            {
                return this.textoLargo; 
            }
            set 
            {
                if (this.textoLargo != value)
                {                
                    this.textoLargo = value;                                
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TextoLargo");
                }
            }
        }
        
        public override bool Equals(object obj)
        {                        
            // Only codigo decides equality: two objects with codigo "X" are equal whatever their
            // texts. A null codigo on this side throws NullReferenceException.
            return (obj is TareasAdministrativas 
            && codigo.Equals(((TareasAdministrativas)obj).Codigo)); 
        }
        
        public override int GetHashCode()
        {
            return codigo.GetHashCode();
        }
        
        public TareasAdministrativas Clone()
        {
            return (TareasAdministrativas)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for any other BusinessObject type. Because values pass
            // through the setters, copying from an object with a different codigo raises
            // IsKeyChanged and Modified, while an identical source reports nothing.
            TareasAdministrativas objCopy = (TareasAdministrativas)objBO;
            Codigo = objCopy.Codigo;
            TextoCorto = objCopy.TextoCorto;
            TextoLargo = objCopy.TextoLargo;
        }
    }
}
