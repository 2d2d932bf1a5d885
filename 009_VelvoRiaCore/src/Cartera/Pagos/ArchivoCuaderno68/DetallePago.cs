/*
 * Builds one detail line for each invoice paid to a beneficiary. The sender code, Dni reference
 * and checked payment number are built the same way as in the header line. To these it adds a
 * per-invoice data number, a 12-character invoice reference, the issue date, the amount in cents,
 * a D/H sign and a 28-character concept. The constructor derives every field from the CarPago and
 * the two counters, and ToString joins the fields. esLargoFacturaInvalido reports when the
 * reference could not be kept to 12 characters.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.Cartera.Pagos;
using VelvoRia.Utils;

namespace VelvoRia.Core.Cartera.Pagos.ArchivoCuaderno68
{
    [DataContract(IsReference = true)]
    public class DetallePago
    {

        #region atributos

        // Los nombres se ponen en función del Cuaderno 68 para facilitar la depuración posterior

        private String codRegistro;
        private String codOperacion;
        private String codOrdenante;
        private String sufijo;
        private String refBeneficiario;
        private String nroDato;
        private String nroPago;
        private String refFacturaPago;
        private String fechaEmision;
        private String importe;
        private String signo;
        private String concepto;
        private String contPago;

        /// <summary>
        /// Set only when an invoice number longer than 10 characters is combined with a counter of
        /// three or more characters, which makes the reference longer than 12.
        /// </summary>
        private Boolean bLargoFacturaInvalido;

        #endregion


        public DetallePago( 
                           String codOrdenante, ProveedorOrathor proveedor, int nroDato, 
                           CarPago carPago, String sNroPago, int contPagos, int contDatos )
        {
            this.codRegistro    = "06";
            this.codOperacion   = "59";
            this.codOrdenante   = codOrdenante.PadLeft(9,' ');
            this.sufijo         = new String('0', 3);
            this.refBeneficiario= proveedor.Dni.PadLeft( 12, ' ');

            // Counts of 0 and 1 keep the base number. Larger counts add contDatos - 1, so base 16
            // with contDatos 3 gives "018".
            if (contDatos == 1 || contDatos == 0)
                this.nroDato = "0" + nroDato.ToString();
            else
            {
                nroDato = nroDato + (contDatos - 1);
                this.nroDato = "0" + nroDato.ToString();
            }

            if (contPagos.ToString().Length < 2)
                contPago = "0" + contPagos.ToString();
            else
                contPago = contPagos.ToString();

            this.nroPago        = sNroPago + digitosControlNroPago("0000", sNroPago);
            this.refFacturaPago = carPago.getFacturaNro().PadLeft(12, ' ');
                        // Invoice numbers longer than 10 characters are cut to 10 and get the
                        // two-digit counter. For example, "ABCDEFGHIJK" pads to " ABCDEFGHIJK",
                        // keeps " ABCDEFGHI" and, with counter 5, becomes " ABCDEFGHI05". Numbers
                        // of 10 characters or fewer are padded to exactly 12.
                        if (carPago.getFacturaNro().Length > 10)
            {
                String temp = this.refFacturaPago;
                temp = temp.Substring(0, 10);
                this.refFacturaPago = temp + contPago;
            }

            if ( this.refFacturaPago.Length > 12 )
            {
                this.bLargoFacturaInvalido = true;
            }



            // An invoice date that prints as "01/01/0001" is replaced by today's date.
            String  strFechaEmision         = carPago.getFacturaFecha().ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) == "01/01/0001" ? DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) : carPago.getFacturaFecha().ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            String[] sFecha = strFechaEmision.Split('/');
            this.fechaEmision = sFecha[0] + sFecha[1] + sFecha[2];

            String strImporte = String.Empty;
            // The amount is written without its minus sign, because the sign goes to signo
            // instead. "-12.5" first becomes "-1250", and splitting at '-' then leaves "1250".
            if (NumberUtil.toString(carPago.getImporte()).Contains("."))
            {
                String strImporte1, strImporte2;
                strImporte1 = NumberUtil.toString(carPago.getImporte()).Split('.')[0];
                strImporte2 = NumberUtil.toString(carPago.getImporte()).Split('.')[1].PadRight(2, '0').Substring(0, 2);
                strImporte = strImporte1 + strImporte2;
                if (NumberUtil.toString(carPago.getImporte()).Contains("-"))
                {
                    String strImporte3 = strImporte.Split('-')[0];
                    strImporte = strImporte3 + strImporte.Split('-')[1];
                }
            }
            else
            {
                if (NumberUtil.toString(carPago.getImporte()).Contains("-"))
                {
                    String strImporte1 = NumberUtil.toString(carPago.getImporte()).Split('-')[0];
                    strImporte = strImporte1 + NumberUtil.toString(carPago.getImporte()).Split('-')[1];
                }
                else
                    strImporte = NumberUtil.toString(carPago.getImporte());

                strImporte += "00";
            }
            this.importe = strImporte.PadLeft(12, '0');

            String strTemp = NumberUtil.toString(carPago.getImporte());
            if (strTemp.Contains("-"))
                this.signo = "D";
            else
                this.signo = "H";

            this.concepto = carPago.getFacturaNro().Trim().PadRight(28, ' ');
        }

        public override string ToString()
        {
            return codRegistro + codOperacion + codOrdenante + sufijo + refBeneficiario + 
                   nroDato + nroPago + refFacturaPago + fechaEmision + importe + 
                   signo + concepto;
        }

        /// <summary>
        /// Uses the whole payment number, not only its first 7 characters as CabeceraPago does. For
        /// a 7-character number both methods give the same digit.
        /// </summary>
        private String digitosControlNroPago(String sCodigo, String sNroPago)
        {
            String s = sCodigo + sNroPago;
            Int64 l = Int64.Parse(s);

            return (l % 7).ToString();
        }

        public Boolean esLargoFacturaInvalido()
        {
            return this.bLargoFacturaInvalido;
        }
    }
}
