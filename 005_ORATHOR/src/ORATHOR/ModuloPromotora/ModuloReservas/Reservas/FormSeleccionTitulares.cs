/*
 * Shows the people returned for an account number in a grid, lets the user tick which of them to
 * keep, and on Aceptar inserts or updates each ticked person through the Clientes table calls
 * inside one transaction. The constructor localizes the controls, appends the screen id to the
 * title, stores the account number and then calls InitializeForm, which builds the grid columns,
 * fills them from dsDatosCliente and attaches the user's first role with permission for the
 * screen. The Aceptar handler runs ComprobacionErrorProvider first and only writes when it passes.
 * It then records each ticked cédula in the static dtClientes table, marking the first one P and
 * the rest S. getDatosCliente hands out that table, which outlives the form because it is static.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WelriTor;
using VelvoRia.WinForms.Util;
using System.Data;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using Zalvovex.TiposDatos;
using IxraRex;
using ORATHOR.Comunicacion;
using VelvoRia.LogicaNegocio;
using ORATHOR.LogicaDeNegocio;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core;
using BrariTor;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
	/// <summary>
	/// Takes part in IScreenId through setScreenId, which the constructor calls right after the
	/// controls are localized.
	/// </summary>
	public class FormSeleccionTitulares : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		private WelriTor.ZalvovexTextEditor zalvovexTextEditor1;
		private WelriTor.ZalvovexTextEditor zalvovexTextEditor2;
		private WelriTor.ZalvovexTextEditor zalvovexTextEditor3;
		private WelriTor.ZalvovexTextEditor zalvovexTextEditor4;
		private WelriTor.ZalvovexTextEditor zalvovexTextEditor5;
		private WelriTor.ZalvovexTextEditor zalvovexTextEditor6;
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		/// <summary>
		/// Variable del diseñador requerida
		/// </summary>
		private System.ComponentModel.IContainer components;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTitulares;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridTitulares;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxLibreta;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorLibreta;
		private WelriTor.ZalvovexLabel objZalvovexLabelLibreta;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
		/// <summary>
		/// Shows the validation text from ComprobacionErrorProvider next to the titulares grid.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderGridTitulares;

		/// <summary>
		/// Account number received by the constructor; it is shown in the Libreta editor and is the
		/// key passed to GetDatosPersonales.
		/// </summary>
		private string sNumCta;
		private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
		private DataSet objDataSet;
		/// <summary>
		/// Static, so every instance of this form shares it; each new instance replaces it in
		/// InitializeForm, and the Aceptar handler refills it with one Cedula/Tipo row per ticked
		/// person.
		/// </summary>
		public static DataTable dtClientes;
		/// <summary>
		/// Roles of the current user, read once in InitializeForm to find the one that has
		/// permission for screen 0800017.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private ICore objCore;

		/// <summary>
		/// True until the first ticked row of an Aceptar pass has been written, so that only that
		/// row gets Tipo P.
		/// </summary>
		private bool bPrincipal = true;

		public FormSeleccionTitulares(string sNroCta)
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// Must run after InitializeComponent, because it walks the controls that method
			// creates, using this screen's id and the user's language.
			Regionalizar.recorrerControles(this, "0800017", DatosUser.Idioma);

			//Eventos a capturar para asignar el screenId
            this.setScreenId();

			// Assigned before InitializeForm because that method both displays this value and
			// queries the personal data with it.
			sNumCta = sNroCta;

			InitializeForm();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexGroupBoxTitulares = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexWinGridTitulares = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexGroupBoxLibreta = new WelriTor.ZalvovexGroupBox();
			this.zalvovexTextEditor1 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexTextEditor2 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexTextEditor3 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorLibreta = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelLibreta = new WelriTor.ZalvovexLabel();
			this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.zalvovexTextEditor4 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexTextEditor5 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexTextEditor6 = new WelriTor.ZalvovexTextEditor();
			this.objErrorProviderGridTitulares = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexGroupBoxTitulares.SuspendLayout();
			this.objZalvovexWinGridTitulares.BeginInit();
			this.objZalvovexGroupBoxLibreta.SuspendLayout();
			this.zalvovexTextEditor1.BeginInit();
			this.zalvovexTextEditor2.BeginInit();
			this.zalvovexTextEditor3.BeginInit();
			this.objZalvovexTextEditorLibreta.BeginInit();
			this.objZalvovexGroupBoxAcciones.SuspendLayout();
			this.zalvovexTextEditor4.BeginInit();
			this.zalvovexTextEditor5.BeginInit();
			this.zalvovexTextEditor6.BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridTitulares)).BeginInit();
			this.SuspendLayout();
			//
			// objZalvovexGroupBoxTitulares
			//
			this.objZalvovexGroupBoxTitulares.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexGroupBoxTitulares.Clave = false;
			this.objZalvovexGroupBoxTitulares.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxTitulares.Controls.Add(this.objZalvovexWinGridTitulares);
			this.objZalvovexGroupBoxTitulares.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexGroupBoxTitulares.ModificableDiseño = true;
			this.objZalvovexGroupBoxTitulares.ModificableHabilitado = true;
			this.objZalvovexGroupBoxTitulares.ModificableVisible = true;
			this.objZalvovexGroupBoxTitulares.Name = "objZalvovexGroupBoxTitulares";
			this.objZalvovexGroupBoxTitulares.Size = new System.Drawing.Size(624, 264);
			this.objZalvovexGroupBoxTitulares.SoloLectura = false;
			this.objZalvovexGroupBoxTitulares.TabIndex = 3;
			this.objZalvovexGroupBoxTitulares.TabStop = false;
			this.objZalvovexGroupBoxTitulares.Text = "Datos Titulares";
			//
			// objZalvovexWinGridTitulares
			//
			this.objZalvovexWinGridTitulares.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexWinGridTitulares.Clave = false;
			this.objZalvovexWinGridTitulares.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridTitulares.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexWinGridTitulares.ModificableDiseño = true;
			this.objZalvovexWinGridTitulares.ModificableHabilitado = true;
			this.objZalvovexWinGridTitulares.ModificableVisible = false;
			this.objZalvovexWinGridTitulares.Name = "objZalvovexWinGridTitulares";
			this.objZalvovexWinGridTitulares.Size = new System.Drawing.Size(600, 240);
			this.objZalvovexWinGridTitulares.SoloLectura = false;
			this.objZalvovexWinGridTitulares.TabIndex = 1;
			this.objZalvovexWinGridTitulares.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// objZalvovexGroupBoxLibreta
			//
			this.objZalvovexGroupBoxLibreta.Clave = false;
			this.objZalvovexGroupBoxLibreta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxLibreta.Controls.Add(this.zalvovexTextEditor1);
			this.objZalvovexGroupBoxLibreta.Controls.Add(this.zalvovexTextEditor2);
			this.objZalvovexGroupBoxLibreta.Controls.Add(this.zalvovexTextEditor3);
			this.objZalvovexGroupBoxLibreta.Controls.Add(this.objZalvovexTextEditorLibreta);
			this.objZalvovexGroupBoxLibreta.Controls.Add(this.objZalvovexLabelLibreta);
			this.objZalvovexGroupBoxLibreta.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexGroupBoxLibreta.ModificableDiseño = true;
			this.objZalvovexGroupBoxLibreta.ModificableHabilitado = true;
			this.objZalvovexGroupBoxLibreta.ModificableVisible = true;
			this.objZalvovexGroupBoxLibreta.Name = "objZalvovexGroupBoxLibreta";
			this.objZalvovexGroupBoxLibreta.Size = new System.Drawing.Size(624, 48);
			this.objZalvovexGroupBoxLibreta.SoloLectura = false;
			this.objZalvovexGroupBoxLibreta.TabIndex = 4;
			this.objZalvovexGroupBoxLibreta.TabStop = false;
			this.objZalvovexGroupBoxLibreta.Text = "Datos Libreta";
			//
			// zalvovexTextEditor1
			//
			this.zalvovexTextEditor1.AutoSize = false;
			this.zalvovexTextEditor1.Clave = false;
			this.zalvovexTextEditor1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.zalvovexTextEditor1.Location = new System.Drawing.Point(680, 47);
			this.zalvovexTextEditor1.MaxLength = 20;
			this.zalvovexTextEditor1.ModificableDiseño = true;
			this.zalvovexTextEditor1.ModificableHabilitado = true;
			this.zalvovexTextEditor1.ModificableVisible = false;
			this.zalvovexTextEditor1.Name = "zalvovexTextEditor1";
			this.zalvovexTextEditor1.ReadOnly = true;
			this.zalvovexTextEditor1.Size = new System.Drawing.Size(32, 21);
			this.zalvovexTextEditor1.SoloLectura = true;
			this.zalvovexTextEditor1.TabIndex = 29;
			this.zalvovexTextEditor1.Visible = false;
			//
			// zalvovexTextEditor2
			//
			this.zalvovexTextEditor2.AutoSize = false;
			this.zalvovexTextEditor2.Clave = false;
			this.zalvovexTextEditor2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.zalvovexTextEditor2.Location = new System.Drawing.Point(600, 47);
			this.zalvovexTextEditor2.MaxLength = 20;
			this.zalvovexTextEditor2.ModificableDiseño = true;
			this.zalvovexTextEditor2.ModificableHabilitado = true;
			this.zalvovexTextEditor2.ModificableVisible = false;
			this.zalvovexTextEditor2.Name = "zalvovexTextEditor2";
			this.zalvovexTextEditor2.ReadOnly = true;
			this.zalvovexTextEditor2.Size = new System.Drawing.Size(32, 21);
			this.zalvovexTextEditor2.SoloLectura = true;
			this.zalvovexTextEditor2.TabIndex = 28;
			this.zalvovexTextEditor2.Visible = false;
			//
			// zalvovexTextEditor3
			//
			this.zalvovexTextEditor3.AutoSize = false;
			this.zalvovexTextEditor3.Clave = false;
			this.zalvovexTextEditor3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.zalvovexTextEditor3.Location = new System.Drawing.Point(640, 47);
			this.zalvovexTextEditor3.MaxLength = 20;
			this.zalvovexTextEditor3.ModificableDiseño = true;
			this.zalvovexTextEditor3.ModificableHabilitado = true;
			this.zalvovexTextEditor3.ModificableVisible = false;
			this.zalvovexTextEditor3.Name = "zalvovexTextEditor3";
			this.zalvovexTextEditor3.ReadOnly = true;
			this.zalvovexTextEditor3.Size = new System.Drawing.Size(32, 21);
			this.zalvovexTextEditor3.SoloLectura = true;
			this.zalvovexTextEditor3.TabIndex = 27;
			this.zalvovexTextEditor3.Visible = false;
			//
			// objZalvovexTextEditorLibreta
			//
			this.objZalvovexTextEditorLibreta.AutoSize = false;
			this.objZalvovexTextEditorLibreta.Clave = false;
			this.objZalvovexTextEditorLibreta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorLibreta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorLibreta.Enabled = false;
			this.objZalvovexTextEditorLibreta.Location = new System.Drawing.Point(72, 19);
			this.objZalvovexTextEditorLibreta.ModificableDiseño = true;
			this.objZalvovexTextEditorLibreta.ModificableHabilitado = true;
			this.objZalvovexTextEditorLibreta.ModificableVisible = false;
			this.objZalvovexTextEditorLibreta.Name = "objZalvovexTextEditorLibreta";
			this.objZalvovexTextEditorLibreta.ReadOnly = true;
			this.objZalvovexTextEditorLibreta.Size = new System.Drawing.Size(216, 21);
			this.objZalvovexTextEditorLibreta.SoloLectura = true;
			this.objZalvovexTextEditorLibreta.TabIndex = 3;
			this.objZalvovexTextEditorLibreta.TabStop = false;
			//
			// objZalvovexLabelLibreta
			//
			this.objZalvovexLabelLibreta.Clave = false;
			this.objZalvovexLabelLibreta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelLibreta.Location = new System.Drawing.Point(8, 22);
			this.objZalvovexLabelLibreta.ModificableDiseño = true;
			this.objZalvovexLabelLibreta.ModificableHabilitado = true;
			this.objZalvovexLabelLibreta.ModificableVisible = true;
			this.objZalvovexLabelLibreta.Name = "objZalvovexLabelLibreta";
			this.objZalvovexLabelLibreta.Size = new System.Drawing.Size(64, 14);
			this.objZalvovexLabelLibreta.SoloLectura = false;
			this.objZalvovexLabelLibreta.TabIndex = 0;
			this.objZalvovexLabelLibreta.Text = "Libreta";
			//
			// objZalvovexGroupBoxAcciones
			//
			this.objZalvovexGroupBoxAcciones.Clave = false;
			this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonCancelar);
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonConfirmar);
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.zalvovexTextEditor4);
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.zalvovexTextEditor5);
			this.objZalvovexGroupBoxAcciones.Controls.Add(this.zalvovexTextEditor6);
			this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(8, 336);
			this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
			this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
			this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
			this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
			this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(624, 44);
			this.objZalvovexGroupBoxAcciones.SoloLectura = false;
			this.objZalvovexGroupBoxAcciones.TabIndex = 5;
			this.objZalvovexGroupBoxAcciones.TabStop = false;
			this.objZalvovexGroupBoxAcciones.Text = "Acciones";
			//
			// objZalvovexButtonCancelar
			//
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(416, 16);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(88, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 31;
			this.objZalvovexButtonCancelar.Text = "Cancelar";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			//
			// objZalvovexButtonConfirmar
			//
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(520, 16);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(88, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 30;
			this.objZalvovexButtonConfirmar.Text = "Aceptar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			//
			// zalvovexTextEditor4
			//
			this.zalvovexTextEditor4.AutoSize = false;
			this.zalvovexTextEditor4.Clave = false;
			this.zalvovexTextEditor4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.zalvovexTextEditor4.Location = new System.Drawing.Point(680, 47);
			this.zalvovexTextEditor4.MaxLength = 20;
			this.zalvovexTextEditor4.ModificableDiseño = true;
			this.zalvovexTextEditor4.ModificableHabilitado = true;
			this.zalvovexTextEditor4.ModificableVisible = false;
			this.zalvovexTextEditor4.Name = "zalvovexTextEditor4";
			this.zalvovexTextEditor4.ReadOnly = true;
			this.zalvovexTextEditor4.Size = new System.Drawing.Size(32, 21);
			this.zalvovexTextEditor4.SoloLectura = true;
			this.zalvovexTextEditor4.TabIndex = 29;
			this.zalvovexTextEditor4.Visible = false;
			//
			// zalvovexTextEditor5
			//
			this.zalvovexTextEditor5.AutoSize = false;
			this.zalvovexTextEditor5.Clave = false;
			this.zalvovexTextEditor5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.zalvovexTextEditor5.Location = new System.Drawing.Point(600, 47);
			this.zalvovexTextEditor5.MaxLength = 20;
			this.zalvovexTextEditor5.ModificableDiseño = true;
			this.zalvovexTextEditor5.ModificableHabilitado = true;
			this.zalvovexTextEditor5.ModificableVisible = false;
			this.zalvovexTextEditor5.Name = "zalvovexTextEditor5";
			this.zalvovexTextEditor5.ReadOnly = true;
			this.zalvovexTextEditor5.Size = new System.Drawing.Size(32, 21);
			this.zalvovexTextEditor5.SoloLectura = true;
			this.zalvovexTextEditor5.TabIndex = 28;
			this.zalvovexTextEditor5.Visible = false;
			//
			// zalvovexTextEditor6
			//
			this.zalvovexTextEditor6.AutoSize = false;
			this.zalvovexTextEditor6.Clave = false;
			this.zalvovexTextEditor6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.zalvovexTextEditor6.Location = new System.Drawing.Point(640, 47);
			this.zalvovexTextEditor6.MaxLength = 20;
			this.zalvovexTextEditor6.ModificableDiseño = true;
			this.zalvovexTextEditor6.ModificableHabilitado = true;
			this.zalvovexTextEditor6.ModificableVisible = false;
			this.zalvovexTextEditor6.Name = "zalvovexTextEditor6";
			this.zalvovexTextEditor6.ReadOnly = true;
			this.zalvovexTextEditor6.Size = new System.Drawing.Size(32, 21);
			this.zalvovexTextEditor6.SoloLectura = true;
			this.zalvovexTextEditor6.TabIndex = 27;
			this.zalvovexTextEditor6.Visible = false;
			//
			// objErrorProviderGridTitulares
			//
			this.objErrorProviderGridTitulares.ContainerControl = this;
			//
			// FormSeleccionTitulares
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 389);
			this.Controls.Add(this.objZalvovexGroupBoxAcciones);
			this.Controls.Add(this.objZalvovexGroupBoxLibreta);
			this.Controls.Add(this.objZalvovexGroupBoxTitulares);
			this.Name = "FormSeleccionTitulares";
			this.Text = "Selección de Titulares";
			this.objZalvovexGroupBoxTitulares.ResumeLayout(false);
			this.objZalvovexWinGridTitulares.EndInit();
			this.objZalvovexGroupBoxLibreta.ResumeLayout(false);
			this.zalvovexTextEditor1.EndInit();
			this.zalvovexTextEditor2.EndInit();
			this.zalvovexTextEditor3.EndInit();
			this.objZalvovexTextEditorLibreta.EndInit();
			this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
			this.zalvovexTextEditor4.EndInit();
			this.zalvovexTextEditor5.EndInit();
			this.zalvovexTextEditor6.EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridTitulares)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions

		/// <summary>
		/// Sets up the result table, the grid columns, the grid rows and the grid's role, in that
		/// order, from data already stored by the constructor.
		/// </summary>
		private void InitializeForm()
		{
			//Cargar objetos para los Botones
			CargarDibujoBotones();

			// A fresh empty table per form, so cancelling leaves callers of getDatosCliente with
			// no rows rather than a previous selection.
			dtClientes = new System.Data.DataTable("Clientes");
			dtClientes.Columns.Add("Cedula", typeof(string));
			dtClientes.Columns.Add("Tipo", typeof(string));

			//Inicializar los ErrorProvider en tiempo de Ejecución.
			this.InicializarErrorProviders();

			BBDDOrathor.GetConexionPrincipal();

			//Se actualiza el label de la libreta
			objZalvovexTextEditorLibreta.Text = sNumCta;

			//Configurar objZalvovexGridTitulares
			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref this.objZalvovexWinGridTitulares, ref this.objDataSet, false, BBDDOrathor.GetConexionPrincipal(), new string[] {""}); 
			objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
			objZalvovexGridBaseClass.setPermitirInsercionFilas(false);
			// These column keys are the same names dsDatosCliente gives its table columns, and the
			// Aceptar handler reads cells by these keys, so a key changed here must change in both
			// places.
			objZalvovexGridBaseClass.InsertarColumnaGrid("Inc", "Inc.", 50, 20, 80, 6, false, false, true, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("Cedula", "Cédula", 90, 50, 160, 15, false, true, true, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("Nombres", "Nombres", 100, 70, 250, 30, false, true, false, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("Apellidos", "Apellidos", 100, 70, 250, 30, false, true, false, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("Empresa", "Empresa", 105, 50, 160, 15, false, true, false, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("NomEmpre", "Nombre/Empresa", 250, 50, 320, 100, true, true, true, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoPostal", "Codigo Postal", 92, 70, 250, 30, false, true, false, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("CodPosExpDocId", "CodPosExpDocId", 102, 50, 160, 4, false, true, false, "Derecha");
			objZalvovexGridBaseClass.InsertarColumnaGrid("Direccion", "Dirección", 100, 50, 160, 15, false, true, true, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("EstadoCivil", "Estado Civil", 102, 50, 160, 4, false, true, false, "Derecha");
			objZalvovexGridBaseClass.InsertarColumnaGrid("FechaExpDoc", "FechaExpDoc", 100, 50, 160, 4, false, true, false, "Izquierda");
			objZalvovexGridBaseClass.InsertarColumnaGrid("TipoDocumento", "Tipo Documento", 120, 70, 250, 30, false, true, false, "Izquiereda");
			// Inc is the tick column; both ComprobacionErrorProvider and the Aceptar handler cast
			// its value to bool to know which rows were chosen.
			objZalvovexGridBaseClass.setColumnaExterna("Inc", true);
			objZalvovexGridBaseClass.SetCheck("Inc");
			objDataSet = dsDatosCliente();

            // The grid id is built from the form id plus a suffix held in the grid's Tag.
            objZalvovexGridBaseClass.IdFormulario = "0800017";
            this.objZalvovexWinGridTitulares.Tag = "0800017-1";
            objZalvovexGridBaseClass.IdGrid = this.objZalvovexWinGridTitulares.Tag.ToString();

            bool bExiste = false;

            VelvoRia.Core.Seguridad.RolOrathor auxRol = null;

            roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

            // Stops at the first role whose tienePermisos returns true. With roles A, B, C where
            // only B has the permission, the loop ends after B and auxRol stays B.
            for (int i = 0; i < roles.getSize() && !bExiste; i++)
            {
                auxRol = roles.getAt(i);

                bExiste = auxRol.tienePermisos("0800017");
            }

            // When no role has the permission, auxRol holds the last role checked (or null when
            // there are none), so IdRol is left unset instead of being taken from it.
            if (bExiste)
            {
                objZalvovexGridBaseClass.IdRol = auxRol.Codigo;
            }

            objZalvovexGridBaseClass.RefrescarGrid(objDataSet);

            if (objDataSet == null)
            {
                ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Intente nuevamente más tarde"), Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.WARNING);
            }
		}

		/// <summary>
		/// Creates the core object on the first call only; later calls return the same instance.
		/// </summary>
		private ICore GetCore()
		{
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Función que carga los dibujos de los botones
		/// </summary>
		private void CargarDibujoBotones()
		{
			//objButtonAceptar
			this.objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
		}

  		/// <summary>
  		/// Places the error icon at the grid's top right, two pixels away from it.
  		/// </summary>
  		private void InicializarErrorProviders()
  		{
  			this.objErrorProviderGridTitulares.SetIconAlignment(this.objZalvovexWinGridTitulares, ErrorIconAlignment.TopRight);
			this.objErrorProviderGridTitulares.SetIconPadding(this.objZalvovexWinGridTitulares, 2);
  		}

		/// <summary>
		/// Función que carga un dataset con los datos de los clientes.
		/// </summary>
		private DataSet dsDatosCliente()
		{
			// Asks for the personal data of everyone linked to sNumCta; the result is treated as
			// an array of ProxyClsDatosPersonales.
			MetodosDinamicos.MPErpInmobiliario items = new MetodosDinamicos.MPErpInmobiliario();
			object[] oRes = (object[])items.GetDatosPersonales(sNumCta);

			DataTable objTablaDatosClientes= new DataTable();

			// Same twelve columns, in the same order, as the grid set up in InitializeForm.
			objTablaDatosClientes.Columns.Add("Inc", typeof(bool));
			objTablaDatosClientes.Columns.Add("Cedula", typeof(string));
			objTablaDatosClientes.Columns.Add("Nombres", typeof(string));
			objTablaDatosClientes.Columns.Add("Apellidos", typeof(string));
			objTablaDatosClientes.Columns.Add("Empresa", typeof(string));
			objTablaDatosClientes.Columns.Add("NomEmpre", typeof(string));
			objTablaDatosClientes.Columns.Add("CodigoPostal", typeof(string));
			objTablaDatosClientes.Columns.Add("CodPosExpDocId", typeof(string));
			objTablaDatosClientes.Columns.Add("Direccion", typeof(string));
			objTablaDatosClientes.Columns.Add("EstadoCivil", typeof(string));
			objTablaDatosClientes.Columns.Add("FechaExpDoc", typeof(string));
			objTablaDatosClientes.Columns.Add("TipoDocumento", typeof(string));

			//Dar valores a objTablaDatosClientes
			foreach (MetodosDinamicos.ProxyClsDatosPersonales objSol in oRes)
			{
				// Null entries in the result produce no row.
				if(objSol != null)
				{
					DataRow objFila=objTablaDatosClientes.NewRow();
					// Every row starts unticked, so the user must tick at least one before Aceptar
					// passes validation.
					objFila["Inc"]=false;
					objFila["Cedula"]=objSol.Cedula;
					objFila["Nombres"]=objSol.Nombres;
					objFila["Apellidos"]=objSol.Apellidos;
					objFila["Empresa"]=objSol.Empresa;
					// A blank value here means null or exactly one space. With Apellidos "A",
					// Nombres "B" and Empresa " ", the column becomes "A, B"; with both names
					// blank it becomes the Empresa; when names and Empresa are all filled it is
					// left empty.
					if ((objSol.Apellidos == null || objSol.Apellidos.Equals(" ")) && (objSol.Nombres == null || objSol.Nombres.Equals(" ")))
					{
						objFila["NomEmpre"]=objSol.Empresa;
					}
					else if (objSol.Empresa == null || objSol.Empresa.Equals(" "))
					{
						objFila["NomEmpre"]=objSol.Apellidos + ", " + objSol.Nombres;
					}
					objFila["CodigoPostal"]=objSol.CodigoPostal;
					objFila["CodPosExpDocId"]=objSol.CodPosExpDocId;
					objFila["Direccion"]=objSol.Direccion;
					objFila["EstadoCivil"]=objSol.EstadoCivil;
					objFila["FechaExpDoc"]=objSol.FechaExpDoc;
					objFila["TipoDocumento"]=objSol.TipoDocumento;
					objTablaDatosClientes.Rows.Add(objFila);
				}
			}

			DataSet objDataSetCliente=new DataSet();
			objDataSetCliente.Tables.Add(objTablaDatosClientes);

			return objDataSetCliente;
		}

		/// <summary>
		/// Returns false and puts a message on the grid when it has rows but none is ticked; an
		/// empty grid passes.
		/// </summary>
		private bool ComprobacionErrorProvider()
		{
			
			bool resultado = true;
			String mensajeErrorGrid = String.Empty;
			String strTemporal;
			int iFilasSeleccionadas = 0;
			
			// Comprobar que en la Grid se este seleccionando al menos a un cliente
			foreach (UltraGridRow objFilas in this.objZalvovexWinGridTitulares.Rows)
			{
				// This counts the rows whose Inc is not ticked, despite the variable's name.
				if (!(bool)objFilas.Cells["Inc"].Value)
				{
					iFilasSeleccionadas++;
				}			
			}

			if (this.objZalvovexWinGridTitulares.Rows.Count > 0)
			{
				// With 3 rows and none ticked the count is 3, equal to the row total, so the error
				// is set; with one ticked it is 2 and the check passes.
				if (iFilasSeleccionadas == this.objZalvovexWinGridTitulares.Rows.Count)
				{
					mensajeErrorGrid+=@"   Columna ""Tipo"": Debe seleccionar al menos un cliente" + "\n";
				}
				iFilasSeleccionadas = 0;
			}

			// Otherwise the empty text clears any error shown by an earlier attempt.
			if (!mensajeErrorGrid.Equals(""))
			{
				this.objErrorProviderGridTitulares.SetError(this.objZalvovexWinGridTitulares, mensajeErrorGrid);
				resultado = false;
			}
			else
			{
				this.objErrorProviderGridTitulares.SetError(this.objZalvovexWinGridTitulares, "");
			}
			return resultado;
		}

		/// <summary>
		/// Turns the civil status label shown in the grid into a one-letter code; any other label
		/// yields an empty string.
		/// </summary>
		private string getEstadoCivil(string sEstado)
		{
			string sResultado = string.Empty;
			if (sEstado.Equals("Soltero"))
			{
				sResultado = "S";
			}
			else if (sEstado.Equals("Casado"))
			{
				sResultado = "D";
			}
			else if (sEstado.Equals("Casado con separación de bienes"))
			{
				sResultado = "C";
			}
			else if (sEstado.Equals("Unión civil"))
			{
				sResultado = "U";
			}
			else if (sEstado.Equals("Separado"))
			{
				sResultado = "E";
			}
			else if (sEstado.Equals("Divorciado"))
			{
				sResultado = "F";
			}
			else if (sEstado.Equals("Viudo"))
			{
				sResultado = "V";
			}
			return sResultado;
		}

		/// <summary>
		/// Turns the document type label into a one-letter code; unknown labels get D, the same
		/// code as DNI.
		/// </summary>
		private string getTipoDocumento(string sTipo)
		{
			string sResultado = string.Empty;
			if (sTipo.Equals("DNI"))
			{
				sResultado = "D";
			}
			else if (sTipo.Equals("CIF"))
			{
				sResultado = "C";
			}
			else if (sTipo.Equals("Pasaporte"))
			{
				sResultado = "P";
			}
			else if (sTipo.Equals("Tarjeta de Residente"))
			{
				sResultado = "T";
			}
			else
			{
				sResultado = "D";
			}

			return sResultado;
		}

		/// <summary>
		/// Método que permite obtener la tabla de clientes de esta ventana
		/// </summary>
		/// <returns>Tabla de clientes</returns>
		public static DataTable getDatosCliente()
		{
			// Hands out the shared table itself, so whatever the reader changes is seen by every
			// later call.
			return dtClientes;
		}

		#endregion

		#region Eventos

		/// <summary>
		/// Validates, then writes all ticked rows in one transaction and closes the form only when
		/// the commit succeeds.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			if (ComprobacionErrorProvider())
			{
				string sCedula, sApellidos, sNombres, sEmpresa, sDireccion, sEstadoCivil, sTipoDocumento, sLibreta;
                long lCodPosParaJob;
                long lCodPostaICPalLAfechaExpediciondoc;
				DateTime dtFechaexpedicion;

				BBDD objBaseBBDD = BBDDOrathor.GetConexionPrincipal();

				try
				{
					objBaseBBDD.beginTransaction();

					// Emptied at the start of each attempt so that pressing Aceptar again after a
					// failure does not repeat rows from the earlier attempt.
					dtClientes.Rows.Clear();
					this.bPrincipal = true;

					foreach (UltraGridRow objFilas in this.objZalvovexWinGridTitulares.Rows)
					{
						if ((bool)objFilas.Cells["Inc"].Value)
						{
							sCedula = objFilas.Cells["Cedula"].Text.Trim();
							sNombres = objFilas.Cells["Nombres"].Text.Trim();
							sApellidos = objFilas.Cells["Apellidos"].Text.Trim();
							sEmpresa = objFilas.Cells["Empresa"].Text.Trim();
							// Missing or empty postal codes are sent as 0; otherwise the cell
							// value must convert to a long, and a non-numeric value throws into
							// the catch below.
							if (objFilas.Cells["CodigoPostal"].Value == System.DBNull.Value || objFilas.Cells["CodigoPostal"].Text == string.Empty)
							{
                                lCodPosParaJob = 0;
							}
							else
							{
                                lCodPosParaJob = Convert.ToInt64(objFilas.Cells["CodigoPostal"].Value);
							}
							if (objFilas.Cells["CodPosExpDocId"].Value == System.DBNull.Value || objFilas.Cells["CodPosExpDocId"].Text == string.Empty)
							{
								lCodPostaICPalLAfechaExpediciondoc = 0;
							}
							else
							{
								lCodPostaICPalLAfechaExpediciondoc = Convert.ToInt64(objFilas.Cells["CodPosExpDocId"].Value);
							}
							sDireccion = objFilas.Cells["Direccion"].Text.Trim();
							sEstadoCivil = this.getEstadoCivil(objFilas.Cells["EstadoCivil"].Text.Trim());
							if (objFilas.Cells["FechaExpDoc"].Value == System.DBNull.Value || objFilas.Cells["FechaExpDoc"].Text == string.Empty)
							{
								// Missing expedition dates are sent as year 1, January 1, which is
								// DateTime.MinValue.
								dtFechaexpedicion = new DateTime(1,1,1);
							}
							else
							{
								dtFechaexpedicion = Convert.ToDateTime(objFilas.Cells["FechaExpDoc"].Value);
							}
							sTipoDocumento = this.getTipoDocumento(objFilas.Cells["TipoDocumento"].Text.Trim());
							sLibreta = this.objZalvovexTextEditorLibreta.Text.Trim();
							// The cédula decides the write: a person not yet in Clientes is
							// inserted, an existing one is updated with the grid values.
							if (!VelvoRia.SQLOrathor.Tablas.Clientes.Existe(objFilas.Cells["Cedula"].Text.Trim(), objBaseBBDD))
							{
                                VelvoRia.SQLOrathor.Tablas.Clientes.InserCliExternos(sCedula, sApellidos, sNombres, sEmpresa, lCodPosParaJob, lCodPostaICPalLAfechaExpediciondoc, sDireccion, sEstadoCivil, dtFechaexpedicion, sTipoDocumento, sLibreta, objBaseBBDD); 
							}
							else
							{
                                VelvoRia.SQLOrathor.Tablas.Clientes.UpdateCliExternos(sCedula, sApellidos, sNombres, sEmpresa, lCodPosParaJob, lCodPostaICPalLAfechaExpediciondoc, sDireccion, sEstadoCivil, dtFechaexpedicion, sTipoDocumento, sLibreta, objBaseBBDD);
							}
								//Se guarda en el datatable
							DataRow objFila = dtClientes.NewRow();
							objFila["Cedula"] = sCedula;
							// Only the first ticked row in grid order is P; if rows 2 and 4 are
							// ticked, row 2 gets P and row 4 gets S.
							if (this.bPrincipal)
							{
								objFila["Tipo"] = "P";
								this.bPrincipal = false;
							}
							else
							{
								objFila["Tipo"] = "S";	
							}
							dtClientes.Rows.Add(objFila);
						}
					}
				
					// Commit comes before Close, so the form only closes once every row has been
					// written.
					objBaseBBDD.commitTransaction();

					// Cerramos el Form
					this.Close();
				}
				catch(BrariTorException sGeExc) 
				{
					// Every write of this attempt is undone and the form stays open, but
					// dtClientes keeps the rows added before the failure.
					objBaseBBDD.rollbackTransaction();
					Log.LogException(sGeExc);
					LogicaNegocio.MensajeErrorEstandar(sGeExc);
				} 
				catch (Exception ex) 
				{
					objBaseBBDD.rollbackTransaction();
					Log.LogException(ex);
					LogicaNegocio.MensajeErrorEstandar(ex);
				}
			}
		}

		/// <summary>
		/// Closes without writing and without touching dtClientes, which keeps whatever it held
		/// when the form was built or after the last Aceptar.
		/// </summary>
		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion

        /// <summary>
        /// Appends the screen id's string form to the current title, so the localized title has to
        /// be set before this runs.
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("08", "0800017");

            this.Text = this.Text + objScreenId;
        }
	}
}
