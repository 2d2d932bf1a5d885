/*
 * Lets the user pick a base currency and a date, then loads the matching exchange-rate rows into a
 * grid and saves edits made there. The constructor sets up the grid's columns through a grid
 * manager, which shares one lazily created core object with the form. Choosing a currency in the
 * lookup dialog, leaving the code box, or F5 each reload the grid from the core. F2 or the confirm
 * button saves. On closing, pending edits are saved first, and the core is disposed only if that
 * save reports no data error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using IxraRex;
using Controles = WelriTor;

namespace VelvoRia.WinForms.Comunes.Ficheros.Monedas
{
	public class TipoCambioBoundForm : FormKey, IScreenId
	{
		#region  Nombres de columnas

		/// <summary>
		/// Only five of these names are registered as grid columns in InicializarColumnasGrid: the
		/// origin code, origin symbol, conversion type, value and conversion.
		/// </summary>
		private const string COL_CODMONEDAO = "CodMonedaO";
		private const string COL_DESCRIPCIONO = "DescripcionMonedaO";
		private const string COL_SIMBOLOO = "SimboloO";
		private const string COL_UNIDADESO = "UnidadesO";
		private const string COL_CODMONEDAD = "CodMonedaD";
		private const string COL_DESCRIPCIOND = "DescripcionMonedaD";
		private const string COL_SIMBOLOD = "SimboloD";
		private const string COL_UNIDADESD = "UnidadesD";
		private const string COL_FECHACOTIZACION = "FechaCotizacion";
		private const string COL_VALOR = "Valor";
		private const string COL_SIGNO = "TipoConversion";
		private const string COL_CONVERSION = "Conversion";

		#endregion Nombres de columnas

		/// <summary>
		/// Created on the first GetCore call and handed to the grid manager as CoreAccess, so the
		/// form and the grid use the same instance until DisposeCore runs on closing.
		/// </summary>
		private ICore objCore;
		private int cantidad = 30;
		public ZalvovexUltraGridManager objGrdMgr;
		/// <summary>
		/// Starts empty and is replaced by a fresh container from the core on each
		/// MostrarTipoCambioEnGrid call.
		/// </summary>
		private BusinessContainer<TipoCambio> objContainerTipoCambio;
		private TipoCambio objTipoCambio;
        /// <summary>
        /// Holds the last currency found by the lookup dialog or by the Leave handler, and is null
        /// when the typed code was not found.
        /// </summary>
        private Moneda objMoneda;

		#region  Declaraciones de Controles
        private bool bLoad;

        private System.ComponentModel.IContainer components = null;
        
        public int Cantidad
		{
			get
			{
				return cantidad;
			}
			set
			{
				cantidad = value;
			}
		}

		#endregion


		#region  Constructores/Destructores

		/// <summary>
		/// InitializeComponent must run first, because every later step touches controls it
		/// creates. The grid stays unbound until the first reload.
		/// </summary>
		public TipoCambioBoundForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Regionalizar.recorrerControles(this, "0200140", DatosUser.Idioma);
			setScreenId();
			objZalvovexDateTimeEditorFecha.Value = System.DateTime.Now;
			objContainerTipoCambio = new BusinessContainer<TipoCambio>();
			InicializarColumnasGrid();
			DibujarBotones();
		}

		#endregion

		/// <summary>
		/// Lazily creates the core on first use; later calls return the same instance.
		/// </summary>
		private ICore GetCore()
		{
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		private void DisposeCore()
		{
			if (objCore != null)
			{
				objCore.Dispose();
			}
		}

		/// <summary>
		/// Appends the screen id to whatever title is current, so a second call would append it
		/// again.
		/// </summary>
		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("02", "0200140");
			this.Text = this.Text + objScreenId.ToString();
		}


		/// <summary>
		/// Saves all modified grid rows through the grid manager. The grid's error icon is cleared
		/// only when the save does not throw. Any exception is shown in a FormException dialog, and
		/// true is returned on every path.
		/// </summary>
		protected override bool F2()
		{
			try
			{
				objGrdMgr.SaveToDataBase();
				errorProviderTipoCambio.SetError(objZalvovexWinGridTipoCambio, "");
			}
			catch (System.Exception exc)
			{
				FormException objForm = new FormException(exc);
				objForm.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// The grid reloads only when both the code text and the date text are non-empty. Otherwise
		/// error messages are set per field. The existence check runs only in the else branch, and
		/// only when the code is filled, which means the date was empty. For example, a filled code
		/// with an empty date checks the code and may set "no existe" plus "Ingrese Fecha". With
		/// both fields filled, no existence check happens at all.
		/// </summary>
		protected override bool F5()
		{
			try
			{
				if (!objZalvovexTextEditorMoneda.Text.Trim().Equals(string.Empty) && !objZalvovexDateTimeEditorFecha.Text.Trim().Equals(string.Empty))
				{
					errorProviderMoneda.SetError(objZalvovexTextEditorMoneda, "");
					errorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "");
					MostrarTipoCambioEnGrid();
				}
				else
				{
					if (objZalvovexTextEditorMoneda.Text.Trim().Equals(string.Empty))
					{
						errorProviderMoneda.SetError(objZalvovexTextEditorMoneda, "Ingrese Código Moneda");
					}
					else if (!this.GetCore().existsMoneda(objZalvovexTextEditorMoneda.Text.Trim()))
					{
						errorProviderMoneda.SetError(objZalvovexTextEditorMoneda, "La moneda ingresada no existe");
					}
					if (objZalvovexDateTimeEditorFecha.Text.Trim().Equals(string.Empty))
					{
						errorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "Ingrese Fecha");
					}
				}
			}
			catch (System.Exception exc)
			{
				FormException objForm = new FormException(exc);
				objForm.ShowDialog();
			}
			return true;
		}

		private void DibujarBotones()
		{
			objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButtonMoneda.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

		}

		/// <summary>
		/// One StructColumnInfo is reused, so each setting carries over until it is overwritten.
		/// Traced through: IsKeyColumn is true for the code and symbol columns and becomes false
		/// from the conversion-type column on. ReadOnly is true for every column but Valor.
		/// Precision 6 and Decimal true carry from Valor into Conversion. Alignment is Left for the
		/// first three columns and Right for the last two.
		/// </summary>
		private void InicializarColumnasGrid()
		{
            try
            {
			errorProviderTipoCambio.SetIconAlignment(objZalvovexWinGridTipoCambio, ErrorIconAlignment.TopRight);
			errorProviderTipoCambio.SetIconPadding(objZalvovexWinGridTipoCambio, 2);
			objGrdMgr = new ZalvovexUltraGridManager(objZalvovexWinGridTipoCambio);
			objGrdMgr.CoreAccess = GetCore();
			objGrdMgr.UseFixedAddRowFeature = false;
			ZalvovexUltraGridManager.StructColumnInfo structColInfo = new ZalvovexUltraGridManager.StructColumnInfo();

			structColInfo.BandName = "TipoCambio";
			structColInfo.ColHAlignment = ColHAlignment.Default;
			structColInfo.ColumnName = COL_CODMONEDAO;
			structColInfo.ColumnCaption = "Moneda Extranjera";
			structColInfo.IsKeyColumn = true;
			structColInfo.ReadOnly = true;
			structColInfo.Width = 120;
			structColInfo.MinWidth = 80;
			structColInfo.ColHAlignment = ColHAlignment.Left;
			objGrdMgr.AddVisibleColumn(structColInfo);

			structColInfo.ColumnName = COL_SIMBOLOO;
			structColInfo.ColumnCaption = "Símbolo";
			structColInfo.Width = 100;
			structColInfo.MinWidth = 50;
			objGrdMgr.AddVisibleColumn(structColInfo);

            structColInfo.ColumnName = COL_SIGNO;
            structColInfo.ColumnCaption = "Tipo Conversión";
            structColInfo.Width = 300;
            structColInfo.MinWidth = 70;
            structColInfo.IsKeyColumn = false;
            structColInfo.ReadOnly = true;
            structColInfo.Decimal = false;
            objGrdMgr.AddVisibleColumn(structColInfo);

			structColInfo.ColumnName = COL_VALOR;
			structColInfo.ColumnCaption = "Valor(x)";
			structColInfo.Width = 120;
            structColInfo.Precision = 6;
			structColInfo.MinWidth = 60;
			structColInfo.ReadOnly = false;
            structColInfo.Decimal = true;
            structColInfo.ColHAlignment = ColHAlignment.Right;
			objGrdMgr.AddVisibleColumn(structColInfo);

			structColInfo.ColumnName = COL_CONVERSION;
			structColInfo.ColumnCaption = "Conversión";
			structColInfo.Width = 120;
            structColInfo.Precision = 6;
			structColInfo.MinWidth = 60;
			structColInfo.ReadOnly = true;
			objGrdMgr.AddVisibleColumn(structColInfo);
            }
            catch (System.Exception excep)
            {
                FormException objForm = new FormException(excep);
                objForm.ShowDialog();
            }
		}

		/// <summary>
		/// SetSource must precede Start, matching the order used in MostrarTipoCambioEnGrid.
		/// </summary>
		private void InicializarPropiedades()
		{
			try
			{
				objGrdMgr.SetSource(objContainerTipoCambio);
				objGrdMgr.AvoidEditingKeys = true;
				objGrdMgr.Start();
			}
			catch (System.Exception exc)
			{
				FormException objForm = new FormException(exc);
				objForm.ShowDialog();
			}
		}

		private void MostrarTipoCambioEnGrid() 
		{
			try
			{
                // Passes the untrimmed code text. Convert.ToDateTime turns a null editor value
                // into DateTime.MinValue. If the core throws, the container and the grid keep
                // their previous contents.
                this.objContainerTipoCambio = this.GetCore().readTipoCambioBCtl(objZalvovexTextEditorMoneda.Text, System.Convert.ToDateTime(this.objZalvovexDateTimeEditorFecha.Value));
                objGrdMgr.SetSource(objContainerTipoCambio);
				objGrdMgr.AvoidEditingKeys = true;
				objGrdMgr.Start();
			}
			catch (System.Exception exc)
			{
				FormException objForm = new FormException(exc);
				objForm.ShowDialog();
			}
		}

		
		#region  Manejadores de Eventos

		/// <summary>
		/// The buttons and the F2/F5 keys share one path through F2 and F5.
		/// </summary>
		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			F2();
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			F5();
		}

		/// <summary>
		/// The grid reloads whenever the dialog returns OK, even if the selection is null, using
		/// whatever code text is then in the box.
		/// </summary>
		private void objZalvovexButtonMoneda_Click(object sender, System.EventArgs e)
		{
            using (MonedaSearchBoundForm frmBus = new MonedaSearchBoundForm())
			{
				if (frmBus.ShowDialog() == DialogResult.OK)
				{
					objMoneda = (Moneda) frmBus.getSelectedObject();
					if (objMoneda != null)
					{
						objZalvovexTextEditorMoneda.Text = objMoneda.Codigo.ToString();
						objZalvovexTextEditorDescripcion.Text = objMoneda.Descripcion;
						objZalvovexTextEditorSimbolo.Text = objMoneda.Simbolo;
						objZalvovexMaskedEditUnidades.Value = objMoneda.Unidades;
					}
					MostrarTipoCambioEnGrid();
				}
			}
		}

		/// <summary>
		/// With modified data, the answer is fixed to Yes, so edits are saved without a prompt. If
		/// the save reports a data error, closing is cancelled and the core stays alive so the user
		/// can correct the rows and retry.
		/// </summary>
		private void TipoCambioBoundForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			bool control = false;
			if (objGrdMgr.HasModifiedData)
			{
				// Ends in-cell editing before the save, so the save sees the grid out of edit
				// mode.
				objGrdMgr.Grid.PerformAction(UltraGridAction.CloseCellEmbeddableElement);
				DialogResult resultado = DialogResult.Yes;
				switch (resultado)
				{
					case DialogResult.Cancel:
						e.Cancel = true;
                        control=true;
						break;
					case DialogResult.Yes:
						objGrdMgr.SaveToDataBase();
						if (objGrdMgr.HasDataError)
						{
							e.Cancel = true;
							control = true;
						}
						break;
				}
			}
			// Here control is false only when closing was not cancelled. Only then are the core
			// disposed and the form passed to the loader's liberarForm.
			if (!control)
			{
				DisposeCore();
				VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.liberarForm(this);
			}
		}

		/// <summary>
		/// A non-empty code is looked up and rewritten from the core's Codigo. A code that is not
		/// found clears the description, symbol and units. The grid is reloaded in every case,
		/// including when the box is empty, in which case the empty text is sent to the core.
		/// </summary>
		private void objZalvovexTextEditorMoneda_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (!objZalvovexTextEditorMoneda.Text.Equals(string.Empty))
				{
                    this.objMoneda = this.GetCore().readMoneda(this.objZalvovexTextEditorMoneda.Text);
					if (objMoneda != null)
					{
						objZalvovexTextEditorDescripcion.Text = objMoneda.Descripcion;
						objZalvovexTextEditorMoneda.Text = objMoneda.Codigo.ToString();
						objZalvovexTextEditorSimbolo.Text = objMoneda.Simbolo;
						objZalvovexMaskedEditUnidades.Value = objMoneda.Unidades;
					}
					else
					{
						objZalvovexTextEditorDescripcion.Text = String.Empty;
						objZalvovexTextEditorSimbolo.Text = String.Empty;
						objZalvovexMaskedEditUnidades.Text = String.Empty;
					}
				}
				MostrarTipoCambioEnGrid();
			}
			catch (System.Exception exc)
			{
				FormException objForm = new FormException(exc);
				objForm.ShowDialog();
			}			
		}

		#endregion //Manejadores de Eventos


		/// <summary>
		/// Disposes only the designer's components, which include the three error providers; the
		/// core is disposed separately by the closing handler.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Código generado por el Diseñador de Windows Forms
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxMonedas;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private Controles.ZalvovexTextEditor objZalvovexTextEditorSimbolo;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private Controles.ZalvovexTextEditor objZalvovexTextEditorMoneda;
        private Controles.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private WelriTor.ZalvovexLabel objZalvovexLabelMonedaD;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridTipoCambio;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonMoneda;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private Controles.ZalvovexMaskedEdit objZalvovexMaskedEditUnidades;
        /// <summary>
        /// Three separate providers, one each for the grid, the code box and the date, let each
        /// message be set and cleared independently.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderTipoCambio;
        private System.Windows.Forms.ErrorProvider errorProviderMoneda;
        private System.Windows.Forms.ErrorProvider errorProviderFecha;

        /// <summary>
        /// Hides the units and symbol editors and their labels, and disables the description box.
        /// It also wires the button Click, code-box Leave and FormClosing handlers that drive the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.objZalvovexGroupBoxMonedas = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexMaskedEditUnidades = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonMoneda = new WelriTor.ZalvovexButton();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorSimbolo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorMoneda = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelMonedaD = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGridTipoCambio = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.errorProviderTipoCambio = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderMoneda = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderFecha = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxMonedas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSimbolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTipoCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFecha)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxMonedas
            // 
            this.objZalvovexGroupBoxMonedas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxMonedas.Clave = false;
            this.objZalvovexGroupBoxMonedas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexMaskedEditUnidades);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexButtonMoneda);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorSimbolo);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorMoneda);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorDescripcion);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelMonedaD);
            this.objZalvovexGroupBoxMonedas.Location = new System.Drawing.Point(6, 7);
            this.objZalvovexGroupBoxMonedas.ModificableDiseño = true;
            this.objZalvovexGroupBoxMonedas.ModificableHabilitado = true;
            this.objZalvovexGroupBoxMonedas.ModificableVisible = true;
            this.objZalvovexGroupBoxMonedas.Name = "objZalvovexGroupBoxMonedas";
            this.objZalvovexGroupBoxMonedas.ZalvovexVisible = true;
            this.objZalvovexGroupBoxMonedas.Size = new System.Drawing.Size(750, 56);
            this.objZalvovexGroupBoxMonedas.SoloLectura = false;
            this.objZalvovexGroupBoxMonedas.TabIndex = 16;
            this.objZalvovexGroupBoxMonedas.TabStop = false;
            // 
            // objZalvovexMaskedEditUnidades
            // 
            appearance14.TextHAlignAsString = "Right";
            this.objZalvovexMaskedEditUnidades.Appearance = appearance14;
            this.objZalvovexMaskedEditUnidades.Clave = false;
            this.objZalvovexMaskedEditUnidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexMaskedEditUnidades.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexMaskedEditUnidades.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DecimalNumber;
            this.objZalvovexMaskedEditUnidades.Enabled = false;
            this.objZalvovexMaskedEditUnidades.InputMask = "nn,nnn.nn";
            this.objZalvovexMaskedEditUnidades.Location = new System.Drawing.Point(457, 20);
            this.objZalvovexMaskedEditUnidades.ModificableDiseño = true;
            this.objZalvovexMaskedEditUnidades.ModificableHabilitado = true;
            this.objZalvovexMaskedEditUnidades.ModificableVisible = true;
            this.objZalvovexMaskedEditUnidades.Name = "objZalvovexMaskedEditUnidades";
            this.objZalvovexMaskedEditUnidades.PromptChar = ' ';
            this.objZalvovexMaskedEditUnidades.ZalvovexVisible = true;
            this.objZalvovexMaskedEditUnidades.Size = new System.Drawing.Size(93, 20);
            this.objZalvovexMaskedEditUnidades.SoloLectura = false;
            this.objZalvovexMaskedEditUnidades.TabIndex = 34;
            this.objZalvovexMaskedEditUnidades.Visible = false;
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(596, 20);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 2;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(558, 23);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(44, 14);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 32;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexButtonMoneda
            // 
            this.objZalvovexButtonMoneda.Clave = false;
            this.objZalvovexButtonMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonMoneda.Location = new System.Drawing.Point(124, 20);
            this.objZalvovexButtonMoneda.ModificableDiseño = true;
            this.objZalvovexButtonMoneda.ModificableHabilitado = true;
            this.objZalvovexButtonMoneda.ModificableVisible = true;
            this.objZalvovexButtonMoneda.Name = "objZalvovexButtonMoneda";
            this.objZalvovexButtonMoneda.ZalvovexVisible = true;
            this.objZalvovexButtonMoneda.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonMoneda.SoloLectura = false;
            this.objZalvovexButtonMoneda.TabIndex = 31;
            this.objZalvovexButtonMoneda.TabStop = false;
            this.objZalvovexButtonMoneda.Click += new System.EventHandler(this.objZalvovexButtonMoneda_Click);
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(404, 23);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(59, 14);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 30;
            this.zalvovexLabel4.Text = "Unidades";
            this.zalvovexLabel4.Visible = false;
            // 
            // objZalvovexTextEditorSimbolo
            // 
            this.objZalvovexTextEditorSimbolo.AutoSize = false;
            this.objZalvovexTextEditorSimbolo.Clave = false;
            this.objZalvovexTextEditorSimbolo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSimbolo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorSimbolo.Enabled = false;
            this.objZalvovexTextEditorSimbolo.Location = new System.Drawing.Point(352, 20);
            this.objZalvovexTextEditorSimbolo.MaxLength = 30;
            this.objZalvovexTextEditorSimbolo.ModificableDiseño = true;
            this.objZalvovexTextEditorSimbolo.ModificableHabilitado = true;
            this.objZalvovexTextEditorSimbolo.ModificableVisible = false;
            this.objZalvovexTextEditorSimbolo.Name = "objZalvovexTextEditorSimbolo";
            this.objZalvovexTextEditorSimbolo.ZalvovexVisible = true;
            this.objZalvovexTextEditorSimbolo.Size = new System.Drawing.Size(45, 20);
            this.objZalvovexTextEditorSimbolo.SoloLectura = false;
            this.objZalvovexTextEditorSimbolo.TabIndex = 27;
            this.objZalvovexTextEditorSimbolo.Visible = false;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(306, 23);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(49, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 28;
            this.zalvovexLabel3.Text = "Simbolo";
            this.zalvovexLabel3.Visible = false;
            // 
            // objZalvovexTextEditorMoneda
            // 
            this.objZalvovexTextEditorMoneda.AutoSize = false;
            this.objZalvovexTextEditorMoneda.Clave = false;
            this.objZalvovexTextEditorMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorMoneda.Location = new System.Drawing.Point(60, 20);
            this.objZalvovexTextEditorMoneda.MaxLength = 30;
            this.objZalvovexTextEditorMoneda.ModificableDiseño = true;
            this.objZalvovexTextEditorMoneda.ModificableHabilitado = true;
            this.objZalvovexTextEditorMoneda.ModificableVisible = false;
            this.objZalvovexTextEditorMoneda.Name = "objZalvovexTextEditorMoneda";
            this.objZalvovexTextEditorMoneda.ZalvovexVisible = true;
            this.objZalvovexTextEditorMoneda.Size = new System.Drawing.Size(62, 20);
            this.objZalvovexTextEditorMoneda.SoloLectura = false;
            this.objZalvovexTextEditorMoneda.TabIndex = 1;
            this.objZalvovexTextEditorMoneda.Leave += new System.EventHandler(this.objZalvovexTextEditorMoneda_Leave);
            // 
            // objZalvovexTextEditorDescripcion
            // 
            this.objZalvovexTextEditorDescripcion.AutoSize = false;
            this.objZalvovexTextEditorDescripcion.Clave = false;
            this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorDescripcion.Enabled = false;
            this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(151, 20);
            this.objZalvovexTextEditorDescripcion.MaxLength = 20;
            this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
            this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(146, 20);
            this.objZalvovexTextEditorDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcion.TabIndex = 19;
            this.objZalvovexTextEditorDescripcion.TabStop = false;
            // 
            // objZalvovexLabelMonedaD
            // 
            this.objZalvovexLabelMonedaD.Clave = false;
            this.objZalvovexLabelMonedaD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMonedaD.Location = new System.Drawing.Point(13, 16);
            this.objZalvovexLabelMonedaD.ModificableDiseño = true;
            this.objZalvovexLabelMonedaD.ModificableHabilitado = true;
            this.objZalvovexLabelMonedaD.ModificableVisible = true;
            this.objZalvovexLabelMonedaD.Name = "objZalvovexLabelMonedaD";
            this.objZalvovexLabelMonedaD.ZalvovexVisible = true;
            this.objZalvovexLabelMonedaD.Size = new System.Drawing.Size(55, 28);
            this.objZalvovexLabelMonedaD.SoloLectura = false;
            this.objZalvovexLabelMonedaD.TabIndex = 17;
            this.objZalvovexLabelMonedaD.Text = "Moneda Base";
            // 
            // objZalvovexWinGridTipoCambio
            // 
            this.objZalvovexWinGridTipoCambio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTipoCambio.Clave = false;
            this.objZalvovexWinGridTipoCambio.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.CellAppearance = appearance9;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.RowAppearance = appearance12;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridTipoCambio.EventCounter = 0;
            this.objZalvovexWinGridTipoCambio.Location = new System.Drawing.Point(6, 103);
            this.objZalvovexWinGridTipoCambio.ModificableDiseño = true;
            this.objZalvovexWinGridTipoCambio.ModificableHabilitado = true;
            this.objZalvovexWinGridTipoCambio.ModificableVisible = true;
            this.objZalvovexWinGridTipoCambio.Name = "objZalvovexWinGridTipoCambio";
            this.objZalvovexWinGridTipoCambio.ZalvovexVisible = true;
            this.objZalvovexWinGridTipoCambio.Size = new System.Drawing.Size(750, 277);
            this.objZalvovexWinGridTipoCambio.SoloLectura = false;
            this.objZalvovexWinGridTipoCambio.TabIndex = 15;
            this.objZalvovexWinGridTipoCambio.Text = "zalvovexWinGrid1";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(11, 74);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 14;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(135, 74);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(111, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 13;
            this.objZalvovexButtonInsertar.Text = "Confirmar [F2]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // errorProviderTipoCambio
            // 
            this.errorProviderTipoCambio.ContainerControl = this;
            // 
            // errorProviderMoneda
            // 
            this.errorProviderMoneda.ContainerControl = this;
            // 
            // errorProviderFecha
            // 
            this.errorProviderFecha.ContainerControl = this;
            // 
            // TipoCambioBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 382);
            this.Controls.Add(this.objZalvovexGroupBoxMonedas);
            this.Controls.Add(this.objZalvovexWinGridTipoCambio);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Name = "TipoCambioBoundForm";
            this.Text = "Tipos de Cambio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TipoCambioBoundForm_FormClosing);
            this.objZalvovexGroupBoxMonedas.ResumeLayout(false);
            this.objZalvovexGroupBoxMonedas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSimbolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTipoCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFecha)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
