/*
 * Screen for generating and printing pending promissory notes (pagarés) grouped by domiciliation.
 * The constructor loads a three-level DataSet: Domiciliaciones, then PagaresAgrupadoPadre, then
 * PagaresAgrupadosHijo. It binds that DataSet to one grid with every top-level row preselected.
 * The generate button opens the issue-date dialog with the notes of the active domiciliation.
 * mensaje later receives that date plus two flags, copies the rows of the selected domiciliations
 * into a cloned DataSet and generates from it, and on success rebinds the same grid to the
 * generated notes. The generated DataSet and the issue date stay in fields so the reprint button
 * can reuse them, and double-clicking a second-level row previews that single note.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using ORATHOR.Comunicacion;
using ORATHOR.Comunicacion.ModuloCartera;
using ORATHOR.MenuPrincipal;
using WelriTor;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia;
using VelvoRia.Config;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Pagares;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using IxraRex;

// ReSharper disable once CheckNamespace
namespace ORATHOR.ModuloCartera
{
    /// <summary>
    /// Implements IScreenId through setScreenId, which appends the screen id built from "0500081"
    /// to the window title.
    /// </summary>
    public class FormGeneracionEimpresionPagares : Form, IScreenId
    {
        #region Atributos

        /// <summary>
        /// Issue date received in mensaje. It is reused by the reprint button, so it only holds a
        /// meaningful value after a generation has run.
        /// </summary>
        private DateTime objDateTimeFechaEmision;

        /// <summary>
        /// DataSet que contiene la jerarquía de pagarés a generar
        /// </summary>
        private DataSet objDataSetPagares;

        /// <summary>
        /// Pagarés generados
        /// </summary>
        private DataSet objDataSetPagaresGenerados;

        /// <summary>
        /// The single grid on the form. montarGrid binds it to objDataSetPagares and
        /// montarGridPagaresGenerados rebinds it to objDataSetPagaresGenerados, so whichever ran
        /// last decides what the grid, its selection and its active row refer to.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGrid_Pagares;
        private ZalvovexButton objZalvovexButton_GenerarEimprimirPagares;
        /// <summary>
        /// Reprint button for the last generated batch. InitializeForm disables it, and mensaje
        /// enables it only after a generation reports more than zero notes.
        /// </summary>
        private ZalvovexButton objshmButton_Reimprimir;
        private ZalvovexButton objZalvovexButtonReimpPagares;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Roles of the current user, read in montarGrid to find the first role with permission on
        /// screen "0500081".
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Core instance created lazily by GetCore; keep access through GetCore so it is never used
        /// while null.
        /// </summary>
        private ICore objCore;

        #endregion Atributos

        #region Constructores

        /// <summary>
        /// InitializeComponent must run first because InitializeForm sets images and state on the
        /// controls it creates.
        /// </summary>
        public FormGeneracionEimpresionPagares()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            InitializeForm();
        }

        #endregion Constructores

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region IMPLEMENTACIÓN

        /*
         * Designer generated code
         */

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexWinGrid_Pagares = new ZalvovexWinGrid();
            this.objZalvovexButton_GenerarEimprimirPagares = new ZalvovexButton();
            this.objshmButton_Reimprimir = new ZalvovexButton();
            this.objZalvovexButtonReimpPagares = new ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize) (this.objZalvovexWinGrid_Pagares)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_Pagares
            // 
            this.objZalvovexWinGrid_Pagares.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                                                   | AnchorStyles.Left)
                                                                  | AnchorStyles.Right)));
            this.objZalvovexWinGrid_Pagares.Clave = false;
            this.objZalvovexWinGrid_Pagares.ColorDeFondo = Color.Empty;
            this.objZalvovexWinGrid_Pagares.Location = new Point(8, 32);
            this.objZalvovexWinGrid_Pagares.ModificableDiseño = true;
            this.objZalvovexWinGrid_Pagares.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Pagares.ModificableVisible = false;
            this.objZalvovexWinGrid_Pagares.Name = "objZalvovexWinGrid_Pagares";
            this.objZalvovexWinGrid_Pagares.ZalvovexVisible = true;
            this.objZalvovexWinGrid_Pagares.Size = new Size(776, 528);
            this.objZalvovexWinGrid_Pagares.SoloLectura = false;
            this.objZalvovexWinGrid_Pagares.TabIndex = 0;
            this.objZalvovexWinGrid_Pagares.Text = "Número de pagarés por delegación que carecen de documento de pago asociado";
            this.objZalvovexWinGrid_Pagares.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Pagares.DoubleClick += new System.EventHandler(this.objZalvovexWinGrid_Pagares_DoubleClick);
            // 
            // objZalvovexButton_GenerarEimprimirPagares
            // 
            this.objZalvovexButton_GenerarEimprimirPagares.Clave = false;
            this.objZalvovexButton_GenerarEimprimirPagares.ColorDeFondo = Color.Empty;
            this.objZalvovexButton_GenerarEimprimirPagares.Location = new Point(128, 3);
            this.objZalvovexButton_GenerarEimprimirPagares.ModificableDiseño = true;
            this.objZalvovexButton_GenerarEimprimirPagares.ModificableHabilitado = true;
            this.objZalvovexButton_GenerarEimprimirPagares.ModificableVisible = true;
            this.objZalvovexButton_GenerarEimprimirPagares.Name = "objZalvovexButton_GenerarEimprimirPagares";
            this.objZalvovexButton_GenerarEimprimirPagares.ZalvovexVisible = true;
            this.objZalvovexButton_GenerarEimprimirPagares.Size = new Size(218, 23);
            this.objZalvovexButton_GenerarEimprimirPagares.SoloLectura = false;
            this.objZalvovexButton_GenerarEimprimirPagares.TabIndex = 1;
            this.objZalvovexButton_GenerarEimprimirPagares.Text = "Generar e imprimir pagarés";
            this.objZalvovexButton_GenerarEimprimirPagares.Click += new System.EventHandler(this.objZalvovexButton_GenerarEimprimirPagares_Click);
            // 
            // objshmButton_Reimprimir
            // 
            this.objshmButton_Reimprimir.Clave = false;
            this.objshmButton_Reimprimir.ColorDeFondo = Color.Empty;
            this.objshmButton_Reimprimir.Location = new Point(354, 3);
            this.objshmButton_Reimprimir.ModificableDiseño = true;
            this.objshmButton_Reimprimir.ModificableHabilitado = true;
            this.objshmButton_Reimprimir.ModificableVisible = true;
            this.objshmButton_Reimprimir.Name = "objshmButton_Reimprimir";
            this.objshmButton_Reimprimir.ZalvovexVisible = true;
            this.objshmButton_Reimprimir.Size = new Size(211, 23);
            this.objshmButton_Reimprimir.SoloLectura = false;
            this.objshmButton_Reimprimir.TabIndex = 2;
            this.objshmButton_Reimprimir.Text = "Reimprimir última generación";
            this.objshmButton_Reimprimir.Click += new System.EventHandler(this.objshmButton_Reimprimir_Click);
            // 
            // objZalvovexButtonReimpPagares
            // 
            this.objZalvovexButtonReimpPagares.Clave = false;
            this.objZalvovexButtonReimpPagares.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonReimpPagares.Location = new Point(573, 3);
            this.objZalvovexButtonReimpPagares.ModificableDiseño = true;
            this.objZalvovexButtonReimpPagares.ModificableHabilitado = true;
            this.objZalvovexButtonReimpPagares.ModificableVisible = true;
            this.objZalvovexButtonReimpPagares.Name = "objZalvovexButtonReimpPagares";
            this.objZalvovexButtonReimpPagares.ZalvovexVisible = true;
            this.objZalvovexButtonReimpPagares.Size = new Size(185, 23);
            this.objZalvovexButtonReimpPagares.SoloLectura = false;
            this.objZalvovexButtonReimpPagares.TabIndex = 3;
            this.objZalvovexButtonReimpPagares.Text = "Reimprimir Pagarés";
            this.objZalvovexButtonReimpPagares.Click += new System.EventHandler(this.objZalvovexButtonReimpPagares_Click);
            // 
            // FormGeneracionEimpresionPagares
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(792, 566);
            this.Controls.Add(this.objZalvovexButtonReimpPagares);
            this.Controls.Add(this.objshmButton_Reimprimir);
            this.Controls.Add(this.objZalvovexButton_GenerarEimprimirPagares);
            this.Controls.Add(this.objZalvovexWinGrid_Pagares);
            this.Name = "FormGeneracionEimpresionPagares";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Generación e impresión de pagarés";
            this.Closed += new System.EventHandler(this.FormGeneracionEimpresionPagares_Closed);
            ((System.ComponentModel.ISupportInitialize) (this.objZalvovexWinGrid_Pagares)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #endregion IMPLEMENTACIÓN

        #region Propiedades

        #endregion Propiedades

        #region Metodos privados

        /// <summary>
        /// Loads the pending notes and builds the grid. It runs from the constructor and again
        /// after the issue-date dialog closes with OK. A rerun reloads objDataSetPagares, disables
        /// the reprint button and rebinds the grid to the pending data. It does not clear
        /// objDataSetPagaresGenerados or objDateTimeFechaEmision.
        /// </summary>
        private void InitializeForm()
        {
            objZalvovexButton_GenerarEimprimirPagares.Appearance.Image = Imagenes.GetBotonImprimir();
            objshmButton_Reimprimir.Appearance.Image = Imagenes.GetBotonImprimir();
            objZalvovexButtonReimpPagares.Appearance.Image = Imagenes.GetBotonImprimir();
            // Nothing has been generated yet in this load, so reprinting the last generation
            // starts disabled.
            objshmButton_Reimprimir.Enabled = false;

            // In development mode the main button caption changes. Regionalizar runs afterwards
            // and may still adjust control texts.
            if (Configuration.DevelopmentMode)
            {
                objZalvovexButton_GenerarEimprimirPagares.Text = "Generar/Imprimir/Reimprimir Pagarés";
            }
            // The main menu's active animation object runs while the DataSet is loaded and stops
            // once the load returns.
            Animacion objAnimacion = new Animacion(((IFormMenuPrincipal) Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
            objAnimacion.IniciarAnimacion();

            // Carga principal del pagarés
            objDataSetPagares = Pagares.dsPagaresPorDomiciliacion(BBDDOrathor.GetConexionPrincipal());

            objAnimacion.DetenerAnimacion();

            // montarGrid needs objDataSetPagares to be loaded first, since it binds that DataSet
            // and reads its PagaresAgrupadoPadre row count.
            montarGrid();

            // Texto del formulario
            Text = "Generación e impresión de pagares";

            Regionalizar.recorrerControles(this, "0500081", DatosUser.Idioma);
            // The title was reset just before, so the screen id is appended once even when
            // InitializeForm runs again.
            setScreenId();
        }

        /// <summary>
        /// Defines the three grid bands over objDataSetPagares and refreshes the grid. It then
        /// applies the user's role and disables generation when there are no parent rows. Finally
        /// it selects every top-level row, so mensaje generates for all domiciliations unless the
        /// user changes the selection.
        /// </summary>
        private void montarGrid()
        {
            // The table-name array gives the band order. Level 0 is Domiciliaciones, level 1 is
            // PagaresAgrupadoPadre and level 2 is PagaresAgrupadosHijo, which matches the last
            // argument of each InsertarColumnaGrid call.
            ZalvovexGridBaseClass objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGrid_Pagares, ref
                objDataSetPagares, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Domiciliaciones", "PagaresAgrupadoPadre", "PagaresAgrupadosHijo" });
            // Primer nivel del grid
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoDomiciliacion", "Domiciliación", 50, 50, 150, 2, false, true,
                                                    true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Denominacion", "Denominación", 200, 50, 600, 30, false, true, true,
                                                    "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroPagares", "Nº pagares", 100, 50, 300, 6, false, true, true,
                                                    "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 100, 50, 300, 15, false, true, true, "Derecha", 0);

            // Segundo nivel del grid
            objZalvovexGridBaseClass.InsertarColumnaGrid("Proveedor", "Proveedor", 50, 50, 150, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaVencimiento", "F. vencimiento", 100, 50, 300, 2, false, true,
                                                    true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CuentaOrigen", "Cta. origen", 100, 50, 300, 2, false, true, true,
                                                    "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoObra", "C. obra", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Entidad", "Entidad", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Oficina", "Oficina", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DCCuentaBancaria", "DCCuentaBancaria", 100, 50, 300, 2, false, true,
                                                    true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroCuenta", "Nº cuenta", 100, 50, 300, 2, false, true, true, "Derecha",
                                                    1);
            // These band-1 columns are passed false in the ninth argument, unlike the columns
            // above. Their cells are still read by key in the double-click handler (NumeroRecibo,
            // NumeroFactura, FechaFactura), so they must stay defined here.
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroRecibo", "Nº Recibo", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroFactura", "Nº Factura", 100, 50, 200, 2, false, true, false,
                                                    "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFactura", "F. Factura", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Serie", "Serie", 100, 50, 200, 2, false, true, false, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroPagare", "Nº Pagare", 100, 50, 200, 2, false, true, false, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DCNumeroPagare", "DC", 100, 50, 200, 2, false, true, false, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoIdentificacion", "C. Identificacion", 100, 50, 200, 2, false,
                                                    true, false, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DCCodigoIdentificacion", "DC", 100, 50, 200, 2, false, true, false,
                                                    "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("IBAN", "IBAN", 100, 50, 200, 2, false, true, false, "Derecha", 1);
            // The band-1 CodigoDomiciliacion column lets the generate button and the double-click
            // handler read the domiciliation from a second-level active row.
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoDomiciliacion", "Interno", 50, 50, 100, 2, false, true, false,
                                                    "Derecha", 1);

            // Asignación para tercer nivel del grid
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFacturaRellena", "F. factura", 100, 50, 300, 2, false, true, true,
                                                    "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroFacturaRellena", "Nº factura", 100, 50, 300, 2, false, true, true,
                                                    "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 100, 50, 300, 2, false, true, true, "Derecha", 2);

            // Band-2 key columns captioned "Interno" mirror the fields the double-click handler
            // uses to match child rows to parents: Proveedor, NumeroReciboPadre and
            // CodigoDomiciliacion.
            objZalvovexGridBaseClass.InsertarColumnaGrid("Autonumerico", "Interno", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Proveedor", "Interno", 100, 50, 200, 2, false, true, false, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroReciboPadre", "Interno", 100, 50, 200, 2, false, true, false,
                                                    "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoDomiciliacion", "Interno", 100, 50, 200, 2, false, true, false,
                                                    "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroFactura", "Interno", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFactura", "Interno", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    2);

            // Creación del Grid
            objZalvovexGridBaseClass.IdFormulario = "0500081";
            // The grid tag doubles as the grid id, formed from the form id plus a suffix.
            objZalvovexWinGrid_Pagares.Tag = "0500081-1";
            objZalvovexGridBaseClass.IdGrid = objZalvovexWinGrid_Pagares.Tag.ToString();

            // Linear search over the user's roles that stops at the first one where
            // tienePermisos("0500081") is true. With no roles, or none with permission, enc stays
            // false and IdRol is left unset.
            bool enc = false;
            RolOrathor rol = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !enc; i++)
            {
                rol = roles.getAt(i);
                enc = rol.tienePermisos("0500081");
            }
            if (enc)
            {
                objZalvovexGridBaseClass.IdRol = rol.Codigo;
            }

            // Must run after the columns and the ids are set, since it builds the grid from them.
            objZalvovexGridBaseClass.RefrescarGrid();

            // Al no existir pagarés a generar se deshabilita el botón
            if (objDataSetPagares.Tables["PagaresAgrupadoPadre"].Rows.Count == 0)
            {
                objZalvovexButton_GenerarEimprimirPagares.Enabled = false;
            }

            // Only top-level rows are iterated, so the selection holds domiciliation rows. mensaje
            // reads CodigoDomiciliacion from each selected row.
            foreach (UltraGridRow objUltraGridRow in objZalvovexWinGrid_Pagares.Rows)
            {
                objUltraGridRow.Selected = true;
            }
        }

        /// <summary>
        /// Creates the core on first use and returns the same instance afterwards.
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
        /// Rebinds the shared grid to objDataSetPagaresGenerados with the same three bands. Unlike
        /// montarGrid, it sets no form, grid or role ids and does not preselect rows or touch the
        /// generate button.
        /// </summary>
        private void montarGridPagaresGenerados()
        {
            ZalvovexGridBaseClass objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGrid_Pagares, ref
                objDataSetPagaresGenerados, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Domiciliaciones", "PagaresAgrupadoPadre", "PagaresAgrupadosHijo" });
            // Primer nivel del grid
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoDomiciliacion", "Domiciliación", 50, 50, 150, 2, false, true,
                                                    true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Denominacion", "Denominación", 200, 50, 600, 30, false, true, true,
                                                    "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroPagares", "Nº pagares", 100, 50, 300, 6, false, true, true,
                                                    "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 100, 50, 300, 15, false, true, true, "Derecha", 0);
            // Segundo nivel del grid
            objZalvovexGridBaseClass.InsertarColumnaGrid("Proveedor", "Proveedor", 50, 50, 150, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaVencimiento", "F. vencimiento", 100, 50, 300, 2, false, true,
                                                    true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CuentaOrigen", "Cta. origen", 100, 50, 300, 2, false, true, true,
                                                    "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoObra", "C. obra", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Entidad", "Entidad", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Oficina", "Oficina", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DCCuentaBancaria", "DCCuentaBancaria", 100, 50, 300, 2, false, true, true,
                                                    "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroCuenta", "Nº cuenta", 100, 50, 300, 2, false, true, true, "Derecha", 1);
            // In this layout Serie, NumeroPagare, both DC columns, CodigoIdentificacion and IBAN
            // take true in the ninth argument, where the pending layout passes false. IBAN is also
            // wider.
            objZalvovexGridBaseClass.InsertarColumnaGrid("Serie", "Serie", 100, 50, 200, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroPagare", "Nº Pagare", 100, 50, 200, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DCNumeroPagare", "DC", 100, 50, 200, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoIdentificacion", "C. Identificacion", 100, 50, 200, 2, false, true,
                                                    true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DCCodigoIdentificacion", "DC", 100, 50, 200, 2, false, true, true, "Derecha",
                                                    1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("IBAN", "IBAN", 300, 50, 600, 2, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroRecibo", "Nº Recibo", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroFactura", "Nº Factura", 100, 50, 200, 2, false, true, false,
                                                    "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFactura", "F. Factura", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoDomiciliacion", "Interno", 50, 50, 100, 2, false, true, false,
                                                    "Derecha", 1);

            // Asignación para tercer nivel del grid
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFacturaRellena", "F. factura", 100, 50, 300, 2, false, true, true,
                                                    "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroFacturaRellena", "Nº factura", 100, 50, 300, 2, false, true, true,
                                                    "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 100, 50, 300, 2, false, true, true, "Derecha", 2);

            objZalvovexGridBaseClass.InsertarColumnaGrid("Autonumerico", "Interno", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Proveedor", "Interno", 100, 50, 200, 2, false, true, false, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroReciboPadre", "Interno", 100, 50, 200, 2, false, true, false,
                                                    "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodigoDomiciliacion", "Interno", 100, 50, 200, 2, false, true, false,
                                                    "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NumeroFactura", "Interno", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFactura", "Interno", 100, 50, 200, 2, false, true, false, "Derecha",
                                                    2);
            // Creación del Grid
            objZalvovexGridBaseClass.RefrescarGrid();
        }

        #endregion Metodos privados

        #region Metodos Publicos

        /// <summary>
        /// Receives the result of another form as an ArrayList. Item 0 names the sender, and only
        /// "FormPeticionFechaEmision" is handled; any other sender does nothing. For that sender,
        /// item 1 is the issue date, item 2 the flag copied into each parent's Anonimo column, and
        /// item 3 the draft flag passed to generation. All four casts throw if an item is missing
        /// or has another type.
        /// </summary>
        public void mensaje(ArrayList objArrayListParametros)
        {
            // The first item in the array list is the name of the form that sends the notice
            string FormularioDestino = ((string) (objArrayListParametros[0]));

            switch (FormularioDestino)
            {
                case "FormPeticionFechaEmision":
                    objDateTimeFechaEmision = ((DateTime) (objArrayListParametros[1]));
                    bool esBorrador = (bool) objArrayListParametros[3];

                    // Anonimo is written on every parent row of objDataSetPagares, selected or
                    // not, before the selected rows are copied. This is why the copies carry the
                    // flag.
                    foreach (DataRow objdrPadre in objDataSetPagares.Tables["PagaresAgrupadoPadre"].Rows)
                    {
                        objdrPadre["Anonimo"] = (bool) objArrayListParametros[2];
                    }

                    // Clone copies the schema (tables, columns, relations and constraints) without
                    // rows, so ds begins empty and rejects rows that break a copied constraint.
                    DataSet ds = objDataSetPagares.Clone();
                    string codigoDomiciliacion = string.Empty;

                    foreach (UltraGridRow objRow in objZalvovexWinGrid_Pagares.Selected.Rows)
                    {
                        // When the loop ends, this holds the code of the last selected row, which
                        // is the one the free-range warning is shown for.
                        codigoDomiciliacion = Convert.ToString(objRow.Cells["CodigoDomiciliacion"].Value);
                        foreach (DataTable dt in objDataSetPagares.Tables)
                        {
                            foreach (DataRow drTemp in dt.Rows)
                            {
                                // Every table is scanned by its CodigoDomiciliacion column without
                                // trimming. A domiciliation selected on two rows would have its
                                // rows copied twice.
                                if (Convert.ToString(drTemp["CodigoDomiciliacion"]).Equals(codigoDomiciliacion))
                                {
                                    ds.Tables[dt.TableName].Rows.Add(drTemp.ItemArray);
                                }
                            }
                        }
                    }
                    // The returned count decides everything below. Zero or less leaves the pending
                    // grid and the buttons as they were.
                    long pagaresGenerados = LogicaGeneracionEimpresionPagares.GenerarEimprimirPagares(ds, objDateTimeFechaEmision, esBorrador);
                    if (pagaresGenerados > 0)
                    {
                        ZalvovexMessageBox.Show("Se han generado " + Convert.ToString(pagaresGenerados) + " pagares");
                        objZalvovexButton_GenerarEimprimirPagares.Enabled = false;
                        objshmButton_Reimprimir.Enabled = true;
                        // Builds the generated set with the same schema and fills it table by
                        // table: all domiciliations, then parents, then children.
                        objDataSetPagaresGenerados = ds.Clone();
                        foreach (DataRow dr in ds.Tables["Domiciliaciones"].Rows)
                        {

                            objDataSetPagaresGenerados.Tables["Domiciliaciones"].Rows.Add(dr.ItemArray);
                        }
                        // Solo se añaden los que tengan pagaré, es decir, los visualizados.
                        foreach (DataRow dr in ds.Tables["PagaresAgrupadoPadre"].Rows)
                        {
                            // A parent row is kept only when NumeroPagare is present and non-zero.
                            // For example, a row with NumeroPagare 0 or DBNull stays out of the
                            // reprint set.
                            if (dr["NumeroPagare"] != DBNull.Value)
                            {
                                if (Convert.ToInt64(dr["NumeroPagare"]) != 0)
                                {
                                    objDataSetPagaresGenerados.Tables["PagaresAgrupadoPadre"].Rows.Add(dr.ItemArray);
                                }
                            }
                        }
                        // Children are added one by one so that a failed add skips only that row
                        // instead of stopping the loop.
                        foreach (DataRow dr in ds.Tables["PagaresAgrupadosHijo"].Rows)
                        {
                            try
                            {
                                objDataSetPagaresGenerados.Tables["PagaresAgrupadosHijo"].Rows.Add(dr.ItemArray);
                            }
                            catch (Exception)
                            {
                                // Error esperado para registros que no se carguen
                            }
                        }
                        // From here the grid shows the generated notes, so its rows no longer come
                        // from objDataSetPagares.
                        montarGridPagaresGenerados();

                        // The warning runs only when at least one row was selected; otherwise the
                        // code is still empty.
                        if (!codigoDomiciliacion.Equals(string.Empty))
                        {
                            MostrarAvisoRangoPagares(codigoDomiciliacion);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Counts free note numbers left for the domiciliation and warns when 100 or fewer remain.
        /// For example, 100 or 0 warns and 101 stays silent.
        /// </summary>
        private void MostrarAvisoRangoPagares(string sDomiciliacion)
        {
            long cantidad = NetRangosDocumentos.GetCantidadPagaresLibres(sDomiciliacion, BBDDOrathor.GetConexionPrincipal());
            if (cantidad <= 100)
            {
                string mensaje = "Restan " + Convert.ToString(cantidad) + " pagarés libres para la domiciliación " + sDomiciliacion + ".";
                ZalvovexMessageBox.Show(mensaje, "Atención:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Info);
            }
        }

        /// <summary>
        /// Takes the domiciliation from the active row only on band 0 or 1. On band 2 the code
        /// stays empty, and the dialog still opens with that empty code and the list
        /// getListaPagares builds for it. On OK, InitializeForm reloads and rebinds the pending
        /// data.
        /// </summary>
        private void objZalvovexButton_GenerarEimprimirPagares_Click(object sender, EventArgs e)
        {
            string codigoDomi = string.Empty;
            try
            {
                // Solo se toma la domiciliación de filas de la primera o la segunda banda

                if (objZalvovexWinGrid_Pagares.ActiveRow.Band.Index == 0)
                {
                    if (objZalvovexWinGrid_Pagares.ActiveRow.Cells["CodigoDomiciliacion"].Value != DBNull.Value)
                    {
                        codigoDomi = Convert.ToString(objZalvovexWinGrid_Pagares.ActiveRow.Cells["CodigoDomiciliacion"].Value);
                    }
                }
                else
                {
                    // Band-1 rows carry CodigoDomiciliacion as a column, so a selected note yields
                    // the same code as its parent domiciliation row.
                    if (objZalvovexWinGrid_Pagares.ActiveRow.Band.Index == 1)
                    {
                        if (objZalvovexWinGrid_Pagares.ActiveRow.Cells["CodigoDomiciliacion"].Value != DBNull.Value)
                        {
                            codigoDomi = Convert.ToString(objZalvovexWinGrid_Pagares.ActiveRow.Cells["CodigoDomiciliacion"].Value);
                        }
                    }
                }

                // Dialogo para fecha de fecha de emisión
                if (ModuloCarteraPagos.getFormPeticionFechaEmision(codigoDomi.Trim(), getListaPagares(codigoDomi.Trim(), objDataSetPagares)).ShowDialog() ==
                    DialogResult.OK)
                {
                    // show para efectuar la generación
                    InitializeForm(); //Para que se recarguen los datos sin recargar la pantalla.
                }
            }
            catch (ZalvovexExceptionOld ZalvovexEx)
            {
                // Both catch blocks show the exception in a FormException dialog and leave the
                // form open.
                FormException objFormException = new FormException(ZalvovexEx);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Passes the form Name to ModuloCarteraPagos.liberarReferencia when the window closes.
        /// </summary>
        private void FormGeneracionEimpresionPagares_Closed(object sender, EventArgs e)
        {
            ModuloCarteraPagos.liberarReferencia(Name);
        }

        private void objshmButton_Reimprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Reprints with the set and date stored by the last successful mensaje. The button
                // is enabled only after one, and InitializeForm disables it again.
                LogicaGeneracionEimpresionPagares.ReimprimirUltimosPagaresGenerados(objDataSetPagaresGenerados, objDateTimeFechaEmision);
            }
            catch (ZalvovexExceptionOld ZalvovexEx)
            {
                FormException objFormException = new FormException(ZalvovexEx);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Previews one note on double-click. It only acts on a band-1 row whose domiciliation,
        /// receipt number and supplier are present. It copies the matching parent row, plus its
        /// child rows when the note has no invoice number or date, into a fresh two-table DataSet
        /// and hands it to MostrarPagare.
        /// </summary>
        private void objZalvovexWinGrid_Pagares_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                     if (objZalvovexWinGrid_Pagares.Rows.Count != 0)
                {
                        if (objZalvovexWinGrid_Pagares.ActiveRow.Band.Index == 1)
                        {
                            if (objZalvovexWinGrid_Pagares.ActiveRow.Cells["CodigoDomiciliacion"].Value != DBNull.Value
                                && objZalvovexWinGrid_Pagares.ActiveRow.Cells["NumeroRecibo"].Value != DBNull.Value
                                && objZalvovexWinGrid_Pagares.ActiveRow.Cells["Proveedor"].Value != DBNull.Value)
                            {
                                string codigoDomiciliacion = Convert.ToString(objZalvovexWinGrid_Pagares.ActiveRow.Cells["CodigoDomiciliacion"].Value);
                                long numeroRecibo = Convert.ToInt64(objZalvovexWinGrid_Pagares.ActiveRow.Cells["NumeroRecibo"].Value);
                                long proveedor = Convert.ToInt64(objZalvovexWinGrid_Pagares.ActiveRow.Cells["Proveedor"].Value);
                                // A missing invoice number becomes " " and a missing date becomes
                                // the NuloFecha value. The DataRow side below applies the same
                                // defaults, so a row and a parent that both lack these fields
                                // still compare equal.
                                string numFactura = " ";
                                if (objZalvovexWinGrid_Pagares.ActiveRow.Cells["NumeroFactura"].Value != DBNull.Value)
                                {
                                    numFactura = Convert.ToString(objZalvovexWinGrid_Pagares.ActiveRow.Cells["NumeroFactura"].Value);
                                }
                                DateTime fechaFactura = BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha();
                                if (objZalvovexWinGrid_Pagares.ActiveRow.Cells["FechaFactura"].Value != DBNull.Value)
                                {
                                    fechaFactura = Convert.ToDateTime(objZalvovexWinGrid_Pagares.ActiveRow.Cells["FechaFactura"].Value);
                                }

                                // DataTable.Clone copies only each table's schema, so this DataSet
                                // has no relation between padre and hijo and no Domiciliaciones
                                // table.
                                DataSet ds = new DataSet();
                                DataTable dtPadre = objDataSetPagares.Tables["PagaresAgrupadoPadre"].Clone();
                                DataTable dtHijo = objDataSetPagares.Tables["PagaresAgrupadosHijo"].Clone();
                                ds.Tables.Add(dtPadre);
                                ds.Tables.Add(dtHijo);

                                // Parent rows missing any of the three key fields are skipped
                                // before they are compared.
                                foreach (DataRow dr in objDataSetPagares.Tables["PagaresAgrupadoPadre"].Rows)
                                {
                                    if (dr["CodigoDomiciliacion"] != DBNull.Value && dr["NumeroRecibo"] != DBNull.Value &&
                                        dr["Proveedor"] != DBNull.Value)
                                    {
                                        string numFactura2 = " ";
                                        if (dr["NumeroFactura"] != DBNull.Value)
                                        {
                                            numFactura2 = Convert.ToString(dr["NumeroFactura"]);
                                        }
                                        DateTime fechaFactura2 = BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha();
                                        if (dr["FechaFactura"] != DBNull.Value)
                                        {
                                            fechaFactura2 = Convert.ToDateTime(dr["FechaFactura"]);
                                        }

                                        // All five keys must match. For example, domiciliation
                                        // "0012", receipt 7 and supplier 42 with the invoice
                                        // number and date both absent match only a parent with
                                        // those values and the same absent invoice data.
                                        if (Convert.ToString(dr["CodigoDomiciliacion"]).Equals(codigoDomiciliacion)
                                            && Convert.ToInt64(dr["NumeroRecibo"]) == numeroRecibo
                                            && Convert.ToInt64(dr["Proveedor"]) == proveedor
                                            && numFactura2.Equals(numFactura)
                                            && fechaFactura2 == fechaFactura)
                                        {
                                            dtPadre.Rows.Add(dr.ItemArray);
                                            // Con número o fecha de factura no se carga el segundo nivel
                                            if (!BBDDOrathor.GetConexionPrincipal().IsNulo(Convert.ToString(dr["NumeroFactura"]), typeof (String))
                                                || !BBDDOrathor.GetConexionPrincipal().IsNulo(fechaFactura2, Type.GetType("System.DateTime")))
                                            {
                                                // When the matched parent has an invoice number or
                                                // date according to IsNulo, only the parent is
                                                // copied and the search ends.
                                                break;
                                            }

                                            // Cargamos el segundo nivel
                                            foreach (DataRow drHijo in objDataSetPagares.Tables["PagaresAgrupadosHijo"].Rows)
                                            {
                                                // A child belongs to the parent when Proveedor,
                                                // NumeroReciboPadre (against the parent's
                                                // NumeroRecibo) and CodigoDomiciliacion all match.
                                                // Convert.ToInt64 throws on a DBNull key in a child
                                                // row.
                                                if (Convert.ToInt64(dr["Proveedor"]) == Convert.ToInt64(drHijo["Proveedor"])
                                                    && Convert.ToInt64(dr["NumeroRecibo"]) == Convert.ToInt64(drHijo["NumeroReciboPadre"])
                                                    && Convert.ToString(dr["CodigoDomiciliacion"]).Equals(Convert.ToString(drHijo["CodigoDomiciliacion"])))
                                                {
                                                    dtHijo.Rows.Add(drHijo.ItemArray);
                                                }
                                            }
                                            // Ends the search after the first matching parent, so
                                            // at most one parent is previewed.
                                            break;
                                        }
                                    }
                                }
                                // Runs even when no parent matched, in which case both tables are
                                // empty.
                                LogicaGeneracionEimpresionPagares.MostrarPagare(ds);
                            }
                        }
                }
            }
            catch (ZalvovexExceptionOld ZalvovexEx)
            {
                FormException objFormException = new FormException(ZalvovexEx);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Appends the id to whatever the title holds now, so each call adds it once more.
        /// </summary>
        public void setScreenId()
        {
            ScreenId stId = new ScreenId("05", "0500081");
            Text = Text + stId;
        }

        /// <summary>
        /// Builds the list for the issue-date dialog. For each Domiciliaciones row whose first
        /// column, trimmed, equals the code, and each parent row with that trimmed code, it adds an
        /// object[] holding the parent's values plus one extra last item. That item is a DataSet
        /// containing only that parent row. A code repeated in Domiciliaciones lists its parents
        /// once per repeat.
        /// </summary>
        private ArrayList getListaPagares(string domiciliacion, DataSet objDataSetPagares)
        {
            ArrayList array = new ArrayList();
            foreach (DataRow dr in objDataSetPagares.Tables["Domiciliaciones"].Rows)
            {
                // The code is taken by position, item 0 of the row, not by column name, so it
                // depends on Domiciliaciones keeping that column first.
                string tmpdom = dr.ItemArray[0].ToString().Trim();
                if (domiciliacion.Equals(tmpdom))
                {
                    foreach (DataRow dr2 in objDataSetPagares.Tables["PagaresAgrupadoPadre"].Rows)
                    {
                        String dompag = Convert.ToString(dr2["CodigoDomiciliacion"]).Trim();
                        if (dompag.Equals(domiciliacion))
                        {
                            if (tmpdom.Equals(dompag))
                            {
                                // Clear empties the cloned DataSet of rows, so the single row
                                // added below is the only one it holds.
                                DataSet dstemp = ((LogicaGeneracionEimpresionPagares.ClonarSegundoYtercerNivel(objDataSetPagares)));
                                dstemp.Clear();
                                dstemp.Tables["PagaresAgrupadoPadre"].Rows.Add(dr2.ItemArray);

                                // The array is one slot longer than the row. For a 20-column
                                // parent, indexes 0 to 19 hold its values and index 20 holds
                                // dstemp.
                                object[] objeto = new object[dr2.ItemArray.Length + 1];
                                for (int i = 0; i < dr2.ItemArray.Length; i++)
                                    objeto[i] = dr2.ItemArray[i];

                                objeto[dr2.ItemArray.Length] = dstemp;
                                array.Add(objeto);
                            }
                        }
                    }
                }
            }
            return array;
        }

        /// <summary>
        /// Opens the template-based reprint form for the active row's domiciliation, waits for it,
        /// then closes this form with DialogResult OK. With no rows, or with a null code on the
        /// active row, nothing happens.
        /// </summary>
        private void objZalvovexButtonReimpPagares_Click(object sender, EventArgs e)
        {
            string codigoDomi = string.Empty;

            try
            {
                if (objZalvovexWinGrid_Pagares.Rows.Count > 0
                    && objZalvovexWinGrid_Pagares.ActiveRow.Cells["CodigoDomiciliacion"].Value != DBNull.Value)
                {
                    codigoDomi = Convert.ToString(objZalvovexWinGrid_Pagares.ActiveRow.Cells["CodigoDomiciliacion"].Value);
                    // The using block disposes the modal form as soon as it closes.
                    using (Orathor.ModuloCartera.ModuloCarteraPagos.Procesos.Pagares.GeneracionEimpresionPagares.PagaresConPlantillasForm pagaresroPl = new Orathor.ModuloCartera.ModuloCarteraPagos.Procesos.Pagares.GeneracionEimpresionPagares.PagaresConPlantillasForm(codigoDomi))
                    {
                        pagaresroPl.ShowDialog();
                    }
                    // Closing here also raises Closed, so liberarReferencia runs after this
                    // reprint.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        #endregion Metodos Publicos
    }
}
