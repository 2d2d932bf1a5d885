#region "Using"

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Zalvovex.WinForms.Util;

#endregion "Using"

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    /// <summary>
    /// Clase que muestra una ventana que muestra los datos de la entidad Promocion
    /// </summary>
    public partial class FormPromociones : Form, IScreenId
    {
        /// <summary>
        /// Metodo que inicializa los componentes de la ventana.
        /// </summary>
        private void InitializeComponentPart6()
        {
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            //
            // objZalvovexButtonAdelante
            //
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(632, 60);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 13;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(objZalvovexButtonAdelante_Click);
            //
            // objZalvovexButtonAtras
            //
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(496, 60);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 9;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(objZalvovexButtonAtras_Click);
            //
            // objZalvovexButtonPrimero
            //
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(464, 60);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 8;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(objZalvovexButtonPrimero_Click);
            //
            // objZalvovexTextEditorNumeroRegistro
            //
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(528, 61);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 10;
            //
            // objZalvovexLabelNumeroRegistro
            //
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(584, 64);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 12;
            //
            // objZalvovexButtonNuevaPromocion
            //
            this.objZalvovexButtonNuevaPromocion.Clave = false;
            this.objZalvovexButtonNuevaPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaPromocion.Location = new System.Drawing.Point(8, 60);
            this.objZalvovexButtonNuevaPromocion.ModificableDiseño = true;
            this.objZalvovexButtonNuevaPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaPromocion.ModificableVisible = true;
            this.objZalvovexButtonNuevaPromocion.Name = "objZalvovexButtonNuevaPromocion";
            this.objZalvovexButtonNuevaPromocion.Size = new System.Drawing.Size(128, 23);
            this.objZalvovexButtonNuevaPromocion.SoloLectura = false;
            this.objZalvovexButtonNuevaPromocion.TabIndex = 4;
            this.objZalvovexButtonNuevaPromocion.Text = "Nueva Promoción";
            this.objZalvovexButtonNuevaPromocion.Click += new System.EventHandler(objZalvovexButtonNuevaPromocion_Click);
            //
            // objZalvovexLabelDe
            //
            appearance37.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance37;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(568, 64);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 11;
            this.objZalvovexLabelDe.Text = "de";
            //
            // objZalvovexButtonRefrescarPromocion
            //
            this.objZalvovexButtonRefrescarPromocion.Clave = false;
            this.objZalvovexButtonRefrescarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescarPromocion.Location = new System.Drawing.Point(368, 60);
            this.objZalvovexButtonRefrescarPromocion.ModificableDiseño = true;
            this.objZalvovexButtonRefrescarPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescarPromocion.ModificableVisible = true;
            this.objZalvovexButtonRefrescarPromocion.Name = "objZalvovexButtonRefrescarPromocion";
            this.objZalvovexButtonRefrescarPromocion.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonRefrescarPromocion.SoloLectura = false;
            this.objZalvovexButtonRefrescarPromocion.TabIndex = 7;
            this.objZalvovexButtonRefrescarPromocion.Text = "Refrescar";
            this.objZalvovexButtonRefrescarPromocion.Click += new System.EventHandler(objZalvovexButtonRefrescarPromocion_Click);
            //
            // objZalvovexButtonConfirmarPromocion
            //
            this.objZalvovexButtonConfirmarPromocion.Clave = false;
            this.objZalvovexButtonConfirmarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmarPromocion.Location = new System.Drawing.Point(272, 60);
            this.objZalvovexButtonConfirmarPromocion.ModificableDiseño = true;
            this.objZalvovexButtonConfirmarPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmarPromocion.ModificableVisible = true;
            this.objZalvovexButtonConfirmarPromocion.Name = "objZalvovexButtonConfirmarPromocion";
            this.objZalvovexButtonConfirmarPromocion.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonConfirmarPromocion.SoloLectura = false;
            this.objZalvovexButtonConfirmarPromocion.TabIndex = 6;
            this.objZalvovexButtonConfirmarPromocion.Text = "Confirmar";
            this.objZalvovexButtonConfirmarPromocion.Click += new System.EventHandler(objZalvovexButtonConfirmarPromocion_Click);
            //
            // objZalvovexTabControlPromociones
            //
            this.objZalvovexTabControlPromociones.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexTabControlPromociones.Clave = false;
            this.objZalvovexTabControlPromociones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlPromociones.Controls.Add(this.UltraTabSharedControlsPage1);
            this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl4);
            this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl5);
            this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl6);
            this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl7);
            this.objZalvovexTabControlPromociones.Location = new System.Drawing.Point(8, 112);
            this.objZalvovexTabControlPromociones.ModificableDiseño = true;
            this.objZalvovexTabControlPromociones.ModificableHabilitado = true;
            this.objZalvovexTabControlPromociones.ModificableVisible = true;
            this.objZalvovexTabControlPromociones.Name = "objZalvovexTabControlPromociones";
            this.objZalvovexTabControlPromociones.SharedControlsPage = this.UltraTabSharedControlsPage1;
            this.objZalvovexTabControlPromociones.Size = new System.Drawing.Size(744, 464);
            this.objZalvovexTabControlPromociones.SoloLectura = false;
            this.objZalvovexTabControlPromociones.TabIndex = 0;
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "General";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "Arquitectos";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Estadísticos/Polígonos";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Fecha Entrega/D. Constructivos";
            ultraTab6.TabPage = this.ultraTabPageControl5;
            ultraTab6.Text = "Superficies Construidas";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "Contrato/Notario";
            ultraTab1.TabPage = this.ultraTabPageControl7;
            ultraTab1.Text = "Dir. Definitiva";
            this.objZalvovexTabControlPromociones.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab4,
            ultraTab3,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab1});
            this.objZalvovexTabControlPromociones.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objZalvovexTabControlPromociones_SelectedTabChanged);
            //
            // UltraTabSharedControlsPage1
            //
            this.UltraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.UltraTabSharedControlsPage1.Name = "UltraTabSharedControlsPage1";
            this.UltraTabSharedControlsPage1.Size = new System.Drawing.Size(740, 438);
            //
            // objErrorProviderEmpresa
            //
            this.objErrorProviderEmpresa.ContainerControl = this;
            //
            // objErrorProviderPostal
            //
            this.objErrorProviderPostal.ContainerControl = this;
            //
            // objErrorProviderZona
            //
            this.objErrorProviderZona.ContainerControl = this;
            //
            // objErrorProviderFase
            //
            this.objErrorProviderFase.ContainerControl = this;
            //
            // objErrorProviderBanco
            //
            this.objErrorProviderBanco.ContainerControl = this;
            //
            // objErrorProviderAgencia
            //
            this.objErrorProviderAgencia.ContainerControl = this;
            //
            // objErrorProviderCodigoPromocion
            //
            this.objErrorProviderCodigoPromocion.ContainerControl = this;
            //
            // objErrorProviderGridArquitectos
            //
            this.objErrorProviderGridArquitectos.ContainerControl = this;
            //
            // objLabel_Posicion
            //
            this.objLabel_Posicion.Location = new System.Drawing.Point(16, 96);
            this.objLabel_Posicion.Name = "objLabel_Posicion";
            this.objLabel_Posicion.Size = new System.Drawing.Size(8, 8);
            this.objLabel_Posicion.TabIndex = 19;
            //
            // objErrorProviderTabGeneral
            //
            this.objErrorProviderTabGeneral.ContainerControl = this;
            //
            // objErrorProviderTabArquitectos
            //
            this.objErrorProviderTabArquitectos.ContainerControl = this;
            //
            // objErrorProviderPromocion
            //
            this.objErrorProviderPromocion.ContainerControl = this;
            //
            // objErrorProviderDomiciliacion
            //
            this.objErrorProviderDomiciliacion.ContainerControl = this;
            //
            // objErrorProviderPostalNotario
            //
            this.objErrorProviderPostalNotario.ContainerControl = this;
            //
            // objErrorProviderPostalNotaria
            //
            this.objErrorProviderPostalNotaria.ContainerControl = this;
            //
            // objErrorProviderTabNotaria
            //
            this.objErrorProviderTabNotaria.ContainerControl = this;
            //
            // objErrorProviderGridDireccionDefinitiva
            //
            this.objErrorProviderGridDireccionDefinitiva.ContainerControl = this;
            //
            // objErrorProviderTabDireccionDefinitiva
            //
            this.objErrorProviderTabDireccionDefinitiva.ContainerControl = this;
            //
            // objErrorProviderTabFechaEntrega
            //
            this.objErrorProviderTabFechaEntrega.ContainerControl = this;
            //
            // objErrorProviderGridFechaEntrega
            //
            this.objErrorProviderGridFechaEntrega.ContainerControl = this;
            //
            // objErrorProviderGridConstructivos
            //
            this.objErrorProviderGridConstructivos.ContainerControl = this;
            //
            // objErrorProviderGridSuperficies
            //
            this.objErrorProviderGridSuperficies.ContainerControl = this;
            //
            // objErrorProviderTabSuperficies
            //
            this.objErrorProviderTabSuperficies.ContainerControl = this;
            //
            // objErrorProviderExisteObra
            //
            this.objErrorProviderExisteObra.ContainerControl = this;
            //
            // FormPromociones
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(768, 581);
            this.Controls.Add(this.objLabel_Posicion);
            this.Controls.Add(this.objZalvovexTabControlPromociones);
            this.Controls.Add(this.objZalvovexButtonEliminarPromocion);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexButtonNuevaPromocion);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescarPromocion);
            this.Controls.Add(this.objZalvovexButtonConfirmarPromocion);
            this.Controls.Add(this.objZalvovexPanelCabecera);
            this.Name = "FormPromociones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormPromociones";
            this.Closed += new System.EventHandler(FormPromociones_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(FormPromociones_Closing);
            this.Load += new System.EventHandler(FormPromociones_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexPanelPrecios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioTrastero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioGaraje)).EndInit();
            this.objZalvovexPanelFechas.ResumeLayout(false);
            this.objZalvovexPanelFechas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDatosObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCalProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaLiqObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFinObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumExoCalProv)).EndInit();
            this.objZalvovexPanelBancos.ResumeLayout(false);
            this.objZalvovexPanelBancos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorInteres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEntrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAseguradora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPrestamo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBanco)).EndInit();
            this.objZalvovexPanelDatosGenerales.ResumeLayout(false);
            this.objZalvovexPanelDatosGenerales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAquitectos)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosPoligono.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPertenecia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSistema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorParcela)).EndInit();
            this.objZalvovexGroupBoxLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArchivo)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalPromocion)).EndInit();
            this.objZalvovexGroupBoxDatosEstadisticos.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosEstadisticos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalLocales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroLocales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalChalets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalOficinas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalGarajes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalTrasteros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotalViviendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroChalets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroOficinas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroGarajes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroTrasteros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumeroVivienda)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosConstructivos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridConstructivos)).EndInit();
            this.objZalvovexGroupBoxFechaEntrega.ResumeLayout(false);
            this.objZalvovexGroupBoxFechaEntrega.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFechaEntrega)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.objZalvovexGroupBoxOtrasSuperficies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSuperficies)).EndInit();
            this.objZalvovexPanelSuperficies.ResumeLayout(false);
            this.objZalvovexPanelSuperficies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorETotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorET)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSV)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosNotario.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosNotario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoNotaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionNotaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDomiciliacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomiciliacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPersonaContacto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacionNotaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNotaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostalNotaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostalNotaria)).EndInit();
            this.objZalvovexGroupBoxDatosContrato.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosJudiciales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacionJudicial)).EndInit();
            this.objZalvovexGroupBoxDatosHipoteca.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosHipoteca.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroProtocolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNotarioPoblacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreNotario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostalNotario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostalNotario)).EndInit();
            this.objZalvovexGroupBoxDatosConstructor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionConstructora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreConstructora)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDireccionDefinitiva)).EndInit();
            this.objZalvovexPanelCabecera.ResumeLayout(false);
            this.objZalvovexPanelCabecera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLecturaPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlPromociones)).EndInit();
            this.objZalvovexTabControlPromociones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridArquitectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabArquitectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDomiciliacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostalNotario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostalNotaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabNotaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridDireccionDefinitiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabDireccionDefinitiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabFechaEntrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFechaEntrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridConstructivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridSuperficies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabSuperficies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderExisteObra)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
