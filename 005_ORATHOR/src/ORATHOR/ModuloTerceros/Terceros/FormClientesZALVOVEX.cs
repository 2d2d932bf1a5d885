/*
 * Edits one client record from the Net03ClientesZalvovex table together with its grid of license
 * lines from Net03ClientesZALVOVEXLicencias. The constructor builds and translates the controls,
 * then InitializeForm binds the header fields through ClassCabecera and the grid through
 * ZalvovexGridClass, with both sharing one connection and one DataSet. Each navigation button
 * follows the same order: ask about unsaved changes, validate with ComprobacionesErrorProvider,
 * confirm, move, reload the client's CIF and name, and set the quantity column again. License
 * types are read into IListTiposLicencias, which fills the grid's type combo and is reloaded after
 * the license-type dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using WelriTor;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.TiposDatos;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using System.ComponentModel;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloTerceros.Terceros
{
    /// <summary>
    /// Descripción breve de FormClientesZALVOVEX.
    /// </summary>
    public class FormClientesZALVOVEX : System.Windows.Forms.Form, IScreenId
    {
        /// <summary>
        /// Binds the header controls to their columns and runs the record operations (confirm,
        /// delete, move); it also receives the grid helper, so header and lines are handled
        /// together.
        /// </summary>
        private ClassCabecera objClassCabecera;
        /// <summary>
        /// Wraps the license grid: its columns, the type combo, the external description column,
        /// and whether its rows are saved.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClass;

        /// <summary>
        /// License types read from the database; each one's code fills the grid combo, and element
        /// 0 is the default for a new line.
        /// </summary>
        private IList<TipoLicencia> IListTiposLicencias;
        /// <summary>
        /// Roles of the current user; InitializeForm scans them for permission on screen 0300001.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        #region Codigo generado por el diseñador de Windows Forms
        /// <summary>
        /// Designer container; the five ErrorProviders are created with it, so Dispose releases
        /// them through components.Dispose().
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZalvovexLabel objZalvovexLabelDe;
        private ZalvovexButton objZalvovexButtonNuevaLinea;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonEliminar;
        private ZalvovexButton objZalvovexButtonUltimo;
        private ZalvovexButton objZalvovexButtonAdelante;
        private ZalvovexButton objZalvovexButtonAtras;
        private ZalvovexButton objZalvovexButtonPrimero;
        private ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private ZalvovexWinGrid objZalvovexWinGridLicencias;
        private ZalvovexTextEditor objZalvovexTextEditorCIF;
        private ZalvovexNumericEditor objZalvovexNumEditCodCli;
        private ZalvovexPanel objZalvovexPanelCliente;
        private ZalvovexLabel objZalvovexLabelBanco;
        private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private ZalvovexLabel objZalvovexLabelCIF;
        private ZalvovexPanel zalvovexPanel1;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexDateTimeEditor objZalvovexDateTimeCaducProg;
        private ZalvovexDateTimeEditor objZalvovexDateTimeCaducMante;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexLabel objZalvovexLabelCIFIntro;
        private ZalvovexTextEditor objZalvovexTextEditorCIFIntroducido;
        private ZalvovexLabel objZalvovexLabel;
        private ZalvovexTextEditor objZalvovexTextEditorTarjetaRed;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexTextEditor objZalvovexTextEditorIP;
        private ZalvovexLabel objZalvovexLabelNombreEquipo;
        private ZalvovexTextEditor objZalvovexTextEditorNombreEquipo;
        private ZalvovexLabel objZalvovexTipoBD;
        private ZalvovexComboEditor objZalvovexComboEditorTipoBD;
        private ZalvovexTextEditor objZalvovexTextEditorFechaRegAct;
        private ZalvovexLabel objZalvovexLabelFechaRegAct;
        private ZalvovexLabel objZalvovexLabelVersionActual;
        private ZalvovexTextEditor objZalvovexTextEditorVerActual;
        private ZalvovexLabel objZalvovexVersionAnterior;
        private ZalvovexTextEditor objZalvovexTextEditorVerAnterior;
        private ZalvovexLabel objZalvovexLabelVerBD;
        private ZalvovexTextEditor objZalvovexTextEditorVerBD;
        private ZalvovexTextEditor objZalvovexTextEditorFecVersionDat;
        private ZalvovexLabel objZalvovexLabelFechaVersionDat;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexTextEditor objZalvovexTextEditorVecesSobrepasado;
        private ZalvovexButton objZalvovexButtonBusquedaClientesZALVOVEX;
        #endregion

        /// <summary>
        /// One ErrorProvider per checked control, so each icon can be set or cleared on its own.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderCodCli;
        private System.Windows.Forms.ErrorProvider objErrorProviderTipoBD;
        private System.Windows.Forms.ErrorProvider objErrorProviderCaducMante;
        private System.Windows.Forms.ErrorProvider objErrorProviderCaducProg;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridLicencias;
        private ZalvovexButton objZalvovexButtonTiposLicencia;
        /// <summary>
        /// Order matters: InitializeComponent creates the controls that Regionalizar translates and
        /// setScreenId titles, and the list must exist before InitializeForm, because
        /// EstablecerComboTiposLicencia clears and refills it.
        /// </summary>
        public FormClientesZALVOVEX()
        {
            //Requerido para admitir el Diseñador de Windows Forms
            InitializeComponent();

            Regionalizar.recorrerControles(this, "0300001", DatosUser.Idioma);
            setScreenId();
            IListTiposLicencias = new List<TipoLicencia>();
            this.InitializeForm();

        }
        /// <summary>
        /// Adds the screen id's text to the end of the current title; each extra call would add it
        /// again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("03", "0300001");
            string titulo = this.Text;
            this.Text = titulo + objScreenId;
        }
        private void InitializeForm()
        {
            // This one connection is passed to both the grid helper and ClassCabecera.
            BBDD sqlGrid = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            System.Data.DataSet dsGridLicencias = new System.Data.DataSet();
            System.Data.DataTable dtOrigen = new System.Data.DataTable();

            // The grid's icon goes at its top-right corner, while the single-line editors below
            // use middle-right, 2 pixels away.
            objErrorProviderGridLicencias.SetIconAlignment(objZalvovexWinGridLicencias, ErrorIconAlignment.TopRight);
            objErrorProviderGridLicencias.SetIconPadding(objZalvovexWinGridLicencias, 2);

            objErrorProviderCodCli.SetIconAlignment(this.objZalvovexNumEditCodCli, ErrorIconAlignment.MiddleRight);
            objErrorProviderCodCli.SetIconPadding(this.objZalvovexNumEditCodCli, 2);

            objErrorProviderCaducProg.SetIconAlignment(this.objZalvovexDateTimeCaducProg, ErrorIconAlignment.MiddleRight);
            objErrorProviderCaducProg.SetIconPadding(this.objZalvovexDateTimeCaducProg, 2);

            objErrorProviderCaducMante.SetIconAlignment(this.objZalvovexDateTimeCaducMante, ErrorIconAlignment.MiddleRight);
            objErrorProviderCaducMante.SetIconPadding(this.objZalvovexDateTimeCaducMante, 2);


            // dsGridLicencias is passed by reference here and again to ClassCabecera, so both
            // objects work on the same DataSet.
            objZalvovexGridClass = new ZalvovexGridClass(ref this.objZalvovexWinGridLicencias, ref dsGridLicencias, false, sqlGrid, new string[] { "Net03ClientesZALVOVEXLicencias" });
            objZalvovexGridClass.inicializarEventos();

            // Column keys must match those used later: CodigoTipoLicencia for the combo,
            // DescripcionTipoLicencia for the external column, NumeroLicencias for the spin style,
            // and MOSTRAR for the check box.
            objZalvovexGridClass.InsertarColumnaGrid("CodCli",                       "Cliente",                  100, 100, 150, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("CodigoTipoLicencia",           "Tipo Licencia",            125, 125, 250, 50, false, false,  true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("DescripcionTipoLicencia",      "Descripción",              250, 250, 500, 50, false, true,  true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid("NumeroLicencias",              "Cantidad",                 140, 140, 140, 3, false,  false,  true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("MOSTRAR",                      "Mostrar al Inicio",        140, 140, 140, 1, false, false, true, "Derecha", 0);
            objZalvovexGridClass.SetCheck("MOSTRAR");
            // The form id and grid tag "0300001-1" identify this grid to the helper.
            objZalvovexGridClass.IdFormulario = "0300001";
            this.objZalvovexWinGridLicencias.Tag = "0300001-1";
            objZalvovexGridClass.IdGrid = this.objZalvovexWinGridLicencias.Tag.ToString();

            // Stops at the first role granting 0300001; if none does, IdRol is left unset even
            // though unRol points at the last role checked.
            bool nuevaBusquedaPermisos = false;
            RolOrathor unRol = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !nuevaBusquedaPermisos; i++)
            {
                unRol = roles.getAt(i);
                nuevaBusquedaPermisos = unRol.tienePermisos("0300001");
            }
            if (nuevaBusquedaPermisos)
            {
                objZalvovexGridClass.IdRol = unRol.Codigo;
            }

            // DescripcionTipoLicencia is not stored with the line; its value is looked up in
            // Net03TiposLicencias by the CodigoTipoLicencia column named in both lists.
            objZalvovexGridClass.setColumnaExterna("DescripcionTipoLicencia", true, 2);

            ArrayList ct = new ArrayList();
            ArrayList wc = new ArrayList();
            ct.Add("CodigoTipoLicencia");
            wc.Add("CodigoTipoLicencia");
            objZalvovexGridClass.setParametrosColExterna("DescripcionTipoLicencia", "DescripcionTipoLicencia", "Net03TiposLicencias", ct, wc);

            // Must come after the grid helper exists, since setCombo is called on it.
            EstablecerComboTiposLicencia();

            // Data values 1, 2 and 3 are shown by name; index 1 selects the second item, Access,
            // while NuevoRegistro later picks index 0, Oracle.
            this.objZalvovexComboEditorTipoBD.Items.Add(1, "Oracle");
            this.objZalvovexComboEditorTipoBD.Items.Add(2, "Access");
            this.objZalvovexComboEditorTipoBD.Items.Add(3, "SQL Server");
            this.objZalvovexComboEditorTipoBD.SelectedIndex = 1;

            // Full SELECT text for the header and line tables, given to ClassCabecera with the
            // table names.
            string tabla = VelvoRia.SQLOrathor.Tablas.Net03CLientesZALVOVEX.GetSQLCompleto();
            string tablaLinea = VelvoRia.SQLOrathor.Tablas.Net03ClientesZALVOVEXLicencias.GetSQLCompleto();
            objClassCabecera = new ClassCabecera("Net03ClientesZalvovex", "Net03ClientesZALVOVEXLicencias", tabla, tablaLinea, ref dtOrigen, ref dsGridLicencias, ref this.objZalvovexTextEditorNumeroRegistro, ref this.objZalvovexLabelNumeroRegistro, ref objZalvovexGridClass, sqlGrid);
            // The form's own Click handlers, attached in InitializeComponent, wrap validation
            // around the ClassCabecera calls for these same buttons.
            objClassCabecera.anularBotonAnterior_Click();
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();
            objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar, ref this.objZalvovexButtonAtras, ref this.objZalvovexButtonAdelante, ref this.objZalvovexButtonPrimero, ref this.objZalvovexButtonUltimo, ref this.objZalvovexButtonRefrescar, ref this.objZalvovexButtonConfirmar);
            // CODCLI is bound as the record key through the numeric editor.
            objClassCabecera.InsertarClaveNumericEditor(ref this.objZalvovexNumEditCodCli, "CODCLI" );

            objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeCaducMante, "FECCADUCMANTE" );
            objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeCaducProg, "FECCADUCPROG" );

            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorCIFIntroducido, "CIFINTRODUCIDO", "System.String");
            objClassCabecera.InsertarComboBox(ref this.objZalvovexComboEditorTipoBD, "TIPOBD");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorTarjetaRed, "TARJETARED", "System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorIP, "IPPUBLICA", "System.String");
            
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorNombreEquipo, "NOMBREEQUIPO", "System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorFechaRegAct, "FECHAREGACT", "System.DateTime");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorVerAnterior, "VersionAnterior", "System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorVerActual, "VersionActual", "System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorVerActual, "VersionBD", "System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorVecesSobrepasado, "VECESSOBREPASADO", "System.Int64");

            // Runs after every binding is registered, so it sees the full field list.
            objClassCabecera.Inicializar();

            // null makes the CIF come from the database for the client code now shown.
            ActualizarDatosExternosCliente(null);

            // Applied last, after Inicializar has filled the grid.
            ConfigurarColumnaCantidadLicencias();
        }



        /// <summary>
        /// Lazy creation: the first call builds the core and later calls reuse it.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
                objCore = CoreFactory.createCore();

            return objCore;
        }

        /// <summary>
        /// Turns the quantity cell into an integer spinner limited to 0..999. It is called again
        /// after each ClassCabecera operation in this form, not only once at start.
        /// </summary>
        private void ConfigurarColumnaCantidadLicencias()
        {
            objZalvovexWinGridLicencias.DisplayLayout.Bands[0].Columns["NumeroLicencias"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerWithSpin;
            objZalvovexWinGridLicencias.DisplayLayout.Bands[0].Columns["NumeroLicencias"].MaxValue = 999;
            objZalvovexWinGridLicencias.DisplayLayout.Bands[0].Columns["NumeroLicencias"].MinValue = 0;
        }



        /// <summary>
        /// Reading must come first, because the combo is built from the list LeerTiposLicencias
        /// fills.
        /// </summary>
        private void EstablecerComboTiposLicencia()
        {
            LeerTiposLicencias();
            objZalvovexGridClass.setCombo("CodigoTipoLicencia", PosiblesTiposDeLicencia());
        }

        private void LeerTiposLicencias()
        {
            System.Data.DataTable dtTiposLicencias = new System.Data.DataTable();
            Comunicacion.BBDDOrathor.GetConexionPrincipal().CargarDataTable(dtTiposLicencias, VelvoRia.SQLOrathor.Tablas.Net03TiposLicencia.GetSQLCompleto());

            // Clearing first keeps repeated reloads from the dialog button from duplicating
            // entries.
            this.IListTiposLicencias.Clear();
            foreach (System.Data.DataRow dr in dtTiposLicencias.Rows)
            {
                // The first two columns of each row, as text, build one TipoLicencia.
                this.IListTiposLicencias.Add(new TipoLicencia(dr[0].ToString(), dr[1].ToString()));
            }
        }

        private Infragistics.Win.ValueList PosiblesTiposDeLicencia()
        {
            Infragistics.Win.ValueList objValueList = new Infragistics.Win.ValueList();

            foreach (TipoLicencia tipoLicencia in this.IListTiposLicencias)
            {
                // Only codes go into the value list; descriptions reach the grid through
                // ActualizarDescripcionLicencia and the external column.
                objValueList.ValueListItems.Add(tipoLicencia.getCodigoTipoLicencia());
            }

            return objValueList;
        }

        /// <summary>
        /// Callers validate before reaching this; the spin style is set again after the save.
        /// </summary>
        private void ConfirmarDatos()
        {
            objClassCabecera.Confirmar();
            ConfigurarColumnaCantidadLicencias();
        }

        /// <summary>
        /// Returns None when both grid and header report their data saved; otherwise it shows a
        /// Yes/No/Cancel question, stores the answer in the form's DialogResult, and returns it.
        /// </summary>
        private System.Windows.Forms.DialogResult VerificarSiHayCambios(CancelEventArgs e)
        {
            if (!objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !objClassCabecera.IsDatosGuardadosEnBaseDatos())
            {
                this.DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return this.DialogResult;
            }
            return System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// Método que limpiar los errores de los ErrorProvider
        /// </summary>
        private void LimpiarErrorProviders()
        {
            // An empty message removes the icon from that control.
            this.objErrorProviderCodCli.SetError(this.objZalvovexNumEditCodCli, "");
            this.objErrorProviderCaducMante.SetError(this.objZalvovexDateTimeCaducMante, "");
            this.objErrorProviderCaducProg.SetError(this.objZalvovexDateTimeCaducProg, "");
            this.objErrorProviderGridLicencias.SetError(this.objZalvovexWinGridLicencias, "");
            this.objErrorProviderTipoBD.SetError(this.objZalvovexComboEditorTipoBD, "");
        }

        /// <summary>
        /// Método que realiza las comprobaciones para mostrar errores
        /// </summary>
        private Boolean ComprobacionesErrorProvider()
        {
            // Every check runs even after one fails, so all icons are refreshed in one pass and
            // the result is the AND of all of them.
            Boolean resultado = true;
            // Comprobamos el CodCli
            string errorCodCli = "El cliente no existe o no es válido";
            try
            {
                // Unboxing to int throws if Value is null or not a boxed int; the catch then marks
                // the code as not valid.
                int codCli = (int)this.objZalvovexNumEditCodCli.Value;
                if (!VelvoRia.SQLOrathor.Tablas.TeCli.Existe(codCli,
                        Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderCodCli.SetError(this.objZalvovexNumEditCodCli, errorCodCli);
                    resultado = false;
                }
                else
                    this.objErrorProviderCodCli.SetError(this.objZalvovexNumEditCodCli, "");
            }
            catch 
            {
                this.objErrorProviderCodCli.SetError(this.objZalvovexNumEditCodCli, errorCodCli);
                resultado = false;
            }
            // Comprobamos la fecha de caducidad de mantenimiento
            string errorFecha = "Debe ingresar una fecha válida";
            // A date editor with no value fails; any value passes.
            if (this.objZalvovexDateTimeCaducMante.Value == null)
            {
                this.objErrorProviderCaducMante.SetError(this.objZalvovexDateTimeCaducMante, errorFecha);
                resultado = false;
            }
            else
                this.objErrorProviderCaducMante.SetError(this.objZalvovexDateTimeCaducMante, "");

            // Comprobamos la fecha de caducidad de programa
            if (this.objZalvovexDateTimeCaducProg.Value == null)
            {
                this.objErrorProviderCaducProg.SetError(this.objZalvovexDateTimeCaducProg, errorFecha);
                resultado = false;
            }
            else
                this.objErrorProviderCaducProg.SetError(this.objZalvovexDateTimeCaducProg, "");

            // Comprobamos que no estén repetidos los tipos de licencias
            IList<string> listCodigos = new List<string>();
            string error = "";
            string cod;
            // Codes are compared by cell text and the loop stops at the first repeat: with rows A,
            // B, A the error appears at the third row. Two rows with empty text also count as a
            // repeat.
            foreach (UltraGridRow uRow in objZalvovexWinGridLicencias.Rows)
            {
                cod = uRow.Cells["CodigoTipoLicencia"].Text;
                if (listCodigos.Contains(cod))
                {
                    error = "Existen filas con tipo de licencia repetido";
                    resultado = false;
                    break;
                }
                listCodigos.Add(cod);
            }
            // error stays empty when no repeat is found, which clears the grid icon.
            this.objErrorProviderGridLicencias.SetError(objZalvovexWinGridLicencias, error);

            // Tipo BD
            if (this.objZalvovexComboEditorTipoBD.Text.Trim() == "")
            {
                this.objErrorProviderTipoBD.SetError(this.objZalvovexComboEditorTipoBD, "Debe seleccionar un tipo de base de datos");
                resultado = false;
            }
            else
            {
                this.objErrorProviderTipoBD.SetError(this.objZalvovexComboEditorTipoBD, "");
            }

            return resultado;

        }
        
        #region Control eventos

        #region Nuevo registro
        /// <summary>
        /// Clears the screen through ClassCabecera, then sets code 0 and Oracle as the defaults and
        /// puts the cursor on the code.
        /// </summary>
        private void NuevoRegistro()
        {
            this.objClassCabecera.LimpiarPantalla();
            this.objClassCabecera.TabularClave();

            this.objZalvovexNumEditCodCli.Value = 0;
            this.objZalvovexNumEditCodCli.Focus();

            this.objZalvovexComboEditorTipoBD.SelectedIndex = 0;
        }
        #endregion

        #region Botones
        #region Nueva línea

        /// <summary>
        /// Adds an empty row and fills it at index Count-1, which assumes CrearFilaVacia appends at
        /// the end.
        /// </summary>
        private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
        {
            this.objZalvovexGridClass.CrearFilaVacia();
            // The line gets the header's client code, so it belongs to the record shown.
            this.objZalvovexWinGridLicencias.Rows[this.objZalvovexWinGridLicencias.Rows.Count-1].Cells["CodCli"].Value =  this.objZalvovexNumEditCodCli.Value;
            Infragistics.Win.UltraWinGrid.UltraGridCell objCell = objZalvovexWinGridLicencias.Rows[this.objZalvovexWinGridLicencias.Rows.Count - 1].Cells["CodigoTipoLicencia"];
            // Defaults to the first type read; with no license types loaded, this index throws.
            objCell.Value = IListTiposLicencias[0].getCodigoTipoLicencia();
            ActualizarDescripcionLicencia(objCell);
            // Quantity starts at 0, the spinner's minimum.
            this.objZalvovexWinGridLicencias.Rows[this.objZalvovexWinGridLicencias.Rows.Count-1].Cells["NumeroLicencias"].Value = 0;
        }

        #endregion

        #endregion

        #region Post actions grid
        #region CellChange (Actualizar Descripción)
        /// <summary>
        /// Runs on every cell edit; the helper itself filters for the type column.
        /// </summary>
        private void objZalvovexWinGridLicencias_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            ActualizarDescripcionLicencia(e.Cell);
        }

        /// <summary>
        /// Acts only when the cell's column key equals "CODIGOTIPOLICENCIA"; other cells are left
        /// alone.
        /// </summary>
        private static void ActualizarDescripcionLicencia(Infragistics.Win.UltraWinGrid.UltraGridCell objCell)
        {
            if (objCell.Column.Key == "CODIGOTIPOLICENCIA")
            {
                // Existence is checked first; if the code is gone, a message naming it is shown
                // and the description keeps its old value.
                if (VelvoRia.SQLOrathor.Tablas.Net03TiposLicencia.Existe(objCell.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    objCell.Row.Cells["DescripcionTipoLicencia"].Value = VelvoRia.SQLOrathor.Tablas.Net03TiposLicencia.Descripcion(objCell.Text, Comunicacion.BBDDOrathor.GetConexionPrincipal());
                else
                    ZalvovexMessageBox.Show("Alguien más eliminó este tipo de licencia: " + objCell.Text);
            }
        }
        #endregion

        #region AfterEnterEditMode
        /// <summary>
        /// Clears the repeated-type icon when editing starts; it appears again only on the next
        /// validation.
        /// </summary>
        private void objZalvovexWinGridLicencias_AfterEnterEditMode(object sender, EventArgs e)
        {
            this.objErrorProviderGridLicencias.SetError(this.objZalvovexWinGridLicencias, "");
        }
        #endregion

        #region AfterRowsDeleted
        /// <summary>
        /// Deleting rows can remove the repeat, so the icon is cleared here too.
        /// </summary>
        private void objZalvovexWinGridLicencias_AfterRowsDeleted(object sender, EventArgs e)
        {
            this.objErrorProviderGridLicencias.SetError(this.objZalvovexWinGridLicencias, "");
        }
        #endregion
        #endregion

        #region Pre action buttons

        #region Pre Action Nuevo registro (Comprobar errores)
        /// <summary>
        /// Yes clears the screen only if validation passes; No or no pending changes clear it
        /// directly; Cancel leaves everything as it is.
        /// </summary>
        private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult resultado = VerificarSiHayCambios(new CancelEventArgs());
            if (resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.NuevoRegistro();
                }
            }
            else if (resultado == System.Windows.Forms.DialogResult.No || resultado == System.Windows.Forms.DialogResult.None)
            {
                this.NuevoRegistro();
            }

        }
        #endregion

        #region Pre Action Confirmar (Comprobar errores)
        /// <summary>
        /// Nothing is saved unless every check passes; the failing controls keep their icons.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            if (this.ComprobacionesErrorProvider())
            {
                this.ConfirmarDatos();
            }
        }
        #endregion

        #region Pre Action Eliminar
        /// <summary>
        /// Goes straight to ClassCabecera with no validation or change check here.
        /// </summary>
        private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
        {
            objClassCabecera.Borrar();
        }
        #endregion

        #region Pre Action Refrescar
        /// <summary>
        /// Same Yes/No/None/Cancel pattern as the navigation buttons, but it stays on the current
        /// key through TabularClave instead of moving.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult resultado = VerificarSiHayCambios(new CancelEventArgs());
            if (resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.ConfirmarDatos();
                    this.objClassCabecera.TabularClave();
                    ConfigurarColumnaCantidadLicencias();
                }
            }
            else if (resultado == System.Windows.Forms.DialogResult.No || resultado == System.Windows.Forms.DialogResult.None)
            {
                this.objClassCabecera.TabularClave();
                ConfigurarColumnaCantidadLicencias();
            }
        }
        #endregion

        #region Pre Action Primero
        /// <summary>
        /// After a confirmed or skipped save, it moves to the first record and then reloads the CIF
        /// and name, because those are not bound columns.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult resultado = VerificarSiHayCambios(new CancelEventArgs());
            if (resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.ConfirmarDatos();
                    this.objClassCabecera.PrimerRegistro();
                    ActualizarDatosExternosCliente(null);
                    ConfigurarColumnaCantidadLicencias();
                }
            }
            else if (resultado == System.Windows.Forms.DialogResult.No || resultado == System.Windows.Forms.DialogResult.None)
            {
                this.objClassCabecera.PrimerRegistro();
                ActualizarDatosExternosCliente(null);
                ConfigurarColumnaCantidadLicencias();
            }
        }
        #endregion

        #region Pre Action Anterior
        /// <summary>
        /// Same flow as Primero, moving back one record.
        /// </summary>
        private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult resultado = VerificarSiHayCambios(new CancelEventArgs());
            if (resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.ConfirmarDatos();

                    this.objClassCabecera.Anterior();
                    ActualizarDatosExternosCliente(null);
                    ConfigurarColumnaCantidadLicencias();
                }
            }
            else if (resultado == System.Windows.Forms.DialogResult.No || resultado == System.Windows.Forms.DialogResult.None)
            {
                this.objClassCabecera.Anterior();
                ActualizarDatosExternosCliente(null);
                ConfigurarColumnaCantidadLicencias();
            }
        }
        #endregion

        #region Pre Action Siguiente
        /// <summary>
        /// Same flow as Primero, moving forward one record.
        /// </summary>
        private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult resultado = VerificarSiHayCambios(new CancelEventArgs());
            if (resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.ConfirmarDatos();

                    this.objClassCabecera.Siguiente();
                    ActualizarDatosExternosCliente(null);
                    ConfigurarColumnaCantidadLicencias();
                }
            }
            else if (resultado == System.Windows.Forms.DialogResult.No || resultado == System.Windows.Forms.DialogResult.None)
            {
                this.objClassCabecera.Siguiente();
                ActualizarDatosExternosCliente(null);
                ConfigurarColumnaCantidadLicencias();
            }
        }
        #endregion

        #region Pre Action Último
        /// <summary>
        /// Same flow as Primero, moving to the last record.
        /// </summary>
        private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult resultado = VerificarSiHayCambios(new CancelEventArgs());
            if (resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.ConfirmarDatos();

                    this.objClassCabecera.UltimoRegistro();
                    ActualizarDatosExternosCliente(null);
                    ConfigurarColumnaCantidadLicencias();
                }
            }
            else if (resultado == System.Windows.Forms.DialogResult.No || resultado == System.Windows.Forms.DialogResult.None)
            {
                this.objClassCabecera.UltimoRegistro();
                ActualizarDatosExternosCliente(null);
                ConfigurarColumnaCantidadLicencias();
            }
        }
        #endregion
        #endregion

        #region Pre actions (Entrar muchas veces al mismo síncrono)
        #region Pre Action CodCli_Click
        /// <summary>
        /// Selecting the whole value on click and on entry lets typing replace the code instead of
        /// inserting into it.
        /// </summary>
        private void objZalvovexNumEditCodCli_Click(object sender, EventArgs e)
        {
            this.objZalvovexNumEditCodCli.SelectAll();
        }
        #endregion

        #region Pre Action CodCli_Enter
        private void objZalvovexNumEditCodCli_Enter(object sender, System.EventArgs e)
        {
            this.objZalvovexNumEditCodCli.SelectAll();
        }
        #endregion
        #endregion

        #region Busquedas
        #region Busqueda clientes ZALVOVEX
        /// <summary>
        /// An empty search result changes nothing. Otherwise column 0 of the first row becomes the
        /// code and column 5 is passed as the CIF, so no database lookup is made for it.
        /// </summary>
        private void objZalvovexButtonBusquedaClientesZALVOVEX_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtDatos = Busquedas.Clientes();
            try
            {
                if (dtDatos.Rows.Count > 0)
                {
                    this.objZalvovexNumEditCodCli.Value = dtDatos.Rows[0][0];
                    // The result is discarded; the call only throws, into the catch below, when
                    // the chosen value can't be turned into a number.
                    Convert.ToInt64(this.objZalvovexNumEditCodCli.Value);
                    // A cast to string throws if column 5 holds DBNull; the catch shows it in
                    // FormException.
                    ActualizarDatosExternosCliente((string)dtDatos.Rows[0][5]);
                        // Loads the record for the new key, then sets the spin column again.
                        this.objClassCabecera.TabularClave();
                        ConfigurarColumnaCantidadLicencias();
                }
            }
            catch (Exception exc)
            {
                FormException formExc = new FormException(exc);
                formExc.ShowDialog();
            }//END_TRY
        }
        /// <summary>
        /// Actualiza los datos externos del cliente
        /// </summary>
        /// <param name="sCif">en el caso de que no se lea de la base de datos y se le pase de parámetro</param>
        private void ActualizarDatosExternosCliente(string sCif)
        {
            // Whatever the editor holds is turned into a long; the name is always read from the
            // database, and the CIF only when sCif is null.
            long codCli = Convert.ToInt64(objZalvovexNumEditCodCli.Value);
            BBDD bbdd = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            if (sCif == null)
            {
                sCif = TeCli.DNI(codCli, bbdd);
            }
            this.objZalvovexTextEditorCIF.Text = sCif;
            this.objZalvovexTextEditorEmpresa.Text = TeCli.NombreCompleto(codCli, bbdd);
        }
        #endregion
        #endregion

        #region ListForm Contenedor
        /// <summary>
        /// Passes this form's Name so the shared ModuloTerceros holder can drop its reference when
        /// the window closes.
        /// </summary>
        private void FormClientesZALVOVEX_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Comunicacion.ModuloTerceros.Terceros.LiberarReferencia(this.Name);
        }
        #endregion

        /// <summary>
        /// ShowDialog blocks until the type dialog closes; only then are the types reloaded and
        /// every row's description looked up again, showing a message for each code that no longer
        /// exists.
        /// </summary>
        private void objZalvovexButtonTiposLicencia_Click(object sender, EventArgs e)
        {
            Comunicacion.ModuloTerceros.Terceros.GetFormTiposLicencias().ShowDialog();
            EstablecerComboTiposLicencia();
            foreach (UltraGridRow uRow in objZalvovexWinGridLicencias.Rows)
            {
                ActualizarDescripcionLicencia(uRow.Cells["CODIGOTIPOLICENCIA"]);
            }
        }
        #endregion

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, never from a finalizer
            // call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent (Diseño formulario)
        /// <summary>
        /// Designer layout. The client code editor is read-only with mask nnnnn and range 0..99999,
        /// so the code is set from code or the search button. The Tipo BD combo is a drop-down
        /// list, and each button's Click is wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexWinGridLicencias = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexTextEditorCIF = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumEditCodCli = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexPanelCliente = new WelriTor.ZalvovexPanel();
            this.objZalvovexButtonBusquedaClientesZALVOVEX = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCIF = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelBanco = new WelriTor.ZalvovexLabel();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorVecesSobrepasado = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorFecVersionDat = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFechaVersionDat = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorVerBD = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelVersionActual = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorVerActual = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexVersionAnterior = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorVerAnterior = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorFechaRegAct = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFechaRegAct = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorTipoBD = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTipoBD = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombreEquipo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorIP = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorTarjetaRed = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCIFIntroducido = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCIFIntro = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeCaducProg = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeCaducMante = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNombreEquipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelVerBD = new WelriTor.ZalvovexLabel();
            this.objErrorProviderCodCli = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTipoBD = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCaducMante = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCaducProg = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridLicencias = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonTiposLicencia = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridLicencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCIF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditCodCli)).BeginInit();
            this.objZalvovexPanelCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVecesSobrepasado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFecVersionDat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVerBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVerActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVerAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFechaRegAct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreEquipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTarjetaRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCIFIntroducido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeCaducProg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeCaducMante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTipoBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCaducMante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCaducProg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridLicencias)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabelDe
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance1;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(369, 7);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 52;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(7, 269);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 45;
            this.objZalvovexButtonNuevaLinea.Text = "Nueva Linea";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(175, 3);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 48;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(88, 3);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 47;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(7, 3);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 46;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(447, 3);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 55;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(420, 3);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 54;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(299, 3);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 50;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(263, 3);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 49;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance2;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(391, 7);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 53;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance3;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(326, 4);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 51;
            // 
            // objZalvovexWinGridLicencias
            // 
            this.objZalvovexWinGridLicencias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridLicencias.Clave = false;
            this.objZalvovexWinGridLicencias.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridLicencias.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridLicencias.Location = new System.Drawing.Point(6, 298);
            this.objZalvovexWinGridLicencias.ModificableDiseño = true;
            this.objZalvovexWinGridLicencias.ModificableHabilitado = true;
            this.objZalvovexWinGridLicencias.ModificableVisible = false;
            this.objZalvovexWinGridLicencias.Name = "objZalvovexWinGridLicencias";
            this.objZalvovexWinGridLicencias.ZalvovexVisible = true;
            this.objZalvovexWinGridLicencias.Size = new System.Drawing.Size(851, 274);
            this.objZalvovexWinGridLicencias.SoloLectura = false;
            this.objZalvovexWinGridLicencias.TabIndex = 43;
            this.objZalvovexWinGridLicencias.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridLicencias.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridLicencias_AfterEnterEditMode);
            this.objZalvovexWinGridLicencias.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridLicencias_CellChange);
            this.objZalvovexWinGridLicencias.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGridLicencias_AfterRowsDeleted);
            // 
            // objZalvovexTextEditorCIF
            // 
            this.objZalvovexTextEditorCIF.Clave = false;
            this.objZalvovexTextEditorCIF.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCIF.Location = new System.Drawing.Point(495, 7);
            this.objZalvovexTextEditorCIF.ModificableDiseño = true;
            this.objZalvovexTextEditorCIF.ModificableHabilitado = true;
            this.objZalvovexTextEditorCIF.ModificableVisible = true;
            this.objZalvovexTextEditorCIF.Name = "objZalvovexTextEditorCIF";
            this.objZalvovexTextEditorCIF.ReadOnly = true;
            this.objZalvovexTextEditorCIF.ZalvovexVisible = true;
            this.objZalvovexTextEditorCIF.Size = new System.Drawing.Size(130, 21);
            this.objZalvovexTextEditorCIF.SoloLectura = true;
            this.objZalvovexTextEditorCIF.TabIndex = 56;
            // 
            // objZalvovexNumEditCodCli
            // 
            this.objZalvovexNumEditCodCli.Clave = false;
            this.objZalvovexNumEditCodCli.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumEditCodCli.Location = new System.Drawing.Point(54, 6);
            this.objZalvovexNumEditCodCli.MaskInput = "nnnnn";
            this.objZalvovexNumEditCodCli.MaxValue = 99999;
            this.objZalvovexNumEditCodCli.MinValue = 0;
            this.objZalvovexNumEditCodCli.ModificableDiseño = true;
            this.objZalvovexNumEditCodCli.ModificableHabilitado = true;
            this.objZalvovexNumEditCodCli.ModificableVisible = true;
            this.objZalvovexNumEditCodCli.Name = "objZalvovexNumEditCodCli";
            this.objZalvovexNumEditCodCli.PromptChar = ' ';
            this.objZalvovexNumEditCodCli.ReadOnly = true;
            this.objZalvovexNumEditCodCli.ZalvovexVisible = true;
            this.objZalvovexNumEditCodCli.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumEditCodCli.SoloLectura = true;
            this.objZalvovexNumEditCodCli.TabIndex = 57;
            this.objZalvovexNumEditCodCli.Enter += new System.EventHandler(this.objZalvovexNumEditCodCli_Enter);
            this.objZalvovexNumEditCodCli.Click += new System.EventHandler(this.objZalvovexNumEditCodCli_Click);
            // 
            // objZalvovexPanelCliente
            // 
            this.objZalvovexPanelCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCliente.Clave = false;
            this.objZalvovexPanelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexButtonBusquedaClientesZALVOVEX);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabelCIF);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabelBanco);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexTextEditorCIF);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexNumEditCodCli);
            this.objZalvovexPanelCliente.Location = new System.Drawing.Point(6, 45);
            this.objZalvovexPanelCliente.ModificableDiseño = true;
            this.objZalvovexPanelCliente.ModificableHabilitado = true;
            this.objZalvovexPanelCliente.ModificableVisible = false;
            this.objZalvovexPanelCliente.Name = "objZalvovexPanelCliente";
            this.objZalvovexPanelCliente.ZalvovexVisible = true;
            this.objZalvovexPanelCliente.Size = new System.Drawing.Size(636, 40);
            this.objZalvovexPanelCliente.SoloLectura = false;
            this.objZalvovexPanelCliente.TabIndex = 58;
            // 
            // objZalvovexButtonBusquedaClientesZALVOVEX
            // 
            this.objZalvovexButtonBusquedaClientesZALVOVEX.Clave = false;
            this.objZalvovexButtonBusquedaClientesZALVOVEX.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaClientesZALVOVEX.Location = new System.Drawing.Point(108, 4);
            this.objZalvovexButtonBusquedaClientesZALVOVEX.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaClientesZALVOVEX.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaClientesZALVOVEX.ModificableVisible = true;
            this.objZalvovexButtonBusquedaClientesZALVOVEX.Name = "objZalvovexButtonBusquedaClientesZALVOVEX";
            this.objZalvovexButtonBusquedaClientesZALVOVEX.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaClientesZALVOVEX.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaClientesZALVOVEX.SoloLectura = false;
            this.objZalvovexButtonBusquedaClientesZALVOVEX.TabIndex = 61;
            this.objZalvovexButtonBusquedaClientesZALVOVEX.Text = "B";
            this.objZalvovexButtonBusquedaClientesZALVOVEX.Click += new System.EventHandler(this.objZalvovexButtonBusquedaClientesZALVOVEX_Click);
            // 
            // objZalvovexLabelCIF
            // 
            this.objZalvovexLabelCIF.AutoSize = true;
            this.objZalvovexLabelCIF.Clave = false;
            this.objZalvovexLabelCIF.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCIF.Location = new System.Drawing.Point(471, 12);
            this.objZalvovexLabelCIF.ModificableDiseño = true;
            this.objZalvovexLabelCIF.ModificableHabilitado = true;
            this.objZalvovexLabelCIF.ModificableVisible = true;
            this.objZalvovexLabelCIF.Name = "objZalvovexLabelCIF";
            this.objZalvovexLabelCIF.ZalvovexVisible = true;
            this.objZalvovexLabelCIF.Size = new System.Drawing.Size(22, 14);
            this.objZalvovexLabelCIF.SoloLectura = false;
            this.objZalvovexLabelCIF.TabIndex = 60;
            this.objZalvovexLabelCIF.Text = "CIF";
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(142, 7);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = true;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(310, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorEmpresa.TabIndex = 58;
            // 
            // objZalvovexLabelBanco
            // 
            this.objZalvovexLabelBanco.AutoSize = true;
            this.objZalvovexLabelBanco.Clave = false;
            this.objZalvovexLabelBanco.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBanco.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexLabelBanco.ModificableDiseño = true;
            this.objZalvovexLabelBanco.ModificableHabilitado = true;
            this.objZalvovexLabelBanco.ModificableVisible = true;
            this.objZalvovexLabelBanco.Name = "objZalvovexLabelBanco";
            this.objZalvovexLabelBanco.ZalvovexVisible = true;
            this.objZalvovexLabelBanco.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelBanco.SoloLectura = false;
            this.objZalvovexLabelBanco.TabIndex = 46;
            this.objZalvovexLabelBanco.Text = "Cliente";
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorVecesSobrepasado);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel4);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorFecVersionDat);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelFechaVersionDat);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorVerBD);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelVersionActual);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorVerActual);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexVersionAnterior);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorVerAnterior);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorFechaRegAct);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelFechaRegAct);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexComboEditorTipoBD);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTipoBD);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorNombreEquipo);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorIP);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabel);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorTarjetaRed);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCIFIntroducido);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelCIFIntro);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeCaducProg);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeCaducMante);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelNombreEquipo);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelVerBD);
            this.zalvovexPanel1.Location = new System.Drawing.Point(6, 99);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(851, 142);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 59;
            // 
            // objZalvovexTextEditorVecesSobrepasado
            // 
            this.objZalvovexTextEditorVecesSobrepasado.Clave = false;
            this.objZalvovexTextEditorVecesSobrepasado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorVecesSobrepasado.Location = new System.Drawing.Point(417, 96);
            this.objZalvovexTextEditorVecesSobrepasado.ModificableDiseño = true;
            this.objZalvovexTextEditorVecesSobrepasado.ModificableHabilitado = true;
            this.objZalvovexTextEditorVecesSobrepasado.ModificableVisible = true;
            this.objZalvovexTextEditorVecesSobrepasado.Name = "objZalvovexTextEditorVecesSobrepasado";
            this.objZalvovexTextEditorVecesSobrepasado.ReadOnly = true;
            this.objZalvovexTextEditorVecesSobrepasado.ZalvovexVisible = true;
            this.objZalvovexTextEditorVecesSobrepasado.Size = new System.Drawing.Size(38, 21);
            this.objZalvovexTextEditorVecesSobrepasado.SoloLectura = true;
            this.objZalvovexTextEditorVecesSobrepasado.TabIndex = 77;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.AutoSize = true;
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(268, 100);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(151, 14);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 76;
            this.zalvovexLabel4.Text = "Veces sobrepasado licencias";
            // 
            // objZalvovexTextEditorFecVersionDat
            // 
            this.objZalvovexTextEditorFecVersionDat.Clave = false;
            this.objZalvovexTextEditorFecVersionDat.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFecVersionDat.Location = new System.Drawing.Point(166, 96);
            this.objZalvovexTextEditorFecVersionDat.ModificableDiseño = true;
            this.objZalvovexTextEditorFecVersionDat.ModificableHabilitado = true;
            this.objZalvovexTextEditorFecVersionDat.ModificableVisible = true;
            this.objZalvovexTextEditorFecVersionDat.Name = "objZalvovexTextEditorFecVersionDat";
            this.objZalvovexTextEditorFecVersionDat.ReadOnly = true;
            this.objZalvovexTextEditorFecVersionDat.ZalvovexVisible = true;
            this.objZalvovexTextEditorFecVersionDat.Size = new System.Drawing.Size(91, 21);
            this.objZalvovexTextEditorFecVersionDat.SoloLectura = true;
            this.objZalvovexTextEditorFecVersionDat.TabIndex = 75;
            // 
            // objZalvovexLabelFechaVersionDat
            // 
            this.objZalvovexLabelFechaVersionDat.AutoSize = true;
            this.objZalvovexLabelFechaVersionDat.Clave = false;
            this.objZalvovexLabelFechaVersionDat.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaVersionDat.Location = new System.Drawing.Point(12, 100);
            this.objZalvovexLabelFechaVersionDat.ModificableDiseño = true;
            this.objZalvovexLabelFechaVersionDat.ModificableHabilitado = true;
            this.objZalvovexLabelFechaVersionDat.ModificableVisible = true;
            this.objZalvovexLabelFechaVersionDat.Name = "objZalvovexLabelFechaVersionDat";
            this.objZalvovexLabelFechaVersionDat.ZalvovexVisible = true;
            this.objZalvovexLabelFechaVersionDat.Size = new System.Drawing.Size(140, 14);
            this.objZalvovexLabelFechaVersionDat.SoloLectura = false;
            this.objZalvovexLabelFechaVersionDat.TabIndex = 74;
            this.objZalvovexLabelFechaVersionDat.Text = "Fecha  Fichero Version.dat";
            // 
            // objZalvovexTextEditorVerBD
            // 
            this.objZalvovexTextEditorVerBD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorVerBD.Clave = false;
            this.objZalvovexTextEditorVerBD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorVerBD.Location = new System.Drawing.Point(737, 69);
            this.objZalvovexTextEditorVerBD.ModificableDiseño = true;
            this.objZalvovexTextEditorVerBD.ModificableHabilitado = true;
            this.objZalvovexTextEditorVerBD.ModificableVisible = true;
            this.objZalvovexTextEditorVerBD.Name = "objZalvovexTextEditorVerBD";
            this.objZalvovexTextEditorVerBD.ReadOnly = true;
            this.objZalvovexTextEditorVerBD.ZalvovexVisible = true;
            this.objZalvovexTextEditorVerBD.Size = new System.Drawing.Size(101, 21);
            this.objZalvovexTextEditorVerBD.SoloLectura = true;
            this.objZalvovexTextEditorVerBD.TabIndex = 72;
            // 
            // objZalvovexLabelVersionActual
            // 
            this.objZalvovexLabelVersionActual.AutoSize = true;
            this.objZalvovexLabelVersionActual.Clave = false;
            this.objZalvovexLabelVersionActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelVersionActual.Location = new System.Drawing.Point(491, 72);
            this.objZalvovexLabelVersionActual.ModificableDiseño = true;
            this.objZalvovexLabelVersionActual.ModificableHabilitado = true;
            this.objZalvovexLabelVersionActual.ModificableVisible = true;
            this.objZalvovexLabelVersionActual.Name = "objZalvovexLabelVersionActual";
            this.objZalvovexLabelVersionActual.ZalvovexVisible = true;
            this.objZalvovexLabelVersionActual.Size = new System.Drawing.Size(49, 14);
            this.objZalvovexLabelVersionActual.SoloLectura = false;
            this.objZalvovexLabelVersionActual.TabIndex = 71;
            this.objZalvovexLabelVersionActual.Text = "V. Actual";
            // 
            // objZalvovexTextEditorVerActual
            // 
            this.objZalvovexTextEditorVerActual.Clave = false;
            this.objZalvovexTextEditorVerActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorVerActual.Location = new System.Drawing.Point(548, 68);
            this.objZalvovexTextEditorVerActual.ModificableDiseño = true;
            this.objZalvovexTextEditorVerActual.ModificableHabilitado = true;
            this.objZalvovexTextEditorVerActual.ModificableVisible = true;
            this.objZalvovexTextEditorVerActual.Name = "objZalvovexTextEditorVerActual";
            this.objZalvovexTextEditorVerActual.ReadOnly = true;
            this.objZalvovexTextEditorVerActual.ZalvovexVisible = true;
            this.objZalvovexTextEditorVerActual.Size = new System.Drawing.Size(149, 21);
            this.objZalvovexTextEditorVerActual.SoloLectura = true;
            this.objZalvovexTextEditorVerActual.TabIndex = 70;
            // 
            // objZalvovexVersionAnterior
            // 
            this.objZalvovexVersionAnterior.AutoSize = true;
            this.objZalvovexVersionAnterior.Clave = false;
            this.objZalvovexVersionAnterior.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexVersionAnterior.Location = new System.Drawing.Point(268, 72);
            this.objZalvovexVersionAnterior.ModificableDiseño = true;
            this.objZalvovexVersionAnterior.ModificableHabilitado = true;
            this.objZalvovexVersionAnterior.ModificableVisible = true;
            this.objZalvovexVersionAnterior.Name = "objZalvovexVersionAnterior";
            this.objZalvovexVersionAnterior.ZalvovexVisible = true;
            this.objZalvovexVersionAnterior.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexVersionAnterior.SoloLectura = false;
            this.objZalvovexVersionAnterior.TabIndex = 69;
            this.objZalvovexVersionAnterior.Text = "V. Anterior";
            // 
            // objZalvovexTextEditorVerAnterior
            // 
            this.objZalvovexTextEditorVerAnterior.Clave = false;
            this.objZalvovexTextEditorVerAnterior.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorVerAnterior.Location = new System.Drawing.Point(327, 69);
            this.objZalvovexTextEditorVerAnterior.ModificableDiseño = true;
            this.objZalvovexTextEditorVerAnterior.ModificableHabilitado = true;
            this.objZalvovexTextEditorVerAnterior.ModificableVisible = true;
            this.objZalvovexTextEditorVerAnterior.Name = "objZalvovexTextEditorVerAnterior";
            this.objZalvovexTextEditorVerAnterior.ReadOnly = true;
            this.objZalvovexTextEditorVerAnterior.ZalvovexVisible = true;
            this.objZalvovexTextEditorVerAnterior.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexTextEditorVerAnterior.SoloLectura = true;
            this.objZalvovexTextEditorVerAnterior.TabIndex = 68;
            // 
            // objZalvovexTextEditorFechaRegAct
            // 
            this.objZalvovexTextEditorFechaRegAct.Clave = false;
            this.objZalvovexTextEditorFechaRegAct.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFechaRegAct.Location = new System.Drawing.Point(166, 68);
            this.objZalvovexTextEditorFechaRegAct.ModificableDiseño = true;
            this.objZalvovexTextEditorFechaRegAct.ModificableHabilitado = true;
            this.objZalvovexTextEditorFechaRegAct.ModificableVisible = true;
            this.objZalvovexTextEditorFechaRegAct.Name = "objZalvovexTextEditorFechaRegAct";
            this.objZalvovexTextEditorFechaRegAct.ReadOnly = true;
            this.objZalvovexTextEditorFechaRegAct.ZalvovexVisible = true;
            this.objZalvovexTextEditorFechaRegAct.Size = new System.Drawing.Size(91, 21);
            this.objZalvovexTextEditorFechaRegAct.SoloLectura = true;
            this.objZalvovexTextEditorFechaRegAct.TabIndex = 67;
            // 
            // objZalvovexLabelFechaRegAct
            // 
            this.objZalvovexLabelFechaRegAct.AutoSize = true;
            this.objZalvovexLabelFechaRegAct.Clave = false;
            this.objZalvovexLabelFechaRegAct.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaRegAct.Location = new System.Drawing.Point(12, 72);
            this.objZalvovexLabelFechaRegAct.ModificableDiseño = true;
            this.objZalvovexLabelFechaRegAct.ModificableHabilitado = true;
            this.objZalvovexLabelFechaRegAct.ModificableVisible = true;
            this.objZalvovexLabelFechaRegAct.Name = "objZalvovexLabelFechaRegAct";
            this.objZalvovexLabelFechaRegAct.ZalvovexVisible = true;
            this.objZalvovexLabelFechaRegAct.Size = new System.Drawing.Size(148, 14);
            this.objZalvovexLabelFechaRegAct.SoloLectura = false;
            this.objZalvovexLabelFechaRegAct.TabIndex = 66;
            this.objZalvovexLabelFechaRegAct.Text = "Fec. Registro / Actualización";
            // 
            // objZalvovexComboEditorTipoBD
            // 
            this.objZalvovexComboEditorTipoBD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditorTipoBD.Clave = false;
            this.objZalvovexComboEditorTipoBD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoBD.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoBD.Location = new System.Drawing.Point(703, 9);
            this.objZalvovexComboEditorTipoBD.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoBD.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoBD.ModificableVisible = true;
            this.objZalvovexComboEditorTipoBD.Name = "objZalvovexComboEditorTipoBD";
            this.objZalvovexComboEditorTipoBD.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoBD.Size = new System.Drawing.Size(135, 21);
            this.objZalvovexComboEditorTipoBD.SoloLectura = false;
            this.objZalvovexComboEditorTipoBD.TabIndex = 65;
            // 
            // objZalvovexTipoBD
            // 
            this.objZalvovexTipoBD.AutoSize = true;
            this.objZalvovexTipoBD.Clave = false;
            this.objZalvovexTipoBD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTipoBD.Location = new System.Drawing.Point(652, 13);
            this.objZalvovexTipoBD.ModificableDiseño = true;
            this.objZalvovexTipoBD.ModificableHabilitado = true;
            this.objZalvovexTipoBD.ModificableVisible = true;
            this.objZalvovexTipoBD.Name = "objZalvovexTipoBD";
            this.objZalvovexTipoBD.ZalvovexVisible = true;
            this.objZalvovexTipoBD.Size = new System.Drawing.Size(45, 14);
            this.objZalvovexTipoBD.SoloLectura = false;
            this.objZalvovexTipoBD.TabIndex = 64;
            this.objZalvovexTipoBD.Text = "Tipo BD";
            // 
            // objZalvovexTextEditorNombreEquipo
            // 
            this.objZalvovexTextEditorNombreEquipo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorNombreEquipo.Clave = false;
            this.objZalvovexTextEditorNombreEquipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombreEquipo.Location = new System.Drawing.Point(548, 38);
            this.objZalvovexTextEditorNombreEquipo.ModificableDiseño = true;
            this.objZalvovexTextEditorNombreEquipo.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombreEquipo.ModificableVisible = true;
            this.objZalvovexTextEditorNombreEquipo.Name = "objZalvovexTextEditorNombreEquipo";
            this.objZalvovexTextEditorNombreEquipo.ReadOnly = true;
            this.objZalvovexTextEditorNombreEquipo.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombreEquipo.Size = new System.Drawing.Size(290, 21);
            this.objZalvovexTextEditorNombreEquipo.SoloLectura = true;
            this.objZalvovexTextEditorNombreEquipo.TabIndex = 62;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.AutoSize = true;
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(268, 41);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(55, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 61;
            this.zalvovexLabel3.Text = "IP Pública";
            // 
            // objZalvovexTextEditorIP
            // 
            this.objZalvovexTextEditorIP.Clave = false;
            this.objZalvovexTextEditorIP.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorIP.Location = new System.Drawing.Point(327, 38);
            this.objZalvovexTextEditorIP.ModificableDiseño = true;
            this.objZalvovexTextEditorIP.ModificableHabilitado = true;
            this.objZalvovexTextEditorIP.ModificableVisible = true;
            this.objZalvovexTextEditorIP.Name = "objZalvovexTextEditorIP";
            this.objZalvovexTextEditorIP.ReadOnly = true;
            this.objZalvovexTextEditorIP.ZalvovexVisible = true;
            this.objZalvovexTextEditorIP.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexTextEditorIP.SoloLectura = true;
            this.objZalvovexTextEditorIP.TabIndex = 60;
            // 
            // objZalvovexLabel
            // 
            this.objZalvovexLabel.AutoSize = true;
            this.objZalvovexLabel.Clave = false;
            this.objZalvovexLabel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel.Location = new System.Drawing.Point(12, 43);
            this.objZalvovexLabel.ModificableDiseño = true;
            this.objZalvovexLabel.ModificableHabilitado = true;
            this.objZalvovexLabel.ModificableVisible = true;
            this.objZalvovexLabel.Name = "objZalvovexLabel";
            this.objZalvovexLabel.ZalvovexVisible = true;
            this.objZalvovexLabel.Size = new System.Drawing.Size(63, 14);
            this.objZalvovexLabel.SoloLectura = false;
            this.objZalvovexLabel.TabIndex = 59;
            this.objZalvovexLabel.Text = "Tarjeta Red";
            // 
            // objZalvovexTextEditorTarjetaRed
            // 
            this.objZalvovexTextEditorTarjetaRed.Clave = false;
            this.objZalvovexTextEditorTarjetaRed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTarjetaRed.Location = new System.Drawing.Point(81, 38);
            this.objZalvovexTextEditorTarjetaRed.ModificableDiseño = true;
            this.objZalvovexTextEditorTarjetaRed.ModificableHabilitado = true;
            this.objZalvovexTextEditorTarjetaRed.ModificableVisible = true;
            this.objZalvovexTextEditorTarjetaRed.Name = "objZalvovexTextEditorTarjetaRed";
            this.objZalvovexTextEditorTarjetaRed.ZalvovexVisible = true;
            this.objZalvovexTextEditorTarjetaRed.Size = new System.Drawing.Size(176, 21);
            this.objZalvovexTextEditorTarjetaRed.SoloLectura = false;
            this.objZalvovexTextEditorTarjetaRed.TabIndex = 58;
            // 
            // objZalvovexTextEditorCIFIntroducido
            // 
            this.objZalvovexTextEditorCIFIntroducido.Clave = false;
            this.objZalvovexTextEditorCIFIntroducido.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCIFIntroducido.Location = new System.Drawing.Point(516, 10);
            this.objZalvovexTextEditorCIFIntroducido.ModificableDiseño = true;
            this.objZalvovexTextEditorCIFIntroducido.ModificableHabilitado = true;
            this.objZalvovexTextEditorCIFIntroducido.ModificableVisible = true;
            this.objZalvovexTextEditorCIFIntroducido.Name = "objZalvovexTextEditorCIFIntroducido";
            this.objZalvovexTextEditorCIFIntroducido.ReadOnly = true;
            this.objZalvovexTextEditorCIFIntroducido.ZalvovexVisible = true;
            this.objZalvovexTextEditorCIFIntroducido.Size = new System.Drawing.Size(130, 21);
            this.objZalvovexTextEditorCIFIntroducido.SoloLectura = true;
            this.objZalvovexTextEditorCIFIntroducido.TabIndex = 57;
            // 
            // objZalvovexLabelCIFIntro
            // 
            this.objZalvovexLabelCIFIntro.AutoSize = true;
            this.objZalvovexLabelCIFIntro.Clave = false;
            this.objZalvovexLabelCIFIntro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCIFIntro.Location = new System.Drawing.Point(436, 13);
            this.objZalvovexLabelCIFIntro.ModificableDiseño = true;
            this.objZalvovexLabelCIFIntro.ModificableHabilitado = true;
            this.objZalvovexLabelCIFIntro.ModificableVisible = true;
            this.objZalvovexLabelCIFIntro.Name = "objZalvovexLabelCIFIntro";
            this.objZalvovexLabelCIFIntro.ZalvovexVisible = true;
            this.objZalvovexLabelCIFIntro.Size = new System.Drawing.Size(82, 14);
            this.objZalvovexLabelCIFIntro.SoloLectura = false;
            this.objZalvovexLabelCIFIntro.TabIndex = 49;
            this.objZalvovexLabelCIFIntro.Text = "CIF Introducido";
            // 
            // objZalvovexDateTimeCaducProg
            // 
            this.objZalvovexDateTimeCaducProg.Clave = false;
            this.objZalvovexDateTimeCaducProg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeCaducProg.Location = new System.Drawing.Point(327, 9);
            this.objZalvovexDateTimeCaducProg.ModificableDiseño = true;
            this.objZalvovexDateTimeCaducProg.ModificableHabilitado = true;
            this.objZalvovexDateTimeCaducProg.ModificableVisible = true;
            this.objZalvovexDateTimeCaducProg.Name = "objZalvovexDateTimeCaducProg";
            this.objZalvovexDateTimeCaducProg.ZalvovexVisible = true;
            this.objZalvovexDateTimeCaducProg.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexDateTimeCaducProg.SoloLectura = false;
            this.objZalvovexDateTimeCaducProg.TabIndex = 1;
            // 
            // objZalvovexDateTimeCaducMante
            // 
            this.objZalvovexDateTimeCaducMante.Clave = false;
            this.objZalvovexDateTimeCaducMante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeCaducMante.Location = new System.Drawing.Point(126, 9);
            this.objZalvovexDateTimeCaducMante.ModificableDiseño = true;
            this.objZalvovexDateTimeCaducMante.ModificableHabilitado = true;
            this.objZalvovexDateTimeCaducMante.ModificableVisible = true;
            this.objZalvovexDateTimeCaducMante.Name = "objZalvovexDateTimeCaducMante";
            this.objZalvovexDateTimeCaducMante.ZalvovexVisible = true;
            this.objZalvovexDateTimeCaducMante.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexDateTimeCaducMante.SoloLectura = false;
            this.objZalvovexDateTimeCaducMante.TabIndex = 0;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.AutoSize = true;
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(234, 12);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(93, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 48;
            this.zalvovexLabel2.Text = "Caduc. Programa";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.AutoSize = true;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(11, 13);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(118, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 47;
            this.zalvovexLabel1.Text = "Caduc. Mantenimiento";
            // 
            // objZalvovexLabelNombreEquipo
            // 
            this.objZalvovexLabelNombreEquipo.AutoSize = true;
            this.objZalvovexLabelNombreEquipo.Clave = false;
            this.objZalvovexLabelNombreEquipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombreEquipo.Location = new System.Drawing.Point(462, 41);
            this.objZalvovexLabelNombreEquipo.ModificableDiseño = true;
            this.objZalvovexLabelNombreEquipo.ModificableHabilitado = true;
            this.objZalvovexLabelNombreEquipo.ModificableVisible = true;
            this.objZalvovexLabelNombreEquipo.Name = "objZalvovexLabelNombreEquipo";
            this.objZalvovexLabelNombreEquipo.ZalvovexVisible = true;
            this.objZalvovexLabelNombreEquipo.Size = new System.Drawing.Size(83, 14);
            this.objZalvovexLabelNombreEquipo.SoloLectura = false;
            this.objZalvovexLabelNombreEquipo.TabIndex = 63;
            this.objZalvovexLabelNombreEquipo.Text = "Nombre Equipo";
            // 
            // objZalvovexLabelVerBD
            // 
            this.objZalvovexLabelVerBD.AutoSize = true;
            this.objZalvovexLabelVerBD.Clave = false;
            this.objZalvovexLabelVerBD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelVerBD.Location = new System.Drawing.Point(704, 72);
            this.objZalvovexLabelVerBD.ModificableDiseño = true;
            this.objZalvovexLabelVerBD.ModificableHabilitado = true;
            this.objZalvovexLabelVerBD.ModificableVisible = true;
            this.objZalvovexLabelVerBD.Name = "objZalvovexLabelVerBD";
            this.objZalvovexLabelVerBD.ZalvovexVisible = true;
            this.objZalvovexLabelVerBD.Size = new System.Drawing.Size(34, 14);
            this.objZalvovexLabelVerBD.SoloLectura = false;
            this.objZalvovexLabelVerBD.TabIndex = 73;
            this.objZalvovexLabelVerBD.Text = "V. BD";
            // 
            // objErrorProviderCodCli
            // 
            this.objErrorProviderCodCli.ContainerControl = this;
            // 
            // objErrorProviderTipoBD
            // 
            this.objErrorProviderTipoBD.ContainerControl = this;
            // 
            // objErrorProviderCaducMante
            // 
            this.objErrorProviderCaducMante.ContainerControl = this;
            // 
            // objErrorProviderCaducProg
            // 
            this.objErrorProviderCaducProg.ContainerControl = this;
            // 
            // objErrorProviderGridLicencias
            // 
            this.objErrorProviderGridLicencias.ContainerControl = this;
            // 
            // objZalvovexButtonTiposLicencia
            // 
            this.objZalvovexButtonTiposLicencia.Clave = false;
            this.objZalvovexButtonTiposLicencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonTiposLicencia.Location = new System.Drawing.Point(511, 4);
            this.objZalvovexButtonTiposLicencia.ModificableDiseño = true;
            this.objZalvovexButtonTiposLicencia.ModificableHabilitado = true;
            this.objZalvovexButtonTiposLicencia.ModificableVisible = true;
            this.objZalvovexButtonTiposLicencia.Name = "objZalvovexButtonTiposLicencia";
            this.objZalvovexButtonTiposLicencia.ZalvovexVisible = true;
            this.objZalvovexButtonTiposLicencia.Size = new System.Drawing.Size(131, 23);
            this.objZalvovexButtonTiposLicencia.SoloLectura = false;
            this.objZalvovexButtonTiposLicencia.TabIndex = 60;
            this.objZalvovexButtonTiposLicencia.Text = "Tipos de licencia";
            this.objZalvovexButtonTiposLicencia.Click += new System.EventHandler(this.objZalvovexButtonTiposLicencia_Click);
            // 
            // FormClientesZALVOVEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 577);
            this.Controls.Add(this.objZalvovexButtonTiposLicencia);
            this.Controls.Add(this.zalvovexPanel1);
            this.Controls.Add(this.objZalvovexPanelCliente);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexWinGridLicencias);
            this.Name = "FormClientesZALVOVEX";
            this.Text = "Licencias de Clientes ZALVOVEX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClientesZALVOVEX_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridLicencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCIF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditCodCli)).EndInit();
            this.objZalvovexPanelCliente.ResumeLayout(false);
            this.objZalvovexPanelCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVecesSobrepasado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFecVersionDat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVerBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVerActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVerAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFechaRegAct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreEquipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTarjetaRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCIFIntroducido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeCaducProg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeCaducMante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTipoBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCaducMante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCaducProg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridLicencias)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
