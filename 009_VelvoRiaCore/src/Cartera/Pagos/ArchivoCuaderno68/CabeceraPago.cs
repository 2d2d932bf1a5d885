/*
 * Builds the payment header line for one beneficiary. It holds record code "06", operation "59",
 * the sender code, the supplier's Dni as reference and data number "014". Then come the payment
 * number with a mod-7 check digit, an eight-digit DDMMYYYY date, a 12-digit amount in cents and a
 * padded country code. ToString joins the fields in that order. With a 7-character payment number
 * and every field within its width, the line is 100 characters long.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Core.Terceros;
using VelvoRia.Utils;

namespace VelvoRia.Core.Cartera.Pagos.ArchivoCuaderno68
{
    [DataContract(IsReference = true)]
    public class CabeceraPago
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
        private String fechaPago;
        private String importe;
        private String indicativoPres;
        private String codISO;
        private String codEstadistico;
        private String libre;


        #endregion

        public CabeceraPago(String codOrdenante, ProveedorOrathor proveedor, String sNroPago, DateTime fechaPago, Decimal importe, String sCodISOPais)
        {
            this.codRegistro = "06";
            this.codOperacion = "59";
            this.codOrdenante = codOrdenante.PadLeft(9, ' ');
            this.sufijo = new String('0', 3);
            this.refBeneficiario = proveedor.Dni.PadLeft(12, ' ');
            this.nroDato = "014";
            this.nroPago = sNroPago + digitosControlNroPago("0000", sNroPago);
            String[] sFecha = fechaPago.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).Split('/');
            this.fechaPago = sFecha[0] + sFecha[1] + sFecha[2];
            String strImporte;
            // The amount text is split at the point, and the first two decimals are kept, padded
            // with zeros. So "12.5" becomes "1250" and then "000000001250". Text without a point
            // gets "00" appended, so "12" becomes "1200".
            if (NumberUtil.toString(importe).Contains("."))
            {
                String strImporte1, strImporte2;
                strImporte1 = NumberUtil.toString(importe).Split('.')[0];
                strImporte2 = NumberUtil.toString(importe).Split('.')[1].PadRight(2, '0').Substring(0, 2);
                strImporte = strImporte1 + strImporte2;
            }
            else
                strImporte = importe.ToString() + "00";
            this.importe = strImporte.PadLeft(12, '0');
            this.indicativoPres = "0";
            this.codISO = sCodISOPais.PadLeft(2, ' ');
            this.codEstadistico = new String(' ', 6);
            this.libre = new String(' ', 32);
        }

        public override string ToString()
        {
            return  codRegistro + codOperacion + codOrdenante + sufijo + refBeneficiario + 
                    nroDato + nroPago + fechaPago + importe + indicativoPres + codISO + 
                    codEstadistico + libre;
        }

        /// <summary>
        /// Parses "0000" plus the first 7 characters of the payment number and returns the
        /// remainder modulo 7, a single digit from 0 to 6. For "0000123" the parsed value is 123,
        /// and 123 % 7 = 4. A payment number shorter than 7 characters throws.
        /// </summary>
        private static String digitosControlNroPago(String sCodigo, String sNroPago)
        {
            String s = sCodigo.Substring(0, 4) + sNroPago.Substring(0, 7);
            Int64 l = Int64.Parse(s);

            return (l % 7).ToString();

        }
    }
}
