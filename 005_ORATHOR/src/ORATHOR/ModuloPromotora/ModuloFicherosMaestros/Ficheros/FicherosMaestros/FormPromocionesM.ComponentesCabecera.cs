/*
 * Builds part of the promotions window: the terminations, components and extras grids, a ten-tab
 * control, record navigation buttons and the code header panel, and wires each control's event
 * handlers.
 */
#region Directivas

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing.Printing;

#endregion

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	#region FrmPromocionesM
	/// <summary>
	/// Ventana utilizada para administrar las PROMOCIONES
	/// </summary>
	public partial class FormPromocionesM : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{

		#region Diseñador

		/// <summary>
		/// Ends with ResumeLayout and EndInit calls on other controls, so it must run after those
		/// controls began initializing.
		/// </summary>
		private void InitializeComponentPart6()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl1_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl3_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl4_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl5_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl6_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl7_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl8_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl9_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl10_UltraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab _ultraTabPageControl11_UltraTab;
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl10.Size = new System.Drawing.Size(748, 446);
			this.objZalvovexGroupBoxTerminaciones.Clave = false;
			this.objZalvovexGroupBoxTerminaciones.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxTerminaciones.Controls.Add(this.objZalvovexGroupBoxTerminacion);
			this.objZalvovexGroupBoxTerminaciones.Controls.Add(this.objZalvovexGroupBoxComponentes);
			this.objZalvovexGroupBoxTerminaciones.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexGroupBoxTerminaciones.ModificableDiseño = true;
			this.objZalvovexGroupBoxTerminaciones.ModificableHabilitado = true;
			this.objZalvovexGroupBoxTerminaciones.ModificableVisible = true;
			this.objZalvovexGroupBoxTerminaciones.Name = "objZalvovexGroupBoxTerminaciones";
			this.objZalvovexGroupBoxTerminaciones.ZalvovexVisible = true;
			this.objZalvovexGroupBoxTerminaciones.Size = new System.Drawing.Size(730, 224);
			this.objZalvovexGroupBoxTerminaciones.SoloLectura = false;
			this.objZalvovexGroupBoxTerminaciones.TabIndex = 5;
			this.objZalvovexGroupBoxTerminaciones.TabStop = false;
			this.objZalvovexGroupBoxTerminaciones.Text = "Terminaciones";
			// 
			// objZalvovexGroupBoxTerminacion
			// 
			this.objZalvovexGroupBoxTerminacion.Clave = false;
			this.objZalvovexGroupBoxTerminacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxTerminacion.Controls.Add(this.objZalvovexButtonNuevaTerminacion);
			this.objZalvovexGroupBoxTerminacion.Controls.Add(this.objZalvovexWinGridTerminacion);
			this.objZalvovexGroupBoxTerminacion.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexGroupBoxTerminacion.ModificableDiseño = true;
			this.objZalvovexGroupBoxTerminacion.ModificableHabilitado = true;
			this.objZalvovexGroupBoxTerminacion.ModificableVisible = true;
			this.objZalvovexGroupBoxTerminacion.Name = "objZalvovexGroupBoxTerminacion";
			this.objZalvovexGroupBoxTerminacion.ZalvovexVisible = true;
			this.objZalvovexGroupBoxTerminacion.Size = new System.Drawing.Size(336, 200);
			this.objZalvovexGroupBoxTerminacion.SoloLectura = false;
			this.objZalvovexGroupBoxTerminacion.TabIndex = 4;
			this.objZalvovexGroupBoxTerminacion.TabStop = false;
			this.objZalvovexGroupBoxTerminacion.Text = "Terminación";
			// 
			// objZalvovexButtonNuevaTerminacion
			// 
			this.objZalvovexButtonNuevaTerminacion.Clave = false;
			this.objZalvovexButtonNuevaTerminacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaTerminacion.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonNuevaTerminacion.ModificableDiseño = true;
			this.objZalvovexButtonNuevaTerminacion.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaTerminacion.ModificableVisible = true;
			this.objZalvovexButtonNuevaTerminacion.Name = "objZalvovexButtonNuevaTerminacion";
			this.objZalvovexButtonNuevaTerminacion.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaTerminacion.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaTerminacion.SoloLectura = false;
			this.objZalvovexButtonNuevaTerminacion.TabIndex = 2;
			this.objZalvovexButtonNuevaTerminacion.Text = "Nueva Línea";
			this.objZalvovexButtonNuevaTerminacion.Click += new System.EventHandler(this.objZalvovexButtonNuevaTerminacion_Click);
			// 
			// objZalvovexWinGridTerminacion
			// 
			this.objZalvovexWinGridTerminacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridTerminacion.Clave = false;
			this.objZalvovexWinGridTerminacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridTerminacion.EventCounter = 0;
			this.objZalvovexWinGridTerminacion.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridTerminacion.ModificableDiseño = true;
			this.objZalvovexWinGridTerminacion.ModificableHabilitado = true;
			this.objZalvovexWinGridTerminacion.ModificableVisible = false;
			this.objZalvovexWinGridTerminacion.Name = "objZalvovexWinGridTerminacion";
			this.objZalvovexWinGridTerminacion.ZalvovexVisible = true;
			this.objZalvovexWinGridTerminacion.Size = new System.Drawing.Size(312, 144);
			this.objZalvovexWinGridTerminacion.SoloLectura = false;
			this.objZalvovexWinGridTerminacion.TabIndex = 3;
			this.objZalvovexWinGridTerminacion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridTerminacion.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridTerminacion_AfterRowInsert);
			this.objZalvovexWinGridTerminacion.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.objZalvovexWinGridTerminacion_AfterSelectChange);
			// 
			// objZalvovexGroupBoxComponentes
			// 
			this.objZalvovexGroupBoxComponentes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexGroupBoxComponentes.Clave = false;
			this.objZalvovexGroupBoxComponentes.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxComponentes.Controls.Add(this.objZalvovexButtonNuevoComponente);
			this.objZalvovexGroupBoxComponentes.Controls.Add(this.objZalvovexWinGridComponentes);
			this.objZalvovexGroupBoxComponentes.Location = new System.Drawing.Point(350, 16);
			this.objZalvovexGroupBoxComponentes.ModificableDiseño = true;
			this.objZalvovexGroupBoxComponentes.ModificableHabilitado = true;
			this.objZalvovexGroupBoxComponentes.ModificableVisible = true;
			this.objZalvovexGroupBoxComponentes.Name = "objZalvovexGroupBoxComponentes";
			this.objZalvovexGroupBoxComponentes.ZalvovexVisible = true;
			this.objZalvovexGroupBoxComponentes.Size = new System.Drawing.Size(374, 200);
			this.objZalvovexGroupBoxComponentes.SoloLectura = false;
			this.objZalvovexGroupBoxComponentes.TabIndex = 5;
			this.objZalvovexGroupBoxComponentes.TabStop = false;
			this.objZalvovexGroupBoxComponentes.Text = "Componentes";
			// 
			// objZalvovexButtonNuevoComponente
			// 
			this.objZalvovexButtonNuevoComponente.Clave = false;
			this.objZalvovexButtonNuevoComponente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoComponente.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonNuevoComponente.ModificableDiseño = true;
			this.objZalvovexButtonNuevoComponente.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoComponente.ModificableVisible = true;
			this.objZalvovexButtonNuevoComponente.Name = "objZalvovexButtonNuevoComponente";
			this.objZalvovexButtonNuevoComponente.ZalvovexVisible = true;
			this.objZalvovexButtonNuevoComponente.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevoComponente.SoloLectura = false;
			this.objZalvovexButtonNuevoComponente.TabIndex = 2;
			this.objZalvovexButtonNuevoComponente.Text = "Nueva Línea";
			this.objZalvovexButtonNuevoComponente.Click += new System.EventHandler(this.objZalvovexButtonNuevoComponente_Click);
			// 
			// objZalvovexWinGridComponentes
			// 
			this.objZalvovexWinGridComponentes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridComponentes.Clave = false;
			this.objZalvovexWinGridComponentes.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridComponentes.EventCounter = 0;
			this.objZalvovexWinGridComponentes.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridComponentes.ModificableDiseño = true;
			this.objZalvovexWinGridComponentes.ModificableHabilitado = true;
			this.objZalvovexWinGridComponentes.ModificableVisible = false;
			this.objZalvovexWinGridComponentes.Name = "objZalvovexWinGridComponentes";
			this.objZalvovexWinGridComponentes.ZalvovexVisible = true;
			this.objZalvovexWinGridComponentes.Size = new System.Drawing.Size(350, 144);
			this.objZalvovexWinGridComponentes.SoloLectura = false;
			this.objZalvovexWinGridComponentes.TabIndex = 3;
			this.objZalvovexWinGridComponentes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridComponentes.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridComponentes_AfterRowInsert);
			// 
			// objZalvovexGroupBoxExtras
			// 
			this.objZalvovexGroupBoxExtras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexGroupBoxExtras.Clave = false;
			this.objZalvovexGroupBoxExtras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxExtras.Controls.Add(this.objZalvovexButtonNuevaExtra);
			this.objZalvovexGroupBoxExtras.Controls.Add(this.objZalvovexWinGridExtras);
			this.objZalvovexGroupBoxExtras.Location = new System.Drawing.Point(8, 240);
			this.objZalvovexGroupBoxExtras.ModificableDiseño = true;
			this.objZalvovexGroupBoxExtras.ModificableHabilitado = true;
			this.objZalvovexGroupBoxExtras.ModificableVisible = true;
			this.objZalvovexGroupBoxExtras.Name = "objZalvovexGroupBoxExtras";
			this.objZalvovexGroupBoxExtras.ZalvovexVisible = true;
			this.objZalvovexGroupBoxExtras.Size = new System.Drawing.Size(730, 200);
			this.objZalvovexGroupBoxExtras.SoloLectura = false;
			this.objZalvovexGroupBoxExtras.TabIndex = 4;
			this.objZalvovexGroupBoxExtras.TabStop = false;
			this.objZalvovexGroupBoxExtras.Text = "Extras";
			// 
			// objZalvovexButtonNuevaExtra
			// 
			this.objZalvovexButtonNuevaExtra.Clave = false;
			this.objZalvovexButtonNuevaExtra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaExtra.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonNuevaExtra.ModificableDiseño = true;
			this.objZalvovexButtonNuevaExtra.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaExtra.ModificableVisible = true;
			this.objZalvovexButtonNuevaExtra.Name = "objZalvovexButtonNuevaExtra";
			this.objZalvovexButtonNuevaExtra.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaExtra.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaExtra.SoloLectura = false;
			this.objZalvovexButtonNuevaExtra.TabIndex = 2;
			this.objZalvovexButtonNuevaExtra.Text = "Nueva Línea";
			this.objZalvovexButtonNuevaExtra.Click += new System.EventHandler(this.objZalvovexButtonNuevaExtra_Click);
			// 
			// objZalvovexWinGridExtras
			// 
			this.objZalvovexWinGridExtras.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridExtras.Clave = false;
			this.objZalvovexWinGridExtras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridExtras.EventCounter = 0;
			this.objZalvovexWinGridExtras.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridExtras.ModificableDiseño = true;
			this.objZalvovexWinGridExtras.ModificableHabilitado = true;
			this.objZalvovexWinGridExtras.ModificableVisible = false;
			this.objZalvovexWinGridExtras.Name = "objZalvovexWinGridExtras";
			this.objZalvovexWinGridExtras.ZalvovexVisible = true;
			this.objZalvovexWinGridExtras.Size = new System.Drawing.Size(706, 147);
			this.objZalvovexWinGridExtras.SoloLectura = false;
			this.objZalvovexWinGridExtras.TabIndex = 3;
			this.objZalvovexWinGridExtras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridExtras.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridExtras_AfterRowInsert);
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
			// objErrorProviderEmpresa
			// 
			this.objErrorProviderEmpresa.ContainerControl = this;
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
			this.objLabel_Posicion.Location = new System.Drawing.Point(16, 88);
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
			// objErrorProviderGridCaracteristicasGen
			// 
			this.objErrorProviderGridCaracteristicasGen.ContainerControl = this;
			// 
			// objErrorProviderTabCaracteriticas
			// 
			this.objErrorProviderTabCaracteriticas.ContainerControl = this;
			// 
			// objErrorProviderGridRestricciones
			// 
			this.objErrorProviderGridRestricciones.ContainerControl = this;
			// 
			// objErrorProviderTabRestricciones
			// 
			this.objErrorProviderTabRestricciones.ContainerControl = this;
			// 
			// objErrorProviderBanco
			// 
			this.objErrorProviderBanco.ContainerControl = this;
			// 
			// objErrorProviderAgencia
			// 
			this.objErrorProviderAgencia.ContainerControl = this;
			// 
			// objErrorProviderGridTerminacion
			// 
			this.objErrorProviderGridTerminacion.ContainerControl = this;
			// 
			// objErrorProviderGridComponentes
			// 
			this.objErrorProviderGridComponentes.ContainerControl = this;
			// 
			// objErrorProviderGridExtras
			// 
			this.objErrorProviderGridExtras.ContainerControl = this;
			// 
			// objErrorProviderTabTerminaciones
			// 
			this.objErrorProviderTabTerminaciones.ContainerControl = this;
			// 
			// objErrorProviderTabEstadistico
			// 
			this.objErrorProviderTabEstadistico.ContainerControl = this;
			// 
			// objErrorProviderLogoPromocion
			// 
			this.objErrorProviderLogoPromocion.ContainerControl = this;
			// 
			// objErrorProviderGridResponsable
			// 
			this.objErrorProviderGridResponsable.ContainerControl = this;
			// 
			// objZalvovexUltraPictureBoxImagenPreliminar
			// 
			this.objZalvovexUltraPictureBoxImagenPreliminar.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxImagenPreliminar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexUltraPictureBoxImagenPreliminar.Clave = false;
			this.objZalvovexUltraPictureBoxImagenPreliminar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxImagenPreliminar.Location = new System.Drawing.Point(650, 8);
			this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxImagenPreliminar.Name = "objZalvovexUltraPictureBoxImagenPreliminar";
			this.objZalvovexUltraPictureBoxImagenPreliminar.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxImagenPreliminar.Size = new System.Drawing.Size(96, 72);
			this.objZalvovexUltraPictureBoxImagenPreliminar.SoloLectura = false;
			this.objZalvovexUltraPictureBoxImagenPreliminar.TabIndex = 20;
			// 
			// objZalvovexTabControlPromociones
			// 
			this.objZalvovexTabControlPromociones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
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
			this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl8);
			this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl9);
			this.objZalvovexTabControlPromociones.Controls.Add(this.ultraTabPageControl10);
			this.objZalvovexTabControlPromociones.Location = new System.Drawing.Point(8, 104);
			this.objZalvovexTabControlPromociones.ModificableDiseño = true;
			this.objZalvovexTabControlPromociones.ModificableHabilitado = true;
			this.objZalvovexTabControlPromociones.ModificableVisible = true;
			this.objZalvovexTabControlPromociones.Name = "objZalvovexTabControlPromociones";
			this.objZalvovexTabControlPromociones.SharedControlsPage = this.UltraTabSharedControlsPage1;
			this.objZalvovexTabControlPromociones.ZalvovexVisible = true;
			this.objZalvovexTabControlPromociones.Size = new System.Drawing.Size(752, 472);
			this.objZalvovexTabControlPromociones.SoloLectura = false;
			this.objZalvovexTabControlPromociones.TabIndex = 0;
			_ultraTabPageControl1_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl3_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl4_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl5_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl6_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl7_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl8_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl9_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl10_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			_ultraTabPageControl11_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			// 
			// _ultraTabPageControl1_UltraTab
			// 
			_ultraTabPageControl1_UltraTab.TabPage = this.ultraTabPageControl1;
			_ultraTabPageControl1_UltraTab.Text = "General";
			// 
			// _ultraTabPageControl3_UltraTab
			// 
			_ultraTabPageControl3_UltraTab.TabPage = this.ultraTabPageControl2;
			_ultraTabPageControl3_UltraTab.Text = "Arquitectos/Responsables";
			// 
			// _ultraTabPageControl4_UltraTab
			// 
			_ultraTabPageControl4_UltraTab.TabPage = this.ultraTabPageControl3;
			_ultraTabPageControl4_UltraTab.Text = "Estadísticos/Polígonos";
			// 
			// _ultraTabPageControl5_UltraTab
			// 
			_ultraTabPageControl5_UltraTab.TabPage = this.ultraTabPageControl4;
			_ultraTabPageControl5_UltraTab.Text = "Fecha Entrega/D. Constructivos";
			// 
			// _ultraTabPageControl6_UltraTab
			// 
			_ultraTabPageControl6_UltraTab.TabPage = this.ultraTabPageControl5;
			_ultraTabPageControl6_UltraTab.Text = "Superficies Construidas";
			// 
			// _ultraTabPageControl7_UltraTab
			// 
			_ultraTabPageControl7_UltraTab.TabPage = this.ultraTabPageControl6;
			_ultraTabPageControl7_UltraTab.Text = "Contrato/Notario";
			// 
			// _ultraTabPageControl8_UltraTab
			// 
			_ultraTabPageControl8_UltraTab.TabPage = this.ultraTabPageControl7;
			_ultraTabPageControl8_UltraTab.Text = "Dir. Definitiva";
			// 
			// _ultraTabPageControl9_UltraTab
			// 
			_ultraTabPageControl9_UltraTab.TabPage = this.ultraTabPageControl8;
			_ultraTabPageControl9_UltraTab.Text = "Características";
			// 
			// _ultraTabPageControl10_UltraTab
			// 
			_ultraTabPageControl10_UltraTab.TabPage = this.ultraTabPageControl9;
			_ultraTabPageControl10_UltraTab.Text = "Restricciones Contratación";
			// 
			// _ultraTabPageControl11_UltraTab
			// 
			_ultraTabPageControl11_UltraTab.TabPage = this.ultraTabPageControl10;
			_ultraTabPageControl11_UltraTab.Text = "Terminaciones/Extras";
			this.objZalvovexTabControlPromociones.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            _ultraTabPageControl1_UltraTab,
            _ultraTabPageControl3_UltraTab,
            _ultraTabPageControl4_UltraTab,
            _ultraTabPageControl5_UltraTab,
            _ultraTabPageControl6_UltraTab,
            _ultraTabPageControl7_UltraTab,
            _ultraTabPageControl8_UltraTab,
            _ultraTabPageControl9_UltraTab,
            _ultraTabPageControl10_UltraTab,
            _ultraTabPageControl11_UltraTab});
			this.objZalvovexTabControlPromociones.TabStop = false;
			this.objZalvovexTabControlPromociones.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objZalvovexTabControlPromociones_SelectedTabChanged);
			// 
			// UltraTabSharedControlsPage1
			// 
			this.UltraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.UltraTabSharedControlsPage1.Name = "UltraTabSharedControlsPage1";
			this.UltraTabSharedControlsPage1.Size = new System.Drawing.Size(748, 446);
			// 
			// objZalvovexButtonEliminarPromocion
			// 
			this.objZalvovexButtonEliminarPromocion.Clave = false;
			this.objZalvovexButtonEliminarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonEliminarPromocion.Location = new System.Drawing.Point(136, 8);
			this.objZalvovexButtonEliminarPromocion.ModificableDiseño = true;
			this.objZalvovexButtonEliminarPromocion.ModificableHabilitado = true;
			this.objZalvovexButtonEliminarPromocion.ModificableVisible = true;
			this.objZalvovexButtonEliminarPromocion.Name = "objZalvovexButtonEliminarPromocion";
			this.objZalvovexButtonEliminarPromocion.ZalvovexVisible = true;
			this.objZalvovexButtonEliminarPromocion.Size = new System.Drawing.Size(130, 23);
			this.objZalvovexButtonEliminarPromocion.SoloLectura = false;
			this.objZalvovexButtonEliminarPromocion.TabIndex = 5;
			this.objZalvovexButtonEliminarPromocion.Text = "Eliminar Promoción";
			this.objZalvovexButtonEliminarPromocion.Click += new System.EventHandler(this.objZalvovexButtonEliminarPromocion_Click);
			// 
			// objZalvovexButtonUltimo
			// 
			this.objZalvovexButtonUltimo.Clave = false;
			this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(606, 8);
			this.objZalvovexButtonUltimo.ModificableDiseño = true;
			this.objZalvovexButtonUltimo.ModificableHabilitado = true;
			this.objZalvovexButtonUltimo.ModificableVisible = true;
			this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
			this.objZalvovexButtonUltimo.ZalvovexVisible = true;
			this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
			this.objZalvovexButtonUltimo.SoloLectura = false;
			this.objZalvovexButtonUltimo.TabIndex = 14;
			this.objZalvovexButtonUltimo.Text = ">>";
			this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
			// 
			// objZalvovexButtonAdelante
			// 
			this.objZalvovexButtonAdelante.Clave = false;
			this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(582, 8);
			this.objZalvovexButtonAdelante.ModificableDiseño = true;
			this.objZalvovexButtonAdelante.ModificableHabilitado = true;
			this.objZalvovexButtonAdelante.ModificableVisible = true;
			this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
			this.objZalvovexButtonAdelante.ZalvovexVisible = true;
			this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAdelante.SoloLectura = false;
			this.objZalvovexButtonAdelante.TabIndex = 13;
			this.objZalvovexButtonAdelante.Text = ">";
			this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
			// 
			// objZalvovexButtonAtras
			// 
			this.objZalvovexButtonAtras.Clave = false;
			this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAtras.Location = new System.Drawing.Point(507, 8);
			this.objZalvovexButtonAtras.ModificableDiseño = true;
			this.objZalvovexButtonAtras.ModificableHabilitado = true;
			this.objZalvovexButtonAtras.ModificableVisible = true;
			this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
			this.objZalvovexButtonAtras.ZalvovexVisible = true;
			this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAtras.SoloLectura = false;
			this.objZalvovexButtonAtras.TabIndex = 9;
			this.objZalvovexButtonAtras.Text = "<";
			this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
			// 
			// objZalvovexButtonPrimero
			// 
			this.objZalvovexButtonPrimero.Clave = false;
			this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(475, 8);
			this.objZalvovexButtonPrimero.ModificableDiseño = true;
			this.objZalvovexButtonPrimero.ModificableHabilitado = true;
			this.objZalvovexButtonPrimero.ModificableVisible = true;
			this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
			this.objZalvovexButtonPrimero.ZalvovexVisible = true;
			this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
			this.objZalvovexButtonPrimero.SoloLectura = false;
			this.objZalvovexButtonPrimero.TabIndex = 8;
			this.objZalvovexButtonPrimero.Text = "<<";
			this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
			// 
			// objZalvovexTextEditorNumeroRegistro
			// 
			this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
			this.objZalvovexTextEditorNumeroRegistro.Clave = false;
			this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(534, 10);
			this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
			this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
			this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
			this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistro.TabIndex = 10;
			// 
			// objZalvovexLabelNumeroRegistro
			// 
			this.objZalvovexLabelNumeroRegistro.Clave = false;
			this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(531, 14);
			this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
			this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
			this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
			this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(40, 14);
			this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
			this.objZalvovexLabelNumeroRegistro.TabIndex = 12;
			// 
			// objZalvovexButtonNuevaPromocion
			// 
			this.objZalvovexButtonNuevaPromocion.Clave = false;
			this.objZalvovexButtonNuevaPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaPromocion.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButtonNuevaPromocion.ModificableDiseño = true;
			this.objZalvovexButtonNuevaPromocion.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaPromocion.ModificableVisible = true;
			this.objZalvovexButtonNuevaPromocion.Name = "objZalvovexButtonNuevaPromocion";
			this.objZalvovexButtonNuevaPromocion.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaPromocion.Size = new System.Drawing.Size(125, 23);
			this.objZalvovexButtonNuevaPromocion.SoloLectura = false;
			this.objZalvovexButtonNuevaPromocion.TabIndex = 4;
			this.objZalvovexButtonNuevaPromocion.Text = "Nueva Promoción";
			this.objZalvovexButtonNuevaPromocion.Click += new System.EventHandler(this.objZalvovexButtonNuevaPromocion_Click);
			// 
			// objZalvovexLabelDe
			// 
			appearance51.TextHAlignAsString = "Left";
			this.objZalvovexLabelDe.Appearance = appearance51;
			this.objZalvovexLabelDe.Clave = false;
			this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDe.Location = new System.Drawing.Point(542, 13);
			this.objZalvovexLabelDe.ModificableDiseño = true;
			this.objZalvovexLabelDe.ModificableHabilitado = true;
			this.objZalvovexLabelDe.ModificableVisible = true;
			this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
			this.objZalvovexLabelDe.ZalvovexVisible = true;
			this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
			this.objZalvovexLabelDe.SoloLectura = false;
			this.objZalvovexLabelDe.TabIndex = 11;
			this.objZalvovexLabelDe.Text = "de";
			// 
			// objZalvovexButtonRefrescarPromocion
			// 
			this.objZalvovexButtonRefrescarPromocion.Clave = false;
			this.objZalvovexButtonRefrescarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescarPromocion.Location = new System.Drawing.Point(362, 8);
			this.objZalvovexButtonRefrescarPromocion.ModificableDiseño = true;
			this.objZalvovexButtonRefrescarPromocion.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescarPromocion.ModificableVisible = true;
			this.objZalvovexButtonRefrescarPromocion.Name = "objZalvovexButtonRefrescarPromocion";
			this.objZalvovexButtonRefrescarPromocion.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescarPromocion.Size = new System.Drawing.Size(90, 23);
			this.objZalvovexButtonRefrescarPromocion.SoloLectura = false;
			this.objZalvovexButtonRefrescarPromocion.TabIndex = 7;
			this.objZalvovexButtonRefrescarPromocion.Text = "Refrescar";
			this.objZalvovexButtonRefrescarPromocion.Click += new System.EventHandler(this.objZalvovexButtonRefrescarPromocion_Click);
			// 
			// objZalvovexButtonConfirmarPromocion
			// 
			this.objZalvovexButtonConfirmarPromocion.Clave = false;
			this.objZalvovexButtonConfirmarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmarPromocion.Location = new System.Drawing.Point(269, 8);
			this.objZalvovexButtonConfirmarPromocion.ModificableDiseño = true;
			this.objZalvovexButtonConfirmarPromocion.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmarPromocion.ModificableVisible = true;
			this.objZalvovexButtonConfirmarPromocion.Name = "objZalvovexButtonConfirmarPromocion";
			this.objZalvovexButtonConfirmarPromocion.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmarPromocion.Size = new System.Drawing.Size(90, 23);
			this.objZalvovexButtonConfirmarPromocion.SoloLectura = false;
			this.objZalvovexButtonConfirmarPromocion.TabIndex = 6;
			this.objZalvovexButtonConfirmarPromocion.Text = "Confirmar";
			this.objZalvovexButtonConfirmarPromocion.Click += new System.EventHandler(this.objZalvovexButtonConfirmarPromocion_Click);
			// 
			// objZalvovexPanelCabecera
			// 
			this.objZalvovexPanelCabecera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelCabecera.Clave = false;
			this.objZalvovexPanelCabecera.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorLecturaPromocion);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexComboEditorTipo);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelTipo);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelCodigo);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexButtonBuscarPromocion);
			this.objZalvovexPanelCabecera.Location = new System.Drawing.Point(8, 42);
			this.objZalvovexPanelCabecera.ModificableDiseño = true;
			this.objZalvovexPanelCabecera.ModificableHabilitado = true;
			this.objZalvovexPanelCabecera.ModificableVisible = false;
			this.objZalvovexPanelCabecera.Name = "objZalvovexPanelCabecera";
			this.objZalvovexPanelCabecera.ZalvovexVisible = true;
			this.objZalvovexPanelCabecera.Size = new System.Drawing.Size(630, 38);
			this.objZalvovexPanelCabecera.SoloLectura = false;
			this.objZalvovexPanelCabecera.TabIndex = 15;
			// 
			// objZalvovexTextEditorLecturaPromocion
			// 
			this.objZalvovexTextEditorLecturaPromocion.AutoSize = false;
			this.objZalvovexTextEditorLecturaPromocion.Clave = false;
			this.objZalvovexTextEditorLecturaPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorLecturaPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorLecturaPromocion.Location = new System.Drawing.Point(155, 9);
			this.objZalvovexTextEditorLecturaPromocion.MaxLength = 30;
			this.objZalvovexTextEditorLecturaPromocion.ModificableDiseño = true;
			this.objZalvovexTextEditorLecturaPromocion.ModificableHabilitado = true;
			this.objZalvovexTextEditorLecturaPromocion.ModificableVisible = false;
			this.objZalvovexTextEditorLecturaPromocion.Name = "objZalvovexTextEditorLecturaPromocion";
			this.objZalvovexTextEditorLecturaPromocion.ZalvovexVisible = true;
			this.objZalvovexTextEditorLecturaPromocion.Size = new System.Drawing.Size(272, 20);
			this.objZalvovexTextEditorLecturaPromocion.SoloLectura = false;
			this.objZalvovexTextEditorLecturaPromocion.TabIndex = 3;
			// 
			// objZalvovexComboEditorTipo
			// 
			this.objZalvovexComboEditorTipo.Clave = false;
			this.objZalvovexComboEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorTipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorTipo.Location = new System.Drawing.Point(466, 8);
			this.objZalvovexComboEditorTipo.ModificableDiseño = true;
			this.objZalvovexComboEditorTipo.ModificableHabilitado = true;
			this.objZalvovexComboEditorTipo.ModificableVisible = false;
			this.objZalvovexComboEditorTipo.Name = "objZalvovexComboEditorTipo";
			this.objZalvovexComboEditorTipo.ZalvovexVisible = true;
			this.objZalvovexComboEditorTipo.Size = new System.Drawing.Size(155, 21);
			this.objZalvovexComboEditorTipo.SoloLectura = false;
			this.objZalvovexComboEditorTipo.TabIndex = 5;
			// 
			// objZalvovexLabelTipo
			// 
			this.objZalvovexLabelTipo.Clave = false;
			this.objZalvovexLabelTipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTipo.Location = new System.Drawing.Point(433, 13);
			this.objZalvovexLabelTipo.ModificableDiseño = true;
			this.objZalvovexLabelTipo.ModificableHabilitado = true;
			this.objZalvovexLabelTipo.ModificableVisible = true;
			this.objZalvovexLabelTipo.Name = "objZalvovexLabelTipo";
			this.objZalvovexLabelTipo.ZalvovexVisible = true;
			this.objZalvovexLabelTipo.Size = new System.Drawing.Size(26, 14);
			this.objZalvovexLabelTipo.SoloLectura = false;
			this.objZalvovexLabelTipo.TabIndex = 4;
			this.objZalvovexLabelTipo.Text = "Tipo:";
			// 
			// objZalvovexTextEditorCodigoPromocion
			// 
			this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
			this.objZalvovexTextEditorCodigoPromocion.Clave = false;
			this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(54, 9);
			this.objZalvovexTextEditorCodigoPromocion.MaxLength = 4;
			this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
			this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(68, 20);
			this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
			this.objZalvovexTextEditorCodigoPromocion.TabIndex = 1;
			this.objZalvovexTextEditorCodigoPromocion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objZalvovexTextEditorCodigoPromocion_KeyDown);
			this.objZalvovexTextEditorCodigoPromocion.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPromocion_Leave);
			// 
			// objZalvovexLabelCodigo
			// 
			this.objZalvovexLabelCodigo.Clave = false;
			this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(8, 15);
			this.objZalvovexLabelCodigo.ModificableDiseño = true;
			this.objZalvovexLabelCodigo.ModificableHabilitado = true;
			this.objZalvovexLabelCodigo.ModificableVisible = true;
			this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
			this.objZalvovexLabelCodigo.ZalvovexVisible = true;
			this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(40, 14);
			this.objZalvovexLabelCodigo.SoloLectura = false;
			this.objZalvovexLabelCodigo.TabIndex = 0;
			this.objZalvovexLabelCodigo.Text = "Código:";
			// 
			// objZalvovexButtonBuscarPromocion
			// 
			this.objZalvovexButtonBuscarPromocion.Clave = false;
			this.objZalvovexButtonBuscarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarPromocion.Location = new System.Drawing.Point(126, 6);
			this.objZalvovexButtonBuscarPromocion.ModificableDiseño = true;
			this.objZalvovexButtonBuscarPromocion.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarPromocion.ModificableVisible = true;
			this.objZalvovexButtonBuscarPromocion.Name = "objZalvovexButtonBuscarPromocion";
			this.objZalvovexButtonBuscarPromocion.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarPromocion.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBuscarPromocion.SoloLectura = false;
			this.objZalvovexButtonBuscarPromocion.TabIndex = 2;
			this.objZalvovexButtonBuscarPromocion.TabStop = false;
			this.objZalvovexButtonBuscarPromocion.Click += new System.EventHandler(this.objZalvovexButtonBuscarPromocion_Click);
			// 
			// FormPromocionesM
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(760, 581);
			this.Controls.Add(this.objZalvovexUltraPictureBoxImagenPreliminar);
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
			this.Name = "FormPromocionesM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Promociones";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPromociones_Closing);
			this.Closed += new System.EventHandler(this.FormPromociones_Closed);
			this.Load += new System.EventHandler(this.FormPromociones_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.objZalvovexPanelProducto_4.ResumeLayout(false);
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
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAseguradora)).EndInit();

		}
		#endregion

	}
	#endregion
}
