/*
 * Represents a tax zone identified by a code, with a name, a flag for applying VAT, the VAT
 * percentage and a flag for validating the fiscal id. Codigo is the only key: its setter raises
 * IsKeyChanged, and it alone drives Equals and GetHashCode. Every setter skips equal values and
 * reports real changes to ChangePersistenceState. The full constructor sets the fields without
 * doing so, and Copy and Clone duplicate instances.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// Metadata information for SusZonasImpuestos BO
    /// </summary>
    [DataContract(IsReference = true)]
    public class SusZonasImpuestos : BusinessObject
    {
        /// <summary>
        /// codigo is the identity; aplicacionIVA and porcentajeIVA are stored independently, so a
        /// zone can hold a percentage while its apply flag is false.
        /// </summary>
        string codigo;
        string nombre;
        bool aplicacionIVA;
        decimal porcentajeIVA;
        bool validaIdFiscal;
				
        /// <summary>
        /// Constructor for SusZonasImpuestos
        /// </summary>
        public SusZonasImpuestos()
        {
			// Defaults are an empty code and name, VAT not applied, a zero percentage and no
			// fiscal id validation; the empty strings keep Equals and GetHashCode away from null.
			codigo = String.Empty;
            nombre = String.Empty;
            aplicacionIVA = false;
            porcentajeIVA = 0;
            validaIdFiscal = false;
        }

        /// <summary>
        /// Modifying Constructor for SusZonasImpuestos
        /// </summary>
		public SusZonasImpuestos(string codigo, string nombre, bool aplicacionIVA, decimal porcentajeIVA, bool validaIdFiscal)
        {
			// Fields are written directly, so construction records no persistence change and
			// raises no key flag.
			this.codigo = codigo;
            this.nombre = nombre;
            this.aplicacionIVA = aplicacionIVA;
            this.porcentajeIVA = porcentajeIVA;
            this.validaIdFiscal = validaIdFiscal;
        }

        /// <summary>
        /// Código
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo { 
             get { 
               return this.codigo; 
             }
          
             set { 
                 // A same-value assignment is ignored; a different code raises IsKeyChanged and
                 // marks Codigo Modified.
                 if (this.codigo != value) {
                     this.codigo = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                 }
             }
         }
         
        
        /// <summary>
        /// Nombre zona de Impuesto
        /// </summary>
        [DataMember]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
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
        /// Flag de Aplicar Impuesto IVA
        /// </summary>
        [DataMember]
        public bool AplicacionIVA { 
             get { 
               return this.aplicacionIVA; 
             }
          
             set { 
                 if (this.aplicacionIVA != value) {
                     this.aplicacionIVA = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "AplicacionIVA");
                 }
             }
         }
         
        
        /// <summary>
        /// Porcentaje de impuesto aplicar
        /// </summary>
        [DataMember]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public decimal PorcentajeIVA { 
             get { 
               return this.porcentajeIVA; 
             }
          
             set { 
                 // Decimal equality ignores scale, so setting 21.00 over 21 records no change.
                 if (this.porcentajeIVA != value) {
                     this.porcentajeIVA = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeIVA");
                 }
             }
         }
         
        
        /// <summary>
        /// Valida Id. Fiscal
        /// </summary>
        [DataMember]
        public bool ValidaIdFiscal { 
             get { 
               return this.validaIdFiscal; 
             }
          
             set { 
                 if (this.validaIdFiscal != value) {
                     this.validaIdFiscal = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "ValidaIdFiscal");
                 }
             }
         }

        /// <summary>
        /// Compare two SusZonasImpuestos
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Zones with the same code are equal regardless of their other values; the comparison
            // is ordinal and case-sensitive.
            return (obj is SusZonasImpuestos &&
                    (this.codigo.Equals(((SusZonasImpuestos)obj).Codigo)
                     ));
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes the code only, matching what Equals compares.
            var hash = this.codigo.GetHashCode()
                       ;
            return hash; 
        }

        /// <summary>
        /// Clone current object
        /// </summary>
        public new SusZonasImpuestos Clone()
        {
            // Hides the base Clone and casts the result of GetClone to SusZonasImpuestos.
            return (SusZonasImpuestos)this.GetClone();
        }

        /// <summary>
        /// Copies all property values of objBO into this instance.
        /// </summary>
        /// <param name="objBO">BO to copy</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws for any other BusinessObject type; each value then passes through
            // its setter, so only the values that differ are reported as Modified.
            SusZonasImpuestos objSusZonasImpuestos = (SusZonasImpuestos)objBO;
			this.Codigo = objSusZonasImpuestos.Codigo;
			this.Nombre = objSusZonasImpuestos.Nombre;
			this.AplicacionIVA = objSusZonasImpuestos.AplicacionIVA;
			this.PorcentajeIVA = objSusZonasImpuestos.PorcentajeIVA;
			this.ValidaIdFiscal = objSusZonasImpuestos.ValidaIdFiscal;
        }
    }
}
