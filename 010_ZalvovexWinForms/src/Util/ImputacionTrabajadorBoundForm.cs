/*
 * Shows a small dialog in which the user picks a worker, by typing a numeric code or through
 * TrabajadorSearchBoundForm, and then stamps that worker onto a business object as its "GP" cost
 * center. A typed code is checked by dataOK against the core's active-worker lookup, which also
 * fills CodigoTrabajador and Nombre; the search button and leaving the code field fill them too.
 * The Aceptar button runs F2, which sets DialogResult.OK only when dataOK passes, and Escape sets
 * Cancel. The caller then calls getSelectedObject, which copies the stored code and name into the
 * object given to the constructor.
 */
using System;
using System.Windows.Forms;
using VelvoRia.Core;
using WelriTor;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.Facturacion;

namespace Zalvovex.WinForms.Util
{
	/// <summary>
	/// Formulario para imputar un trabajador como centro de costo.
	/// </summary>
	public class ImputacionTrabajadorBoundForm : FormKey
	{
		/// <summary>
		/// Created on first use by getCore and reused for every later lookup in this form.
		/// </summary>
		private VelvoRia.Core.ICore core;
		/// <summary>
		/// Target object that getSelectedObject writes the chosen worker into; it may be null, in
		/// which case nothing is written.
		/// </summary>
		private BusinessObject bObject;	//<-- El objeto de negocio del formulario
		private System.ComponentModel.Container components = null;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
		private WelriTor.ZalvovexLabel objZalvovexLabelTrabajador;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionTrabajador;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaTrabajador;
		private ErrorProvider objErrorProviderTrabajador;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoTrabajador;
		/// <summary>
		/// Holds 0 until a lookup or search succeeds, so getSelectedObject before that writes code
		/// 0.
		/// </summary>
		private int iCodigoTrabajador;

		public int CodigoTrabajador
		{
			get
			{
				return iCodigoTrabajador;
			}
			set
			{
				iCodigoTrabajador = value;
			}
		}
		/// <summary>
		/// Full name of the chosen worker, written into the target as the cost-center description.
		/// </summary>
		private string sNombre = String.Empty;

		public string Nombre
		{
			get
			{
				return sNombre;
			}
			set
			{
				sNombre = value;
			}
		}

		public ImputacionTrabajadorBoundForm(BusinessObject objBo)
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The steps after InitializeComponent run only once the designer has created the
			// controls, because InitializeForm sets images and error-icon placement on them.
			bObject = objBo;
			Regionalizar.recorrerControles(this);
			this.InitializeForm();
		}

