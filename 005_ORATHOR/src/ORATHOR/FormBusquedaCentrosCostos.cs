/*
 * Lets the user build a four-level cost-centre code. Each level has a code editor, a search button
 * and a description box. Leaving a code editor validates every level from 1 up to that one against
 * the main database connection. On success the level's description is filled in; on failure
 * LimpiarNivel clears the description and the deeper levels. Each search button fills its level
 * from the first row of a lookup table, filtered by the codes of the levels above. The shared
 * field iNumeroNivelesObligatorios, recomputed from the level-1 code on every validation, sets how
 * many levels must be filled. Aceptar validates all four levels, packs the codes into a one-row
 * table, hands it with the form name to Busquedas.Mensaje and closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using GarlaVan;
using WelriTor;

using System.Data;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.Vistas;



//--------------------------------------------------------
namespace ORATHOR
{
	//--------------------------------------------------------
	/// <summary>
	/// Descripción breve de FormBusquedaCentrosCostos.
	/// </summary>
	public class FormBusquedaCentrosCostos : System.Windows.Forms.Form
	{
		private WelriTor.ZalvovexLabel objZalvovexLabelNivel1;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoNivel1;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaNivel1;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel1;
		private WelriTor.ZalvovexPanel zalvovexPanel1;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoNivel2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel2;
		private WelriTor.ZalvovexLabel objZalvovexLabelNivel2;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaNivel2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoNivel3;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel3;
		private WelriTor.ZalvovexLabel objZalvovexLabelNivel3;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaNivel3;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoNivel4;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel4;
		private WelriTor.ZalvovexLabel objZalvovexLabelNivel4;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaNivel4;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		/// <summary>
		/// One error provider per level, each tied to that level's code editor. InitializeForm
		/// places their icons, and ComprobacionesErrorProviderNivel and the search handlers set or
		/// clear their texts.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel2;
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel3;
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel4;
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel1;
		/// <summary>
		/// Owns the four error providers, which are created with it in InitializeComponent and
		/// released through it in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Número de niveles obligatorios
		/// </summary>
		private int iNumeroNivelesObligatorios = 1;

		//--------------------------------------------------------
		public FormBusquedaCentrosCostos()
		{
			// InitializeComponent must run first, because InitializeForm sets images, icon
			// placement and the enabled state on the controls it creates.
			InitializeComponent (); //Obligatorio
			InitializeForm ();
		}
		//--------------------------------------------------------
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container and its error providers are released only when disposing is true, that
			// is on an explicit Dispose and not from finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		//--------------------------------------------------------
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar 
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexLabelNivel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoNivel1 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaNivel1 = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorDescripcionNivel1 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorCodigoNivel4 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionNivel4 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNivel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaNivel4 = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoNivel3 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionNivel3 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNivel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaNivel3 = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoNivel2 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionNivel2 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNivel2 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaNivel2 = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objErrorProviderNivel2 = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNivel3 = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNivel4 = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNivel1 = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel1)).BeginInit();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel1)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexLabelNivel1
			// 
			this.objZalvovexLabelNivel1.Clave = false;
			this.objZalvovexLabelNivel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel1.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelNivel1.ModificableDiseño = true;
			this.objZalvovexLabelNivel1.ModificableHabilitado = true;
			this.objZalvovexLabelNivel1.ModificableVisible = true;
			this.objZalvovexLabelNivel1.Name = "objZalvovexLabelNivel1";
			this.objZalvovexLabelNivel1.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel1.SoloLectura = false;
			this.objZalvovexLabelNivel1.TabIndex = 0;
			this.objZalvovexLabelNivel1.Text = "Nivel 1";
			// 
			// objZalvovexTextEditorCodigoNivel1
			// 
			this.objZalvovexTextEditorCodigoNivel1.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel1.Clave = false;
			this.objZalvovexTextEditorCodigoNivel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditorCodigoNivel1.Location = new System.Drawing.Point(55, 6);
			this.objZalvovexTextEditorCodigoNivel1.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel1.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel1.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel1.Name = "objZalvovexTextEditorCodigoNivel1";
			this.objZalvovexTextEditorCodigoNivel1.Size = new System.Drawing.Size(52, 20);
			this.objZalvovexTextEditorCodigoNivel1.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel1.TabIndex = 1;
			this.objZalvovexTextEditorCodigoNivel1.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel1_Leave);
			// 
			// objZalvovexButtonBusquedaNivel1
			// 
			this.objZalvovexButtonBusquedaNivel1.Clave = false;
			this.objZalvovexButtonBusquedaNivel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel1.Location = new System.Drawing.Point(109, 4);
			this.objZalvovexButtonBusquedaNivel1.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel1.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel1.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel1.Name = "objZalvovexButtonBusquedaNivel1";
			this.objZalvovexButtonBusquedaNivel1.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel1.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel1.TabIndex = 2;
			this.objZalvovexButtonBusquedaNivel1.Text = "B";
			this.objZalvovexButtonBusquedaNivel1.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel1_Click);
			// 
			// objZalvovexTextEditorDescripcionNivel1
			// 
			this.objZalvovexTextEditorDescripcionNivel1.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel1.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditorDescripcionNivel1.Location = new System.Drawing.Point(240, 6);
			this.objZalvovexTextEditorDescripcionNivel1.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel1.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel1.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel1.Name = "objZalvovexTextEditorDescripcionNivel1";
			this.objZalvovexTextEditorDescripcionNivel1.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel1.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel1.TabIndex = 3;
			// 
			// zalvovexPanel1
			// 
			this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoNivel4);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionNivel4);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelNivel4);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaNivel4);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoNivel3);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionNivel3);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelNivel3);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaNivel3);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoNivel2);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionNivel2);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelNivel2);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaNivel2);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoNivel1);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionNivel1);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelNivel1);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaNivel1);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 8);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.Size = new System.Drawing.Size(609, 118);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 0;
			// 
			// objZalvovexTextEditorCodigoNivel4
			// 
			this.objZalvovexTextEditorCodigoNivel4.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel4.Clave = false;
			this.objZalvovexTextEditorCodigoNivel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditorCodigoNivel4.Location = new System.Drawing.Point(55, 90);
			this.objZalvovexTextEditorCodigoNivel4.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel4.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel4.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel4.Name = "objZalvovexTextEditorCodigoNivel4";
			this.objZalvovexTextEditorCodigoNivel4.Size = new System.Drawing.Size(61, 20);
			this.objZalvovexTextEditorCodigoNivel4.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel4.TabIndex = 13;
			this.objZalvovexTextEditorCodigoNivel4.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel4_Leave);
			// 
			// objZalvovexTextEditorDescripcionNivel4
			// 
			this.objZalvovexTextEditorDescripcionNivel4.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel4.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditorDescripcionNivel4.Location = new System.Drawing.Point(240, 90);
			this.objZalvovexTextEditorDescripcionNivel4.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel4.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel4.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel4.Name = "objZalvovexTextEditorDescripcionNivel4";
			this.objZalvovexTextEditorDescripcionNivel4.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel4.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel4.TabIndex = 15;
			// 
			// objZalvovexLabelNivel4
			// 
			this.objZalvovexLabelNivel4.Clave = false;
			this.objZalvovexLabelNivel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel4.Location = new System.Drawing.Point(8, 92);
			this.objZalvovexLabelNivel4.ModificableDiseño = true;
			this.objZalvovexLabelNivel4.ModificableHabilitado = true;
			this.objZalvovexLabelNivel4.ModificableVisible = true;
			this.objZalvovexLabelNivel4.Name = "objZalvovexLabelNivel4";
			this.objZalvovexLabelNivel4.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel4.SoloLectura = false;
			this.objZalvovexLabelNivel4.TabIndex = 12;
			this.objZalvovexLabelNivel4.Text = "Nivel 4";
			// 
			// objZalvovexButtonBusquedaNivel4
			// 
			this.objZalvovexButtonBusquedaNivel4.Clave = false;
			this.objZalvovexButtonBusquedaNivel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel4.Location = new System.Drawing.Point(118, 88);
			this.objZalvovexButtonBusquedaNivel4.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel4.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel4.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel4.Name = "objZalvovexButtonBusquedaNivel4";
			this.objZalvovexButtonBusquedaNivel4.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel4.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel4.TabIndex = 14;
			this.objZalvovexButtonBusquedaNivel4.Text = "B";
			this.objZalvovexButtonBusquedaNivel4.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel4_Click);
			// 
			// objZalvovexTextEditorCodigoNivel3
			// 
			this.objZalvovexTextEditorCodigoNivel3.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel3.Clave = false;
			this.objZalvovexTextEditorCodigoNivel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditorCodigoNivel3.Location = new System.Drawing.Point(55, 62);
			this.objZalvovexTextEditorCodigoNivel3.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel3.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel3.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel3.Name = "objZalvovexTextEditorCodigoNivel3";
			this.objZalvovexTextEditorCodigoNivel3.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorCodigoNivel3.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel3.TabIndex = 9;
			this.objZalvovexTextEditorCodigoNivel3.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel3_Leave);
			// 
			// objZalvovexTextEditorDescripcionNivel3
			// 
			this.objZalvovexTextEditorDescripcionNivel3.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel3.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditorDescripcionNivel3.Location = new System.Drawing.Point(240, 62);
			this.objZalvovexTextEditorDescripcionNivel3.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel3.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel3.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel3.Name = "objZalvovexTextEditorDescripcionNivel3";
			this.objZalvovexTextEditorDescripcionNivel3.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel3.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel3.TabIndex = 11;
			// 
			// objZalvovexLabelNivel3
			// 
			this.objZalvovexLabelNivel3.Clave = false;
			this.objZalvovexLabelNivel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel3.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexLabelNivel3.ModificableDiseño = true;
			this.objZalvovexLabelNivel3.ModificableHabilitado = true;
			this.objZalvovexLabelNivel3.ModificableVisible = true;
			this.objZalvovexLabelNivel3.Name = "objZalvovexLabelNivel3";
			this.objZalvovexLabelNivel3.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel3.SoloLectura = false;
			this.objZalvovexLabelNivel3.TabIndex = 8;
			this.objZalvovexLabelNivel3.Text = "Nivel 3";
			// 
			// objZalvovexButtonBusquedaNivel3
			// 
			this.objZalvovexButtonBusquedaNivel3.Clave = false;
			this.objZalvovexButtonBusquedaNivel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel3.Location = new System.Drawing.Point(197, 60);
			this.objZalvovexButtonBusquedaNivel3.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel3.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel3.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel3.Name = "objZalvovexButtonBusquedaNivel3";
			this.objZalvovexButtonBusquedaNivel3.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel3.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel3.TabIndex = 10;
			this.objZalvovexButtonBusquedaNivel3.Text = "B";
			this.objZalvovexButtonBusquedaNivel3.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel3_Click);
			// 
			// objZalvovexTextEditorCodigoNivel2
			// 
			this.objZalvovexTextEditorCodigoNivel2.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel2.Clave = false;
			this.objZalvovexTextEditorCodigoNivel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditorCodigoNivel2.Location = new System.Drawing.Point(55, 34);
			this.objZalvovexTextEditorCodigoNivel2.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel2.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel2.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel2.Name = "objZalvovexTextEditorCodigoNivel2";
			this.objZalvovexTextEditorCodigoNivel2.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCodigoNivel2.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel2.TabIndex = 5;
			this.objZalvovexTextEditorCodigoNivel2.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel2_Leave);
			// 
			// objZalvovexTextEditorDescripcionNivel2
			// 
			this.objZalvovexTextEditorDescripcionNivel2.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel2.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.objZalvovexTextEditorDescripcionNivel2.Location = new System.Drawing.Point(240, 34);
			this.objZalvovexTextEditorDescripcionNivel2.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel2.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel2.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel2.Name = "objZalvovexTextEditorDescripcionNivel2";
			this.objZalvovexTextEditorDescripcionNivel2.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel2.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel2.TabIndex = 7;
			// 
			// objZalvovexLabelNivel2
			// 
			this.objZalvovexLabelNivel2.Clave = false;
			this.objZalvovexLabelNivel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel2.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelNivel2.ModificableDiseño = true;
			this.objZalvovexLabelNivel2.ModificableHabilitado = true;
			this.objZalvovexLabelNivel2.ModificableVisible = true;
			this.objZalvovexLabelNivel2.Name = "objZalvovexLabelNivel2";
			this.objZalvovexLabelNivel2.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel2.SoloLectura = false;
			this.objZalvovexLabelNivel2.TabIndex = 4;
			this.objZalvovexLabelNivel2.Text = "Nivel 2";
			// 
			// objZalvovexButtonBusquedaNivel2
			// 
			this.objZalvovexButtonBusquedaNivel2.Clave = false;
			this.objZalvovexButtonBusquedaNivel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel2.Location = new System.Drawing.Point(153, 32);
			this.objZalvovexButtonBusquedaNivel2.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel2.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel2.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel2.Name = "objZalvovexButtonBusquedaNivel2";
			this.objZalvovexButtonBusquedaNivel2.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel2.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel2.TabIndex = 6;
			this.objZalvovexButtonBusquedaNivel2.Text = "B";
			this.objZalvovexButtonBusquedaNivel2.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel2_Click);
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(543, 134);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 1;
			this.objZalvovexButtonAceptar.Text = "Aceptar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objErrorProviderNivel2
			// 
			this.objErrorProviderNivel2.ContainerControl = this;
			// 
			// objErrorProviderNivel3
			// 
			this.objErrorProviderNivel3.ContainerControl = this;
			// 
			// objErrorProviderNivel4
			// 
			this.objErrorProviderNivel4.ContainerControl = this;
			// 
			// objErrorProviderNivel1
			// 
			this.objErrorProviderNivel1.ContainerControl = this;
			// 
			// FormBusquedaCentrosCostos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(623, 162);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.zalvovexPanel1);
			this.Name = "FormBusquedaCentrosCostos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Busqueda de centros de costos";
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel1)).EndInit();
			this.zalvovexPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		//--------------------------------------------------------
		// Control del formulario
		//--------------------------------------------------------
		//--------------------------------------------------------
		private void InitializeForm()
		{
			//Inicializar imagenes de los botones
			this.objZalvovexButtonAceptar.Appearance.Image =  IxraRex.Imagenes.GetBotonConfirmar();
			// All four search buttons get the same image, while Aceptar gets a different one.
			this.objZalvovexButtonBusquedaNivel1.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaNivel2.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaNivel3.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaNivel4.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

			//Colocar errorProvider
			this.objErrorProviderNivel1.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel1, ErrorIconAlignment.MiddleLeft);
			// Puts each level's error icon on the left side of its code editor, 2 pixels away from
			// it.
			this.objErrorProviderNivel1.SetIconPadding(this.objZalvovexTextEditorCodigoNivel1, 2);
			this.objErrorProviderNivel2.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel2, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderNivel2.SetIconPadding(this.objZalvovexTextEditorCodigoNivel2, 2);
			this.objErrorProviderNivel3.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel3, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderNivel3.SetIconPadding(this.objZalvovexTextEditorCodigoNivel3, 2);
			this.objErrorProviderNivel4.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel4, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderNivel4.SetIconPadding(this.objZalvovexTextEditorCodigoNivel4, 2);

			//Colocar las descripciones a enable = false por el tema de los estilos
			this.objZalvovexTextEditorDescripcionNivel1.Enabled = false;
			// With the description boxes disabled, their text is written only by code: the Leave
			// handlers, the search buttons and LimpiarNivel.
			this.objZalvovexTextEditorDescripcionNivel2.Enabled = false;
			this.objZalvovexTextEditorDescripcionNivel3.Enabled = false;
			this.objZalvovexTextEditorDescripcionNivel4.Enabled = false;
		}
		//--------------------------------------------------------
		private void LimpiarNivel(int iNivel)
		{
			// Keeps the codes and error icons of levels 1 to iNivel, and clears the description of
			// iNivel and everything deeper. For example, iNivel = 1 empties the level-1
			// description plus the codes, descriptions and error icons of levels 2 to 4. iNivel =
			// 3 empties description 3 and level 4. iNivel = 4 empties only description 4.
			if (iNivel < 2)
			{
				this.objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2,"");
				this.objZalvovexTextEditorDescripcionNivel1.Text ="";
				this.objZalvovexTextEditorCodigoNivel2.Text = "";
			}
			if (iNivel < 3)
			{
				this.objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3,"");
				this.objZalvovexTextEditorDescripcionNivel2.Text = "";
				this.objZalvovexTextEditorCodigoNivel3.Text = "";
			}
			if (iNivel < 4)
			{
				this.objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4,"");
				this.objZalvovexTextEditorDescripcionNivel3.Text = "";
				this.objZalvovexTextEditorCodigoNivel4.Text = "";
			}
			// Runs for every iNivel, so the level-4 description is cleared even when iNivel is 4.
			this.objZalvovexTextEditorDescripcionNivel4.Text = "";
		}
		//--------------------------------------------------------
		private bool ComprobacionesErrorProviderNivel(int iNivel)
		{
			// Checks level 1 and then each level up to iNivel, in order. A failing level sets its
			// error text and makes the result false, but checking goes on, so several error icons
			// can show at once.
			bool bRetorno = true;

			//Tratar el nivel 1
			if (this.objZalvovexTextEditorCodigoNivel1.Text.Trim().Equals(""))
			{
				// With an empty or unknown level 1, the required count falls back to 1. An empty
				// deeper level then raises no "mandatory" error in this call.
				iNumeroNivelesObligatorios = 1;
				this.objErrorProviderNivel1.SetError(this.objZalvovexTextEditorCodigoNivel1,"Debe introducir obligatoriamente el nivel 1");
				bRetorno = false;
			}
			else if (!Admon1.IsNivel1EnBBDD(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				iNumeroNivelesObligatorios = 1;
				this.objErrorProviderNivel1.SetError(this.objZalvovexTextEditorCodigoNivel1,"El nivel 1 introducido no existe");
				bRetorno = false;
			} 
			else
			{
				// Establecer numero de niveles obligatorios.
				iNumeroNivelesObligatorios = (int)Admon1.NumeroNiveles(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal());

				this.objErrorProviderNivel1.SetError(this.objZalvovexTextEditorCodigoNivel1,"");
			}
			
			//Tratar el nivel 2
			if (iNivel >= 2)
			{
				if (!this.objZalvovexTextEditorCodigoNivel2.Text.Trim().Equals(""))
				{
					// First checks that the code exists at all, then that it exists under the
					// level-1 code. The two failures show different messages.
					if (!Admon2.IsNivel2EnBBDD(this.objZalvovexTextEditorCodigoNivel2.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2,"El nivel 2 introducido no existe");
						bRetorno = false;
					}
					else if (!Admon2.IsNivel2EnBBDD(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),this.objZalvovexTextEditorCodigoNivel2.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2,"El nivel 2 introducido existe pero no existe para el nivel 1 introducido");
						bRetorno = false;
					}
					else
					{
						this.objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2,"");
					}
				}
				else if (this.iNumeroNivelesObligatorios >= 2)
				{
					this.objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2,"Debe introducir obligatoriamente el nivel 2");
					bRetorno = false;
				}
				else
				{
					this.objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2,"");
				}
			}
			
			//Tratar el nivel 3
			if (iNivel >= 3)
			{
				if (!this.objZalvovexTextEditorCodigoNivel3.Text.Trim().Equals(""))
				{
					// Same two-step check as level 2, with the composite lookup keyed by the
					// level-1 and level-2 codes as typed.
					if (!Admon3.IsNivel3EnBBDD(this.objZalvovexTextEditorCodigoNivel3.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3,"El nivel 3 introducido no existe");
						bRetorno = false;
					}
					else if (!Admon3.IsNivel3EnBBDD(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),this.objZalvovexTextEditorCodigoNivel2.Text.Trim(),this.objZalvovexTextEditorCodigoNivel3.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3,"El nivel 3 introducido existe pero no existe para el nivel 1 y el nivel 2 introducidos");
						bRetorno = false;
					}
					else
					{

						this.objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3,"");
					}
				}
				else if (this.iNumeroNivelesObligatorios >= 3)
				{
					this.objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3,"Debe introducir obligatoriamente el nivel 3");
					bRetorno = false;
				}
				else
				{
					this.objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3,"");
				}
			}
			
			//Tratar el nivel 4
			if (iNivel >= 4)
			{
				if (!this.objZalvovexTextEditorCodigoNivel4.Text.Trim().Equals(""))
				{
					// The composite check for level 4 takes all three parent codes. Those were
					// validated earlier in this same call, because iNivel of 4 covers every level.
					if (!Admon4.IsNivel4EnBBDD(this.objZalvovexTextEditorCodigoNivel4.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4,"El nivel 4 introducido no existe");
						bRetorno = false;
					}
					else if (!Admon4.IsNivel4EnBBDD(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),this.objZalvovexTextEditorCodigoNivel2.Text.Trim(),this.objZalvovexTextEditorCodigoNivel3.Text.Trim(),this.objZalvovexTextEditorCodigoNivel4.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4,"El nivel 4 introducido existe pero no existe para el nivel 1, nivel 2 y el nivel 3 introducidos");
						bRetorno = false;
					}
					else
					{
						this.objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4,"");
					}
				}
				else if (this.iNumeroNivelesObligatorios >= 4)
				{
					this.objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4,"Debe introducir obligatoriamente el nivel 4");
					bRetorno = false;
				}
				else
				{
					this.objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4,"");
				}
			}

			// True only when level 1 and every level checked up to iNivel passed.
			return bRetorno;
		}
		//--------------------------------------------------------
		// EVENTOS DEL FORMULARIO
		//--------------------------------------------------------
		//--------------------------------------------------------
		// Seccion del nivel 1
		//--------------------------------------------------------
		private void objZalvovexButtonBusquedaNivel1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Column 0 of the first row is taken as the code and column 1 as the description.
				// An empty table leaves the level untouched.
				DataTable dtbRetorno = ORATHOR.Busquedas.CentroCostosNivel1();

				if (dtbRetorno.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoNivel1.Text = Convert.ToString(dtbRetorno.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel1.Text = Convert.ToString(dtbRetorno.Rows[0][1]).Trim();
					// A picked value replaces whatever was typed, so the old error is cleared.
					// Deeper levels are not cleared or re-validated here; that waits for a Leave
					// or Aceptar.
					this.objErrorProviderNivel1.SetError(this.objZalvovexTextEditorCodigoNivel1,"");
				}
			}
			catch(BrariTorException ex)
			{
				// Both catch branches show the error in a modal FormException, and the search form
				// stays open.
				FormException frmError = new FormException(ex);
				frmError.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException frmError = new FormException(ex);
				frmError.ShowDialog();
				
			}
		}
		//--------------------------------------------------------
		private void objZalvovexTextEditorCodigoNivel1_Leave(object sender, System.EventArgs e)
		{
			// Validates only level 1. On success the description is looked up from the trimmed
			// code. Codes already typed in deeper levels are kept as they are.
			if (this.ComprobacionesErrorProviderNivel(1))
			{
				this.objZalvovexTextEditorDescripcionNivel1.Text = Admon1.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				// On failure the level-1 description and all deeper levels are emptied, while the
				// level-1 code and its error icon stay visible.
				this.LimpiarNivel(1);
			}
		}
		//--------------------------------------------------------
		// Seccion del nivel 2
		//--------------------------------------------------------
		private void objZalvovexButtonBusquedaNivel2_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The lookup is filtered by the level-1 code as typed, which may still be empty or
				// unvalidated at this point.
				DataTable dtbRetorno = ORATHOR.Busquedas.CentroCostosNivel2(this.objZalvovexTextEditorCodigoNivel1.Text.Trim());

				if (dtbRetorno.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoNivel2.Text = Convert.ToString(dtbRetorno.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel2.Text = Convert.ToString(dtbRetorno.Rows[0][1]).Trim();
					this.objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2,"");
				}
			}
			catch(BrariTorException ex)
			{
				FormException frmError = new FormException(ex);
				frmError.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException frmError = new FormException(ex);
				frmError.ShowDialog();
				
			}
		}
		//--------------------------------------------------------
		private void objZalvovexTextEditorCodigoNivel2_Leave(object sender, System.EventArgs e)
		{
			// Validating level 2 also re-checks level 1 and recomputes the required count before
			// level 2 is judged.
			if (this.ComprobacionesErrorProviderNivel(2))
			{
				// The description lookup needs both codes, since a level-2 code is only meaningful
				// under its level-1 parent.
				this.objZalvovexTextEditorDescripcionNivel2.Text = Admon2.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),this.objZalvovexTextEditorCodigoNivel2.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				// Clears the level-2 description and levels 3 and 4. The level-2 code and its
				// error text stay so the user can correct them.
				this.LimpiarNivel(2);
			}
		}
		//--------------------------------------------------------
		// Seccion del nivel 3
		//--------------------------------------------------------
		private void objZalvovexButtonBusquedaNivel3_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Filtered by the level-1 and level-2 codes as currently typed.
				DataTable dtbRetorno = ORATHOR.Busquedas.CentroCostosNivel3(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),this.objZalvovexTextEditorCodigoNivel2.Text.Trim());

				if (dtbRetorno.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoNivel3.Text = Convert.ToString(dtbRetorno.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel3.Text = Convert.ToString(dtbRetorno.Rows[0][1]).Trim();
					this.objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3,"");
				}
			}
			catch(BrariTorException ex)
			{
				FormException frmError = new FormException(ex);
				frmError.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException frmError = new FormException(ex);
				frmError.ShowDialog();
				
			}
		}
		//--------------------------------------------------------
		private void objZalvovexTextEditorCodigoNivel3_Leave(object sender, System.EventArgs e)
		{
			// Re-checks levels 1 and 2 as well before judging level 3.
			if (this.ComprobacionesErrorProviderNivel(3))
			{
				this.objZalvovexTextEditorDescripcionNivel3.Text = Admon3.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),this.objZalvovexTextEditorCodigoNivel2.Text.Trim(),this.objZalvovexTextEditorCodigoNivel3.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				// Clears the level-3 description and level 4, keeping the code and the error icon
				// of level 3.
				this.LimpiarNivel(3);
			}
		}
		//--------------------------------------------------------
		// Seccion del nivel 4
		//--------------------------------------------------------
		private void objZalvovexButtonBusquedaNivel4_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Filtered by the three parent codes as currently typed.
				DataTable dtbRetorno = ORATHOR.Busquedas.CentroCostosNivel4(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),this.objZalvovexTextEditorCodigoNivel2.Text.Trim(),this.objZalvovexTextEditorCodigoNivel3.Text.Trim());

				if (dtbRetorno.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoNivel4.Text = Convert.ToString(dtbRetorno.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel4.Text = Convert.ToString(dtbRetorno.Rows[0][1]).Trim();
					this.objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4,"");
				}
			}
			catch(BrariTorException ex)
			{
				FormException frmError = new FormException(ex);
				frmError.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException frmError = new FormException(ex);
				frmError.ShowDialog();
				
			}
		}
		//--------------------------------------------------------
		private void objZalvovexTextEditorCodigoNivel4_Leave(object sender, System.EventArgs e)
		{
			// Runs the full four-level check, the same one Aceptar uses.
			if (this.ComprobacionesErrorProviderNivel(4))
			{
				this.objZalvovexTextEditorDescripcionNivel4.Text = Admon4.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(),this.objZalvovexTextEditorCodigoNivel2.Text.Trim(),this.objZalvovexTextEditorCodigoNivel3.Text.Trim(),this.objZalvovexTextEditorCodigoNivel4.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				// At level 4, LimpiarNivel clears only the level-4 description.
				this.LimpiarNivel(4);
			}
		}
		//--------------------------------------------------------
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			//Realizar comprobaciones nivel 4 es para que realice todas las comprobaciones
			if (ComprobacionesErrorProviderNivel(4))
			{
				//Crear estructura del datatble que se enviará al formulario que lo ha llamado
				DataTable dtbDatos = new DataTable();
				//Columnas
				dtbDatos.Columns.Add("CodigoNivel1",Type.GetType("System.String"));
				// All four columns are strings, so optional levels that were left empty travel as
				// empty strings rather than nulls.
				dtbDatos.Columns.Add("CodigoNivel2",Type.GetType("System.String"));
				dtbDatos.Columns.Add("CodigoNivel3",Type.GetType("System.String"));
				dtbDatos.Columns.Add("CodigoNivel4",Type.GetType("System.String"));
				//Datos
				object[] oValores = new object[4];
				
				// Codes are trimmed the same way as during validation, so the values sent match
				// the ones checked against the database.
				oValores[0] = this.objZalvovexTextEditorCodigoNivel1.Text.Trim();
				oValores[1] = this.objZalvovexTextEditorCodigoNivel2.Text.Trim();
				oValores[2] = this.objZalvovexTextEditorCodigoNivel3.Text.Trim();
				oValores[3] = this.objZalvovexTextEditorCodigoNivel4.Text.Trim();

				// The single row is then sent together with this form's Name through
				// Busquedas.Mensaje, and the form closes. If validation failed, nothing is sent
				// and the form stays open with its error icons shown.
				dtbDatos.Rows.Add(oValores);

				//Envio del mensaje
				ORATHOR.Busquedas.Mensaje(new ArrayList(){this.Name,dtbDatos});

				//Cerrar el formulario
				this.Close();
			}
		}		
	}
}
