/*
 * Holds one due-date entry of a payment method: the payment-method code, the entry number, a
 * percentage, a one-letter type and a document type id. Identity is the pair of code and entry
 * number, which Equals and GetHashCode both use. Setters follow the compare, store and report
 * pattern, and CodigoFPago, Vencimiento and IdTipoDocumento also raise IsKeyChanged. Copy pushes
 * another instance's values through those setters so changes are tracked.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    [DataContract(IsReference = true)]
    public class FormaDePagoVto : BusinessObject
    {
        #region Campos Datamembers

        private String codigoFPago;
        private int vencimiento;
        private decimal porcentaje;
        private String tipo;
        private long idTipoDocumento;

        #endregion

        #region Constructores

        public FormaDePagoVto()
        {
            // Fields are assigned directly, so construction reports no changes; tipo is not
            // assigned by either constructor and starts as null.
            this.codigoFPago = "";
            this.vencimiento = 0;
            this.porcentaje = 0;
            this.idTipoDocumento = 0;
        }

        /// <summary>
        /// The int idTipoDocumento argument is widened to the long field, and no change tracking
        /// runs.
        /// </summary>
        public FormaDePagoVto(String codigoFPago, int vencimiento, decimal porcentaje, int idTipoDocumento)
        {
            this.codigoFPago = codigoFPago;
            this.vencimiento = vencimiento;
            this.porcentaje = porcentaje;
            this.idTipoDocumento = idTipoDocumento;
        }

        #endregion

        #region Propiedades

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember]
        public String CodigoFPago
        {
            get
            {
                return codigoFPago;
            }

            set
            {
                if (this.codigoFPago != value)
                {
                    this.codigoFPago = value;
                    // Part of the identity pair, so a differing code flags IsKeyChanged;
                    // reassigning the same code does nothing.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoFPago");
                }
            }
        }


        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        [DataMember]
        public int Vencimiento
        {
            get
            {
                return vencimiento;
            }

            set
            {
                if (this.vencimiento != value)
                {
                    this.vencimiento = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Vencimiento");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(6, "El largo no puede superar 5 dígitos.")]
        public decimal Porcentaje
        {
            get
            {
                return porcentaje;
            }

            set
            {
                if (this.porcentaje != value)
                {
                    this.porcentaje = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Porcentaje");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public String Tipo
        {
            get
            {
                return tipo;
            }

            set
            {
                if (this.tipo != value)
                {
                    this.tipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdTipoDocumento
        {
            get
            {
                return idTipoDocumento;
            }

            set
            {
                if (this.idTipoDocumento != value)
                {
                    this.idTipoDocumento = value;
                    // IdTipoDocumento raises IsKeyChanged like the two identity fields, even
                    // though Equals and GetHashCode do not read it.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoDocumento");
                }
            }
        }

        #endregion

        #region Operadores

        /// <summary>
        /// Si es que se redefine el Equals a la clase, hay que redefinir 
        /// el HashCode y no hace falta redefinir el operator==, 
        /// ya hace lo que queremos por defecto(compara referencias) en este caso.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            Boolean valor;
            // Both the code and the entry number must match, so entries 1 and 2 of the same code
            // are distinct; non-FormaDePagoVto arguments, null included, give false.
            if (obj is FormaDePagoVto)
                valor = (this.codigoFPago.Equals(((FormaDePagoVto)obj).CodigoFPago)
                                                                && this.vencimiento.Equals(((FormaDePagoVto)obj).Vencimiento));
            else
                valor = false;
            return valor;
        }

        public override int GetHashCode()
        {
            // Adds the code's hash to the hash of the entry number's decimal text; for entry 3
            // that is the hash of "3". Equal instances share both parts, so their sums match, and
            // the addition wraps on overflow in the default unchecked context.
            return this.codigoFPago.GetHashCode() + this.vencimiento.ToString().GetHashCode();
        }

        #endregion

        public FormaDePagoVto Clone()
        {
            // Narrows the result of GetClone; the cast throws if it is not a FormaDePagoVto.
            return (FormaDePagoVto)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any other BusinessObject type; differing
            // key values reached through the setters set IsKeyChanged on this instance.
            FormaDePagoVto objBOTrueno = (FormaDePagoVto)objBO;
            this.CodigoFPago = objBOTrueno.CodigoFPago;
            this.Vencimiento = objBOTrueno.Vencimiento;
            this.Porcentaje = objBOTrueno.Porcentaje;
            this.IdTipoDocumento = objBOTrueno.IdTipoDocumento;
        }
    }
}