		/************************************************************************/
		#region Initialization methods
		private void InitializeForm()
		{
			this.objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			this.objZalvovexButtonBusquedaTrabajador.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objErrorProviderTrabajador.SetIconAlignment(this.objZalvovexTextEditorCodigoTrabajador, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderTrabajador.SetIconPadding(this.objZalvovexTextEditorCodigoTrabajador, 2);
			this.objZalvovexTextEditorDescripcionTrabajador.Enabled = false;
		}
		#endregion

		/************************************************************************/
		#region Form validation methods
		private bool dataOK()
		{
			// Each failing branch leaves an error icon beside the code field, so the user sees why
			// the dialog stays open.
			bool bOk = true;

			// Whitespace-only input counts as empty and gets the required-code message.
			if (this.objZalvovexTextEditorCodigoTrabajador.Text.Trim().Equals(""))
			{
				this.objErrorProviderTrabajador.SetError(this.objZalvovexTextEditorCodigoTrabajador, "Debe introducir el código de trabajador obligatoriamente");
				bOk = false;
			}
			else
			{
				try
				{
					// Trimmed text such as " 42 " parses to 42. A number outside the Int32 range
					// throws OverflowException, which this catch does not handle; the callers'
					// catch blocks show it in a FormException.
					this.iCodigoTrabajador = Convert.ToInt32(this.objZalvovexTextEditorCodigoTrabajador.Text.Trim());
					// A null result gets the "does not exist or is not active" message; only a
					// non-null worker updates Nombre.
					TrabajadorOrathor objExisteTra = this.getCore().readTrabajadorOrathorAlta(this.iCodigoTrabajador);
					if (objExisteTra == null)
					{
						this.objErrorProviderTrabajador.SetError(this.objZalvovexTextEditorCodigoTrabajador, "El código de trabajador introducido no existe o no esta activo");
						bOk = false;
					}
					else
					{
						// An empty message removes the error icon left by an earlier failed
						// attempt.
						this.objErrorProviderTrabajador.SetError(this.objZalvovexTextEditorCodigoTrabajador, "");
						this.Nombre = objExisteTra.NombreCompleto;
					}
				}
				catch (FormatException)
				{
					this.objErrorProviderTrabajador.SetError(this.objZalvovexTextEditorCodigoTrabajador, "El código de trabajador introducido debe ser numérico");
					bOk = false;
				}
			}

			return bOk;
		}
		#endregion

		/// <summary>
		/// Returns the constructor's object, or null if none was given. The three type checks are
		/// independent; an object matching none of them comes back unchanged. Every match sets the
		/// cost center to "GP" and copies the current code and name, so the values depend on a
		/// prior successful lookup.
		/// </summary>
		public BusinessObject getSelectedObject()
		{
			if (this.bObject != null)
			{
				if (bObject is ParteTrabajador)
				{
					((ParteTrabajador)this.bObject).GPTrabajador = this.CodigoTrabajador;
					((ParteTrabajador)this.bObject).CentroCosto = "GP";
					((ParteTrabajador)this.bObject).CentroCostoDes = this.Nombre;
				}
				if (bObject is FacturaDeCompraLinea)
				{
					((FacturaDeCompraLinea)this.bObject).CentroCosto = "GP";
					((FacturaDeCompraLinea)this.bObject).GPTrabajador = this.CodigoTrabajador;
					((FacturaDeCompraLinea)this.bObject).DescCCosto = this.Nombre;
				}
				if (bObject is FacturaDeVentaLinea)
				{
					((FacturaDeVentaLinea)this.bObject).CentroCosto = "GP";
					((FacturaDeVentaLinea)this.bObject).GPTrabajador = this.CodigoTrabajador;
					((FacturaDeVentaLinea)this.bObject).DescCCosto = this.Nombre;
				}
			}

			return this.bObject;
		}

		protected override bool F2()
		{
			// When validation fails, DialogResult is left as is.
			if (this.dataOK() == true)
			{
				this.DialogResult = DialogResult.OK;
			}
			//Return true para no cerrar el formulario
			return true;
		}

		protected override bool Escape()
		{
			this.DialogResult = DialogResult.Cancel;
			//Return false para cerrar el formulario si se ha cancelado.
			return false;
		}

		/// <summary>
		/// A cancelled search changes nothing. A failed cast or lookup lands in the catch and is
		/// shown in a FormException.
		/// </summary>
		private void objZalvovexButtonBusquedaTrabajador_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (TrabajadorSearchBoundForm objTraSearch = new TrabajadorSearchBoundForm(true))
				{
					if (objTraSearch.ShowDialog() == DialogResult.OK)
					{
						TrabajadorOrathor objTrabajador = (TrabajadorOrathor)objTraSearch.getSelectedObject();
						// The worker's Orden value is used as the code, both in the text box and
						// in CodigoTrabajador.
						this.objZalvovexTextEditorCodigoTrabajador.Text = objTrabajador.Orden.ToString();
						this.objZalvovexTextEditorDescripcionTrabajador.Text = objTrabajador.NombreCompleto;
						this.CodigoTrabajador = objTrabajador.Orden;
						this.Nombre = objTrabajador.NombreCompleto;
						this.objErrorProviderTrabajador.SetError(this.objZalvovexTextEditorCodigoTrabajador, "");
					}
				}
			}
			catch (Exception exp)
			{
				FormException objFormExc = new FormException(exp);
				objFormExc.Show();
			}
		}

		private void objZalvovexTextEditorCodigoTrabajador_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// An empty field is skipped here, so tabbing past it shows no error; the
				// required-code check then comes from dataOK on Aceptar.
				if (!this.objZalvovexTextEditorCodigoTrabajador.Text.Trim().Equals(String.Empty))
				{
					if (this.dataOK())
					{
						// Runs only after dataOK has confirmed the code parses and a worker
						// exists, so objTrabajador is not null here.
						TrabajadorOrathor objTrabajador = this.getCore().readTrabajadorOrathorAlta(Convert.ToInt32(this.objZalvovexTextEditorCodigoTrabajador.Text));
						this.objZalvovexTextEditorDescripcionTrabajador.Text = objTrabajador.NombreCompleto;
						// Leaving the field fills CodigoTrabajador and Nombre for a typed code; the
						// Aceptar path fills both through dataOK as well.
						this.CodigoTrabajador = objTrabajador.Orden;
						this.Nombre = objTrabajador.NombreCompleto;
					}
				}
			}
			catch (Exception exp)
			{
				FormException objFormExc = new FormException(exp);
				objFormExc.Show();
			}
		}

		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// F2's return value is ignored here; only the DialogResult set inside it matters.
				this.F2();
			}
			catch (Exception exp)
			{
				FormException objFormExc = new FormException(exp);
				objFormExc.Show();
			}
		}

		private VelvoRia.Core.ICore getCore()
		{
			// One core per form instance; later calls return the same object.
			if (this.core == null)
			{
				this.core = VelvoRia.Core.CoreFactory.createCore();
			}

			return this.core;
		}

		private void objZalvovexTextEditorCodigoTrabajador_ValueChanged(object sender, System.EventArgs e)
		{
			// Any edit clears the error icon, so an old message does not stay next to new input.
			this.objErrorProviderTrabajador.SetError(this.objZalvovexTextEditorCodigoTrabajador, "");
		}
				
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary> 
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the ErrorProvider, which was created with it in
				// InitializeComponent, so disposing it releases the provider too.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelTrabajador = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionTrabajador = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaTrabajador = new WelriTor.ZalvovexButton();
            this.objErrorProviderTrabajador = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTextEditorCodigoTrabajador = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexPanelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTrabajador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTrabajador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoTrabajador)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(495, 59);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 3;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexPanelPrincipal
            // 
            this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPrincipal.Clave = false;
            this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelTrabajador);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionTrabajador);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoTrabajador);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaTrabajador);
            this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(7, 8);
            this.objZalvovexPanelPrincipal.ModificableDiseño = true;
            this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
            this.objZalvovexPanelPrincipal.ModificableVisible = false;
            this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
            this.objZalvovexPanelPrincipal.ZalvovexVisible = true;
            this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(563, 43);
            this.objZalvovexPanelPrincipal.SoloLectura = false;
            this.objZalvovexPanelPrincipal.TabIndex = 2;
            // 
            // objZalvovexLabelTrabajador
            // 
            this.objZalvovexLabelTrabajador.Clave = false;
            this.objZalvovexLabelTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTrabajador.Location = new System.Drawing.Point(8, 12);
            this.objZalvovexLabelTrabajador.ModificableDiseño = true;
            this.objZalvovexLabelTrabajador.ModificableHabilitado = true;
            this.objZalvovexLabelTrabajador.ModificableVisible = true;
            this.objZalvovexLabelTrabajador.Name = "objZalvovexLabelTrabajador";
            this.objZalvovexLabelTrabajador.ZalvovexVisible = true;
            this.objZalvovexLabelTrabajador.Size = new System.Drawing.Size(59, 16);
            this.objZalvovexLabelTrabajador.SoloLectura = false;
            this.objZalvovexLabelTrabajador.TabIndex = 0;
            this.objZalvovexLabelTrabajador.Text = "Trabajador";
            // 
            // objZalvovexTextEditorDescripcionTrabajador
            // 
            this.objZalvovexTextEditorDescripcionTrabajador.AutoSize = false;
            this.objZalvovexTextEditorDescripcionTrabajador.Clave = false;
            this.objZalvovexTextEditorDescripcionTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionTrabajador.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionTrabajador.Enabled = false;
            this.objZalvovexTextEditorDescripcionTrabajador.Location = new System.Drawing.Point(154, 10);
            this.objZalvovexTextEditorDescripcionTrabajador.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionTrabajador.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionTrabajador.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionTrabajador.Name = "objZalvovexTextEditorDescripcionTrabajador";
            this.objZalvovexTextEditorDescripcionTrabajador.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionTrabajador.Size = new System.Drawing.Size(392, 20);
            this.objZalvovexTextEditorDescripcionTrabajador.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionTrabajador.TabIndex = 3;
            // 
            // objZalvovexButtonBusquedaTrabajador
            // 
            this.objZalvovexButtonBusquedaTrabajador.Clave = false;
            this.objZalvovexButtonBusquedaTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaTrabajador.Location = new System.Drawing.Point(124, 8);
            this.objZalvovexButtonBusquedaTrabajador.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaTrabajador.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaTrabajador.ModificableVisible = true;
            this.objZalvovexButtonBusquedaTrabajador.Name = "objZalvovexButtonBusquedaTrabajador";
            this.objZalvovexButtonBusquedaTrabajador.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaTrabajador.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaTrabajador.SoloLectura = false;
            this.objZalvovexButtonBusquedaTrabajador.TabIndex = 2;
            this.objZalvovexButtonBusquedaTrabajador.Text = "B";
            this.objZalvovexButtonBusquedaTrabajador.Click += new System.EventHandler(this.objZalvovexButtonBusquedaTrabajador_Click);
            // 
            // objErrorProviderTrabajador
            // 
            this.objErrorProviderTrabajador.ContainerControl = this;
            // 
            // objZalvovexTextEditorCodigoTrabajador
            // 
            this.objZalvovexTextEditorCodigoTrabajador.AutoSize = false;
            this.objZalvovexTextEditorCodigoTrabajador.Clave = false;
            this.objZalvovexTextEditorCodigoTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoTrabajador.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoTrabajador.Location = new System.Drawing.Point(68, 10);
            this.objZalvovexTextEditorCodigoTrabajador.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoTrabajador.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoTrabajador.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoTrabajador.Name = "objZalvovexTextEditorCodigoTrabajador";
            this.objZalvovexTextEditorCodigoTrabajador.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoTrabajador.Size = new System.Drawing.Size(52, 20);
            this.objZalvovexTextEditorCodigoTrabajador.SoloLectura = false;
            this.objZalvovexTextEditorCodigoTrabajador.TabIndex = 1;
            this.objZalvovexTextEditorCodigoTrabajador.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoTrabajador_ValueChanged);
            this.objZalvovexTextEditorCodigoTrabajador.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoTrabajador_Leave);
            // 
            // ImputacionTrabajadorBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 89);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexPanelPrincipal);
            this.Name = "ImputacionTrabajadorBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Búsqueda de trabajadores";
            this.objZalvovexPanelPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTrabajador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTrabajador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoTrabajador)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
