/*
 * Builds the four beneficiary records, each of type 06 with operation 59, that describe one
 * supplier in a payment file: name (data 010), street (011), postal code and town (012), and
 * postal code, province and country (013). Every record starts with the same 31-character prefix:
 * record code, operation code, the payer code right-aligned in 9, suffix 000, the supplier's tax
 * id right-aligned in 12 as beneficiary reference, and the data number. Data fields and blank
 * filler are sized so each record is 100 characters. Fields are padded but never cut, so that
 * width holds only when every input fits its field.
 */
using System;
using VelvoRia.Core.Cartera.Pagos;
using System.Runtime.Serialization;
using VelvoRia.Core.Terceros;

namespace VelvoRia.Core.Cartera.Pagos.ArchivoCuaderno68
{
    [DataContract(IsReference = true)]
    public class CabeceraBeneficiario1 //tipo registro "06" - Beneficiario Nro dato "010" , nombre
    {
        string codRegistro;
        string codOperacion;
        string codOrdenante;
        string sufijo;
        string refBeneficiario;
        string nroDato;
        string nombre;
        string libre;

        /// <summary>
        /// The name gets 40 characters plus 29 blanks: 31 + 40 + 29 = 100.
        /// </summary>
        public CabeceraBeneficiario1(string codOrdenante, ProveedorOrathor proveedor)
        {
            this.codRegistro = "06";
            this.codOperacion = "59";
            // Right-aligned with leading spaces, unlike the left-aligned text fields that follow.
            this.codOrdenante = codOrdenante.PadLeft(9,' ');
            this.sufijo = new string('0', 3);
            this.refBeneficiario = proveedor.Dni.PadLeft(12, ' ');
            this.nroDato = "010";
            this.nombre = proveedor.NombreCompleto.PadRight(40, ' ');
            this.libre = new String(' ', 29);
        }

        public override string ToString()
        {
            return this.codRegistro +
                   this.codOperacion +
                   this.codOrdenante +
                   this.sufijo +
                   this.refBeneficiario +
                   this.nroDato +
                   this.nombre +
                   this.libre;
        }
    }

    [DataContract(IsReference = true)]
    public class CabeceraBeneficiario2 //tipo registro "06" - Beneficiario Nro dato "011" , Calle
    {
        string codRegistro;
        string codOperacion;
        string codOrdenante;
        string sufijo;
        string refBeneficiario;
        string nroDato;
        string domicilio;
        string libre;

        /// <summary>
        /// The address gets 45 characters plus 24 blanks: 31 + 45 + 24 = 100.
        /// </summary>
        public CabeceraBeneficiario2(string codOrdenante, ProveedorOrathor proveedor)
        {
            this.codRegistro = "06";
            this.codOperacion = "59";
            this.codOrdenante = codOrdenante.PadLeft(9, ' ');
            this.sufijo = new string('0', 3);
            this.refBeneficiario = proveedor.Dni.PadLeft(12, ' ');
            this.nroDato = "011";
            this.domicilio = proveedor.Direccion.PadRight(45, ' ');
            this.libre = new String(' ', 24);
        }

        public override string ToString()
        {
            return this.codRegistro +
                   this.codOperacion +
                   this.codOrdenante +
                   this.sufijo +
                   this.refBeneficiario +
                   this.nroDato +
                   this.domicilio +
                   this.libre;
        }
    }

    [DataContract(IsReference = true)]
    public class CabeceraBeneficiario3 //tipo registro "06" - Beneficiario Nro dato "012" , Codigo postal - Plaza
    {
        string codRegistro;
        string codOperacion;
        string codOrdenante;
        string sufijo;
        string refBeneficiario;
        string nroDato;
        string codPostal;
        string plaza;
        string libre;

        /// <summary>
        /// A 5-character postal code, a 40-character town and 24 blanks: 31 + 5 + 40 + 24 = 100.
        /// </summary>
        public CabeceraBeneficiario3(string codOrdenante, ProveedorOrathor proveedor, string sCodPostal, string sPlaza)
        {
            this.codRegistro = "06";
            this.codOperacion = "59";
            this.codOrdenante = codOrdenante.PadLeft(9, ' ');
            this.sufijo = new string('0', 3);
            this.refBeneficiario = proveedor.Dni.PadLeft(12, ' ');
            this.nroDato = "012";
            this.codPostal = sCodPostal.PadRight(5, ' ');
            this.plaza = sPlaza.PadRight(40, ' ');
            this.libre = new String(' ', 24);
        }

        public override string ToString()
        {
            return this.codRegistro +
                   this.codOperacion +
                   this.codOrdenante +
                   this.sufijo +
                   this.refBeneficiario +
                   this.nroDato +
                   this.codPostal +
                   this.plaza +
                   this.libre ;
        }
    }

    [DataContract(IsReference = true)]
    public class CabeceraBeneficiario4 //tipo registro "06" - Beneficiario Nro dato "013" , Codigo postal - Provincia - Pais
    {
        string codRegistro;
        string codOperacion;
        string codOrdenante;
        string sufijo;
        string refBeneficiario;
        string nroDato;
        string codPostal;
        string provincia;
        string pais;
        string libre;

        /// <summary>
        /// Here the postal code gets 9 characters, then province 30, country 20 and 10 blanks: 31 +
        /// 9 + 30 + 20 + 10 = 100.
        /// </summary>
        public CabeceraBeneficiario4(string codOrdenante, ProveedorOrathor proveedor, string sPais, string sProvincia, string sCodPos)
        {
            this.codRegistro = "06";
            this.codOperacion = "59";
            this.codOrdenante = codOrdenante.PadLeft(9, ' ');
            this.sufijo = new string('0', 3);
            this.refBeneficiario = proveedor.Dni.PadLeft(12, ' ');
            this.nroDato = "013";
            this.codPostal = sCodPos.PadRight(9, ' ');
            this.provincia = sProvincia.PadRight(30, ' ');
            this.pais = sPais.PadRight(20, ' ');
            this.libre = new String(' ', 10);
        }

        /// <summary>
        /// Writes postal code, province and then country, the reverse of the constructor's argument
        /// order.
        /// </summary>
        public override string ToString()
        {
            return this.codRegistro +
                   this.codOperacion +
                   this.codOrdenante +
                   this.sufijo +
                   this.refBeneficiario +
                   this.nroDato +
                   this.codPostal +
                   this.provincia +
                   this.pais +
                   this.libre;
        }
    }

}
