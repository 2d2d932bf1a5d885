/*
 * Windows Forms screen that edits the products annexed to one parent product, working through a
 * grid helper that loads and saves the rows of the ProAso_L table. The constructor stores the
 * trimmed parent product and promotion codes and the two flags, then InitializeForm sets up the
 * buttons, columns, role and first load. Typing or searching an associated product code fills that
 * row's product detail columns from the Producto table. Confirm runs HayErrores, which checks
 * every row, and then GuardarDatos, which writes the grid and the product updates in one
 * transaction. Closing the form offers to save pending changes and can cancel the close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Zalvovex.Interfaces;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using GarlaVan;
using VelvoRia.LogicaNegocio;
using IxraRex;
using ORATHOR.Comunicacion;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    public class FormProductosAnexos : System.Windows.Forms.Form, IScreenId
    {
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridProductosAnexos;
        private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
        private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
        private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
        /// <summary>
        /// Parent product code, trimmed once in the constructor; later checks compare grid codes
        /// against this trimmed value, and every row receives it in AsoCodPri on save.
        /// </summary>
        private string sCodProductoPadrePantalla;
        /// <summary>
        /// Trimmed promotion code, used only to narrow the product search opened from the grid
        /// button.
        /// </summary>
        private string sCodPromocionPadrePantalla;
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private System.Windows.Forms.ErrorProvider objErrorProviderGlobal;
        /// <summary>
        /// When false, InitializeForm disables both Confirm and Insert, so the screen can only be
        /// refreshed.
        /// </summary>
        private bool bPermitirCambios;
        /// <summary>
        /// When true, only Confirm is disabled; Insert stays available unless bPermitirCambios is
        /// also false.
        /// </summary>
        private bool bContratado;
        private bool bConfirmarBorrado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProductoPadre;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private System.ComponentModel.IContainer components;
        //Añado 05-2011
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore and kept for the form's lifetime.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        /// <summary>
        /// Parameter names shadow the fields, so the flags are copied with this. before
        /// InitializeForm reads them.
        /// </summary>
        public FormProductosAnexos(string sCodProductoPadre, string sCodPromocionPadre, bool bPermitirCambios, bool bContratado)
        {
            //
            // Requerido para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();

            sCodProductoPadrePantalla = sCodProductoPadre.Trim();
            sCodPromocionPadrePantalla = sCodPromocionPadre.Trim();
            this.bPermitirCambios = bPermitirCambios;
            this.bContratado = bContratado;
            bConfirmarBorrado = false;

            // Must run after the fields are set, because the button states and the grid query
            // depend on them.
            InitializeForm();
            // Translates the control texts for screen 0800011 into the user's language.
            Regionalizar.recorrerControles(this, "0800011", DatosUser.Idioma);

            // Appends the screen id to the title; VerificarSiHayCambios later uses this full title
            // as its dialog caption.
            setScreenId();
        }


        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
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


        private void InitializeForm()
        {
            objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();

            // A contracted parent cannot confirm changes, and VerificarSiHayCambios skips its save
            // prompt when Confirm is disabled.
            if (bContratado) objZalvovexButton_Confirmar.Enabled = false;

            //enable / disable botones según tipo de promoción -> permitirCambios;
            if (!bPermitirCambios)
            {
                objZalvovexButton_Confirmar.Enabled = false;
                objZalvovexButton_InsertarLinea.Enabled = false;
            }

            // Any failure while building or loading the grid is logged and reported, and the form
            // still opens with whatever was configured.
            try
            {
                objZalvovexTextEditorProductoPadre.Text = sCodProductoPadrePantalla;

                // Validation messages from HayErrores are shown through an icon placed at the top
                // left of the Confirm button.
                objErrorProviderGlobal.SetIconAlignment(objZalvovexButton_Confirmar, ErrorIconAlignment.TopLeft);
                objErrorProviderGlobal.SetIconPadding(objZalvovexButton_Confirmar, 2);

                // Passed by ref to the grid helper, which fills it from the query built on the
                // next line.
                DataSet objDataSet = new DataSet();

                //cadena sql para obtener detalle producto
                string sCadenaSQL = VelvoRia.SQLOrathor.Tablas.ProAso.SelectGetProductosAnexos(sCodProductoPadrePantalla, BBDDOrathor.GetConexionPrincipal());

                // The helper is bound to the ProAso_L table and to the query that lists the
                // annexes of the current parent.
                objZalvovexGridSoloClass = new ZalvovexGridSoloClass(
                    ref objZalvovexWinGridProductosAnexos,
                    sCadenaSQL,
                    ref objDataSet,
                    false, //bVerPadres
                    BBDDOrathor.GetConexionPrincipal(),
                    new string[] { "ProAso_L" });

                // Wires the helper's grid events; this is done before the columns are defined and
                // before the first refresh.
                objZalvovexGridSoloClass.inicializarEventos();

                //definición de columnas
                ArrayList alCampoPadre = new ArrayList();
                // ProdCod in Producto is paired with AsoCodPro in the grid; these lists go to each
                // external column below.
                ArrayList alCampoHijo = new ArrayList();
                alCampoPadre.Add("ProdCod");
                alCampoHijo.Add("AsoCodPro");

                // AsoCodPri holds the parent code; it is not typed by the user but stamped on
                // every row in GuardarDatos.
                objZalvovexGridSoloClass.InsertarColumnaGrid("AsoCodPri", "Producto padre", 70, 50, 140, 10, false, true, false, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("AsoCodPro", "Producto asociado", 150, 50, 300, 10, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdTip", "Tipo Producto", 70, 50, 140, 10, false, true, true, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdMCon", "M.constr.", 120, 10, 300, 100, false, true, true, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdMUti", "M.útiles", 120, 10, 300, 100, false, true, true, "Izquierda", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdPVP", "Precio Venta", 120, 10, 300, 100, false, true, true, "Derecha", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("ProdHip", "Importe Hipoteca", 120, 10, 300, 100, false, true, true, "Derecha", 0);
                objZalvovexGridSoloClass.InsertarColumnaGrid("AsoFact", "Facturable", 100, 50, 200, 10, false, false, true, "Izquierda", 0);

                // The five product detail columns are marked external, each with its own index
                // from 2 to 6.
                objZalvovexGridSoloClass.setColumnaExterna("ProdTip", true, 2);
                objZalvovexGridSoloClass.setColumnaExterna("ProdMCon", true, 3);
                objZalvovexGridSoloClass.setColumnaExterna("ProdMUti", true, 4);
                objZalvovexGridSoloClass.setColumnaExterna("ProdPVP", true, 5);
                objZalvovexGridSoloClass.setColumnaExterna("ProdHip", true, 6);

                // Each external column reads the field of the same name from the Producto table,
                // linked by the ProdCod/AsoCodPro pair.
                objZalvovexGridSoloClass.setParametrosColExterna("ProdTip", "ProdTip", "Producto", alCampoPadre, alCampoHijo);
                objZalvovexGridSoloClass.setParametrosColExterna("ProdMCon", "ProdMCon", "Producto", alCampoPadre, alCampoHijo);
                objZalvovexGridSoloClass.setParametrosColExterna("ProdMUti", "ProdMUti", "Producto", alCampoPadre, alCampoHijo);
                objZalvovexGridSoloClass.setParametrosColExterna("ProdPVP", "ProdPVP", "Producto", alCampoPadre, alCampoHijo);
                objZalvovexGridSoloClass.setParametrosColExterna("ProdHip", "ProdHip", "Producto", alCampoPadre, alCampoHijo);

                //asignación del botón de ayuda en la columna de código de producto
                objZalvovexGridSoloClass.setBotonEditar("AsoCodPro", Imagenes.GetBotonBuscarConcreto());

                // Facturable is edited as a combo storing the characters 'N' or 'S', with
                // translated labels.
                ValueList vlFacturable = new ValueList();
                vlFacturable.ValueListItems.Add('N', Regionalizar.traducirTexto("no"));
                vlFacturable.ValueListItems.Add('S', Regionalizar.traducirTexto("sí"));
                vlFacturable.SelectedIndex = 0;

                objZalvovexGridSoloClass.setMoneda("ProdPVP");
                objZalvovexGridSoloClass.setMoneda("ProdHip");
                objZalvovexGridSoloClass.setCombo("AsoFact", vlFacturable);

                //Ajustes para la seguridad por roles 05-2011
                this.objZalvovexGridSoloClass.IdFormulario = "0800011";
                // The grid Tag becomes "0800011-1" and serves as the grid id for role-based
                // settings.
                objZalvovexWinGridProductosAnexos.Tag = "0800011" + "-" + "1";
                objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridProductosAnexos.Tag.ToString();
                //obtenemos si existe un rol que tenga acceso a la pantalla, hay que actualizar el objZalvovexWinGrid.Tag
                bool encontrado = false;
                VelvoRia.Core.Seguridad.RolOrathor obj = null;
                roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
                // Stops at the first role that has permission on screen 0800011; obj then holds
                // that role.
                for (int i = 0; i < roles.getSize() && !encontrado; i++)
                {
                    obj = (VelvoRia.Core.Seguridad.RolOrathor)roles.getAt(i);
                    encontrado = obj.tienePermisos("0800011");
                }
                //si existe, tenemos que obtener newRol.Cod y actualizar el IdRol
                if (encontrado)
                    this.objZalvovexGridSoloClass.IdRol = obj.Codigo;


                // First data load, done only after columns, combos and role are all configured.
                objZalvovexGridSoloClass.RefrescarGrid();
            }
            catch (Exception objException)
            {
                Log.LogException(objException);
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error al cargar los datos"),
                    Regionalizar.traducirTexto("atención"),
                    ZalvovexMessageBox.ZalvovexButtons.OK,
                    ZalvovexMessageBox.ZalvovexIcon.Error);
            }
        }

        /// <summary>
        /// Builds the core object on first use and returns the same instance on later calls.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }


        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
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
            this.objZalvovexWinGridProductosAnexos.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridProductosAnexos.Clave = false;
            this.objZalvovexWinGridProductosAnexos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridProductosAnexos.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridProductosAnexos.ModificableDiseño = true;
            this.objZalvovexWinGridProductosAnexos.ModificableHabilitado = true;
            this.objZalvovexWinGridProductosAnexos.ModificableVisible = false;
            this.objZalvovexWinGridProductosAnexos.Name = "objZalvovexWinGridProductosAnexos";
            this.objZalvovexWinGridProductosAnexos.ZalvovexVisible = true;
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
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(185, 8);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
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
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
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
            this.objZalvovexButton_InsertarLinea.ZalvovexVisible = true;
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
            this.objZalvovexTextEditorProductoPadre.ZalvovexVisible = true;
            this.objZalvovexTextEditorProductoPadre.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexTextEditorProductoPadre.SoloLectura = true;
            this.objZalvovexTextEditorProductoPadre.TabIndex = 21;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(472, 14);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(264, 23);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 22;
            this.zalvovexLabel1.Text = "Código del producto al que está añadiendo anexos:";
            // 
            // FormProductosAnexos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(848, 510);
            this.Controls.Add(this.zalvovexLabel1);
            this.Controls.Add(this.objZalvovexTextEditorProductoPadre);
            this.Controls.Add(this.objZalvovexWinGridProductosAnexos);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Name = "FormProductosAnexos";
            this.Text = "Productos Anexos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProductosAnexos_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProductosAnexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProductoPadre)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Validates every grid row, collects all messages into one text and shows it on the
        /// Confirm button, returning true if any row failed. The Facturable check runs on its own;
        /// the code checks form a chain, where only the first failing check adds a message. An
        /// empty message clears the error icon.
        /// </summary>
        private bool HayErrores()
        {
            bool bError = false;
            string sCodProducto, sbMensaje = "", sPadreAnexado;
            ArrayList alProdList = new ArrayList();

            foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridProductosAnexos.Rows)
            {
                // Row numbers shown to the user are one-based: the row with Index 0 is reported as
                // "Fila:1".
                string sIndice = Convert.ToString(objUltraGridRow.Index + 1);

                if (objUltraGridRow.Cells["AsoFact"].Value == DBNull.Value)
                {
                    sbMensaje += Regionalizar.traducirTexto("Rellene el campo Facturable") + ". " + Regionalizar.traducirTexto("Fila:") + sIndice + "\n";
                    bError = true;
                }

                // Text is used rather than Value, so an empty cell gives "" and falls into the
                // blank-code branch.
                sCodProducto = objUltraGridRow.Cells["AsoCodPro"].Text;

                //comprobar que se ha introducido un valor
                if (sCodProducto == "")
                {
                    sbMensaje += Regionalizar.traducirTexto("Código de producto en blanco") + ". " + Regionalizar.traducirTexto("Fila:") + sIndice + "\n";
                    bError = true;
                }
                //Comprobar que no se está añadiendo a sí mismo
                else if (sCodProducto == sCodProductoPadrePantalla)
                {
                    sbMensaje += Regionalizar.traducirTexto("No puede anexar un producto a sí mismo") + ". " +
                        Regionalizar.traducirTexto("Fila:") + sIndice + "\n";
                    bError = true;
                }
                //comprobar que el código introducido existe en la bbdd
                else if (!VelvoRia.SQLOrathor.Tablas.Producto.isCodigoProductoEnBBDD(sCodProducto, BBDDOrathor.GetConexionPrincipal()))
                {
                    sbMensaje += Regionalizar.traducirTexto("El código introducido no corresponde a ningún producto") + ". " + Regionalizar.traducirTexto("Fila:") + sIndice + "\n";
                    bError = true;
                }
                else
                {
                    //Comprobar que el producto no ha sido anexado ya a otro producto
                    sPadreAnexado = VelvoRia.SQLOrathor.Tablas.ProAso.GetPadreAnexado(sCodProducto, BBDDOrathor.GetConexionPrincipal());

                    // A null result means the product is not annexed anywhere; an annex to this
                    // same parent is allowed, because those rows are being edited here.
                    if (((sPadreAnexado != null) && (sPadreAnexado.Trim() != sCodProductoPadrePantalla)))
                    {
                        sbMensaje += Regionalizar.traducirTexto("El producto ya está anexado al producto: ") + sPadreAnexado.Trim() + ". " +
                        Regionalizar.traducirTexto("Fila:") + sIndice + "\n";
                        bError = true;
                    }
                    //Comprobar que no esté repetido en la pantalla
                    else if (alProdList.Contains(sCodProducto.Trim()))
                    {
                        sbMensaje += Regionalizar.traducirTexto("Código de producto repetido: " + sCodProducto) + ". " +
                        Regionalizar.traducirTexto("Fila:") + sIndice + "\n";
                        bError = true;
                    }
                    else
                    {
                        alProdList.Add(sCodProducto.Trim());
                    }
                }
            }

            // Always called, so a run with no errors also clears any earlier message.
            this.objErrorProviderGlobal.SetError(this.objZalvovexButton_Confirmar, sbMensaje);

            return bError;
        }

        //Cuando existe cambio en el producto asociado, se cargan dependencias
        private void CargarDatosExternos(UltraGridRow objUltraGridRow)
        {
            // Convert.ToString turns a DBNull cell into "", which the lookup then treats like any
            // other code.
            string sCodigo = Convert.ToString(objUltraGridRow.Cells["AsoCodPro"].Value);
            DataTable objDataTableProducto = VelvoRia.SQLOrathor.Tablas.Producto.GetDatosProducto(sCodigo, BBDDOrathor.GetConexionPrincipal());

            // Only the first returned row is copied into the five detail columns.
            if (objDataTableProducto.Rows.Count > 0)
            {
                objUltraGridRow.Cells["ProdTip"].Value = objDataTableProducto.Rows[0]["ProdTip"];
                objUltraGridRow.Cells["ProdMCon"].Value = objDataTableProducto.Rows[0]["ProdMCon"];
                objUltraGridRow.Cells["ProdMUti"].Value = objDataTableProducto.Rows[0]["ProdMUti"];
                objUltraGridRow.Cells["ProdPVP"].Value = objDataTableProducto.Rows[0]["ProdPVP"];
                objUltraGridRow.Cells["ProdHip"].Value = objDataTableProducto.Rows[0]["ProdHip"];
            }
            else
            {
                objUltraGridRow.Cells["ProdTip"].Value = DBNull.Value;
                objUltraGridRow.Cells["ProdMCon"].Value = DBNull.Value;
                objUltraGridRow.Cells["ProdMUti"].Value = DBNull.Value;
                objUltraGridRow.Cells["ProdPVP"].Value = DBNull.Value;
                objUltraGridRow.Cells["ProdHip"].Value = DBNull.Value;
            }
        }

        private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
        {
            // Adds a blank row through the grid helper; its code and Facturable must be filled
            // before HayErrores lets it be saved.
            objZalvovexGridSoloClass.CrearFilaVacia();
        }

        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            GuardarDatos();
        }

        /// <summary>
        /// Saves only when HayErrores finds nothing; otherwise the messages stay on the Confirm
        /// button and nothing is written.
        /// </summary>
        private void GuardarDatos()
        {
            //Comprobamos que no haya errores en el grid
            if (!this.HayErrores())
            {

                // This same connection object is used for the transaction, for the per-row product
                // updates and for the parent code changes.
                BBDD objBBDDOrathor = BBDDOrathor.GetConexionPrincipal();

                try
                {

                    //asignación del código del producto padre -> En todas las filas
                    foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridProductosAnexos.Rows)
                    {
                        // Stamped before Confirmar so new rows are written with the parent code as
                        // well.
                        objUltraGridRow.Cells["AsoCodPri"].Value = sCodProductoPadrePantalla;
                    }

                    // The grid rows and the product updates are written in one transaction, so a
                    // failure in either undoes both.
                    objBBDDOrathor.beginTransaction();

                    //confirmar cambios del grid
                    objZalvovexGridSoloClass.Confirmar();

                    foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridProductosAnexos.Rows)
                    {
                        // For each row, updates the product side of the annex using the parent
                        // code and that row's associated product code, inside the same
                        // transaction.
                        VelvoRia.SQLOrathor.Tablas.Producto.ActualizarProdAnexos(sCodProductoPadrePantalla, objUltraGridRow.Cells["AsoCodPro"].Value.ToString(), objBBDDOrathor);
                    }

                    objBBDDOrathor.commitTransaction();

                    // With no rows left, the parent code is removed. Otherwise it is inserted on
                    // every save. InsertarCodigoPadre opens its own transaction, so this runs
                    // after the commit.
                    if (objZalvovexWinGridProductosAnexos.Rows.Count == 0)
                    {
                        VelvoRia.SQLOrathor.Tablas.ProAso.BorrarCodigoPadre(sCodProductoPadrePantalla, objBBDDOrathor);
                    }
                    else
                    {
                        VelvoRia.SQLOrathor.Tablas.ProAso.InsertarCodigoPadre(sCodProductoPadrePantalla, objBBDDOrathor);
                    }
                }
                catch (BrariTorException objGeneralException)
                {
                    Log.LogException(objGeneralException);
                    // Rolls back only when getTransaction returns a transaction.
                    if (objBBDDOrathor.getTransaction() != null) objBBDDOrathor.rollbackTransaction();
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error al actualizar los cambios"),
                        Regionalizar.traducirTexto("atención"),
                        ZalvovexMessageBox.ZalvovexButtons.OK,
                        ZalvovexMessageBox.ZalvovexIcon.Error);
                }
                catch (Exception objException)
                {
                    Log.LogException(objException);
                    // Same handling as the block above, for any exception type other than
                    // BrariTorException.
                    if (objBBDDOrathor.getTransaction() != null) objBBDDOrathor.rollbackTransaction();
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error al actualizar los cambios"),
                        Regionalizar.traducirTexto("atención"),
                        ZalvovexMessageBox.ZalvovexButtons.OK,
                        ZalvovexMessageBox.ZalvovexIcon.Error);
                }
            }
        }

        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            // Clears the validation messages before reloading, since the reloaded rows have not
            // been checked.
            this.objErrorProviderGlobal.SetError(objZalvovexButton_Confirmar, "");
            objZalvovexGridSoloClass.RefrescarGrid();
        }

        private void objZalvovexWinGridProductosAnexos_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the associated product column has a search button, which InitializeForm assigns
            // with setBotonEditar.
            if (e.Cell.Column.Key.ToUpper().Equals("ASOCODPRO"))
            {
                // The search receives the parent product and the promotion; if it returns rows,
                // the first column of the first row becomes the code.
                DataTable objDataTable = Busquedas.Productos(sCodProductoPadrePantalla, sCodPromocionPadrePantalla);
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexWinGridProductosAnexos.Rows[e.Cell.Row.Index].Cells["AsoCodPro"].Value = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                }
            }
        }

        /// <summary>
        /// Any change to the associated product code reloads that row's detail columns from
        /// Producto.
        /// </summary>
        private void objZalvovexWinGridProductosAnexos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("ASOCODPRO"))
            {
                this.CargarDatosExternos(e.Cell.Row);
            }
        }

        /// <summary>
        /// Returns the user's Yes/No/Cancel answer when Confirm is enabled and the grid has unsaved
        /// data, otherwise None. The answer is also stored in the form's own DialogResult property
        /// before it is returned.
        /// </summary>
        private DialogResult VerificarSiHayCambios()
        {
            // With Confirm disabled, changes cannot be saved, so no question is asked and the
            // close goes ahead.
            if (objZalvovexButton_Confirmar.Enabled)
            {
                if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
                {
                    DialogResult = ZalvovexMessageBox.Show(this,
                        Regionalizar.traducirTexto("¿desea guardar los cambios?"),
                        Regionalizar.traducirTexto(this.Text.ToLower()),
                        ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
                        ZalvovexMessageBox.ZalvovexIcon.Question);

                    return DialogResult;
                }
            }

            return DialogResult.None;
        }

        /// <summary>
        /// Fijar en pantalla el identificador de formulario.
        /// </summary>
        public void setScreenId()
        {
            // The screen id object is joined to the title by string concatenation.
            VelvoRia.WinForms.Util.ScreenId sc = new VelvoRia.WinForms.Util.ScreenId("08", "0800011");
            this.Text += sc;
        }

        /// <summary>
        /// Yes saves only when validation passes, and otherwise keeps the form open showing the
        /// errors. Cancel keeps the form open, and No or None lets it close without saving.
        /// </summary>
        private void FormProductosAnexos_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            DialogResult dr = VerificarSiHayCambios();
            if (dr == DialogResult.Yes)
            {
                // HayErrores runs here to decide whether the close can go ahead; GuardarDatos runs
                // it again before it writes.
                if (!HayErrores())
                {
                    GuardarDatos();
                }
                else
                {
                    // Brings the form back to the front so the user sees the error icon on the
                    // Confirm button.
                    Activate();
                    e.Cancel = true;
                }
            }
            else if (dr == DialogResult.Cancel)
            {
                Activate();
                e.Cancel = true;
            }
        }
    }

}
