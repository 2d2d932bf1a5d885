/*
 * Shows the NetRangosDocumentos table in an editable grid where each row ties a domiciliation
 * code, document type and optional series to a number range, a last-used number and an
 * identification code. InitializeForm builds a ZalvovexGridSoloClass over the grid with the select
 * query, the column layout, a Denominacion lookup column, a document-type combo and a search
 * button, then loads the rows. From then on that object handles inserting, refreshing and saving.
 * The Confirm button and the Closing handler both save only after ComprobacionesErrorProvider
 * returns true, and that check reports every problem through a single error icon on the grid. Grid
 * edit events clear that icon, blank non-numeric identification codes and refresh the lookup
 * column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;
using VelvoRia.LogicaNegocio;
using System.Data;
using System.Data.SqlClient;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Seguridad;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.ModuloComunes.Ficheros.Domiciliaciones.RangosDocumentos
{
	/// <summary>
	/// Ficha que recoge los documentos de cada una de las domiciliaciones
	/// </summary>
	public class FormRangosDocumentos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		private System.ComponentModel.Container components;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_RangosDocumentos;
        private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
        private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
		/// <summary>
		/// Carries every validation message; one error string is attached to the grid, so a new
		/// message replaces the old one and an empty string removes the icon.
		/// </summary>
		private ErrorProvider objErrorProviderGrid;
	
		/// <summary>
		/// Wraps the grid for loading, row creation, refresh, lookup columns and saving; it is
		/// created in InitializeForm, so every handler depends on that call having run first.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
        /// <summary>
        /// Roles of the current user, read once in InitializeForm to pick the role code handed to
        /// the grid helper.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        #region  CodigoGenerado

        /// <summary>
        /// Order matters: the controls must exist before InitializeForm configures them,
        /// translation runs over the finished controls, and setScreenId comes last so the screen id
        /// is appended to the already translated title.
        /// </summary>
        public FormRangosDocumentos()
		{
		
			InitializeComponent();
			InitializeForm();
            Regionalizar.recorrerControles(this, "0200093", DatosUser.Idioma);
			setScreenId();
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: three buttons in a row at the top and a grid anchored on all four sides
		/// so it grows with the form; the grid's edit events and the form's Closing and Closed
		/// events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.objZalvovexWinGrid_RangosDocumentos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_RangosDocumentos)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGrid_RangosDocumentos
			// 
			this.objZalvovexWinGrid_RangosDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGrid_RangosDocumentos.Clave = false;
            this.objZalvovexWinGrid_RangosDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_RangosDocumentos.Location = new System.Drawing.Point(8, 33);
            this.objZalvovexWinGrid_RangosDocumentos.ModificableDiseño = true;
            this.objZalvovexWinGrid_RangosDocumentos.ModificableHabilitado = true;
            this.objZalvovexWinGrid_RangosDocumentos.ModificableVisible = false;
            this.objZalvovexWinGrid_RangosDocumentos.Name = "objZalvovexWinGrid_RangosDocumentos";
            this.objZalvovexWinGrid_RangosDocumentos.Size = new System.Drawing.Size(725, 468);
            this.objZalvovexWinGrid_RangosDocumentos.SoloLectura = false;
            this.objZalvovexWinGrid_RangosDocumentos.TabIndex = 0;
            this.objZalvovexWinGrid_RangosDocumentos.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.objZalvovexWinGrid_RangosDocumentos_BeforeExitEditMode);
            this.objZalvovexWinGrid_RangosDocumentos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_RangosDocumentos_ClickCellButton);
            this.objZalvovexWinGrid_RangosDocumentos.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_RangosDocumentos_AfterExitEditMode);
            this.objZalvovexWinGrid_RangosDocumentos.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGrid_RangosDocumentos_AfterEnterEditMode);
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(184, 6);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 11;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 6);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 12;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Clave = false;
            this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 10;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormRangosDocumentos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 509);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_RangosDocumentos);
            this.Name = "FormRangosDocumentos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Rangos de Documentos";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormRangosDocumentos_Closing);
            this.Closed += new System.EventHandler(this.FormRangosDocumentos_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_RangosDocumentos)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Esta función inicializa el formulario y sus elementos
		/// </summary>
		private void InitializeForm()
		{
            //Cargamos las imágenes de los botones
            this.objZalvovexButton_Confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButton_Refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objZalvovexButton_InsertarLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();

			//Selecciono el centrado de la imagen en el error provider
			this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_RangosDocumentos, ErrorIconAlignment.TopRight);
			this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_RangosDocumentos, 2);

            // The DataSet is handed by reference to the grid helper together with the query and
            // the main connection; the query lists eight table columns, and Denominacion,
            // configured further down, is not one of them.
            DataSet objDataSet = new DataSet();
            string sqlCadena = "SELECT " + 
                                "Codigo, " + 
                                "CodigoDomiciliacion, " + 
                                "TipoDocumento, " +
                                "Serie, " + 
                                "NumeroDesde, " + 
                                "NumeroHasta, " + 
                                "UltimoNumero, " + 
                                "CodigoIdentificacion " + 
                                "FROM NetRangosDocumentos";
            this.objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref this.objZalvovexWinGrid_RangosDocumentos, sqlCadena, ref objDataSet, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "NetRangosDocumentos" });
            objZalvovexGridSoloClass.inicializarEventos();
            objZalvovexGridSoloClass.InsertarColumnaGrid("Codigo", "Código", 70, 50, 140, 10, true, true, false, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("CodigoDomiciliacion", "Domiciliación", 93, 50, 190, 2, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Denominacion", "Denominación", 80 + 100, 50, 240, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid ("TipoDocumento", "Tipo", 78, 50, 160, 1, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid ("Serie", "Serie", 78, 50, 160, 5, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid ("NumeroDesde", "Número desde", 110 + 8, 50, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid ("NumeroHasta", "Número hasta", 110 + 8, 50, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid ("UltimoNumero", "Último número", 110 + 8, 50, 240, 10, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid ("CodigoIdentificacion", "Identificación", 120 + 8, 50, 260, 4, false, false, true, "Derecha", 0);
            // The same code string appears in the constructor's translation call, the grid Tag,
            // the permission check and setScreenId, so changing it in one place leaves the others
            // on the old value.
            objZalvovexGridSoloClass.IdFormulario = "0200093";
            this.objZalvovexWinGrid_RangosDocumentos.Tag = "0200093" + "-" + "1" + "";
            objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_RangosDocumentos.Tag.ToString();

            // Stops at the first role of the user for which tienePermisos returns true for this
            // screen code, leaving that role in rol; if no role matches, IdRol is left unset.
            bool esta = false;
            RolOrathor rol = null;
            roles = this.GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !esta; i++)
            {
                rol = roles.getAt(i);
                esta = rol.tienePermisos("0200093");
            }
            if (esta)
            {
                objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }
            // Denominacion is marked as an external column and given the names DOMDEN and DOMICILI
            // plus a condition list pairing DOMCOD with the row's CodigoDomiciliacion;
            // AfterExitEditMode and the search button keep it in step with the code.
            objZalvovexGridSoloClass.setColumnaExterna("Denominacion", true, 2);
            ArrayList arrayCondiciones = new ArrayList();
            ArrayList arrayColCondiciones = new ArrayList();
            arrayCondiciones.Add("DOMCOD");
            arrayColCondiciones.Add("CodigoDomiciliacion");
            objZalvovexGridSoloClass.setParametrosColExterna("Denominacion", "DOMDEN", "DOMICILI", arrayCondiciones, arrayColCondiciones);

            // TipoDocumento is edited through a combo of document types, and CodigoDomiciliacion
            // gets a cell button that the ClickCellButton handler serves.
            objZalvovexGridSoloClass.setCombo ("TipoDocumento", Combos.cargarComboTiposDocumentos());

            objZalvovexGridSoloClass.setBotonEditar("CodigoDomiciliacion", IxraRex.Imagenes.GetBotonBuscarConcreto());

            // Loads the rows only after all columns, lookups and editors are configured.
            objZalvovexGridSoloClass.RefrescarGrid();
		}

        /// <summary>
        /// Creates the core on the first call and returns the same instance on every later call.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }

        /**
        * Hacemos las comprobaciones para la entrada de datos
        **/
		private bool ComprobacionesErrorProvider()
		{ 
			// Runs in two phases. The first walks the grid rows and gathers per-row messages into
			// cadError. The second runs only when cadError is still empty. Returns true only when
			// both phases pass.
			string cadError = "";
			int contadorFilas = 0, contadorLineas = 0;
            // Counts the rows whose range the second phase clears.
            int i = 0;
            bool existeRegistro;
            string sNumDesde = string.Empty, sNumHasta = string.Empty;

            // First phase: required fields, negative numbers and reversed ranges, with rows
            // numbered from 1 in the messages.
            foreach (UltraGridRow fila in this.objZalvovexWinGrid_RangosDocumentos.Rows)
			{
				contadorFilas ++;

				// DBNull.Value is one shared instance, so == matches empty cells; a row with any
				// of the five required cells empty gets a "Fila n:" header followed by one line
				// for each missing column.
				if (fila.Cells["CodigoDomiciliacion"].Value == System.DBNull.Value ||
					fila.Cells["TipoDocumento"].Value == System.DBNull.Value ||
                    fila.Cells["NumeroDesde"].Value == System.DBNull.Value ||
                    fila.Cells["NumeroHasta"].Value == System.DBNull.Value ||
                    fila.Cells["CodigoIdentificacion"].Value == System.DBNull.Value)
				{
					cadError += "Fila " + Convert.ToString(contadorFilas) + ":\n";
                    if (fila.Cells["CodigoDomiciliacion"].Value == System.DBNull.Value)
                    {
                        cadError += "   Columna \"Domiciliación\": Debe introducir código de domiciliación\n";
                    }

                    if (fila.Cells["TipoDocumento"].Value == System.DBNull.Value)
					{
                        cadError += "   Columna \"Tipo de documento\": Debe introducir tipo de documento\n";
					}

                    if (fila.Cells["NumeroDesde"].Value == System.DBNull.Value)
                    {
                        cadError += "   Columna \"Número desde\": Debe introducir número desde\n";
                    }

                    if (fila.Cells["NumeroHasta"].Value == System.DBNull.Value)
                    {
                        cadError += "   Columna \"Número hasta\": Debe introducir número hasta\n";
                    }

                    if (fila.Cells["CodigoIdentificacion"].Value == System.DBNull.Value)
                    {
                        cadError += "   Columna \"C. Identificación\": Debe introducir código de identificación\n";
                    }
				}
                
                // The sign check uses each cell's displayed text and flags any text that contains
                // a '-'.
                sNumDesde = fila.Cells["NumeroDesde"].Text.Trim();
                sNumHasta = fila.Cells["NumeroHasta"].Text.Trim();
                #region Numeros Albaranes Negativos
                if (sNumDesde.IndexOf("-") != -1)
                {
                    cadError += "Fila " + Convert.ToString(contadorFilas) + 
                        "  Columna \\Número Desde\\: Debe introducir un valor positvo\n";
                }
                if (sNumHasta.IndexOf("-") != -1)
                {
                    cadError += "Fila " + Convert.ToString(contadorFilas) + 
                        "  Columna \\Número Hasta\\: Debe introducir un valor positvo\n";
                }
                #endregion Numeros Albaranes Negativos
                // Example: NumeroDesde 200 with NumeroHasta 100 on the third row adds a "Fila 3"
                // message, while equal ends such as 100 and 100 pass.
                if ((fila.Cells["NumeroDesde"].Value != DBNull.Value) &&
                    (fila.Cells["NumeroHasta"].Value != DBNull.Value))
                {
                    long iNumDesde = long.Parse(fila.Cells["NumeroDesde"].Value.ToString()),
                        iNumHasta = long.Parse(fila.Cells["NumeroHasta"].Value.ToString());

                    if (iNumDesde > iNumHasta)
                    {
                        cadError += "Fila " + Convert.ToString(contadorFilas) +
                            "  Columna \\Número Desde\\: Número Desde debe ser menor a Número Hasta\n";                        
                    }
                }
            }
            // Second phase: every non-deleted row of the grid's DataSet table is compared with
            // every other non-deleted row for overlapping ranges.
            if (cadError.Equals(""))
            {
                DataSet temp = (DataSet)this.objZalvovexWinGrid_RangosDocumentos.DataSource;
                contadorFilas = 0;
                // contadorFilas and contadorLineas count positions among non-deleted rows only, so
                // comparing them keeps a row from being tested against itself.
                foreach (DataRow fila1 in temp.Tables[0].Rows)
                {
                    if (fila1.RowState != DataRowState.Deleted)
                    {
                        contadorLineas = 0;
                        foreach (DataRow fila2 in temp.Tables[0].Rows)
                        {
                            if (fila2.RowState != DataRowState.Deleted)
                            {
                                existeRegistro = false;

                                // Two rows are compared only when both lack a series or both have
                                // one; a row with a series is never compared with a row without
                                // one.
                                if (fila1["Serie"] == DBNull.Value &&
                                    fila2["Serie"] == DBNull.Value)
                                {
                                    // Only rows with no Codigo yet, meaning rows not loaded from
                                    // the database, can be cleared. They are compared against
                                    // every other non-deleted row, saved ones included. A range
                                    // overlaps when either of its ends lies inside the other row's
                                    // range or it encloses that range: a new 50-120 against an existing 100-200 matches
                                    // because 120 falls in 100-200.
                                    if (contadorFilas != contadorLineas &&
                                        fila2["NumeroDesde"] != DBNull.Value &&
                                        fila2["NumeroHasta"] != DBNull.Value &&
                                        fila1["Codigo"] == DBNull.Value && //no tener en cuenta los registros en BD
                                        Convert.ToString(fila1["CodigoDomiciliacion"]).TrimEnd() == Convert.ToString(fila2["CodigoDomiciliacion"]).TrimEnd() &&
                                        Convert.ToString(fila1["TipoDocumento"]).TrimEnd() == Convert.ToString(fila2["TipoDocumento"]).TrimEnd() &&
                                        ((Convert.ToInt64(fila1["NumeroDesde"]) >= Convert.ToInt64(fila2["NumeroDesde"]) &&
                                          Convert.ToInt64(fila1["NumeroDesde"]) <= Convert.ToInt64(fila2["NumeroHasta"])) ||
                                         (Convert.ToInt64(fila1["NumeroHasta"]) >= Convert.ToInt64(fila2["NumeroDesde"]) &&
                                         Convert.ToInt64(fila1["NumeroHasta"]) <= Convert.ToInt64(fila2["NumeroHasta"])) ||
                                         (Convert.ToInt64(fila2["NumeroDesde"]) >= Convert.ToInt64(fila1["NumeroDesde"]) &&
                                         Convert.ToInt64(fila2["NumeroDesde"]) <= Convert.ToInt64(fila1["NumeroHasta"])))
                                       )
                                    {
                                        existeRegistro = true;
                                    }
                                }
                                else if (fila1["Serie"] != DBNull.Value &&
                                    fila2["Serie"] != DBNull.Value)
                                {
                                    // When both rows have a series, the series must also match
                                    // before the same three-way overlap test runs.
                                    if (contadorFilas != contadorLineas &&
                                        fila2["NumeroDesde"] != DBNull.Value &&
                                        fila2["NumeroHasta"] != DBNull.Value &&
                                        fila1["Codigo"] == DBNull.Value && //no tener en cuenta los registros en BD
                                        Convert.ToString(fila1["CodigoDomiciliacion"]).TrimEnd() == Convert.ToString(fila2["CodigoDomiciliacion"]).TrimEnd() &&
                                        Convert.ToString(fila1["TipoDocumento"]).TrimEnd() == Convert.ToString(fila2["TipoDocumento"]).TrimEnd() &&
                                        Convert.ToString(fila1["Serie"]).TrimEnd() == Convert.ToString(fila2["Serie"]).TrimEnd())
                                    {
                                        if ((Convert.ToInt64(fila1["NumeroDesde"]) >= Convert.ToInt64(fila2["NumeroDesde"]) &&
                                          Convert.ToInt64(fila1["NumeroDesde"]) <= Convert.ToInt64(fila2["NumeroHasta"])) ||
                                         (Convert.ToInt64(fila1["NumeroHasta"]) >= Convert.ToInt64(fila2["NumeroDesde"]) &&
                                         Convert.ToInt64(fila1["NumeroHasta"]) <= Convert.ToInt64(fila2["NumeroHasta"])) ||
                                         (Convert.ToInt64(fila2["NumeroDesde"]) >= Convert.ToInt64(fila1["NumeroDesde"]) &&
                                         Convert.ToInt64(fila2["NumeroDesde"]) <= Convert.ToInt64(fila1["NumeroHasta"])))
                                        {
                                            existeRegistro = true;
                                        }
                                    }
                                }

                                // Clearing fila1's ends also removes it from later comparisons,
                                // because a row counts as fila2 only when both its ends are set.
                                // Example: new rows 10-20 and 15-30 with the same domiciliation
                                // and type and no series: the first overlaps the second and is
                                // cleared, then the second finds the first empty and is kept, so i
                                // ends at 1.
                                if (existeRegistro)
                                {
                                    fila1["NumeroDesde"] = DBNull.Value;
                                    fila1["NumeroHasta"] = DBNull.Value;
                                    i++;
                                    break;
                                }
                                contadorLineas++;
                            }
                        }
                        contadorFilas++;
                    }
                   
                }
                // The cleared cells stay empty in the grid for the user to fill in again, and
                // returning false stops the save.
                if (i > 0)
                {
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_RangosDocumentos, "Ha introducido " + Convert.ToString(i) + " registros con un rango de números de albaran donde algún número dentro de ese rango coindice con algún número dentro de un rango existente que tiene igual domiciliación, es el mismo tipo de documento y tiene igual serie." + "\nLos rangos de dichos registros han sido borrados, debera usted introducirlos correctamente");
                    return false;
                }
                // On success, any earlier message is removed from the grid.
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_RangosDocumentos, "");
                return true;
            }
            // First-phase messages are shown all together, and the second phase is skipped.
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_RangosDocumentos, cadError);
            return false;
		}
		

		/// <summary>
		/// Ante la pulsación del botón de insertar una nueva línea, se crea en la tabla del dataset del grid una nueva fila en blanco
		/// </summary>
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			//creo una line vacía nueva
			this.objZalvovexGridSoloClass.CrearFilaVacia();      
		}

      
		/// <summary>
		/// Al pulsar el botón confirmar actualizamos los datos
		/// </summary>
		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			//Comprobamos posibles errores, si los hay mostramos el error
			//provider sino actualizamos los datos
				
			if (ComprobacionesErrorProvider())
			{
                // Saving goes through the grid helper only after validation passes; when it fails,
                // the error icon stays on the grid and Confirmar is not called.
                this.objZalvovexGridSoloClass.Confirmar();
			}			
		}

		
		/// <summary>
		/// Evento asociado a la pulsación del botón refrescar
		/// </summary>
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
            // Reloads the rows and removes any validation message left over from before the
            // reload.
            this.objZalvovexGridSoloClass.RefrescarGrid();
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_RangosDocumentos, "");
		}

        /// <summary>
        /// Abre el formulario para buscar la domiciliación
        /// </summary>
        private void objZalvovexWinGrid_RangosDocumentos_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the CodigoDomiciliacion button opens the search. The first result row supplies
            // the code from column 0 and the denomination from column 1, both trimmed. An empty
            // result leaves the cells unchanged.
            if (e.Cell.Column.Key.ToUpper().Equals("CODIGODOMICILIACION"))
            {
                System.Data.DataTable tabla;
                tabla = Busquedas.Domiciliaciones();
                if (tabla.Rows.Count > 0)
                {
                    this.objZalvovexWinGrid_RangosDocumentos.Rows[e.Cell.Row.Index].Cells["CodigoDomiciliacion"].Value =
                            Convert.ToString(tabla.Rows[0][0]).Trim();
                    this.objZalvovexWinGrid_RangosDocumentos.Rows[e.Cell.Row.Index].Cells["Denominacion"].Value =
                            Convert.ToString(tabla.Rows[0][1]).Trim();
                }
            }
        }
		
		/// <summary>
		/// The form's Name, FormRangosDocumentos, is the key passed to liberarReferencia.
		/// </summary>
		private void FormRangosDocumentos_Closed(object sender, System.EventArgs e)
		{
			//borro la referencia del vector de formularios del core
			ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);			
		}

        /// <summary>
        /// When any cell edit ends on a row that has a domiciliation code, the external columns are
        /// refreshed, so Denominacion follows a code typed by hand as well as one picked with the
        /// search button.
        /// </summary>
        private void objZalvovexWinGrid_RangosDocumentos_AfterExitEditMode(object sender, EventArgs e)
        {
            if (this.objZalvovexWinGrid_RangosDocumentos.ActiveRow.Cells["CODIGODOMICILIACION"].Value
                != System.DBNull.Value)
            {
                this.objZalvovexGridSoloClass.RefrescarColumnasExternas();
            }
        }

		/// <summary>
		/// Asks only when the grid helper reports unsaved data. Yes validates and saves, or keeps
		/// the form open when validation fails. No lets the form close without calling Confirmar.
		/// Cancel keeps the form open.
		/// </summary>
		private void FormRangosDocumentos_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos() == false)
			{
					//Preguntamos si queremos guardar cambios
				this.DialogResult=
					ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()),
					ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);

				if(this.DialogResult == DialogResult.Yes)
				{
					//Actualizamos los datos del formulario en la base de datos
					//si hay error activamos el formulario y cancelamos el cierre del mismo
					if (ComprobacionesErrorProvider())
					{
                        this.objZalvovexGridSoloClass.Confirmar();
					}
					else
					{
						this.Activate();
						e.Cancel=true;
					}		
 				}
				else if(this.DialogResult == DialogResult.Cancel)
				{
					e.Cancel=true;
					this.Activate();
				}
			}						
		}

        /// <summary>
        /// Starting any edit removes the validation message, so an outdated message does not stay
        /// on the grid while the user edits.
        /// </summary>
        private void objZalvovexWinGrid_RangosDocumentos_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_RangosDocumentos, "");
        }

        /// <summary>
        /// Runs whenever any cell leaves edit mode, not only CodigoIdentificacion, and checks the
        /// active row's identification code. Text that FuncionesGenericas.EsNumerico rejects is
        /// replaced by DBNull, which the first validation phase then reports as missing.
        /// </summary>
        private void objZalvovexWinGrid_RangosDocumentos_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            String sTmp = objZalvovexWinGrid_RangosDocumentos.ActiveRow.Cells["CodigoIdentificacion"].Text.Trim();
            if (!FuncionesGenericas.EsNumerico(sTmp))
            {
                objZalvovexWinGrid_RangosDocumentos.ActiveRow.Cells["CodigoIdentificacion"].Value = System.DBNull.Value;
            }
        }


        #region IScreenId Members

        /// <summary>
        /// Appends the ScreenId built from "02" and this form's code to the title by string
        /// concatenation, so each call adds it again.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenID = new VelvoRia.WinForms.Util.ScreenId("02", "0200093");
            this.Text += screenID;                    
        }

        #endregion
    }
}
