/*
 * Builds the ordering-party header line of a Cuaderno 68 payment file. The constructor turns its
 * inputs into padded text fields, and ToString joins them in record order. With a code of up to 9
 * characters and a 20-digit account, the line is 100 characters long. It holds record code "03",
 * operation "59", the sender code, a zero suffix, blanks, data number "001" and a six-digit send
 * date. Then come "ES" with two check digits, the four parts of the account and 30 trailing
 * blanks.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Cartera.Pagos.ArchivoCuaderno68
{
    [DataContract(IsReference = true)]
    public class CabeceraOrdenante
    {

        #region atributos

        // Los nombres se ponen en función del Cuaderno 68 para facilitar la depuración posterior

        private String codRegistro;
        private String codOperacion;
        private String codOrdenante;
        private String sufijo;
        private String libre1;
        private String nroDato;
        private String fechaEnvio;
        private String libre2;
        private String codIBAN;
        private String nroEntidad;
        private String nroOficina;
        private String digitosControl;
        private String CtaCargoOrdenante;
        private String libre3;  

        #endregion

        public CabeceraOrdenante(String codOrdenante, DateTime fechaEnvio, String CCC)
        {
            this.codRegistro    = "03";
            this.codOperacion   = "59";
            // PadLeft only widens the value. A code longer than 9 characters is kept whole and
            // makes the line longer.
            this.codOrdenante   = codOrdenante.PadLeft(9,' ');
            this.sufijo         = new String('0', 3);
            this.libre1         = new String(' ', 12);
            this.nroDato        = "001";
            // "dd/MM/yy" gives a six-digit DDMMYY date. For example, 5 March 2024 becomes
            // "050324". The invariant culture keeps '/' as the separator that the split needs.
            String[] sFecha     = fechaEnvio.ToString("dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture).Split('/');
            this.fechaEnvio     = sFecha[0]+sFecha[1]+sFecha[2];
            this.libre2         = new String(' ', 9);
            // CCC must be a 20-digit string, because the check digits and the four Substring calls
            // below read all 20 positions. A shorter value throws ArgumentOutOfRangeException.
            this.codIBAN        = "ES"+digitosControlIBAN(CCC);
            this.nroEntidad     = CCC.Substring(0, 4);
            this.nroOficina     = CCC.Substring(4, 4);
            this.digitosControl = CCC.Substring(8, 2);
            this.CtaCargoOrdenante = CCC.Substring(10, 10);
            this.libre3         =  new String(' ', 30);
        }

        /// <summary>
        /// Appends a fixed six-digit suffix to the account, giving 26 digits, and reduces that
        /// number modulo 97 one chunk at a time. Each remainder is put in front of the next chunk,
        /// so every parsed number stays small. The method returns 98 minus the last remainder as
        /// two digits, so a remainder of 95 gives "03". Any non-digit input makes Decimal.Parse
        /// throw.
        /// </summary>
        private String digitosControlIBAN( String CCC )
        {
            Decimal temp;
            String sTemp = CCC+"142800";
            Decimal d00 = Decimal.Parse( sTemp.Substring( 0, 5) ) % 97;
            Decimal d01 = Decimal.Parse( d00+sTemp.Substring( 5, 5) ) % 97;
            Decimal d02 = Decimal.Parse( d01+sTemp.Substring(10, 5) ) % 97;
            Decimal d03 = Decimal.Parse( d02+sTemp.Substring(15, 5) ) % 97;
            Decimal d04 = Decimal.Parse( d03+sTemp.Substring(20, 6) ) % 97;
            temp = 98 - d04;
            if (temp < 10)
            {
                return "0" + temp.ToString();
            }
            else
            {
                return "" + temp.ToString();
            }
        }

        public override string ToString()
        {
            return codRegistro + codOperacion + codOrdenante + sufijo + libre1 + nroDato +
                   fechaEnvio + libre2 + codIBAN + nroEntidad + nroOficina + digitosControl +
                   CtaCargoOrdenante + libre3;
        }
    }
}
