/*
 * Windows Forms screen that edits which products are attached as annexes to one parent product,
 * whose code is passed to the constructor. InitializeForm asks a ZalvovexGridSoloClass helper to
 * build the grid from a ProAso query for that parent. It also defines five product columns that
 * CargarDatosExternos fills from Producto data, keyed by the row's AsoCodPro. Changing AsoCodPro,
 * typed or picked through the cell search button, reloads those columns for that row. Confirmar
 * runs HayErrores over every row, stamps the parent code on each row, commits through the helper,
 * and then calls ProAso to delete or insert the parent entry depending on whether any rows remain.
 */
namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Collections;
	using System.Windows.Forms;
	using Zalvovex.Interfaces.Util;
	using Zalvovex.Interfaces;
	using WelriTor;
	using IxraRex;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.SQLOrathor;
    using BrariTor;
    using ORATHOR.Comunicacion;
    using Zalvovex.WinForms.Util;
    using VelvoRia.Core.Seguridad;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.WinForms.Util;
    using VelvoRia.Core;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;

	/// <summary>
	/// Summary description for FormPromocionesAnexos.
	/// </summary>
	public class FormPromocionesAnexos : System.Windows.Forms.Form,Zalvovex.WinForms.Util.IScreenId
    {
        #region Atributos

        /// <summary>
        /// Grid with one row per annexed product; HayErrores and the Confirmar handler both walk
        /// its Rows collection.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridProductosAnexos;
		private ZalvovexButton objZalvovexButton_Refrescar;
		private ZalvovexButton objZalvovexButton_Confirmar;
		private ZalvovexButton objZalvovexButton_InsertarLinea;
        /// <summary>
        /// Trimmed parent code. It feeds the query, the self-annex and other-parent checks, and the
        /// AsoCodPri value stamped on every row at confirm time.
        /// </summary>
        private string sCodProductoPadrePantalla;
        /// <summary>
        /// Created in InitializeForm. It owns the query, the column setup, the refresh, empty-row
        /// creation and the commit to the database.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private System.Windows.Forms.ErrorProvider objErrorProviderGlobal;
        /// <summary>
        /// Roles of the current user, searched in InitializeForm for the first one with permission
        /// on screen "0800005".
        /// </summary>
        private BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProductoPadre;
        private ZalvovexLabel zalvovexLabel1;
        /// <summary>
        /// When false, InitializeForm disables Insertar and Confirmar; Refrescar stays enabled.
        /// </summary>
        private bool bPermitirCambios;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Propiedades
        #endregion

        #region Métodos y Eventos

        /// <summary>
        /// InitializeComponent must run first because InitializeForm uses the designer-created
        /// controls. sCodProductoPadre must not be null, since Trim is called on it. Translation
        /// and the screen id are applied after the grid is built.
        /// </summary>
        public FormPromocionesAnexos(string sCodProductoPadre,bool bPermitirCambios)
        {
			InitializeComponent();
            // Trimmed so it compares equal to the trimmed grid codes in HayErrores; for example
            // "P01  " becomes "P01".
            sCodProductoPadrePantalla = sCodProductoPadre.Trim();
            this.bPermitirCambios = bPermitirCambios;
            InitializeForm();
            Regionalizar.recorrerControles(this, "0800005", DatosUser.Idioma);
            setScreenId();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Inicialización del formulario
        /// </summary>
        private void InitializeForm()
        {
            //Estilo de los botones
            objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();

            // Only the buttons are disabled; this code does not make the grid cells read-only.
            if (!bPermitirCambios)
            {
                objZalvovexButton_Confirmar.Enabled = false;
                objZalvovexButton_InsertarLinea.Enabled = false;

            }

            // Any failure during setup is logged and shown as a translated warning, and the form
            // still opens.
            try
            {
                objZalvovexTextEditorProductoPadre.Text = sCodProductoPadrePantalla;

                objErrorProviderGlobal.SetIconAlignment(objZalvovexButton_Confirmar, ErrorIconAlignment.TopLeft);
                objErrorProviderGlobal.SetIconPadding(objZalvovexButton_Confirmar, 2);

                DataSet objDataSet = new DataSet();
                string sSql = ProAso.SelectGetProductosAnexos(sCodProductoPadrePantalla, BBDDOrathor.GetConexionPrincipal());

                // The helper receives the grid and the DataSet by reference, together with the
                // query and the main connection.
                objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridProductosAnexos, sSql, ref objDataSet, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "ProAso_L" });

                objZalvovexGridSoloClass.inicializarEventos();
                // Both lists are paired by position, linking the product lookup key ProdCod to the
                // grid's AsoCodPro. The same two lists are passed to every external column below.
                ArrayList alColumnasEnlazadas = new ArrayList();
                ArrayList alColumnasBaseDatos = new ArrayList();
                alColumnasEnlazadas.Add("ProdCod");
                alColumnasBaseDatos.Add("AsoCodPro");


                objZalvovexGridSoloClass.InsertarColumnaGrid("AsoCodPri", "Producto padre", 70, 50, 140, 10, false, true, false, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("AsoCodPro", "Producto asociado", 150, 50, 300, 10, false, false, true, "Izquierda", 0);

                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdTip", "Tipo Producto", 70, 50, 140, 10, false, true, true, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdMCon", "M.constr.", 120, 10, 300, 100, false, true, true, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdMUti", "M.útiles", 120, 10, 300, 100, false, true, true, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdPVP", "Precio Venta", 120, 10, 300, 100, false, true, true, "Derecha", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdHip", "Importe Hipoteca", 120, 10, 300, 100, false, true, true, "Derecha", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("AsoFact", "Facturable", 100, 50, 200, 10, false, false, true, "Izquierda", 0);

                // The numbers 2 to 6 match each column's position in the insertion order above,
                // counting AsoCodPri as 0 and AsoCodPro as 1.
                objZalvovexGridSoloClass.setColumnaExterna("ProdTip", true, 2); ;
                objZalvovexGridSoloClass.setColumnaExterna("ProdMCon", true, 3);
                objZalvovexGridSoloClass.setColumnaExterna("ProdMUti", true, 4);
                objZalvovexGridSoloClass.setColumnaExterna("ProdPVP", true, 5);
                objZalvovexGridSoloClass.setColumnaExterna("ProdHip", true, 6);

                objZalvovexGridSoloClass.setParametrosColExterna("ProdTip", "ProdTip", "Producto", alColumnasEnlazadas, alColumnasBaseDatos);
                objZalvovexGridSoloClass.setParametrosColExterna("ProdMCon", "ProdMCon", "Producto", alColumnasEnlazadas, alColumnasBaseDatos);
                objZalvovexGridSoloClass.setParametrosColExterna("ProdMUti", "ProdMUti", "Producto", alColumnasEnlazadas, alColumnasBaseDatos);
                objZalvovexGridSoloClass.setParametrosColExterna("ProdPVP", "ProdPVP", "Producto", alColumnasEnlazadas, alColumnasBaseDatos);
                objZalvovexGridSoloClass.setParametrosColExterna("ProdHip", "ProdHip", "Producto", alColumnasEnlazadas, alColumnasBaseDatos);
                  
                // Puts a search button in the AsoCodPro cells, which raises ClickCellButton
                // handled further down.
                objZalvovexGridSoloClass.setBotonEditar("AsoCodPro", Imagenes.GetBotonBuscarConcreto());

                // Facturable is stored as the char 'N' or 'S' and shown as the translated "no" or
                // "sí". HayErrores rejects rows where it is still DBNull.
                ValueList objValueListBool = new ValueList();
                objValueListBool.ValueListItems.Add('N', Regionalizar.traducirTexto("no"));
                objValueListBool.ValueListItems.Add('S', Regionalizar.traducirTexto("sí"));
                objValueListBool.SelectedIndex = 0;

                objZalvovexGridSoloClass.setMoneda("ProdPVP");
                objZalvovexGridSoloClass.setMoneda("ProdHip");
                objZalvovexGridSoloClass.setCombo("AsoFact",objValueListBool);

                objZalvovexGridSoloClass.IdFormulario = "0800005";
                objZalvovexWinGridProductosAnexos.Tag = "0800005-1";
                // The grid id is read back from the Tag just set, so it is "0800005-1".
                objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridProductosAnexos.Tag.ToString();

                //Buscar el rol de este del usuario para el formulario en concreto
                bool bEncontrado = false;
                Rol rol = null;
                roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
                // Stops at the first role with permission on this screen. If none is found, IdRol
                // is left unset, even though rol then holds the last role checked.
                for (int i = 0; i < roles.getSize() && !bEncontrado; i++) {
                    rol = roles.getAt(i);
                    bEncontrado = rol.tienePermisos("0800005");
                }
                if (bEncontrado) {
                    objZalvovexGridSoloClass.IdRol = rol.Codigo;
                }

                // Loads data only after the columns, lists, ids and role have all been configured.
                objZalvovexGridSoloClass.RefrescarGrid();

                // Hands these buttons to the helper so it can disable them itself.
                objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_InsertarLinea);
                objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Confirmar);
                objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Refrescar);


            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error al cargar los datos"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Warning);

            }

        }


        private VelvoRia.Core.ICore GetCore() {
            if (objCore == null) {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.objZalvovexWinGridProductosAnexos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProviderGlobal = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTextEditorProductoPadre = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProductosAnexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProductoPadre)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridProductosAnexos
            // 
            this.objZalvovexWinGridProductosAnexos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridProductosAnexos.Clave = false;
            this.objZalvovexWinGridProductosAnexos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridProductosAnexos.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridProductosAnexos.ModificableDiseño = true;
            this.objZalvovexWinGridProductosAnexos.ModificableHabilitado = true;
            this.objZalvovexWinGridProductosAnexos.ModificableVisible = false;
            this.objZalvovexWinGridProductosAnexos.Name = "objZalvovexWinGridProductosAnexos";
            this.objZalvovexWinGridProductosAnexos.Size = new System.Drawing.Size(832, 465);
            this.objZalvovexWinGridProductosAnexos.SoloLectura = false;
            this.objZalvovexWinGridProductosAnexos.TabIndex = 20;
            this.objZalvovexWinGridProductosAnexos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridProductosAnexos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridProductosAnexos_ClickCellButton);
            this.objZalvovexWinGridProductosAnexos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridProductosAnexos_AfterCellUpdate);
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(186, 8);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 18;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(96, 8);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 19;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Clave = false;
            this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 17;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProviderGlobal
            // 
            this.objErrorProviderGlobal.ContainerControl = this;
            // 
            // objZalvovexTextEditorProductoPadre
            // 
            this.objZalvovexTextEditorProductoPadre.Clave = false;
            this.objZalvovexTextEditorProductoPadre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProductoPadre.Location = new System.Drawing.Point(740, 8);
            this.objZalvovexTextEditorProductoPadre.ModificableDiseño = true;
            this.objZalvovexTextEditorProductoPadre.ModificableHabilitado = true;
            this.objZalvovexTextEditorProductoPadre.ModificableVisible = false;
            this.objZalvovexTextEditorProductoPadre.Name = "objZalvovexTextEditorProductoPadre";
            this.objZalvovexTextEditorProductoPadre.ReadOnly = true;
            this.objZalvovexTextEditorProductoPadre.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexTextEditorProductoPadre.SoloLectura = true;
            this.objZalvovexTextEditorProductoPadre.TabIndex = 21;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(456, 14);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.Size = new System.Drawing.Size(280, 23);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 22;
            this.zalvovexLabel1.Text = "Código de la promoción al que está añadiendo anexos:";
            // 
            // FormPromocionesAnexos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(848, 510);
            this.Controls.Add(this.zalvovexLabel1);
            this.Controls.Add(this.objZalvovexTextEditorProductoPadre);
            this.Controls.Add(this.objZalvovexWinGridProductosAnexos);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Name = "FormPromocionesAnexos";
            this.Text = "Promociones Anexos";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProductosAnexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProductoPadre)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
			#endregion


        #region Métodos de instancia
        /// <summary>
        /// Validates every row and collects all messages, each followed by its row index, into one
        /// string that is shown as the error on the Confirmar button. Returns true when any row
        /// failed. For example, a blank code in row 2 and a repeated code in row 4 give two lines
        /// and a result of true.
        /// </summary>
        private bool HayErrores()
        {
            bool bHayErrores = false;
            string sErrores = "";

            string sCodProd;
            string sCodPro_Padre;
            ArrayList objArrayList_ProductosUtilizados = new ArrayList();
            foreach (UltraGridRow row in objZalvovexWinGridProductosAnexos.Rows)
            {

                // This check is independent of the code checks below, so one row can report two
                // messages.
                if (row.Cells["AsoFact"].Value == System.DBNull.Value)
                {
                    sErrores += Regionalizar.traducirTexto("rellene el campo Facturable") + ". ";
                    sErrores+= Regionalizar.traducirTexto("Fila:") + row.Index + "\n";
                    bHayErrores = true;
                }

                // Convert.ToString turns DBNull into "", so a new empty row counts as a blank
                // code.
                sCodProd = Convert.ToString(row.Cells["AsoCodPro"].Value).Trim();

                // The checks run in order: blank, self-annex, product existence, attached to
                // another parent, duplicate. Only the first failing code check is reported for
                // each row.
                if (sCodProd == "")
                {
                    sErrores += Regionalizar.traducirTexto("código de producto en blanco") + ". ";
                    sErrores+= Regionalizar.traducirTexto("Fila:") + row.Index + "\n";
                    bHayErrores = true;
                }
                else if (sCodProd == sCodProductoPadrePantalla)
                {
                    sErrores += Regionalizar.traducirTexto("no puede anexar un producto a sí mismo") + ". ";
                    sErrores += Regionalizar.traducirTexto("Fila:") + row.Index + "\n";
                    bHayErrores = true;
                }
                else if (!Producto.isCodigoProductoEnBBDD(sCodProd, BBDDOrathor.GetConexionPrincipal()))
                {
                    sErrores += Regionalizar.traducirTexto("el código introducido no corresponde a ningún producto") + ". ";
                    sErrores += Regionalizar.traducirTexto("Fila:") + row.Index + "\n";
                    bHayErrores = true;
                }
                else
                {
                    //Comprobar que no se ha anexado con otro código de producto padre
                    sCodPro_Padre=ProAso.GetPadreAnexado(sCodProd, BBDDOrathor.GetConexionPrincipal());
                    // Null means the product is not annexed anywhere. A match with this screen's
                    // parent is accepted, so rows that are already saved pass this check.
                    if (sCodPro_Padre != null && sCodPro_Padre.Trim() != sCodProductoPadrePantalla)
                    {
                        sErrores += Regionalizar.traducirTexto("el producto ya está anexado al producto: ") + sCodPro_Padre.Trim() + ". ";
                        sErrores += Regionalizar.traducirTexto("Fila:") + row.Index + "\n";
                        bHayErrores = true;
                    }
                    else if (objArrayList_ProductosUtilizados.Contains(sCodProd))
                    {
                        sErrores += Regionalizar.traducirTexto("código de producto repetido") + ". ";
                        sErrores += Regionalizar.traducirTexto("Fila:") + row.Index + "\n";
                        bHayErrores = true;
                    }
                    else
                    {
                        objArrayList_ProductosUtilizados.Add(sCodProd);
                    }   
                }
            }//foreach

            // Always set, so a pass with no errors writes "" and clears the previous message.
            objErrorProviderGlobal.SetError(objZalvovexButton_Confirmar, sErrores);

            return bHayErrores;
        }

        /// <summary>
        /// Copies five product fields from the first row returned for the row's AsoCodPro. If no
        /// product matches, the fields are set to DBNull so values from the previously chosen
        /// product do not remain.
        /// </summary>
        private void  CargarDatosExternos(UltraGridRow objUltraGridRow)
        {
            string sCodProd=Convert.ToString(objUltraGridRow.Cells["AsoCodPro"].Value);
          
            DataTable objDataTable = Producto.GetDatosProducto(sCodProd,BBDDOrathor.GetConexionPrincipal());

            if (objDataTable.Rows.Count > 0)
            {
                objUltraGridRow.Cells["ProdTip"].Value = objDataTable.Rows[0]["ProdTip"];
                objUltraGridRow.Cells["ProdMCon"].Value = objDataTable.Rows[0]["ProdMCon"];
                objUltraGridRow.Cells["ProdMUti"].Value = objDataTable.Rows[0]["ProdMUti"];
                objUltraGridRow.Cells["ProdPVP"].Value = objDataTable.Rows[0]["ProdPVP"];
                objUltraGridRow.Cells["ProdHip"].Value = objDataTable.Rows[0]["ProdHip"];
            }
            else //Valores nulos
            {
                objUltraGridRow.Cells["ProdTip"].Value =System.DBNull.Value;
                objUltraGridRow.Cells["ProdMCon"].Value = System.DBNull.Value;
                objUltraGridRow.Cells["ProdMUti"].Value =System.DBNull.Value;
                objUltraGridRow.Cells["ProdPVP"].Value = System.DBNull.Value;
                objUltraGridRow.Cells["ProdHip"].Value = System.DBNull.Value;
            }

        }


        #endregion

        #region Eventos

        /// <summary>
        /// Insertar fila nueva
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
        {
            // The helper adds an empty row to the grid.
            objZalvovexGridSoloClass.CrearFilaVacia();
        }

        /// <summary>
        /// Confirmar cambios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {

            // Nothing is written if any row fails validation; the errors stay on the Confirmar
            // button.
            if (!HayErrores())
            {
                try{
                    // New rows have no parent yet, so every row gets the screen's parent code
                    // before the commit.
                    foreach (UltraGridRow row in objZalvovexWinGridProductosAnexos.Rows)
                    {
                        row.Cells["AsoCodPri"].Value = sCodProductoPadrePantalla;                        
                    }
                    objZalvovexGridSoloClass.Confirmar();

                    // This runs after the commit, so an emptied grid removes the parent entry and
                    // a non-empty one inserts it.
                    if (objZalvovexWinGridProductosAnexos.Rows.Count == 0)
                    {
                        ProAso.BorrarCodigoPadre(sCodProductoPadrePantalla, BBDDOrathor.GetConexionPrincipal());
                    }else
                    {
                        ProAso.InsertarCodigoPadre(sCodProductoPadrePantalla,BBDDOrathor.GetConexionPrincipal());
                    }

                
                
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error al actualizar los cambios"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
            }

        }

        /// <summary>
        /// Refrescar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            // Clears any validation message before reloading rows from the database.
            objErrorProviderGlobal.SetError(objZalvovexButton_Confirmar, "");
            objZalvovexGridSoloClass.RefrescarGrid();
        }

      

        /// <summary>
        /// se pulsó un botón de una celda de la grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridProductosAnexos_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // The column key is compared in upper case, so differences in case do not matter.
            if (e.Cell.Column.Key.ToUpper().Equals("ASOCODPRO"))
            {
                //búsqueda de productos
                   System.Data.DataTable objDataTable = Busquedas.Productos();

                   // The first column of the first returned row is taken as the product code. If
                   // the search returns no rows, the cell is left unchanged.
                   if (objDataTable.Rows.Count > 0)
                   {
                       objZalvovexWinGridProductosAnexos.Rows[e.Cell.Row.Index].Cells["AsoCodPro"].Value =Convert.ToString(objDataTable.Rows[0][0]).Trim();
                   }
            }
        }

        private void objZalvovexWinGridProductosAnexos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Any change to the associated code refreshes that row's product columns through
            // CargarDatosExternos.
            if (e.Cell.Column.Key.ToUpper().Equals("ASOCODPRO"))
            {
                CargarDatosExternos(e.Cell.Row);
            }
        }

        #endregion

        #region IScreenId Members

        /// <summary>
        /// Appends the ScreenId's string form to the current title. It is called once from the
        /// constructor, and each further call would append it again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId sc = new ScreenId("08", "0800005");
            this.Text = this.Text + sc;
        }

        #endregion
    }
}
