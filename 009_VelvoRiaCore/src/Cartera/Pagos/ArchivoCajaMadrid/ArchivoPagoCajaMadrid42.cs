/*
 * Builds fixed-width text records for a supplier payment batch file: a header (Cabecera, type A),
 * supplier records (DetalleProveedores, type D), payment records (DetallePagos, type P) and a
 * trailer (ColaRemesa, type Z). Each constructor turns its inputs into fixed-width strings once,
 * and ToString joins them with constant filler fields in record order. With inputs that fit, every
 * record is 300 characters long and starts with the same client id and batch id. Text fields are
 * padded right with spaces, numeric ones left with zeros, and most over-long values are cut to
 * their leftmost characters.
 */
using System;
using VelvoRia.Core.Cartera.Pagos;
using VelvoRia.Core.Terceros;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Cartera.Pagos.ArchivoCajaMadrid
{
    /// <summary>
    /// Header record: client id, batch id, type A, generation date as YYMMDD, response mode P and
    /// the company name, filled out to 300 characters.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Cabecera
    {
        private string sIdCliente;
        private string sIdLote;
        private string fill1 = new String(' ' , 10);
        private string sTipoRegistro = "A";
        private string sFechaGeneracion;
        private string fill2 = new String('0', 6);
        private string sModoRespuesta = "P";
        private string fill3 = " ";
        private string sRazonSocialCliente;
        private string fill4 = new String(' ', 215);

        public Cabecera(string sIdCliente, string sIdLote, DateTime fechaGeneracion, string sRazonSocialCliente)
        {
            // Padding and then cutting makes the field exactly 10 wide: "ABC" gains 7 trailing
            // spaces, and a 12-character id keeps its first 10.
            this.sIdCliente = sIdCliente.PadRight(10, ' ');
            if (this.sIdCliente.Length > 10)
            {
                this.sIdCliente = this.sIdCliente.Substring(0, 10);
            }

            // Treated as a number: "123" becomes "0000000123". A longer value keeps its leftmost
            // 10 characters.
            this.sIdLote = sIdLote.PadLeft(10, '0');
            if (this.sIdLote.Length > 10)
            {
                this.sIdLote = this.sIdLote.Substring(0, 10);
            }

            // Gives YYMMDD, for example 2024-03-05 becomes "240305". This depends on "/" being a
            // literal separator under the invariant culture.
            String[] sFechaTemp = fechaGeneracion.ToString("yy/MM/dd", System.Globalization.CultureInfo.InvariantCulture).Split('/');
            this.sFechaGeneracion = sFechaTemp[0] + sFechaTemp[1] + sFechaTemp[2];

            // The company name is fixed at 40 characters, padded with spaces or cut.
            this.sRazonSocialCliente = sRazonSocialCliente.PadRight(40, ' ');
            if (this.sRazonSocialCliente.Length > 40)
            {
                this.sRazonSocialCliente = this.sRazonSocialCliente.Substring(0, 40);
            }
        }

        /// <summary>
        /// Widths: 10 + 10 + 10 + 1 + 6 + 6 + 1 + 1 + 40 + 215 = 300 characters.
        /// </summary>
        public override string ToString()
        {
            return this.sIdCliente +
                   this.sIdLote +
                   this.fill1 +
                   this.sTipoRegistro +
                   this.sFechaGeneracion +
                   this.fill2 +
                   this.sModoRespuesta +
                   this.fill3 +
                   this.sRazonSocialCliente +
                   this.fill4;
        }


    }

    /// <summary>
    /// Trailer record of type Z carrying the record count and total amount of the batch.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ColaRemesa
    {
        private string sIdCliente;
        private string sIdLote;
        private string fill1 = new string('0',10);
        private string sTipoReg = "Z";
        private string sNroRegistros;
        private string sImporteTotal;
        private string fill2 = new string(' ', 239);

        public ColaRemesa(string  sIdCliente, string sIdLote, int nroRegistros, decimal importeTotal)
        {
            this.sIdCliente = sIdCliente.PadRight(10, ' ');
            if (this.sIdCliente.Length > 10)
            {
                this.sIdCliente = this.sIdCliente.Substring(0, 10);
            }

            this.sIdLote = sIdLote.PadLeft(10, '0');
            if (this.sIdLote.Length > 10)
            {
                this.sIdLote = this.sIdLote.Substring(0, 10);
            }

            // The count is zero-padded to 15 digits, so 42 becomes thirteen zeros followed by
            // "42".
            this.sNroRegistros = nroRegistros.ToString().PadLeft(15, '0');
            if (this.sNroRegistros.Length > 15)
            {
                this.sNroRegistros = this.sNroRegistros.Substring(0, 15);
            }

            // Formats with two decimals and strips whichever separator the current culture uses,
            // leaving the amount in cents. For example, 1234.5 becomes "1234.50", then "123450". A
            // zero amount formats as ".00" and ends as "00".
            String sTemporal = importeTotal.ToString("#.00").Replace(",", "").Replace(".", "");
            // This field is not cut, so it stays 15 wide only while the digits fit. 123450 becomes
            // "000000000123450".
            this.sImporteTotal = sTemporal.PadLeft(15, '0');

        }

        /// <summary>
        /// Widths: 10 + 10 + 10 + 1 + 15 + 15 + 239 = 300 characters.
        /// </summary>
        public override string ToString()
        {
            return this.sIdCliente +
                   this.sIdLote +
                   this.fill1 +
                   this.sTipoReg +
                   this.sNroRegistros +
                   this.sImporteTotal +
                   this.fill2;
        }

    }

    /// <summary>
    /// Payment record of type P for one supplier payment. It carries the supplier code, internal
    /// payment number, invoice number and dates, amount in cents, currency EUR and payment method;
    /// for transfers it also carries the supplier's bank account.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DetallePagos
    {
        private string sIdCliente;
        private string sIdLote;
        private string fill1 = new String('0',10);
        private string sTipoReg = "P";
        private string sIdProv;
        private string sNroPagoIterno;
        private string fill2 = new String(' ', 13);
        private string sTipoMovimiento = "P";
        private string fill3 = " " ;
        private string sNroFactura;
        private string sFechaEmision;
        private string fill4 = new String(' ',15);
        private string sFechaVencimiento;
        private string sImporte;
        private string sDivisa = "EUR";
        private string sMedioPago = "C";
        private string sTipoBeneficiario = "P";
        private string fill5 = new String(' ',45);
        private string fill6 = new String(' ',117);
        private string fill7 = new String(' ', 20);
        /// <summary>
        /// Both default to blanks of the width they occupy in ToString, so any non-C method without
        /// account data keeps the record the same length.
        /// </summary>
        private string sEntidadSucursalDC = new String(' ', 10);
        private string sCuentaDePago = new String(' ', 15);

        public DetallePagos(string sIdCliente, string sIdLote, 
                            ProveedorOrathor proveedor,
                            CarPago carPago,
                            String nroPago,
                            String medioPago, String sCodOrdenante, ProveedorCuenta pc)
        {

            this.sIdCliente = sIdCliente.PadRight(10, ' ');
            if (this.sIdCliente.Length > 10)
            {
                this.sIdCliente = this.sIdCliente.Substring(0, 10);
            }

            this.sIdLote = sIdLote.PadLeft(10, '0');
            if (this.sIdLote.Length > 10)
            {
                this.sIdLote = this.sIdLote.Substring(0, 10);
            }


            // Supplier code as text, space-padded or cut to 15; DetalleProveedores applies the
            // same rule, so the two record types carry matching supplier ids.
            this.sIdProv = proveedor.Codigo.ToString().PadRight(15, ' ');
            if (this.sIdProv.Length > 15)
            {
                this.sIdProv = this.sIdProv.Substring(0, 15);
            }
             
            this.sNroPagoIterno = nroPago.PadRight(15, ' ');
            if (this.sNroPagoIterno.Length > 15)
            {
                this.sNroPagoIterno = this.sNroPagoIterno.Substring(0, 15);
            }

            this.sNroFactura = carPago.getFacturaNro().PadRight(15, ' ');
            if (this.sNroFactura.Length > 15)
            {
                this.sNroFactura = this.sNroFactura.Substring(0, 15);
            }

            // Invoice date and due date get the same YYMMDD conversion as the header date.
            String[] sFechaTemp = carPago.getFacturaFecha().ToString("yy/MM/dd", System.Globalization.CultureInfo.InvariantCulture).Split('/');
            this.sFechaEmision = sFechaTemp[0] + sFechaTemp[1] + sFechaTemp[2];

            sFechaTemp = carPago.getFechaVto().ToString("yy/MM/dd", System.Globalization.CultureInfo.InvariantCulture).Split('/');
            this.sFechaVencimiento = sFechaTemp[0] + sFechaTemp[1] + sFechaTemp[2];

            decimal importe = carPago.getImporte();
            // A negative amount is written as its absolute value and the movement type changes
            // from P to A, so the sign lives in that flag, not in the digits: -50.25 is written as
            // 5025, zero-padded, with type A.
            if (importe < 0)
            { importe *= -1; sTipoMovimiento = "A"; }
            String sTemporal = importe.ToString("#.00").Replace(",", "").Replace(".", "");
            this.sImporte = sTemporal.PadLeft(15, '0');
            // Overwrites the default C; ToString checks this value to choose the trailing layout.
            this.sMedioPago = medioPago;
            // Only method T pulls bank data, and it requires a ProveedorCuenta; without one the
            // constructor throws NO_CUENTA_PROVEEDOR and no record is produced.
            if (medioPago.Equals("T"))
            {
                try
                {
                    if (pc != null)
                    {
                        // Bank, branch and check digit are joined into one field and space-padded
                        // on the right to 10.
                        this.sEntidadSucursalDC = pc.Banco + pc.Agencia + pc.DigitoControl;                     
                        this.sEntidadSucursalDC = this.sEntidadSucursalDC.PadRight(10, ' ');

                        this.sCuentaDePago = pc.CtaBancaria;
                        // The account number is zero-padded on the left to 15.
                        this.sCuentaDePago = this.sCuentaDePago.PadLeft(15,'0');
                    }
                    else
                    {
                        throw new Exception("NO_CUENTA_PROVEEDOR");
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The fixed part is 10 + 10 + 10 + 1 + 15 + 15 + 13 + 1 + 1 + 15 + 6 + 15 + 6 + 15 + 3 + 1
        /// + 1 = 138 characters when the payment method is one character long.
        /// </summary>
        public override string ToString()
        {
            string sRegistro = string.Empty;
            sRegistro = this.sIdCliente +
                   this.sIdLote +
                   this.fill1 +
                   this.sTipoReg +
                   this.sIdProv +
                   this.sNroPagoIterno +
                   this.fill2 +
                   this.sTipoMovimiento +
                   this.fill3 +
                   this.sNroFactura +
                   this.sFechaEmision +
                   this.fill4 +
                   this.sFechaVencimiento +
                   this.sImporte +
                   this.sDivisa +
                   this.sMedioPago +
                   this.sTipoBeneficiario;
            
            // Both branches add 162 characters, bringing the record to 300. C adds 45 + 117
            // blanks. Any other method adds 20 blanks, the 10-character bank field, the
            // 15-character account and 117 blanks.
            if (this.sMedioPago.Equals("C"))
            {
                sRegistro += this.fill5 + this.fill6;
            }
            else
            {
                sRegistro += this.fill7 + this.sEntidadSucursalDC + this.sCuentaDePago + this.fill6;
            }
                   

            return sRegistro;
        }
    }

    /// <summary>
    /// Supplier record of type D: country, tax id, name, address, province, town, postal code,
    /// phone and fax, each held to a fixed width.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DetalleProveedores
    {
        private string sIdCliente;
        private string sIdLote;
        private string fill1 = new String('0',10);
        private string sTipoReg = "D";
        private string sIdProv;
        private string sISOPais;
        private string sNIF_CIF;
        private string sNombreProv;
        private string sDomicilioProv;
        private string fill2 = new String(' ', 30);
        private string fill3 = new String('0', 6);
        private string sProvinciaProv;
        private string sPoblacionProv;
        private string fill4 = new String(' ', 15);       
        private string sCodPostalProv;
        private string sTelefonoProv;
        private string fill5 = new String(' ',30);
        private string sFaxProv;

        public DetalleProveedores(string sIdCliente, string sIdLote,
                                  ProveedorOrathor proveedor, String ISOpais, String provincia, String plaza, String codPostal)
        {

            this.sIdCliente = sIdCliente.PadRight(10, ' ');
            if (this.sIdCliente.Length > 10)
            {
                this.sIdCliente = this.sIdCliente.Substring(0, 10);
            }

            this.sIdLote = sIdLote.PadLeft(10, '0');
            if (this.sIdLote.Length > 10)
            {
                this.sIdLote = this.sIdLote.Substring(0, 10);
            }


            this.sIdProv = proveedor.Codigo.ToString().PadRight(15, ' ');
            if (this.sIdProv.Length > 15)
            {
                this.sIdProv = this.sIdProv.Substring(0, 15);
            }

            // The country code is held to exactly 2 characters.
            this.sISOPais = ISOpais.PadRight(2, ' ');
            if (this.sISOPais.Length > 2)
            {
                this.sISOPais = this.sISOPais.Substring(0, 2);
            }

            this.sNIF_CIF = proveedor.Dni.PadRight(20, ' '); 
            if (this.sNIF_CIF.Length > 20)
            {
                this.sNIF_CIF = this.sNIF_CIF.Substring(0, 20);
            }

            this.sNombreProv = proveedor.NombreCompleto.PadRight(40, ' ');
            if (this.sNombreProv.Length > 40)
            {
                this.sNombreProv = this.sNombreProv.Substring(0, 40);
            }

            this.sDomicilioProv = proveedor.Direccion.PadRight(30,' ');
            if (this.sDomicilioProv.Length > 30)
            {
                this.sDomicilioProv = this.sDomicilioProv.Substring(0, 30);
            }

            this.sProvinciaProv = provincia.PadRight(15, ' ');
            if (this.sProvinciaProv.Length > 15)
            {
                this.sProvinciaProv = this.sProvinciaProv.Substring(0, 15);
            }

            this.sPoblacionProv = plaza.PadRight(20, ' ');
            if (this.sPoblacionProv.Length > 20)
            {
                this.sPoblacionProv = this.sPoblacionProv.Substring(0, 20);
            }

            this.sCodPostalProv = codPostal.PadRight(10, ' ');
            if (this.sCodPostalProv.Length > 10)
            {
	            this.sCodPostalProv = this.sCodPostalProv.Substring(0, 10);
            }

            // Dots are removed before zero-padding, so "12.34.56" becomes "123456" with 14 leading
            // zeros to reach 20.
            this.sTelefonoProv = proveedor.Telefono.Replace(".", "").PadLeft(20, '0');
            if (this.sTelefonoProv.Length > 20)
            {
                this.sTelefonoProv = this.sTelefonoProv.Substring(0, 20);
            }

            // The fax follows the same rule at 16 characters.
            this.sFaxProv = proveedor.Fax.Replace(".", "").PadLeft(16, '0');
            if (this.sFaxProv.Length > 16)
            {
                this.sFaxProv = this.sFaxProv.Substring(0, 16);
            }
        }

        /// <summary>
        /// Widths: 10 + 10 + 10 + 1 + 15 + 2 + 20 + 40 + 30 + 30 + 6 + 15 + 20 + 15 + 10 + 20 + 30
        /// + 16 = 300 characters.
        /// </summary>
        public override string ToString()
        {
            string sRegistro = string.Empty;
            sRegistro = this.sIdCliente +
                   this.sIdLote +
                   this.fill1 +
                   this.sTipoReg +
                   this.sIdProv +
                   this.sISOPais +
                   this.sNIF_CIF +
                   this.sNombreProv +
                   this.sDomicilioProv +
                   this.fill2 +
                   this.fill3 +
                   this.sProvinciaProv +
                   this.sPoblacionProv +
                   this.fill4 +
                   this.sCodPostalProv +
                   this.sTelefonoProv +
                   this.fill5 +
                   this.sFaxProv;

            return sRegistro;
        }
    }
}
