/*
 * Edits banks as a header record with their agencies in a detail grid. Load builds the grid
 * manager first, then the header manager for Banco, which binds to that grid manager through the
 * bank's "Agencias" property. Both managers and every event handler share one lazily created core,
 * which is disposed when the form closes. The Poblacion column is filled, never typed: by a core
 * lookup whenever a row initializes, and from the postal-code search dialog opened by the cell
 * button.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using WelriTor;

using WelriTor;
using GarlaVan;
//Para utilizar Regionalizacion
using Zalvovex.WinForms.Util;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using VelvoRia.WinForms.Util;
using GarlaVan;
using IxraRex;
using Zalvovex.WinForms.Searchs.Implementations.Comunes;
using Zalvovex.WinForms.Searchs.Implementations.CodigoPostal;
#endregion

namespace VelvoRia.WinForms.Comunes.Ficheros
{
	public partial class AgenciasBancariasBoundForm : FormKey, IScreenId
	{

		#region Variables

		private BindingSource objBindingSourceAgencia = new BindingSource();

		/// <summary>
		/// Shared by both managers and all handlers; only getCore assigns it and only releaseCore
		/// disposes it.
		/// </summary>
		private ICore core;

		/// <summary>
		/// Both managers are assigned during Load, so handlers that use them depend on Load having
		/// run.
		/// </summary>
		private ZalvovexHeaderDetailManager objZalvovexHeaderDetailManager;
		private ZalvovexUltraGridManager objZalvovexUltraGridManagerAgencia;

		#endregion

		#region Constructor

		public AgenciasBancariasBoundForm()
		{
			InitializeComponent();

            // Reseteo de Regionalizacion (recorrer todos los controles):
            this.setScreenId();

			// The screen code "0200137" also appears in setScreenId and in the grid pass at Load;
			// keep all three in step.
			Regionalizar.recorrerControles(this, "0200137", DatosUser.Idioma);
		}

		#endregion

		#region Métodos internos

		/// <summary>
		/// The first call creates the core and later calls return that same instance, so every
		/// caller works against one core.
		/// </summary>
		private ICore getCore()
		{
			if (core == null)
			{
				core = CoreFactory.createCore();
			}
			return core;
		}

		private void releaseCore()
		{
			if (core != null)
			{
				core.Dispose();
			}
		}

		private void iniciarApariencia()
		{
			objZalvovexButton_searchEntidad.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
			objZalvovexButton_nuevoDetalle.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			
		}

		/// <summary>
		/// Bind2Grid needs objZalvovexUltraGridManagerAgencia to exist already, which is why Load
		/// calls iniciarGrid before this method. Start comes last, after all bindings and command
		/// buttons are registered.
		/// </summary>
		private void iniciarCabezal()
		{
			objZalvovexHeaderDetailManager = new ZalvovexHeaderDetailManager(getCore(), typeof(Banco));

			objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexTextEditor_codEntidad, ZalvovexHeaderDetailManager.PropertyControl.Text, "Codigo", true);
			objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexTextEditor_descEntidad, ZalvovexHeaderDetailManager.PropertyControl.Text, "Denominacion");

			objZalvovexHeaderDetailManager.SetNavigatorControl(objZalvovexControlCabecera);

			objZalvovexHeaderDetailManager.SetCommandButton(objZalvovexButton_confirmar, ZalvovexHeaderDetailManager.HeaderCommand.Confirm);
			objZalvovexHeaderDetailManager.SetCommandButton(objZalvovexButton_eliminar, ZalvovexHeaderDetailManager.HeaderCommand.Delete);
			objZalvovexHeaderDetailManager.SetCommandButton(objZalvovexButton_nuevo, ZalvovexHeaderDetailManager.HeaderCommand.New);
			objZalvovexHeaderDetailManager.SetCommandButton(objZalvovexButton_refrescar, ZalvovexHeaderDetailManager.HeaderCommand.Refresh);

			objZalvovexHeaderDetailManager.Bind2Grid(objZalvovexUltraGridManagerAgencia, "Agencias");

			objZalvovexHeaderDetailManager.Start();
		}

		/// <summary>
		/// One StructColumnInfo is reused for all five columns, so each column inherits every
		/// setting from the one before unless overwritten. For example, Direccion keeps the Left
		/// alignment set for Denominacion, and Poblacion must reset EditButton to false after
		/// CodPostal turned it on.
		/// </summary>
		private void iniciarGrid()
		{
			objZalvovexUltraGridManagerAgencia = new ZalvovexUltraGridManager(objZalvovexWinGrid_agencias);

			ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo;


			// Starts as an empty container; the rows shown later come from the header manager's
			// binding to "Agencias".
			BusinessContainer<Agencia> agencias = getCore().createContainer<Agencia>();
			objZalvovexUltraGridManagerAgencia.SetSource(agencias);

			//Columnas visibles de la grid de fagedis

			objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			// Never changed afterwards, so all five columns go to the "Agencia" band.
			objStructColumnInfo.BandName = "Agencia";

			objStructColumnInfo.ColHAlignment = ColHAlignment.Right;
			objStructColumnInfo.AllowFiltering = true;
			objStructColumnInfo.AllowGrouping = false;
			objStructColumnInfo.AllowSummary = AllowRowSummaries.False;

			objStructColumnInfo.ColumnName = "Agecod";
			objStructColumnInfo.ColumnCaption = "Agencia";

			objStructColumnInfo.MinWidth = 60;
			objStructColumnInfo.Width = 65;
			objStructColumnInfo.MaxWidth = 75;

			objZalvovexUltraGridManagerAgencia.AddVisibleColumn(objStructColumnInfo);

			objStructColumnInfo.ColumnName = "Denominacion";
			objStructColumnInfo.ColumnCaption = "Denominación";

			objStructColumnInfo.ColHAlignment = ColHAlignment.Left;

			objStructColumnInfo.MinWidth = 100;
			objStructColumnInfo.Width = 150;
			objStructColumnInfo.MaxWidth = 200;

			objZalvovexUltraGridManagerAgencia.AddVisibleColumn(objStructColumnInfo);

			objStructColumnInfo.ColumnName = "Direccion";
			objStructColumnInfo.ColumnCaption = "Dirección";

			objStructColumnInfo.MinWidth = 100;
			objStructColumnInfo.Width = 150;
			objStructColumnInfo.MaxWidth = 200;

			objZalvovexUltraGridManagerAgencia.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CodPostal";
            objStructColumnInfo.ColumnCaption = "Código Postal";

            objStructColumnInfo.ColHAlignment = ColHAlignment.Right;
            // This cell button raises ClickCellButton, handled below for the CodPostal key.
            objStructColumnInfo.EditButton = true;

            objStructColumnInfo.MinWidth = 90;
            objStructColumnInfo.Width = 120;
            objStructColumnInfo.MaxWidth = 120;

			objZalvovexUltraGridManagerAgencia.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Poblacion";
            objStructColumnInfo.ColumnCaption = "Población";

            objStructColumnInfo.ColHAlignment = ColHAlignment.Left;
            objStructColumnInfo.EditButton = false;

            objStructColumnInfo.MinWidth = 200;
            objStructColumnInfo.Width = 300;
            objStructColumnInfo.MaxWidth = 300;

            // Set only here, but any column added after this point would inherit external and
            // read-only.
            objStructColumnInfo.ExternalColumn = true;
            objStructColumnInfo.ReadOnly = true;

            objZalvovexUltraGridManagerAgencia.AddVisibleColumn(objStructColumnInfo);


			objZalvovexUltraGridManagerAgencia.CoreAccess = getCore();

            // CoreAccess and UseLocking are set before Start.
            objZalvovexUltraGridManagerAgencia.UseLocking = false;
            objZalvovexUltraGridManagerAgencia.Start();
		}
		#endregion

        #region Implementación de la interface IScreenId
        public void setScreenId()
        {
            // Appends the screen id to the window title.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("02", "0200137");
            this.Text = this.Text + screenId;
        }
        #endregion
        #region Manejo de Eventos

        /// <summary>
        /// Regionalizing the grid comes last because its columns only exist after iniciarGrid has
        /// run.
        /// </summary>
        private void AgenciasBancariasBoundForm_Load(object sender, EventArgs e)
		{
			iniciarApariencia();
			iniciarGrid();
			iniciarCabezal();
			Regionalizar.recorrerControles(objZalvovexWinGrid_agencias, "0200137", DatosUser.Idioma);
		}

		/// <summary>
		/// The form is released from the loader before the shared core is disposed.
		/// </summary>
		private void AgenciasBancariasBoundForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Loader.liberarForm(this);
			releaseCore();
		}
		#endregion

		/// <summary>
		/// Column 0 of the chosen row goes to the code box and column 1 to the description box.
		/// Refresh is called only after both texts are set.
		/// </summary>
		private void objZalvovexButton_searchEntidad_Click(object sender, EventArgs e)
		{
			using (BancoSearchForm form = new BancoSearchForm())
			{
				if (form.ShowDialog() == DialogResult.OK)
				{

					objZalvovexTextEditor_codEntidad.Text = form.getSelectedRow()[0];
					objZalvovexTextEditor_descEntidad.Text = form.getSelectedRow()[1];

					objZalvovexHeaderDetailManager.Refresh();
				}
			}
		}


		/// <summary>
		/// Only the CodPostal button opens a search. SaveToDataSource pushes the edited cell values
		/// into the bound objects before the grid redraws.
		/// </summary>
		private void objZalvovexWinGrid_agencias_ClickCellButton(object sender, CellEventArgs e)
		{
			if ((e.Cell != null)  && (e.Cell.Column.Key.Equals ("CodPostal")))
			{
				using (CodigoPostalSearchForm form = new CodigoPostalSearchForm())
				{
					if (form.ShowDialog() == DialogResult.OK)
					{
						e.Cell.Value = form.getSelectedRow()[0];
						e.Cell.Row.Cells["Poblacion"].Value = form.getSelectedRow()[1];
						objZalvovexUltraGridManagerAgencia.SaveToDataSource();
						objZalvovexWinGrid_agencias.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// The new agency takes the current bank's Codigo as Bancod and joins that bank's Agencias
		/// collection. If there is no current Banco, the cast or property access throws and the
		/// error is shown in a FormException.
		/// </summary>
		private void objZalvovexButton_nuevoDetalle_Click(object sender, EventArgs e)
		{
			try
			{
				Agencia agencia = getCore().createAgencia();
				agencia.Bancod = ((Banco)objZalvovexHeaderDetailManager.CurrentObject).Codigo;
				((Banco)objZalvovexHeaderDetailManager.CurrentObject).Agencias.Add(agencia);
				objZalvovexWinGrid_agencias.Refresh();

			}
			catch (Exception expt)
			{
				FormException objFormException = new FormException(expt);
				objFormException.Show();

			}
		}


        /// <summary>
        /// Runs for each row the grid initializes, so there is one readCodigoPostal call per row. A
        /// cell value that is not a boxed Int64, including an empty one, throws at the cast and is
        /// reported in a FormException.
        /// </summary>
        private void objZalvovexWinGrid_agencias_InitializeRow(object sender, InitializeRowEventArgs e)
        {

            try
            {
                Int64 codigoPostal = (Int64)e.Row.Cells["CodPostal"].Value;
                CodigoPostal objCodigoPostal = getCore().readCodigoPostal(codigoPostal);
                // If no postal code is found, the Poblacion cell keeps whatever value it had.
                if (objCodigoPostal != null)
                {
                    e.Row.Cells["Poblacion"].Value = objCodigoPostal.Poblacion;
                }
            }
            catch (Exception exception)
            {
                FormException objFormException = new FormException(exception);
                objFormException.Show();

            }
        }
	}

}
