/*
 * Builds the customer form's tabs. The main tab pairs a header over every row of TeCli with a grid
 * of contact lines from CliConta. Once it has loaded a customer, the code in the shared key editor
 * is passed to each secondary tab. The account and financial tabs repeat one sequence: configure a
 * ZalvovexGridClass with columns and lookup columns, wrap it in a ClassCabecera with a
 * customer-filtered header query, bind the header editors, resolve a role, then call Inicializar.
 * The bank and payment-day grids use ZalvovexGridSoloClass with their own query and a
 * RefrescarGrid call. The key editor is registered in three headers, and the roles field and the
 * lazily created core are shared by the account, financial and bank tabs.
 */
using System;
using System.ServiceProcess;
using System.Data;
using System.Collections;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using GarsaVex;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using Zalvovex.BasesDatos;
using WelriTor;
using IxraRex;
using Zalvovex.TiposDatos;
using BrariTor;



namespace ORATHOR.ModuloTerceros.Terceros
{
    partial class FormClientesTerceros
    {
        #region InicializeTabClientesPrincipal

        //Funcion que inicializa los datos y componentes de la pestaña Principal.
        private void InicializeTabClientesPrincipal()
        {
            // Buttons, combos, check editors and error providers are set up first, ahead of every
            // header and grid built below.
            cargarDibujosBotones();
            CargarCombos();
            CargarCheckEditor();
            inicializarErrorProviders();
            // Each tab asks for the principal connection on its own and passes it to both its grid
            // and its header.
            BBDD objBbdd = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            // The DataSet is handed by reference to both the grid and the header, so the two
            // objects work over the same DataSet. dtSelectOperaciones is passed only to the
            // header.
            DataTable dtSelectOperaciones = new DataTable();
            DataSet dsData = new DataSet();

            // Unlike the secondary tabs, this header query has no WHERE clause and covers every
            // row of TeCli.
            string strSelectPrincipal = "SELECT CltCod, CltDni, CltNom, CltApe1, CltApe2, CltEmpr, CltDir, CltCP, CltTelPar1, CltTelFax, CltMail, CltTelex, CltANo, CltAA1, CltAA2, CltADi, CltACP, CltACa, CltANot, CltAFPod, CltANEsc FROM TeCli";
            // The line query has no filter either. It goes to ClassCabecera together with the
            // header query and the table names TeCli and CliConta.
            string strSelectLineas = "SELECT CltCod, ClRlin, ClRCNom, ClRCCar, ClRCTel, ClRCMail FROM CliConta";

            //inicializar grid
            objZalvovexGridClassClientes = new ZalvovexGridClass(ref objZalvovexWinGridContactos, ref dsData, false, objBbdd, new string[1] { "CliConta" });
            // Called before inicializarEventos, the same order every ZalvovexGridClass in this
            // file uses. The ZalvovexGridSoloClass grids skip this call.
            objZalvovexGridClassClientes.anularEventoAfterRowInsert();

            objZalvovexGridClassClientes.inicializarEventos();
            // The six column names are exactly the six fields of strSelectLineas, in the same
            // order, starting with the key CltCod.
            objZalvovexGridClassClientes.InsertarColumnaGrid("CltCod", "C. Cliente", 80, 50, 240, 5, false, true, false, "Derecha", 0);
            objZalvovexGridClassClientes.InsertarColumnaGrid("ClRlin", "C. Linea", 80, 50, 240, 2, true, true, false, "Derecha", 0);

            objZalvovexGridClassClientes.InsertarColumnaGrid("ClRCNom", "Contacto", 200, 150, 400, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridClassClientes.InsertarColumnaGrid("ClRCCar", "Cargo", 160, 70, 360, 20, false, false, true, "Izquierda", 0);
            objZalvovexGridClassClientes.InsertarColumnaGrid("ClRCTel", "Telefono", 110, 50, 360, 15, false, false, true, "Izquierda", 0);
            objZalvovexGridClassClientes.InsertarColumnaGrid("ClRCMail", "Email", 200, 50, 400, 50, false, false, true, "Izquierda", 0);
            //inicializar cabecera principal
            objClassCabeceraClientes = new ClassCabecera("TeCli", "CliConta", strSelectPrincipal, strSelectLineas,
                ref dtSelectOperaciones, ref dsData, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClassClientes, objBbdd);
            // All seven anular calls come before SetBotones, which then receives the form's own
            // seven buttons for delete, previous, next, first, last, refresh and confirm.
            objClassCabeceraClientes.anularBotonAnterior_Click();
            objClassCabeceraClientes.anularBotonBorrar_Click();
            objClassCabeceraClientes.anularBotonConfirmar_Click();
            objClassCabeceraClientes.anularBotonPrimero_Click();
            objClassCabeceraClientes.anularBotonRefrescar_Click();
            objClassCabeceraClientes.anularBotonSiguiente_Click();
            objClassCabeceraClientes.anularBotonUltimo_Click();

            objClassCabeceraClientes.SetBotones(ref objZalvovexButtonEliminarCliente, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante, ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo, ref objZalvovexButtonRefrescarContacto, ref objZalvovexButtonConfirmarCliente);

            // objZalvovexTextEditor_Codigo is registered as the key editor here and again in the
            // account and financial headers. The three headers therefore share the editor whose
            // text is parsed further down.
            objClassCabeceraClientes.InsertarClaveEditor(ref objZalvovexTextEditor_Codigo, "CltCod", "System.Int64");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditorDni, "CltDni", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Nombre, "CltNom", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Apellido1, "CltApe1", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Apellido2, "CltApe2", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Empresa, "CltEmpr", "System.String");

            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Domicilio, "CltDir", "System.String");
            // Postal codes go through InsertarNumericEditor, which takes no type name, unlike the
            // text editors that pass System.String.
            objClassCabeceraClientes.InsertarNumericEditor(ref objZalvovexTextEditor_CodigoPostal, "CltCP");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Telefono, "CltTelPar1", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Fax, "CltTelFax", "System.String");
            // The Web editor is bound to CltTelex. Each editor goes with the field named beside
            // it, whatever the editor's own name says.
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Web, "CltTelex", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Mail, "CltMail", "System.String");

            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_NombreApoderado, "CltANo", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_ApellidoApoderado, "CltAA1", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_ApellidoApoderado2, "CltAA2", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_DomicilioApoderado, "CltADi", "System.String");
            objClassCabeceraClientes.InsertarNumericEditor(ref objZalvovexTextEditor_PostalApoderado, "CltACP");

            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Cargo, "CltACa", "System.String");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Notario, "CltANot", "System.String");
            // CltAFPod is the only field of this header bound through InsertarDateTime.
            objClassCabeceraClientes.InsertarDateTime(ref objZalvovexDateTimeEditorFechaPoder, "CltAFPod");
            objClassCabeceraClientes.InsertarTextEditor(ref objZalvovexTextEditor_Escritura, "CltANEsc", "System.String");

            // By this point every one of the 21 fields in strSelectPrincipal has been bound to
            // exactly one editor.
            objClassCabeceraClientes.Inicializar();

            // The key editor is read only after Inicializar has loaded a customer into it. An
            // empty or non-numeric text leaves the code at 0, so the secondary tabs are built
            // without rows before the main record exists.
            long iCodigoClienteActual;
            long.TryParse(objZalvovexTextEditor_Codigo.Text, out iCodigoClienteActual);
            // For example, key text 1523 gives 1523, and every secondary tab's queries are then
            // filtered on CltCod 1523.
            InitializeTabsSecundarias(iCodigoClienteActual);
            // With no customer loaded there is no header to read nor codes to describe.
            if (iCodigoClienteActual != 0)
            {
                llenarCabeceraLectura();

                //Una vez recuperados los datos del cliente, rellenamos los editores de fuera de la pantalla.
                ActualizarCamposExternos();
            }
        }

        //Funcion que inicializa los datos y componentes de las demás pestañas, todos menos el de información urgente..
        private void InitializeTabsSecundarias(long iCodigoCliente)
        {
            //inicializar grid de cuentas
            InicializeTabCuentas(iCodigoCliente);
            //inicializar grid de domiciliación basancaria
            InicializeTabDomiciliacionBancaria(iCodigoCliente);
            //inicializar grid de datos financieros
            InicializeTabDatosFinancieros(iCodigoCliente);
            //inicializar grid de gestion
            InicializeTabGestion(iCodigoCliente);
            //inicializar grid de tarifa
            InicializeTabTarifa(iCodigoCliente);
            //inicializar grid de direcciones de entrega
            InicializeTabDireccionEntrega(iCodigoCliente);
        }
        #endregion  //InicializeTabClientesPrincipal

        #region InicializeTabCuentas

        //Funcion que inicializa los datos y componentes de la pestaña Cuentas.
        private void InicializeTabCuentas(long iCodigoCliente)
        {
            // The DataTable and DataSet below are new for this tab, so its grid and header hold
            // data apart from the main tab's. Only the key editor is shared.
            BBDD objBbdd = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            DataTable dtSelectOperaciones = new DataTable();
            DataSet dsData = new DataSet();

            // TratarNumero's result is appended straight after WHERE with no separator added here,
            // so the whole condition on CltCod comes from it. With code 0, both queries ask for
            // customer 0.
            string strSelectPrincipal = "SELECT CltCod, CLTIDEF, CltIIVAC, CltIRet, CltReteCod, CLTRETEPRO, CltRetF, CltTipIVA FROM TeCli WHERE" + objBbdd.SQL.TratarNumero("CltCod", iCodigoCliente);
            // Header and lines filter on the same code, so the grid gets only this customer's rows
            // of TeCliCta. The bank tab reads the same table with other fields.
            string strSelectLineas = "SELECT CltCod, ClRCIEm, ClRCICo, ClRCIIVAC, CLRCIRET FROM TeCliCta WHERE" + objBbdd.SQL.TratarNumero("CltCod", iCodigoCliente);

            //inicializar grid
            objZalvovexGridClassCuenta = new ZalvovexGridClass(ref objZalvovexWinGridCuentas, ref dsData, false, objBbdd, new string[1] { "TeCliCta" });
            objZalvovexGridClassCuenta.anularEventoAfterRowInsert();

            objZalvovexGridClassCuenta.inicializarEventos();
            objZalvovexGridClassCuenta.InsertarColumnaGrid("CltCod", "Codigo", 80, 50, 240, 5, false, true, false, "Derecha", 0);
            objZalvovexGridClassCuenta.InsertarColumnaGrid("ClRCIEm", "Empresa", 85, 85, 240, 10, false, false, true, "Derecha", 0);
            // Denominacion and Descripcion are not fields of strSelectLineas. They are registered
            // as external columns just below.
            objZalvovexGridClassCuenta.InsertarColumnaGrid("Denominacion", "Denominacion", 240, 160, 240, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridClassCuenta.InsertarColumnaGrid("ClRCICo", "Inicio", 120, 120, 240, 15, false, false, true, "Izquierda", 0);
            objZalvovexGridClassCuenta.InsertarColumnaGrid("ClRCIIVAC", "Tipo IVA", 95, 95, 300, 2, false, false, true, "Derecha", 0);
            objZalvovexGridClassCuenta.InsertarColumnaGrid("Descripcion", "Descripcion", 200, 150, 300, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridClassCuenta.InsertarColumnaGrid("CLRCIRET", "% Retención", 110, 110, 240, 6, false, false, true, "Derecha", 0);


            // The number matches the column's zero-based position in insertion order: Denominacion
            // is third (2) and Descripcion sixth (5) in this grid.
            objZalvovexGridClassCuenta.setColumnaExterna("Denominacion", true, 2);
            ArrayList arrListValoresAsignarEmpresas = new ArrayList();
            ArrayList arrListColumnasAsignarEmpresas = new ArrayList();
            arrListValoresAsignarEmpresas.Add("EMIBCOD");
            arrListColumnasAsignarEmpresas.Add("ClRCIEm");
            // The two lists are filled in parallel, so position n of the first names a field of
            // the Empresas table and position n of the second names the grid column paired with
            // it. Here EMIBCOD goes with ClRCIEm, and EmIBDen is the field named for Denominacion.
            objZalvovexGridClassCuenta.setParametrosColExterna("Denominacion", "EmIBDen", "Empresas", arrListValoresAsignarEmpresas, arrListColumnasAsignarEmpresas);

            objZalvovexGridClassCuenta.setColumnaExterna("Descripcion", true, 5);
            ArrayList arrListValoresAsignarIva = new ArrayList();
            ArrayList arrListColumnasAsignarIva = new ArrayList();
            arrListValoresAsignarIva.Add("IVASCOD");
            arrListColumnasAsignarIva.Add("ClRCIIVAC");
            // Same pattern against the Ivas table: IVASCOD is paired with ClRCIIVAC, and IVASDES
            // is named for Descripcion.
            objZalvovexGridClassCuenta.setParametrosColExterna("Descripcion", "IVASDES", "Ivas", arrListValoresAsignarIva, arrListColumnasAsignarIva);
            // CLRCIRET, the retention percentage column, is given 2 decimals.
            objZalvovexGridClassCuenta.setDecimal("CLRCIRET", 2);

            // Search buttons go only on the two columns that have a lookup, ClRCIEm and ClRCIIVAC.
            objZalvovexGridClassCuenta.setBotonEditar("ClRCIEm", IxraRex.Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridClassCuenta.setBotonEditar("ClRCIIVAC", IxraRex.Imagenes.GetBotonBuscarConcreto());

            //inicializar cabecera principal
            objClassCabeceraCuenta = new ClassCabecera("TeCli", "TeCliCta", strSelectPrincipal, strSelectLineas,
                ref dtSelectOperaciones, ref dsData, ref objZalvovexTextEditorNumeroRegistroCuenta, ref objZalvovexLabelNumeroRegistroCuenta, ref objZalvovexGridClassCuenta, objBbdd);



            // The header query returns 8 fields and 8 editors are bound below, starting with the
            // shared key editor.
            objClassCabeceraCuenta.InsertarClaveEditor(ref objZalvovexTextEditor_Codigo, "CltCod", "System.Int64");
            // CLTIDEF is the only field bound as a mask editor, typed System.Int64 like the key.
            objClassCabeceraCuenta.InsertarMaskEditor(ref objZalvovexNumericEditor_Inicio, "CLTIDEF", "System.Int64");
            objClassCabeceraCuenta.InsertarTextEditor(ref objZalvovexTextEditor_CodigoRetencion, "CltReteCod", "System.String");
            objClassCabeceraCuenta.InsertarTextEditor(ref objZalvovexTextEditor_TipoIva, "CltIIVAC", "System.String");
            objClassCabeceraCuenta.InsertarNumericEditor(ref objZalvovexNumericEditor_RetGarantia, "CltIRet");
            objClassCabeceraCuenta.InsertarNumericEditor(ref objZalvovexNumericEditor_ProvinciaRetencion, "CLTRETEPRO");
            objClassCabeceraCuenta.InsertarNumericEditor(ref objZalvovexNumericEditor_RetIrpf, "CltRetF");
            objClassCabeceraCuenta.InsertarComboBox(ref objZalvovexComboEditor_TipoIvaAplicar, "CltTipIVA");

            // Each grid tag is the form identifier plus a suffix, giving every grid of the form
            // its own IdGrid: -1 here, -2 and -3 in the financial tab, -6 in the bank tab.
            objZalvovexGridClassCuenta.IdFormulario = "0300024";
            objZalvovexWinGridCuentas.Tag = "0300024-1";
            objZalvovexGridClassCuenta.IdGrid = objZalvovexWinGridCuentas.Tag.ToString();
            bool tienePermisos = false;
            VelvoRia.Core.Seguridad.RolOrathor objRolOrathor = null;
            // roles is a field, overwritten by each tab with a fresh read for the same user name.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // The loop stops at the first role whose tienePermisos returns true for the form
            // identifier, leaving objRolOrathor on that role. With no roles, the loop body never
            // runs.
            for (int i = 0; i < roles.getSize() && !tienePermisos; i++)
            {
                objRolOrathor = roles.getAt(i);
                tienePermisos = objRolOrathor.tienePermisos("0300024");
            }
            // Without a matching role, IdRol is left unset. objRolOrathor may then hold the last
            // role checked, so it is read only behind the flag.
            if (tienePermisos) objZalvovexGridClassCuenta.IdRol = objRolOrathor.Codigo;
            // Inicializar comes last, after IdFormulario, IdGrid and IdRol are set on the grid.
            objClassCabeceraCuenta.Inicializar();
        }
        /// <summary>
        /// Creates the core on first use and caches it in objCore, so every permission check in
        /// this file reuses that one instance.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }

        #endregion //InicializeTabCuentas

        #region InicializeTabDatosFinancieros

         //Funcion que inicializa los datos y componentes de la pestaña Datos Financieros.
        private void InicializeTabDatosFinancieros(long iCodigoCliente)
        {
            //Los datos de forma de pago pertenecen a la cabecera, asi que tendremos que utilizar dos editores.
            BBDD objBbdd= Comunicacion.BBDDOrathor.GetConexionPrincipal();

            DataTable dtSelectOperaciones = new DataTable();
            DataSet dsData = new DataSet();
            DataSet dsDatosEditoresExteriores = new DataSet();

            // This header carries only the key and CltIFPC, which is bound to the payment-form
            // editor further down.
            string strSelectPrincipal = "SELECT CLTCOD, CltIFPC FROM TeCli WHERE" + objBbdd.SQL.TratarNumero("CltCod", iCodigoCliente);
            string strSelectLineas = "SELECT CLTCOD, CLRCFEM, CLRCIFPC FROM TeCliFi WHERE" + objBbdd.SQL.TratarNumero("CltCod", iCodigoCliente);
            // The payment-day query is filtered on the same code but feeds a separate DataSet and
            // grid, kept apart from the header.
            string strSelectLineasPagos = "SELECT CLTCOD, CLRDPAG FROM TeCliDia WHERE" + objBbdd.SQL.TratarNumero("CltCod", iCodigoCliente);

            objZalvovexGridClassFinanciero = new ZalvovexGridClass(ref objZalvovexWinGridFinancieros, ref dsData, false, objBbdd, new string[1]  { "TeCliFi" });
            objZalvovexGridClassFinanciero.anularEventoAfterRowInsert();

            objZalvovexGridClassFinanciero.inicializarEventos();
            objZalvovexGridClassFinanciero.InsertarColumnaGrid("CLTCOD", "Codigo", 80, 50, 240, 5, false, true, false, "Derecha", 0);
            objZalvovexGridClassFinanciero.InsertarColumnaGrid("CLRCFEM", "Empresa", 100, 50, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridClassFinanciero.InsertarColumnaGrid("Denominacion", "Denominacion", 200, 170, 240, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFinanciero.InsertarColumnaGrid("CLRCIFPC", "Forma Pago", 150, 100, 240, 5, false, false, true, "Derecha", 0);
            objZalvovexGridClassFinanciero.InsertarColumnaGrid("Descripcion", "Descripcion", 200, 170, 240, 30, false, true, true, "Izquierda", 0);

            // Positions 2 and 4 again match insertion order: Denominacion is the third column and
            // Descripcion the fifth.
            objZalvovexGridClassFinanciero.setColumnaExterna("Denominacion", true, 2);
            ArrayList arrListValoresAsignarEmpresas = new ArrayList();
            ArrayList arrListColumnasAsignarEmpresas = new ArrayList();
            arrListValoresAsignarEmpresas.Add("EMIBCOD");
            arrListColumnasAsignarEmpresas.Add("CLRCFEM");
            objZalvovexGridClassFinanciero.setParametrosColExterna("Denominacion", "EmIBDen", "Empresas", arrListValoresAsignarEmpresas, arrListColumnasAsignarEmpresas);

            objZalvovexGridClassFinanciero.setColumnaExterna("Descripcion", true, 4);
            ArrayList arrListValoresAsignarFPago = new ArrayList();
            ArrayList arrListColumnasAsignarFPago = new ArrayList();
            arrListValoresAsignarFPago.Add("FPCOD");
            arrListColumnasAsignarFPago.Add("CLRCIFPC");
            // FPCOD in FPago is paired with CLRCIFPC, and FPDES is named for Descripcion.
            objZalvovexGridClassFinanciero.setParametrosColExterna("Descripcion", "FPDES", "FPago", arrListValoresAsignarFPago, arrListColumnasAsignarFPago);

            objZalvovexGridClassFinanciero.IdFormulario = "0300024";
            objZalvovexWinGridFinancieros.Tag = "0300024-2";
            objZalvovexGridClassFinanciero.IdGrid = objZalvovexWinGridFinancieros.Tag.ToString();
            bool tienePermisos = false;
            VelvoRia.Core.Seguridad.RolOrathor objRolOrathor = null; 
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !tienePermisos; i++)
            {
                objRolOrathor = roles.getAt(i);
                tienePermisos = objRolOrathor.tienePermisos("0300024");
            }
            if (tienePermisos) objZalvovexGridClassFinanciero.IdRol = objRolOrathor.Codigo;
            objZalvovexGridClassFinanciero.setBotonEditar("CLRCFEM", IxraRex.Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridClassFinanciero.setBotonEditar("CLRCIFPC", IxraRex.Imagenes.GetBotonBuscarConcreto());

            // ZalvovexGridSoloClass takes its own query and is never wrapped in a ClassCabecera.
            // This grid gets its own RefrescarGrid call below, while the financial grid goes
            // through the header's Inicializar.
            objZalvovexGridSoloClassPagos = new ZalvovexGridSoloClass(ref objZalvovexWinGridPagos, strSelectLineasPagos, ref dsDatosEditoresExteriores, false, objBbdd, new string[1] { "TeCliDia" });
            objZalvovexGridSoloClassPagos.inicializarEventos();
            objZalvovexGridSoloClassPagos.InsertarColumnaGrid("CLTCOD", "Codigo", 80, 50, 140, 5, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassPagos.InsertarColumnaGrid("CLRDPAG", "Dias de Pago", 160, 80, 140, 2, false, false, true, "Derecha", 0);

            objZalvovexGridSoloClassPagos.IdFormulario = "0300024";
            objZalvovexWinGridPagos.Tag = "0300024-3";
            objZalvovexGridSoloClassPagos.IdGrid = objZalvovexWinGridPagos.Tag.ToString();
            // Flag and role are reset before being resolved again for this grid. Without the
            // reset, a true flag left from above would skip the loop and reuse the previous
            // result.
            tienePermisos = false;
            objRolOrathor = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !tienePermisos; i++)
            {
                objRolOrathor = roles.getAt(i);
                tienePermisos = objRolOrathor.tienePermisos("0300024");
            }
            if (tienePermisos) objZalvovexGridSoloClassPagos.IdRol = objRolOrathor.Codigo;
            // Refreshed only after IdRol is set, and before the financial header is created.
            objZalvovexGridSoloClassPagos.RefrescarGrid();


            //inicializar cabecera principal
            objClassCabeceraFinanciero = new ClassCabecera("TeCli", "TeCliFi", strSelectPrincipal, strSelectLineas,
                ref dtSelectOperaciones, ref dsData, ref objZalvovexTextEditorNumeroRegistroFinanciero, ref objZalvovexLabelNumeroRegistroFinanciero, ref objZalvovexGridClassFinanciero, objBbdd);

            
            // Third header to register the shared key editor. It binds just two editors, matching
            // the two fields of strSelectPrincipal.
            objClassCabeceraFinanciero.InsertarClaveEditor(ref objZalvovexTextEditor_Codigo, "CltCod", "System.Int64");
            objClassCabeceraFinanciero.InsertarTextEditor(ref objZalvovexTextEditor_FormaPago, "CltIFPC", "System.String");
            objClassCabeceraFinanciero.Inicializar();

        }
        #endregion //InicializeTabDatosFinancieros

        #region InicializeTabDomiciliacionBancaria

         //Funcion que inicializa los datos y componentes de la pestaña Domiciliación Bancaria.
        private void InicializeTabDomiciliacionBancaria(long iCodigoCliente)
        {
            // No header here: only a line query and a ZalvovexGridSoloClass over TeCliCta, the
            // table the account tab shows with other fields.
            BBDD objBbdd = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            
            DataSet dsData = new DataSet();

            string strSelectLineas = "SELECT CltCod, ClRCIEm,  ClRCBanC, ClRCAgeC, ClRCDC, ClRCCtaB, ClRCAcep FROM TeCliCta WHERE" + objBbdd.SQL.TratarNumero("CltCod", iCodigoCliente);

            objZalvovexGridSoloClassBancaria = new ZalvovexGridSoloClass(ref objZalvovexWinGridDomiciliacionBancaria, strSelectLineas, ref dsData, false, objBbdd, new string[1] { "TeCliCta" });

            //inicializar grid

            objZalvovexGridSoloClassBancaria.inicializarEventos();
            objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("CltCod", "Codigo", 80, 80, 240, 5, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("ClRCIEm", "Empresa", 72, 72, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("Denominacion", "Denominacion", 190, 150, 240, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("ClRCBanC", "Banco", 79, 80, 240, 4, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("ClRCAgeC", "Agencia", 84, 85, 240, 4, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("ClRCDC", "D.C.", 69, 70, 240, 2, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("ClRCCtaB", "C. Bancaria", 130, 100, 240, 10, false, false, true, "Izquierda", 0);
            // ClRCAcep is shown through the combo set on it below.
            objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("ClRCAcep", "Acepta Eftos.", 130, 98, 240, 1, false, false, true, "Izquierda", 0);


            // Position 2 matches Denominacion being the third column inserted.
            objZalvovexGridSoloClassBancaria.setColumnaExterna("Denominacion", true, 2);
            ArrayList arrListValoresAsignarConvocatoria = new ArrayList();
            ArrayList arrListColumnasAsignarConvocatoria = new ArrayList();
            arrListValoresAsignarConvocatoria.Add("EMIBCOD");
            arrListColumnasAsignarConvocatoria.Add("ClRCIEm");
            objZalvovexGridSoloClassBancaria.setParametrosColExterna("Denominacion", "EmIBDen", "Empresas", arrListValoresAsignarConvocatoria, arrListColumnasAsignarConvocatoria);

            objZalvovexGridSoloClassBancaria.setCombo("ClRCAcep", VelvoRia.LogicaNegocio.Combos.CargarComboSiNoGenexus());

            objZalvovexGridSoloClassBancaria.setBotonEditar("ClRCIEm", IxraRex.Imagenes.GetBotonBuscarConcreto());
            // Three columns get search buttons: company, bank and agency. Of these, only ClRCIEm
            // has an external lookup column.
            objZalvovexGridSoloClassBancaria.setBotonEditar("ClRCBanC", IxraRex.Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridSoloClassBancaria.setBotonEditar("ClRCAgeC", IxraRex.Imagenes.GetBotonBuscarConcreto());

            objZalvovexGridSoloClassBancaria.IdFormulario = "0300024";
            // Suffix -6 gives this grid its own IdGrid under the same form identifier.
            objZalvovexWinGridDomiciliacionBancaria.Tag = "0300024-6";
            objZalvovexGridSoloClassBancaria.IdGrid = objZalvovexWinGridDomiciliacionBancaria.Tag.ToString();
            bool tienePermisos = false;
            VelvoRia.Core.Seguridad.RolOrathor objRolOrathor = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !tienePermisos; i++)
            {
                objRolOrathor = roles.getAt(i);
                tienePermisos = objRolOrathor.tienePermisos("0300024");
            }
            if (tienePermisos) objZalvovexGridSoloClassBancaria.IdRol = objRolOrathor.Codigo;
            // Refreshed last, once the form identifier, grid identifier and any role are set.
            objZalvovexGridSoloClassBancaria.RefrescarGrid();
        }
        #endregion //InicializeTabDomiciliacionBancaria
    }
}
