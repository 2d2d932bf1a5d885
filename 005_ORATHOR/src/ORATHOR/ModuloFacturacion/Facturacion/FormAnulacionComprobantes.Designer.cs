namespace ORATHOR.ModuloFacturacion.Facturacion
{
    partial class FormAnulacionComprobantes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private WelriTor.ZalvovexGroupBox zalvovexGroupBox5;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosFactura;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNroId;
        private WelriTor.ZalvovexLabel zalvovexLabel27;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNomCli;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaFac;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNroFac;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodCli;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexComboEditor objZalvovexComboTipoComp;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaAnulac;
        private WelriTor.ZalvovexLabel zalvovexLabel31;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumSerie3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumSerie2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNroAutorizacion;
        private WelriTor.ZalvovexLabel zalvovexLabel25;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumSerie1;
        private WelriTor.ZalvovexLabel zalvovexLabel26;
        private System.Windows.Forms.ErrorProvider objErrorProviderNroAuto;
        private System.Windows.Forms.ErrorProvider objErrorProviderFechaAnulac;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorEliminar;
    }
}
