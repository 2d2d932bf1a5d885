/*
 * Lays out part of the supplier comparison report: the fourth supplier's contact and column
 * headers, company boxes, rounded frames and the group footer with sums, interest, retention,
 * guarantee and total rows. InitializeComponentPart4 styles each control through the two static
 * helpers, reads output formats from resources and attaches the footer's Format and BeforePrint
 * handlers.
 */
using System;
using System.Drawing;
using System.Resources;
using DataDynamics.ActiveReports;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores.Reportes
{
    /// <summary>
    /// Cuadro comparativo de las ofertas de los proveedores.
    /// </summary>
    public partial class CuadroComparativoProveedor : DataDynamics.ActiveReports.ActiveReport3
    {
        /// <summary>
        /// Aplica color negro y el estilo indicado a cada borde del control.
        /// </summary>
        private static void AplicarBordes(ARControl control, BorderLineStyle inferior, BorderLineStyle izquierdo, BorderLineStyle derecho, BorderLineStyle superior)
        {
            // Arguments run bottom, left, right, top; label1 gets solid bottom and sides but no
            // top.
            control.Border.BottomColor = Color.Black;
            control.Border.BottomStyle = inferior;
            control.Border.LeftColor = Color.Black;
            control.Border.LeftStyle = izquierdo;
            control.Border.RightColor = Color.Black;
            control.Border.RightStyle = derecho;
            control.Border.TopColor = Color.Black;
            control.Border.TopStyle = superior;
        }

        /// <summary>
        /// Da nombre, posición y tamaño al control.
        /// </summary>
        private static void Situar(ARControl control, string nombre, float izquierda, float arriba, float ancho, float alto)
        {
            control.Name = nombre;
            control.Left = izquierda;
            control.Top = arriba;
            control.Width = ancho;
            control.Height = alto;
        }

        /// <summary>
        /// Footer rows step down by 0.1875 from 0.0625 (Sumas) to 0.8125 (Totales); supplier
        /// columns are 1.875 wide, starting at 3.5, 5.375, 7.25 and 9.125.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ResourceManager recursos = new ResourceManager(typeof(CuadroComparativoProveedor));

            const BorderLineStyle ninguno = BorderLineStyle.None;
            const BorderLineStyle solido = BorderLineStyle.Solid;
            const string estiloEtiqueta = "ddo-char-set: 0; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            const string estiloCabeceraDerecha = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            const string estiloCentrado = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            const string estiloImporte = "text-align: right; font-size: 7pt; ";

            // Cuarto proveedor: contacto
            textBoxContacto4.Border.LeftColor = Color.Black;
            textBoxContacto4.Border.LeftStyle = ninguno;
            textBoxContacto4.Border.RightColor = Color.Black;
            textBoxContacto4.Border.RightStyle = ninguno;
            textBoxContacto4.Border.TopColor = Color.Black;
            textBoxContacto4.Border.TopStyle = ninguno;
            textBoxContacto4.DataField = "Contacto4";
            Situar(textBoxContacto4, "textBoxContacto4", 9.6875f, 0.75f, 1.3125f, 0.1875f);
            textBoxContacto4.Style = estiloEtiqueta;
            textBoxContacto4.Text = "Contacto";

            // Cabeceras de columnas del cuarto proveedor
            AplicarBordes(labelImporte4, solido, solido, solido, solido);
            Situar(labelImporte4, "labelImporte4", 10.25f, 0.9375f, 0.75f, 0.1875f);
            labelImporte4.HyperLink = null;
            labelImporte4.Style = estiloCabeceraDerecha;
            labelImporte4.Text = "Importe";

            AplicarBordes(labelPrecioEmp4, solido, solido, solido, solido);
            Situar(labelPrecioEmp4, "labelPrecioEmp4", 9.125f, 0.9375f, 0.75f, 0.1875f);
            labelPrecioEmp4.HyperLink = null;
            labelPrecioEmp4.Style = estiloCabeceraDerecha;
            labelPrecioEmp4.Text = "Precio";

            AplicarBordes(labelDtpEmp4, solido, solido, solido, solido);
            Situar(labelDtpEmp4, "labelDtpEmp4", 9.875f, 0.9375f, 0.375f, 0.1875f);
            labelDtpEmp4.HyperLink = null;
            labelDtpEmp4.Style = estiloCabeceraDerecha;
            labelDtpEmp4.Text = "Dto";

            AplicarBordes(labelTelefono4, ninguno, ninguno, ninguno, ninguno);
            Situar(labelTelefono4, "labelTelefono4", 9.125f, 0.375f, 0.5625f, 0.1875f);
            labelTelefono4.HyperLink = null;
            labelTelefono4.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            labelTelefono4.Text = "Tfno";

            // Empresas
            AplicarBordes(textBoxEmpresa4, ninguno, ninguno, ninguno, ninguno);
            textBoxEmpresa4.DataField = "Empresa4";
            Situar(textBoxEmpresa4, "textBoxEmpresa4", 9.6875f, 0.1875f, 1.3125f, 0.1875f);
            textBoxEmpresa4.Style = estiloEtiqueta;
            textBoxEmpresa4.Text = "Empresa";

            AplicarBordes(textBoxEmpresa1, ninguno, ninguno, ninguno, ninguno);
            textBoxEmpresa1.DataField = "Empresa1";
            Situar(textBoxEmpresa1, "textBoxEmpresa1", 4.0625f, 0.1875f, 1.3125f, 0.1875f);
            textBoxEmpresa1.Style = estiloEtiqueta;
            textBoxEmpresa1.Text = "Empresa";

            // Recuadros redondeados de cada proveedor
            AplicarBordes(shape3, ninguno, ninguno, ninguno, ninguno);
            Situar(shape3, "shape3", 5.375f, 0.1875f, 1.875f, 0.75f);
            shape3.RoundingRadius = 9.999999f;

            AplicarBordes(shape5, ninguno, ninguno, ninguno, ninguno);
            Situar(shape5, "shape5", 9.125f, 0.1875f, 1.875f, 0.75f);
            shape5.RoundingRadius = 9.999999f;

            AplicarBordes(shape2, ninguno, ninguno, ninguno, ninguno);
            Situar(shape2, "shape2", 3.5f, 0.1875f, 1.875f, 0.75f);
            shape2.RoundingRadius = 9.999999f;

            AplicarBordes(shape4, ninguno, ninguno, ninguno, ninguno);
            Situar(shape4, "shape4", 7.25f, 0.1875f, 1.875f, 0.75f);
            shape4.RoundingRadius = 9.999999f;

            // Pie de grupo con sumas y totales
            groupFooter1.Controls.AddRange(new ARControl[]
            {
                labelIntereses, labelRetencion, labelAval, label1,
                textBoxSumImporteEmp4, textBoxSumImporteEmp3, textBoxSumImporteEmp2, textBoxSumImporteEmp1,
                textBoxSumaImporteSEE, labelSumas, textBoxIntereses1, label5,
                textBoxIntereses2, textBoxIntereses3, textBoxIntereses4,
                textBoxValRetencion1, textBoxValRetencion2, textBoxValRetencion3, textBoxValRetencion4,
                textBoxValAval1, textBoxValAval4, textBoxValAval3, textBoxValAval2,
                textBoxTotalP1, textBoxTotalP4, textBoxTotalP3, textBoxTotalP2
            });
            groupFooter1.Height = 1.072917f;
            groupFooter1.Name = "groupFooter1";
            groupFooter1.Format += new EventHandler(groupFooter1_Format);
            groupFooter1.BeforePrint += new EventHandler(groupFooter1_BeforePrint);

            AplicarBordes(labelIntereses, ninguno, solido, solido, ninguno);
            Situar(labelIntereses, "labelIntereses", 0f, 0.25f, 2f, 0.1875f);
            labelIntereses.HyperLink = null;
            labelIntereses.Style = estiloCentrado;
            labelIntereses.Text = "Intereses";

            AplicarBordes(labelRetencion, ninguno, solido, solido, ninguno);
            Situar(labelRetencion, "labelRetencion", 0f, 0.4375f, 2f, 0.1875f);
            labelRetencion.HyperLink = null;
            labelRetencion.Style = estiloCentrado;
            labelRetencion.Text = "Retención";

            AplicarBordes(labelAval, ninguno, solido, solido, ninguno);
            Situar(labelAval, "labelAval", 0f, 0.625f, 2f, 0.1875f);
            labelAval.HyperLink = null;
            labelAval.Style = estiloCentrado;
            labelAval.Text = "Aval";

            AplicarBordes(label1, solido, solido, solido, ninguno);
            Situar(label1, "label1", 0f, 0.8125f, 2f, 0.1875f);
            label1.HyperLink = null;
            label1.Style = "ddo-char-set: 0; text-align: center; font-weight: bold; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            label1.Text = "Totales";

            // Sumas de importes por proveedor
            AplicarBordes(textBoxSumImporteEmp4, ninguno, ninguno, solido, solido);
            textBoxSumImporteEmp4.DataField = "ImporteEmp4";
            Situar(textBoxSumImporteEmp4, "textBoxSumImporteEmp4", 9.125f, 0.0625f, 1.875f, 0.1875f);
            textBoxSumImporteEmp4.OutputFormat = recursos.GetString("textBoxSumImporteEmp4.OutputFormat");
            textBoxSumImporteEmp4.Style = estiloImporte;
            textBoxSumImporteEmp4.Text = "Importe";

            AplicarBordes(textBoxSumImporteEmp3, ninguno, ninguno, solido, solido);
            textBoxSumImporteEmp3.DataField = "ImporteEmp3";
            Situar(textBoxSumImporteEmp3, "textBoxSumImporteEmp3", 7.25f, 0.0625f, 1.875f, 0.1875f);
            textBoxSumImporteEmp3.OutputFormat = recursos.GetString("textBoxSumImporteEmp3.OutputFormat");
            textBoxSumImporteEmp3.Style = estiloImporte;
            textBoxSumImporteEmp3.Text = "Importe";

            AplicarBordes(textBoxSumImporteEmp2, ninguno, ninguno, solido, solido);
            textBoxSumImporteEmp2.DataField = "ImporteEmp2";
            Situar(textBoxSumImporteEmp2, "textBoxSumImporteEmp2", 5.375f, 0.0625f, 1.875f, 0.1875f);
            textBoxSumImporteEmp2.OutputFormat = recursos.GetString("textBoxSumImporteEmp2.OutputFormat");
            textBoxSumImporteEmp2.Style = estiloImporte;
            textBoxSumImporteEmp2.Text = "Importe";

            AplicarBordes(textBoxSumImporteEmp1, ninguno, ninguno, solido, solido);
            textBoxSumImporteEmp1.DataField = "ImporteEmp1";
            Situar(textBoxSumImporteEmp1, "textBoxSumImporteEmp1", 3.5f, 0.0625f, 1.875f, 0.1979167f);
            textBoxSumImporteEmp1.OutputFormat = recursos.GetString("textBoxSumImporteEmp1.OutputFormat");
            textBoxSumImporteEmp1.Style = estiloImporte;
            textBoxSumImporteEmp1.Text = "Importe";

            AplicarBordes(textBoxSumaImporteSEE, ninguno, ninguno, solido, solido);
            textBoxSumaImporteSEE.DataField = "Importe";
            Situar(textBoxSumaImporteSEE, "textBoxSumaImporteSEE", 2f, 0.0625f, 1.5f, 0.1875f);
            textBoxSumaImporteSEE.OutputFormat = recursos.GetString("textBoxSumaImporteSEE.OutputFormat");
            textBoxSumaImporteSEE.Style = estiloImporte;
            textBoxSumaImporteSEE.Text = "Importe";

            AplicarBordes(labelSumas, ninguno, solido, solido, solido);
            Situar(labelSumas, "labelSumas", 0f, 0.0625f, 2f, 0.1875f);
            labelSumas.HyperLink = null;
            labelSumas.Style = estiloCentrado;
            labelSumas.Text = "Sumas";

            // Intereses
            AplicarBordes(textBoxIntereses1, ninguno, solido, solido, ninguno);
            Situar(textBoxIntereses1, "textBoxIntereses1", 3.5f, 0.25f, 1.875f, 0.1979167f);
            textBoxIntereses1.OutputFormat = recursos.GetString("textBoxIntereses1.OutputFormat");
            textBoxIntereses1.Style = estiloImporte;
            textBoxIntereses1.Text = "Intereses1";

            AplicarBordes(label5, solido, solido, solido, ninguno);
            Situar(label5, "label5", 2f, 0.25f, 1.5f, 0.75f);
            label5.HyperLink = null;
            label5.Style = estiloCentrado;
            label5.Text = "";

            AplicarBordes(textBoxIntereses2, ninguno, solido, solido, ninguno);
            Situar(textBoxIntereses2, "textBoxIntereses2", 5.375f, 0.25f, 1.875f, 0.1979167f);
            textBoxIntereses2.OutputFormat = recursos.GetString("textBoxIntereses2.OutputFormat");
            textBoxIntereses2.Style = estiloImporte;
            textBoxIntereses2.Text = "Intereses2";

            AplicarBordes(textBoxIntereses3, ninguno, solido, solido, ninguno);
            Situar(textBoxIntereses3, "textBoxIntereses3", 7.25f, 0.25f, 1.875f, 0.1979167f);
            textBoxIntereses3.OutputFormat = recursos.GetString("textBoxIntereses3.OutputFormat");
            textBoxIntereses3.Style = estiloImporte;
            textBoxIntereses3.Text = "Intereses3";

            AplicarBordes(textBoxIntereses4, ninguno, solido, solido, ninguno);
            Situar(textBoxIntereses4, "textBoxIntereses4", 9.125f, 0.25f, 1.875f, 0.1875f);
            textBoxIntereses4.OutputFormat = recursos.GetString("textBoxIntereses4.OutputFormat");
            textBoxIntereses4.Style = estiloImporte;
            textBoxIntereses4.Text = "Intereses4";

            // Retenciones
            AplicarBordes(textBoxValRetencion1, ninguno, solido, solido, ninguno);
            Situar(textBoxValRetencion1, "textBoxValRetencion1", 3.5f, 0.4375f, 1.875f, 0.1979167f);
            textBoxValRetencion1.OutputFormat = recursos.GetString("textBoxValRetencion1.OutputFormat");
            textBoxValRetencion1.Style = estiloImporte;
            textBoxValRetencion1.Text = "Retencion1";

            AplicarBordes(textBoxValRetencion2, ninguno, solido, solido, ninguno);
            Situar(textBoxValRetencion2, "textBoxValRetencion2", 5.375f, 0.4375f, 1.875f, 0.1979167f);
            textBoxValRetencion2.OutputFormat = recursos.GetString("textBoxValRetencion2.OutputFormat");
            textBoxValRetencion2.Style = estiloImporte;
            textBoxValRetencion2.Text = "Retencion2";

            AplicarBordes(textBoxValRetencion3, ninguno, solido, solido, ninguno);
            Situar(textBoxValRetencion3, "textBoxValRetencion3", 7.25f, 0.4375f, 1.875f, 0.1979167f);
            textBoxValRetencion3.OutputFormat = recursos.GetString("textBoxValRetencion3.OutputFormat");
            textBoxValRetencion3.Style = estiloImporte;
            textBoxValRetencion3.Text = "Retencion3";

            AplicarBordes(textBoxValRetencion4, ninguno, solido, solido, ninguno);
            Situar(textBoxValRetencion4, "textBoxValRetencion4", 9.125f, 0.4375f, 1.875f, 0.1979167f);
            textBoxValRetencion4.OutputFormat = recursos.GetString("textBoxValRetencion4.OutputFormat");
            textBoxValRetencion4.Style = estiloImporte;
            textBoxValRetencion4.Text = "Retencion4";

            // Avales
            AplicarBordes(textBoxValAval1, ninguno, solido, solido, ninguno);
            Situar(textBoxValAval1, "textBoxValAval1", 3.5f, 0.625f, 1.875f, 0.1979167f);
            textBoxValAval1.OutputFormat = recursos.GetString("textBoxValAval1.OutputFormat");
            textBoxValAval1.Style = estiloImporte;
            textBoxValAval1.Text = "Aval1";

            AplicarBordes(textBoxValAval4, ninguno, solido, solido, ninguno);
            Situar(textBoxValAval4, "textBoxValAval4", 9.125f, 0.625f, 1.875f, 0.1979167f);
            textBoxValAval4.OutputFormat = recursos.GetString("textBoxValAval4.OutputFormat");
            textBoxValAval4.Style = estiloImporte;
            textBoxValAval4.Text = "Aval4";

            AplicarBordes(textBoxValAval3, ninguno, solido, solido, ninguno);
            Situar(textBoxValAval3, "textBoxValAval3", 7.25f, 0.625f, 1.875f, 0.1979167f);
            textBoxValAval3.OutputFormat = recursos.GetString("textBoxValAval3.OutputFormat");
            textBoxValAval3.Style = estiloImporte;
            textBoxValAval3.Text = "Aval3";

            AplicarBordes(textBoxValAval2, ninguno, solido, solido, ninguno);
            Situar(textBoxValAval2, "textBoxValAval2", 5.375f, 0.625f, 1.875f, 0.1979167f);
            textBoxValAval2.OutputFormat = recursos.GetString("textBoxValAval2.OutputFormat");
            textBoxValAval2.Style = estiloImporte;
            textBoxValAval2.Text = "Aval2";

            // Total del primer proveedor
            AplicarBordes(textBoxTotalP1, solido, solido, solido, ninguno);
            textBoxTotalP1.Height = 0.1979167f;
            textBoxTotalP1.Left = 3.5f;
            textBoxTotalP1.Name = "textBoxTotalP1";
            textBoxTotalP1.OutputFormat = recursos.GetString("textBoxTotalP1.OutputFormat");
            textBoxTotalP1.Style = "text-align: right; font-weight: bold; font-size: 7pt; ";
            textBoxTotalP1.Text = "Total1";
        }
    }
}
