using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Objeto del negocio a modo de log para registrar las frases de la aplicación que son buscadas en algún idioma
    /// pero que no se encuentran en la tabla de traducciones por medio de Translator.cs
    /// </summary>
    [DataContract(IsReference = true)]
    public class TraduccionPendiente : BusinessObject
    {
        #region atributos
        private string frase;
        private string codigoIdioma;
        #endregion

        #region Constructores

        public TraduccionPendiente()
        {
            // Goes through the setters, unlike the other entities' constructors, so a fresh
            // instance already carries the Modified state and IsKeyChanged only when the value
            // passed differs from the null field.
            Frase = "";
            CodigoIdioma = "";
        }

        public TraduccionPendiente(string frase, string codigoIdioma)
        {
            Frase = frase;
            CodigoIdioma = codigoIdioma;
        }
        #endregion

        #region Propiedades
        
        /// <summary>
        /// The key is the pair Frase plus CodigoIdioma; the same phrase in two languages is two
        /// records.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        [DataMember]
        public string Frase
        {
            get
            {
                return frase;
            }

            set
            {
                if (frase != value)
                {
                    frase = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Frase");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        [DataMember]
        public string CodigoIdioma
        {
            get
            {
                return codigoIdioma;
            }

            set
            {
                if (codigoIdioma != value)
                {
                    codigoIdioma = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoIdioma");
                }
            }
        }
        #endregion

        /// <summary>
        /// Si es que se redefine el Equals a la clase, hay que redefinir el HashCode y no hace falta redefinir el operator==, 
        /// ya hace lo que queremos por defecto(compara referencias) en este caso.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj is TraduccionPendiente)
            {
                TraduccionPendiente t = obj as TraduccionPendiente;
                string origen = t.Frase;
                string idioma = t.CodigoIdioma;
                // A null phrase or language code on this instance makes the result false, even
                // against an object with the same nulls; comparison is case-sensitive ordinal.
                return (frase != null && codigoIdioma != null && frase == origen && idioma == codigoIdioma);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Throws if either field is null, although Equals tolerates nulls.
            return frase.GetHashCode() + codigoIdioma.GetHashCode();
        }


        public TraduccionPendiente Clone()
        {
            return (TraduccionPendiente)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            TraduccionPendiente objBOTrueno = (TraduccionPendiente)objBO;
            this.Frase = objBOTrueno.Frase;
            this.CodigoIdioma = objBOTrueno.CodigoIdioma;
        }
    }
}
