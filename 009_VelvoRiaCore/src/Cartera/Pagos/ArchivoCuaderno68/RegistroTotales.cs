/*
 * Builds the closing totals line: record code "08", operation "59", the sender code, the sum of
 * all amounts in cents and the total record count. Blanks fill the line to 100 characters when
 * each value fits its width.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Cartera.Pagos.ArchivoCuaderno68
{
    [DataContract(IsReference = true)]
    public class RegistroTotales
    {

        #region atributos

        // Los nombres se ponen en función del Cuaderno 68 para facilitar la depuración posterior

        private String codRegistro;
        private String codOperacion;
        private String codOrdenante;
        private String sufijo;
        private String libre1;
        private String sumaImportes;
        private String nroTotalRegistros;
        private String libre2;

        #endregion

        public RegistroTotales( String codOrdenante, Decimal sumaImportes, int iNroTotalRegistros)
        {
            this.codRegistro        = "08";
            this.codOperacion       = "59";
            this.codOrdenante       = codOrdenante.PadLeft( 9, ' ' );
            this.sufijo             = new String('0', 3);
            this.libre1             = new String(' ', 15);
            // Two fixed decimals with the point removed give the amount in cents. 1234.5 becomes
            // "123450" and then "000000123450".
            this.sumaImportes       = sumaImportes.ToString("##0.00", CultureInfo.InvariantCulture).Replace(".","").PadLeft(12,'0');
            this.nroTotalRegistros  = iNroTotalRegistros.ToString().PadLeft(10, '0');
            this.libre2             =  new String(' ', 47);
        }

        public override string ToString()
        {
            return codRegistro + codOperacion + codOrdenante + sufijo + libre1 +
                   sumaImportes + nroTotalRegistros + libre2;
        }

    }
}
