/*
 * Finishes the form's designer setup: sets its title, manual start position and close handler,
 * then ends batch initialization and resumes layout on the tab pages, panels, editors, grids and
 * error providers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;



using System.Drawing.Imaging;


using Infragistics.Shared;
using BradeRen;


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    /// <summary>
    /// Summary description for FormProductos.
    /// </summary>
    public partial class FormProductos : System.Windows.Forms.Form , Zalvovex.WinForms.Util.IScreenId
    {
        #region InitializeComponent
        
          /// <summary>
          /// Must run after every property is assigned, since each EndInit and ResumeLayout closes
          /// a paused setup; the form's own ResumeLayout comes last, once its children have
          /// finished.
          /// </summary>
          private void InitializeComponentPart8()
          {
        
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Productos";

            this.Closed += new System.EventHandler(this.FormProductos_Closed);

            this.objUltraTabPageControlProductos.ResumeLayout(false);
            this.objZalvovexPanelProducto_4.ResumeLayout(false);
            this.objZalvovexPanelProducto_6.ResumeLayout(false);
            this.objZalvovexPanelProducto_6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentajeITP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentajeInteres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAmortizacionAños)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoAmortizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroPrestamo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCuota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoInmovilizado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteInventario)).EndInit();
            this.objZalvovexPanelProducto_5.ResumeLayout(false);
            this.objZalvovexPanelProducto_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorHipoteca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieTechoMetroCuadrado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCreacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBloque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCoeficienteParticipacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcHipoteca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescipcionZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioAlquiler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPlanta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLetra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPortal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorRepercusionEuroPorM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosUtiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosConstruidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioVenta)).EndInit();
            this.objZalvovexPanelProducto_3.ResumeLayout(false);
            this.objZalvovexPanelProducto_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorReserva)).EndInit();
            this.objZalvovexPanelProducto_2.ResumeLayout(false);
            this.objZalvovexPanelProducto_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCategoriaProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorVemtaAlquiler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMuebles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCompras)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObservaciones)).EndInit();
            this.objZalvovexPanelCaracteristicas1_4.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorJardin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPiscina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoSuelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPaisaje)).EndInit();
            this.objZalvovexPanelCaracteristicas1_3.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAncho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieGarajeM2)).EndInit();
            this.objZalvovexPanelCaracteristicas1_2.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieAccesoPrivado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieJardin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieBajoRasante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieParcela)).EndInit();
            this.objZalvovexPanelCaracteristicas1_1.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieElementosComunes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosTerraza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosDespacho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosComedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosSalon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoChalet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosCocina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosOficio)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridResponsables)).EndInit();
            this.objZalvovexPanelCaracteristicas2_1.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas2_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaBaja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAlquilerPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaReserva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEntrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEscritura)).EndInit();
            this.objZalvovexPanelCaracteristicas2_2.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas2_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorHipotecaMaximaConcedida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaVentaInmobiliaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDatosRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTasaciones)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.objZalvovexGroupBoxCaracteristicasPromocion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCaracterísticasGenerales2)).EndInit();
            this.objZalvovexGroupBoxCaracteristicasGenerales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCaracterísticasGenerales1)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_4.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacionProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPostalProducto)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEMailPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostalPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacionPropietario)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCargasDePropiedad)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_3.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstadoBien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorGastosIBI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorComunidadMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAñosFinca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAñoRehabilitacion)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_2.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioNetoPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteComision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentajeComision)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_1.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCaptacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCaptador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFirmaAcuerdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorExclusiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCartelVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.objZalvovexPanelDatosCorretaje.ResumeLayout(false);
            this.objZalvovexPanelDatosCorretaje.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorComercial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorReposcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaTasacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObservacionTasador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorVentaRapida)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridComentarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNumeroDormitorios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPortal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlanta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLetra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBloque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCaracteristicaGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderVentaAlquiler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTipoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCategoriaProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderZona)).EndInit();
            this.objZalvovexPanelProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).EndInit();
            this.objZalvovexTabControlProductos.ResumeLayout(false);
            this.objZalvovexPanelProducto_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCompletaPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion InitializeComponent

    }
}
