/*
 * Describes a promotion identified by a single code, with a name, a one-character type, an active
 * flag and a conditions text. Codigo is the only key: its setter raises IsKeyChanged, and it alone
 * drives Equals and GetHashCode. The other setters only report real changes to
 * ChangePersistenceState. Copy and Clone duplicate instances, and Copy does so through the setters
 * so that change tracking runs.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// Metadata information for SusPromocion BO
    /// </summary>
    [DataContract(IsReference = true)]
    public class SusPromocion : BusinessObject
    {
        /// <summary>
        /// codigo is the sole identity; the other four fields are attributes that equality ignores.
        /// </summary>
        string codigo;
        string nombre;
        string tipo;
        bool activa;
        string condiciones;
				
        /// <summary>
        /// Constructor for SusPromocion
        /// </summary>
        public SusPromocion()
        {
			// Strings start empty so that Equals and GetHashCode never meet a null codigo on a
			// default-built instance; a new promotion starts inactive.
			codigo = String.Empty;
            nombre = String.Empty;
            tipo = String.Empty;
            activa = false;
            condiciones = String.Empty;
        }

        /// <summary>
        /// Modifying Constructor for SusPromocion
        /// </summary>
		public SusPromocion(string codigo, string nombre, string tipo, bool activa, string condiciones)
        {
			// Direct field writes, so construction records no persistence change and no key
			// change.
			this.codigo = codigo;
            this.nombre = nombre;
            this.tipo = tipo;
            this.activa = activa;
            this.condiciones = condiciones;
        }

        /// <summary>
        /// Codigo Promoción
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo { 
             get { 
               return this.codigo; 
             }
          
             set { 
                 // Assigning the same code again does nothing; a different code flags the key and
                 // marks Codigo Modified.
                 if (this.codigo != value) {
                     this.codigo = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                 }
             }
         }
         
        
        /// <summary>
        /// Nombre
        /// </summary>
        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre { 
             get { 
               return this.nombre; 
             }
          
             set { 
                 if (this.nombre != value) {
                     this.nombre = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                 }
             }
         }
         
        
        /// <summary>
        /// Tipo Promo
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Tipo { 
             get { 
               return this.tipo; 
             }
          
             set { 
                 if (this.tipo != value) {
                     this.tipo = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                 }
             }
         }
         
        
        /// <summary>
        /// Esta Activa
        /// </summary>
        [DataMember]
        public bool Activa { 
             get { 
               return this.activa; 
             }
          
             set { 
                 // Setting Activa to its current value records nothing; only a toggle from false
                 // to true, or the reverse, marks it Modified.
                 if (this.activa != value) {
                     this.activa = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Activa");
                 }
             }
         }
         
        
        /// <summary>
        /// Condiciones
        /// </summary>
        [DataMember]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Condiciones { 
             get { 
               return this.condiciones; 
             }
          
             set { 
                 if (this.condiciones != value) {
                     this.condiciones = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Condiciones");
                 }
             }
         }

        /// <summary>
        /// Compare two SusPromocion
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Two promotions with the same code are equal whatever their name, type, flag or
            // conditions; the code comparison is ordinal and case-sensitive.
            return (obj is SusPromocion &&
                    (this.codigo.Equals(((SusPromocion)obj).Codigo)
                     ));
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes the code alone, which keeps the hash consistent with Equals.
            var hash = this.codigo.GetHashCode()
                       ;
            return hash; 
        }

        /// <summary>
        /// Clone current object
        /// </summary>
        public new SusPromocion Clone()
        {
            // Hides the base Clone and casts the result of GetClone to SusPromocion.
            return (SusPromocion)this.GetClone();
        }

        /// <summary>
        /// Copies all property values of objBO into this instance.
        /// </summary>
        /// <param name="objBO">BO to copy</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws for any other BusinessObject type; values then pass through the
            // setters, so IsKeyChanged is raised only when the incoming Codigo differs.
            SusPromocion objSusPromocion = (SusPromocion)objBO;
			this.Codigo = objSusPromocion.Codigo;
			this.Nombre = objSusPromocion.Nombre;
			this.Tipo = objSusPromocion.Tipo;
			this.Activa = objSusPromocion.Activa;
			this.Condiciones = objSusPromocion.Condiciones;
        }
    }
}
