/*
 * Shows the articles of an obra in a two-level grid, with their candidate providers as child rows,
 * and lets the user mark one provider per article as proposed or, in authorization mode, as
 * authorized. The mode string chooses the window title, the arguments used for the Propuest and
 * Autoriza columns, and the article state handed back to the workflow. Loading goes through
 * FormateoDatosGrilla. It validates the obra code, then InicializarForm rebuilds the data set and
 * columns, and then each article row is colored by its state and locked. Each Propuest or Autoriza
 * edit clears the other providers of that article in the grid and is written to the database at
 * once, in its own transaction. The IWorkflow getters return empresa, obra code and artículo in
 * the same positions that the third constructor reads them from.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.WorkFlow.TiposResultado;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Orathor.Workflow.AgendaDeTareas;
using ORATHOR.Comunicacion;
using VelvoRia.LogicaNegocio;
using Tablas = VelvoRia.SQLOrathor.Tablas;
using EstructuraLogica = VelvoRia.SQLOrathor.EstructuraLogica;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores
{
    /// <summary>
    /// Clase que lanza el proceso de Asignación de proveedores
    /// </summary>
    public partial class FormAsignacionProveedores2 : Form, IScreenId, IWorkflow
    {
        /// <summary>
        /// Roles of the current user, read in InicializarForm. The first role with permission for
        /// screen 0700132 supplies the grid's IdRol.
        /// </summary>
        private BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused after that.
        /// </summary>
        private ICore objCore;

        /// <summary>
        /// Screen mode. Any value other than "AsignacionProveedores" is treated as authorization
        /// mode by InicializarForm, FormateoDatosGrilla and getParametrosSalida.
        /// </summary>
        private string EstadoPantalla = "AutorizacionProveedores";

        /// <summary>
        /// Key passed to LiberarReferencia when the form closes. Only the mode-taking constructors
        /// set it, so the parameterless constructor leaves it empty.
        /// </summary>
        string Estado = string.Empty;
        string empresa = string.Empty;
        /// <summary>
        /// Returned by getEjecucionExitosa: true when the last Propuest or Autoriza cell edited
        /// ended up checked.
        /// </summary>
        bool ejecExitosa;
        /// <summary>
        /// Both lists are replaced by a new ArrayList on every call to their getter, so a list
        /// returned earlier is not changed afterwards.
        /// </summary>
        System.Collections.ArrayList parametroEntrada = new System.Collections.ArrayList();
        System.Collections.ArrayList parametrosSalida = new System.Collections.ArrayList();
        
        /// <summary>
        /// Article filter passed to the data-set query in CrearDataSet. Only the third constructor
        /// fills it, from parametros[2].
        /// </summary>
        string articulo = string.Empty;
        
        /// <summary>
        /// Constructor para creación de la clase
        /// </summary>
        public FormAsignacionProveedores2()
        {
            // Runs in the default authorization mode and builds the grid with an empty obra code,
            // without validating it.
            InitializeComponent();
            // InicializarForm() inicializa un conjunto de parámetros de configuración del form
            this.InicializarForm();
            // Translates the controls of form 0700132 into the user's language. setScreenId then
            // appends the screen id to whatever title is current.
            Regionalizar.recorrerControles(this, "0700132", DatosUser.Idioma);
            setScreenId();
        }

        public FormAsignacionProveedores2(string Estado)
        {
            InitializeComponent();
            // The mode is set first, because InicializarForm picks the Propuest and Autoriza
            // column flags by it.
            this.EstadoPantalla = Estado;
            this.InicializarForm();
            // A mode other than the two known strings keeps the designer title and leaves Estado
            // empty, but InicializarForm has already built the authorization-mode columns.
            if (Estado == "AsignacionProveedores")
            {
                this.Text = "Asignación de Proveedores";
                this.Estado = Estado;
            }
            if (Estado == "AutorizacionProveedores")
            {
                this.Text = "Autorización de Proveedores";
                this.Estado = Estado;
            }
            Regionalizar.recorrerControles(this, "0700132", DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Workflow entry point. parametros holds empresa at 0, obra code at 1 and artículo at 2,
        /// and only the first is required. The grid is built only through FormateoDatosGrilla, so a
        /// null list or an unknown obra code leaves it unbuilt and shows the error icon instead.
        /// </summary>
        public FormAsignacionProveedores2(string estadoPantalla, System.Collections.ArrayList parametros)
        {
            // Llamada necesaria para el Diseñador de Windows Forms.
            InitializeComponent();

            Regionalizar.recorrerControles(this, "0700132", DatosUser.Idioma);
            setScreenId();
            if (parametros != null)
            {
                empresa = parametros[0].ToString();

                if (parametros.Count > 1)
                {
                    this.objZalvovexTextEditorCodigoObra.Text = parametros[1].ToString();
                    // Fills the description for the obra code just set, using the same lookup that
                    // runs when the user leaves the field.
                    objZalvovexTextEditorCodigoObra_Leave(null, null);
                }
                if (parametros.Count > 2)
                {
                    articulo = Convert.ToString(parametros[2]);
                }
            }
            // Any mode other than "AsignacionProveedores" falls back to authorization here.
            if (estadoPantalla.Equals("AsignacionProveedores"))
            {
                EstadoPantalla = "AsignacionProveedores";
                Estado = "AsignacionProveedores";
                this.Text = "Asignación de Proveedores";
            }
            else
            {
                EstadoPantalla = "AutorizacionProveedores";
                Estado = "AutorizacionProveedores";
                this.Text = "Autorización de Proveedores";
            }
            // Must run after EstadoPantalla is set, because the InicializarForm call inside it
            // builds the mode-dependent columns.
            this.FormateoDatosGrilla(articulo);
        }

        private void FormAsignacionProveedores_Closed(object sender, EventArgs e)
        {
            // Releases the reference held under the Estado key.
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Estado);
        }

        private void objZalvovexButtonBusquedaObras_Click(object sender, EventArgs e)
        {
            // Only the first returned row is used, with column 0 as code and column 1 as
            // description. Setting the code here does not run the Leave lookup or reload the grid.
            DataTable dtObras = Busquedas.ObrasEnEjecucion(BrariTor.DatosUserGeneral.Empresa);
            if (dtObras.Rows.Count > 0)
            {
                this.objZalvovexTextEditorCodigoObra.Text = Convert.ToString(dtObras.Rows[0][0]);
                this.objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dtObras.Rows[0][1]);
            }
        }

        private void objZalvovexTextEditorCodigoObra_Leave(object sender, EventArgs e)
        {
            // A blank or whitespace-only code clears the description instead of running a query.
            if (!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                this.objZalvovexTextEditorDescripcionObra.Text =Tablas.Obra.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                this.objZalvovexTextEditorDescripcionObra.Text = "";
            }
            
        }

        /// <summary>
        /// Rebuilds the whole grid and runs again on every load, recreating the data set and the
        /// grid helper each time. The legend boxes get the same appearances that
        /// FormateoDatosGrilla later applies to article rows.
        /// </summary>
        private void InicializarForm()
        {
            this.objErrorProviderCodigoObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderCodigoObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra, 2);

            this.objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.RecibidoPrecio);
            this.objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(EstadoArticulo.Propuesto);
            this.objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Autorizado);
            this.objZalvovexUltraPictureBoxContratado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Contratado);

            // The data set must exist before ZalvovexGridBaseClass binds it. Its rows are filtered by
            // the current obra code and the artículo field.
            CrearDataSet();
            objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref this.objZalvovexWinGrid_AsignacionProveedores, ref objDataSet, false,BBDDOrathor.GetConexionPrincipal(), new string[] { "" });
            // Row deletion and insertion are off, so users can only change existing cells.
            objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
            objZalvovexGridBaseClass.setPermitirInsercionFilas(false);

            //La columna tag indica que es la 1 que depende de la 0
            objZalvovexGridBaseClass.InsertarColumnaGrid("EmIBCod", "Empresa", 100, 50, 160, 15, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", "Artículo", 100, 50, 160, 15, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtDes", "Descripción Artículo", 220, 50, 500, 40, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", "Unidades", 90, 50, 240, 20, false, true, true, "Derecha", 0);

            // ArtCod is repeated in band 1 so each provider row carries its article code, which
            // CellChange uses to find the matching article row.
            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", "Artículo", 100, 50, 160, 15, false, true, false, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "Proveedor", 70, 50, 190, 5, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PrRDesc", "Nombre Proveedor", 220, 50, 500, 40, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 90, 50, 240, 20, false, true, true, "Derecha", 1);

            // The same form id 0700132 is used for translation, the role check and the screen id.
            objZalvovexGridBaseClass.IdFormulario = "0700132";
            this.objZalvovexWinGrid_AsignacionProveedores.Tag = "0700132-1";
            objZalvovexGridBaseClass.IdGrid = this.objZalvovexWinGrid_AsignacionProveedores.Tag.ToString();

            
            bool encontrado = false;
            VelvoRia.Core.Seguridad.RolOrathor rol = null;
            roles = this.GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            // Stops at the first role with permission for 0700132. If no role has it, IdRol is
            // left unset even though rol holds the last role read.
            for (int i = 0; ((i < roles.getSize()) && (!encontrado)); i++)
            {
                rol = roles.getAt(i);
                encontrado = rol.tienePermisos("0700132");
            }

            if (encontrado)
            {
                objZalvovexGridBaseClass.IdRol = rol.Codigo;
            }

            // The mode changes only the boolean arguments of Propuest and Autoriza; every other
            // column is the same in both modes.
            if (this.EstadoPantalla == "AsignacionProveedores")
            {
                objZalvovexGridBaseClass.InsertarColumnaGrid("Propuest", "Propuesto", 100, 50, 260, 4, false, false, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Autoriza", "Autorizado", 100, 50, 260, 4, false, true, false, "Derecha", 1);
            }
            else
            {
                objZalvovexGridBaseClass.InsertarColumnaGrid("Propuest", "Propuesto", 100, 50, 260, 4, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Autoriza", "Autorizado", 100, 50, 260, 4, false, false, true, "Derecha", 1);
            }
                objZalvovexGridBaseClass.InsertarColumnaGrid("FPCod", "F.Pago", 80, 50, 260, 5, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Iva", "I.V.A.", 80, 50, 260, 5, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Descuent", "Descuento", 100, 50, 260, 10, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Retencio", "Retención", 100, 50, 260, 10, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("AvalAcep", "Acepta Aval", 110, 110, 260, 1, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Aval", "Importe Aval", 110, 110, 260, 20, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("DiasEntr", "Días", 70, 50, 260, 4, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("PosObser", "Observaciones", 250, 50, 400, 255, false, true, true, "Izquierda", 1);

            objZalvovexGridBaseClass.setDecimal("Unidades", 3);
            objZalvovexGridBaseClass.setMoneda("Precio");
            objZalvovexGridBaseClass.setMoneda("Aval");
            objZalvovexGridBaseClass.setDecimal("Descuent", 2);
            objZalvovexGridBaseClass.setDecimal("Retencio", 2);

            // The three checkbox columns hold 1 or 0, and CellChange reads Propuest and Autoriza
            // as integers.
            objZalvovexGridBaseClass.SetCheck("Propuest");
            objZalvovexGridBaseClass.SetCheck("Autoriza");
            objZalvovexGridBaseClass.SetCheck("AvalAcep");

            objZalvovexGridBaseClass.RefrescarGrid();
        }

        /// <summary>
        /// Creates the core on the first call and returns the same instance afterwards.
        /// </summary>
        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }

            return this.objCore;
        }

        private void CrearDataSet()
        {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            objDataSet = VelvoRia.SQLRenrerix.ServiciosDeConsulta.ImputacionCostos.GestionDeCompras.AsignacionProveedores.dsAsignacionProveedores(objZalvovexTextEditorCodigoObra.Text, articulo, objBBDD);
        }

		private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
		{
			// Reloads the grid for the obra code currently typed, validating it first.
			this.FormateoDatosGrilla(String.Empty);
		}

		private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
		{
			// Sets Propuest to 1 on every provider row of every article, in the grid only; nothing
			// is written to the database here.
			foreach (UltraGridRow objRow in objZalvovexWinGrid_AsignacionProveedores.Rows)
			{
				string codigoArticulo = Convert.ToString(objRow.Cells["ArtCod"].Value);
				foreach (UltraGridRow objRowChild in objRow.ChildBands[0].Rows)
				{
					string codigoProveedor = Convert.ToString(objRowChild.Cells["PrRCod"].Value);
					objRowChild.Cells["Propuest"].Value = 1;
				}
			}
		}

		
		/// <summary>
		/// Returns true when there is an error, not on success. The existence check also runs on an
		/// empty code, so if that check fails too, its message replaces the first one.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			bool error = false;
			this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
			if (this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe introducir el código de la Obra");
				error=true;
			} 
			if(!Tablas.Obra.Existe(this.objZalvovexTextEditorCodigoObra.Text, BBDDOrathor.GetConexionPrincipal()))
			{
				this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existe ninguna Obra con este código");
				error=true;
			}
			return error;
		}

		/// <summary>
		/// Clears the error icon as soon as the code is edited. It is set again only by the next
		/// validation.
		/// </summary>
		private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
		}
		

		/// <summary>
		/// Validates the code, rebuilds the grid, then colors and locks each article row. If
		/// validation fails, nothing is rebuilt and the grid keeps its previous contents.
		/// </summary>
		private void FormateoDatosGrilla(string articulo)
		{
		
			if (!this.ComprobacionesErrorProvider())
			{

				this.InicializarForm();
				objZalvovexGridBaseClass.RefrescarGrid();

				BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
				EstadoArticulo estadoArticulo;
				
					foreach (UltraGridRow objRow in objZalvovexWinGrid_AsignacionProveedores.Rows)
					{
						// Queries the state for each article with the trimmed obra code and the
						// user's company, making one database call per article row.
						estadoArticulo = EstructuraLogica.GestionCompras.GetEstadoAticulo(objZalvovexTextEditorCodigoObra.Text.Trim(),BrariTor.DatosUserGeneral.Empresa,Convert.ToString(objRow.Cells["ArtCod"].Value),objBBDD);
						objZalvovexGridBaseClass.setAparienciaCeldasFila(objRow,Apariencias.GetApariencia(estadoArticulo));
						// Article rows are always disabled. Their provider rows stay editable
						// unless one of the cases below locks them.
						objRow.Activation=Activation.Disabled;
						// A contracted article locks all its providers in both modes.
						if (estadoArticulo.ToString() == EstadoArticulo.Contratado.ToString())
						{
							foreach (UltraGridRow objRowChild in objRow.ChildBands[0].Rows)
							{
								objRowChild.Activation = Activation.Disabled;
							}
						}

						// An authorized article locks its providers only in assignment mode, so
						// authorization mode can still change the chosen provider.
						if (estadoArticulo.ToString() == EstadoArticulo.Autorizado.ToString() && this.EstadoPantalla == "AsignacionProveedores")
						{
							foreach (UltraGridRow objRowChild in objRow.ChildBands[0].Rows)
							{
								objRowChild.Activation = Activation.Disabled;
							}
						}
					}
			}
		}
		#region Métodos objZalvovexWinGrid CONTROL Y INDEPENDIENTES
		/// <summary>
		/// Clears the flag on every other provider code under the edited article and saves the
		/// edited row at once. Example: article A has providers 10 and 20. Checking Propuest on 20
		/// sets Propuest on 10 to 0 in the grid, and UpdatePropuesto is called for provider 20.
		/// </summary>
		private void objZalvovexWinGrid_AsignacionProveedores_CellChange(object sender, CellEventArgs e)
		{
            string empresa;
            string idArticulo;
            long idProveedor;
			string centroPrincipal = this.objZalvovexTextEditorCodigoObra.Text.Trim();

            idArticulo = Convert.ToString(e.Cell.Row.Cells["ArtCod"].Value);
            // The edited cell belongs to a provider row, which carries the article, provider and
            // company codes. Convert.ToInt64 throws if PrRCod is empty or not numeric, and this
            // happens before any try block.
            idProveedor = Convert.ToInt64(e.Cell.Row.Cells["PrRCod"].Value);
            empresa = Convert.ToString(e.Cell.Row.Cells["EmiBCod"].Value);

			if (e.Cell.Column.Key.ToUpper().Equals("PROPUEST"))
			{
				// The parent is found by scanning every article row for the same ArtCod.
				foreach(UltraGridRow objRow in objZalvovexWinGrid_AsignacionProveedores.Rows)
				{
					if (Convert.ToString(objRow.Cells["ArtCod"].Value)==idArticulo)
					{
						foreach (UltraGridRow objRowChild in objRow.ChildBands[0].Rows)
						{
							if (Convert.ToInt64(objRowChild.Cells["PrRCod"].Value)!=idProveedor)
							{
								objRowChild.Cells["Propuest"].Value=0;
							}
						}
					}
				}

				// The value is read from Text, because during CellChange the edit may not yet be
				// committed to Value. The result becomes the workflow success flag.
				if (Convert.ToInt32(e.Cell.Row.Cells["Propuest"].Text) == 1)
				{
					this.ejecExitosa = true;
				}
				else
				{
					this.ejecExitosa = false;
				}

				BBDD objBBDD= BBDDOrathor.GetConexionPrincipal();
				try
				{
					// Each edit is its own transaction. On failure it is rolled back and the
					// exception is shown in a dialog, while the grid checkboxes keep the values
					// set above.
					objBBDD.beginTransaction();
					Tablas.G7ProCon.UpdatePropuesto(centroPrincipal,idProveedor, idArticulo,empresa,objBBDD);
					objBBDD.commitTransaction();
				}
				catch (Exception ex)
				{
					objBBDD.rollbackTransaction();
					new FormException(ex).ShowDialog();
				}
			}
			else if (e.Cell.Column.Key.ToUpper().Equals("AUTORIZA"))
			{
				// Authorizing a provider also makes it the proposed one, and clears both flags on
				// the article's other providers.
				foreach(UltraGridRow objRow in objZalvovexWinGrid_AsignacionProveedores.Rows)
				{
					if (Convert.ToString(objRow.Cells["ArtCod"].Value)==idArticulo)
					{
						foreach (UltraGridRow objRowChild in objRow.ChildBands[0].Rows)
						{
							if (Convert.ToInt64(objRowChild.Cells["PrRCod"].Value) != idProveedor)
							{
								objRowChild.Cells["Autoriza"].Value = 0;
								objRowChild.Cells["Propuest"].Value = 0;
							}
							else
							{
								objRowChild.Cells["Propuest"].Value=1;
							}
						}
					}
				}

				if (Convert.ToInt32(e.Cell.Row.Cells["Autoriza"].Text) == 1)
				{
					this.ejecExitosa = true;
				}
				else
				{
					this.ejecExitosa = false;
				}
				BBDD objBBDD= BBDDOrathor.GetConexionPrincipal();
				try
				{
					objBBDD.beginTransaction();
					// UpdateAutorizado receives the same keys as UpdatePropuesto; the checked
					// state itself is not passed.
					Tablas.G7ProCon.UpdateAutorizado(centroPrincipal,idProveedor, idArticulo,empresa,objBBDD);
					objBBDD.commitTransaction();
				}
				catch (Exception ex)
				{
					objBBDD.rollbackTransaction();
					new FormException(ex).ShowDialog();
				}
			}
		}
		#endregion



		#region IScreenId Members

		/// <summary>
		/// Appends the screen id to the current title, so any title change has to happen before
		/// this call.
		/// </summary>
		public void setScreenId()
		{
			ScreenId vScreenId= new ScreenId( "07", "0700132");
			this.Text = this.Text + vScreenId;
		}

		#endregion



		#region IWorkflow Members

		/// <summary>
		/// Returns the same order the third constructor reads: empresa, obra code, artículo.
		/// empresa is empty unless that constructor received it.
		/// </summary>
		public System.Collections.ArrayList getParametrosEntrada()
		{
               
			this.parametroEntrada = new System.Collections.ArrayList();

			this.parametroEntrada.Add(this.empresa);//0
			this.parametroEntrada.Add(this.objZalvovexTextEditorCodigoObra.Text);//1
			this.parametroEntrada.Add(this.articulo);//2
			return this.parametroEntrada;
		}

		public System.Collections.ArrayList getParametrosSalida()
		{
			this.parametrosSalida = new System.Collections.ArrayList();

			this.parametrosSalida.Add(this.empresa);//0
			this.parametrosSalida.Add(this.objZalvovexTextEditorCodigoObra.Text);//1
			this.parametrosSalida.Add(this.articulo);//2

			// Index 3 is the state this mode produces: Propuesto for assignment, Autorizado for
			// any other mode.
			if (this.EstadoPantalla.Equals("AsignacionProveedores"))
				parametrosSalida.Add(EstadoArticulo.Propuesto);//3
			else
				parametrosSalida.Add(EstadoArticulo.Autorizado);//3

			return this.parametrosSalida;
		}

		public TipoResultado getTipoResultado()
		{
			// Returns a new default result on every call.
			return new TipoResultado();
		}

		/// <summary>
		/// False until a Propuest or Autoriza edit leaves its cell checked; a later edit that
		/// unchecks a cell sets it back to false.
		/// </summary>
		public bool getEjecucionExitosa()
		{
			return this.ejecExitosa;
		}

		#endregion
	}
}
