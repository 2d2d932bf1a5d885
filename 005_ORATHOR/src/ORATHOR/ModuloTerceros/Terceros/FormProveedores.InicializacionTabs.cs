/*
 * Sets up the supplier maintenance screen. The main tab binds the supplier header fields (table
 * RePro) and the contact lines (table ProConta) to the form's editors and contacts grid through a
 * ClassCabecera and a ZalvovexGridClass that share one DataTable and DataSet. Once the first
 * record is loaded, the supplier code is read back from the code editor and passed to the
 * secondary tab initializers, which bake it into their queries. Every grid shown here is tagged
 * with form id "0300006" plus a suffix, and gets an IdRol only when one of the user's roles has
 * permissions on that form. The shared field roles is reloaded in each of the four methods that
 * set a grid's role.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using WelriTor;
using IxraRex;
using Zalvovex.BasesDatos;
using BrariTor;

using ORATHOR.Comunicacion;

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloTerceros.Terceros
{
    public partial class FormProveedores : FormKey, IScreenId
	{
        //*************************************************** PROVEEDORES ***************************************

        private void InicializeTabProveedoresPrincipal()
        {
            // The company code is stored before readEmpresaOrathor because that call receives it
            // as its argument.
            sCodigoEmpresa = DatosUserGeneral.Empresa;
            getCoreFactory().readEmpresaOrathor(this.sCodigoEmpresa); //Seteamos empresaOrathorActual            

            cargarDibujosBotones();
            CargarCombos();
            CargarCheckEditor();
            inicializarErrorProviders();


            // dt and ds are passed by ref to both the grid class and ClassCabecera, so both
            // objects work on the same DataSet.
            BBDD bbdd = BBDDOrathor.GetConexionPrincipal();
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();

            // Neither query has a WHERE clause, so the main tab covers every supplier, unlike the
            // secondary tabs, which filter by one code. Each header column bound to an editor
            // below appears in this select list, though PRRFAX, PRRTLEX, PRRCUA and PRRCUACOD
            // differ in letter case.
            String sqlCabecera = "SELECT PrrCod, PrrDni, PrrNom, PrrApe1, PrrApe2, PrrEmpr, FechaAlta, PrrDir, PrrCP, PrrTel, PRRFAX, PrrMail, PRRTLEX, PrrANo, PrrAA1, PrrAA2, PrrADi, PrrACP, PrrACa, PrrANot, PrrAFPod, PrrANEsc, PrrCua, PrrCuaCod FROM RePro";
            String sqlLinea = "SELECT PrrCod, Prrlin, PrrCNom, PrrCCar, PrrCTel, PrrCMail FROM ProConta";

            // ProConta is the table passed for updates. anularEventoAfterRowInsert is called
            // before inicializarEventos, the same order the other line grids here use.
            objZalvovexGridClassProveedores = new ZalvovexGridClass(ref objZalvovexWinGridContactos, ref ds, false, bbdd, new String[] { "ProConta" });
            objZalvovexGridClassProveedores.anularEventoAfterRowInsert();
            objZalvovexGridClassProveedores.inicializarEventos();

            // The code and line columns pass the flags false, true, false, while the contact data
            // columns pass false, false, true.
            objZalvovexGridClassProveedores.InsertarColumnaGrid("PrrCod", "C. Proveedor", 80, 50, 240, 5, false, true, false, "Derecha");
            objZalvovexGridClassProveedores.InsertarColumnaGrid("Prrlin", "C. Linea", 80, 50, 240, 2, false, true, false, "Derecha");
            objZalvovexGridClassProveedores.InsertarColumnaGrid("PrrCNom", "Contacto", 200, 50, 726, 30, false, false, true, "Izquierda");
            objZalvovexGridClassProveedores.InsertarColumnaGrid("PrrCCar", "Cargo", 130, 50, 726, 20, false, false, true, "Izquierda");
            objZalvovexGridClassProveedores.InsertarColumnaGrid("PrrCTel", "Teléfono", 100, 50, 726, 15, false, false, true, "Izquierda");
            objZalvovexGridClassProveedores.InsertarColumnaGrid("PrrCMail", "Email", 200, 50, 726, 50, false, false, true, "Izquierda");

            //DATOS PARA SEGURIDAD

            objZalvovexGridClassProveedores.IdFormulario = "0300006";
            // The grid id is the form id plus a per-grid suffix: -1 financial, -2 accounts, -3
            // contacts, -4 bank details. IdGrid is copied from the Tag so the two always match.
            objZalvovexWinGridContactos.Tag = "0300006-3";
            objZalvovexGridClassProveedores.IdGrid = objZalvovexWinGridContactos.Tag.ToString();

            Boolean tieneAlgunPermiso = false;
            RolOrathor rolConPermisos = null;
            // roles is a form field and is reloaded from the user name each time a tab is
            // initialized.
            roles = getCoreFactory().readRolesOrathorByUser(DatosUserGeneral.Nombre);

            // The loop stops at the first role that has permissions on "0300006". For roles A
            // (no), B (yes), C (yes) it ends with rolConPermisos = B, and C is never checked. With
            // no match, rolConPermisos holds the last role tried, or null when the user has no
            // roles; that is why IdRol is only set under the flag.
            for (Int32 i = 0; ((i < roles.getSize()) && (!tieneAlgunPermiso)); i++)
            {
                rolConPermisos = roles.getAt(i);
                tieneAlgunPermiso = rolConPermisos.tienePermisos("0300006");
            }

            if (tieneAlgunPermiso)
            {
                objZalvovexGridClassProveedores.IdRol = rolConPermisos.Codigo;
            }

            // Arguments: the header and line table names, both queries, the shared dt and ds, the
            // record-number editor and label, and the contacts grid class.
            objClassCabeceraProveedores = new ClassCabecera("RePro", "ProConta", sqlCabecera, sqlLinea, ref dt, ref ds, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClassProveedores, bbdd);
            // The main tab also calls anularBotonAnterior_Click, which the accounts and financial
            // tabs do not; the form's own buttons are then handed in through SetBotones.
            objClassCabeceraProveedores.anularBotonAnterior_Click();
            objClassCabeceraProveedores.anularBotonBorrar_Click();
            objClassCabeceraProveedores.anularBotonConfirmar_Click();
            objClassCabeceraProveedores.anularBotonPrimero_Click();
            objClassCabeceraProveedores.anularBotonRefrescar_Click();
            objClassCabeceraProveedores.anularBotonSiguiente_Click();
            objClassCabeceraProveedores.anularBotonUltimo_Click();

            // The buttons are passed positionally, so this order (delete, back, forward, first,
            // last, refresh, confirm) must follow SetBotones' parameter order.
            objClassCabeceraProveedores.SetBotones(ref objZalvovexButtonEliminarProveedor,
                                                   ref objZalvovexButtonAtras,
                                                   ref objZalvovexButtonAdelante,
                                                   ref objZalvovexButtonPrimero,
                                                   ref objZalvovexButtonUltimo,
                                                   ref objZalvovexButtonRefrescarContacto,
                                                   ref objZalvovexButtonConfirmarProveedor);
            // The same code editor is registered as the key editor here and in the accounts and
            // financial ClassCabecera instances.
            objClassCabeceraProveedores.InsertarClaveEditor(ref objZalvovexTextEditor_Codigo, "PrrCod", "System.Int64");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditorDni, "PrrDni", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Nombre, "PrrNom", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Apellido1, "PrrApe1", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Apellido2, "PrrApe2", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Empresa, "PrrEmpr", "System.String");
            objClassCabeceraProveedores.InsertarDateTime(ref objZalvovexDateTimeEditorFechaAlta, "FechaAlta");

            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Domicilio, "PrrDir", "System.String");
            // Postal codes use InsertarNumericEditor, which takes no type string, unlike the text
            // editors.
            objClassCabeceraProveedores.InsertarNumericEditor(ref objZalvovexTextEditor_CodigoPostal, "PrrCP");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Telefono, "PrrTel", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Fax, "PRRFAX", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Web, "PRRTLEX", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Mail, "PrrMail", "System.String");
            objClassCabeceraProveedores.InsertarCheck(ref objZalvovexCheckEditorProveedorCual, "PRRCUA", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditorTipoCual, "PRRCUACOD", "System.String");

            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_NombreApoderado, "PrrANo", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_ApellidoApoderado, "PrrAA1", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_ApellidoApoderado2, "PrrAA2", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_DomicilioApoderado, "PrrADi", "System.String");
            objClassCabeceraProveedores.InsertarNumericEditor(ref objZalvovexTextEditor_PostalApoderado, "PrrACP");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Cargo, "PrrACa", "System.String");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Notario, "PrrANot", "System.String");
            objClassCabeceraProveedores.InsertarDateTime(ref objZalvovexDateTimeEditorFechaPoder, "PrrAFPod");
            objClassCabeceraProveedores.InsertarTextEditor(ref objZalvovexTextEditor_Escritura, "PrrANEsc", "System.String");

            // Inicializar loads the first record into the editors. The supplier code below is
            // read from that editor, so this call must come first. An empty editor leaves the
            // code at 0.
            objClassCabeceraProveedores.Inicializar();

            Int64 iCodigoProveedorActual;
            // TryParse's result is ignored; non-numeric text also leaves 0, and the secondary tabs
            // are still built with that value.
            Int64.TryParse(objZalvovexTextEditor_Codigo.Text, out iCodigoProveedorActual);
            // The secondary tabs are built before the header is read, using the code from the
            // first loaded record.
            InitializeTabsSecundarias(iCodigoProveedorActual);
            // With no supplier loaded there is no header to read nor codes to describe.
            if (iCodigoProveedorActual != 0)
            {
                this.llenarCabeceraLectura();
                this.ActualizarCamposExternos();
            }
		}

        // PROVEEDORES CUENTAS
        private void InitializeTabsSecundarias(Int64 iCodigoProveedor)
        {
            // Each initializer receives the same code and creates its own DataSet, so accounts and
            // bank details both query TeProCta but hold separate copies.
            InicializeTabCuentas(iCodigoProveedor);
            InicializeTabDomiciliacionBancaria(iCodigoProveedor);
            InicializeTabDatosFinancieros(iCodigoProveedor);
            InicializeTabDelegacion(iCodigoProveedor);
            InicializeTabDatosInternacionales(iCodigoProveedor);
        }
                
        private void InicializeTabCuentas(Int64 iCodigoProveedor)
        {
            BBDD bbdd = BBDDOrathor.GetConexionPrincipal();
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            //para los proveedores           
            String sqlCabecera = "SELECT PrrCod, PrRIDef, PrRIIVAC, PrRIRet, PrReteCod, PrReteProv, PrRIRetF, PrRTipIVA FROM RePro WHERE " + bbdd.SQL.TratarNumero("PrrCod", iCodigoProveedor);
            String sqlLinea = "SELECT PrrCod, PrrCIEm, PrrCICo, PrRCIVAC, PrrCIRet, PrrCIRetF  FROM TeProCta WHERE " + bbdd.SQL.TratarNumero("PrrCod", iCodigoProveedor);

            // TeProCta is the table passed for updates; the account lines are not kept in the main
            // tab's DataSet.
            objZalvovexGridClassCuenta = new ZalvovexGridClass(ref objZalvovexWinGridCuentas, ref ds, false, bbdd, new String[] { "TeProCta" });
            objZalvovexGridClassCuenta.anularEventoAfterRowInsert();
            objZalvovexGridClassCuenta.inicializarEventos();

            objZalvovexGridClassCuenta.InsertarColumnaGrid("PrrCod", "Código", 80, 50, 240, 5, false, false, false, "Derecha");
            objZalvovexGridClassCuenta.InsertarColumnaGrid("PrrCIEm", "Empresa", 95, 85, 240, 10, false, false, true, "Izquierda");
            // Denominacion and Descripcion are not in sqlLinea; they are declared as external
            // columns below and filled by lookup.
            objZalvovexGridClassCuenta.InsertarColumnaGrid("Denominacion", "Denominación", 240, 160, 240, 30, false, true, true, "Izquierda");
            objZalvovexGridClassCuenta.InsertarColumnaGrid("PrrCICo", "Inicio", 120, 100, 726, 15, false, false, true, "Derecha");
            objZalvovexGridClassCuenta.InsertarColumnaGrid("PrRCIVAC", "Tipo IVA", 95, 95, 300, 2, false, false, true, "Izquierda");
            objZalvovexGridClassCuenta.InsertarColumnaGrid("Descripcion", "Descripción", 200, 150, 300, 30, false, true, true, "Izquierda");
            objZalvovexGridClassCuenta.InsertarColumnaGrid("PrrCIRet", "%", 90, 110, 240, 6, false, false, true, "Derecha");
            objZalvovexGridClassCuenta.InsertarColumnaGrid("PrrCIRetF", "% Ret.", 90, 110, 240, 6, false, false, true, "Derecha");

            // In every setColumnaExterna call shown, the number equals the column's zero-based
            // position in insertion order (Denominacion 2, Descripcion 5). Inserting or reordering
            // columns would break that match.
            objZalvovexGridClassCuenta.setColumnaExterna("Denominacion", true, 2);
            ArrayList columnasLocales = new ArrayList();
            ArrayList columnasExternas = new ArrayList();
            columnasLocales.Add("EMIBCOD");
            columnasExternas.Add("PrrCIEm");
            // Denominacion takes EmIBDen from Empresas. The first list holds the Empresas column
            // EMIBCOD and the second the grid column PrrCIEm, in matching order.
            objZalvovexGridClassCuenta.setParametrosColExterna("Denominacion", "EmIBDen", "Empresas", columnasLocales, columnasExternas);

            objZalvovexGridClassCuenta.setColumnaExterna("Descripcion", true, 5);
            ArrayList columnasLocales2 = new ArrayList();
            ArrayList columnasExternas2 = new ArrayList();
            columnasLocales2.Add("IVASCOD");
            columnasExternas2.Add("PrRCIVAC");
            // Descripcion takes IVASDES from Ivas, pairing IVASCOD with the grid's VAT code
            // PrRCIVAC.
            objZalvovexGridClassCuenta.setParametrosColExterna("Descripcion", "IVASDES", "Ivas", columnasLocales2, columnasExternas2);
                        
            // Only PrrCIRet gets two decimals; PrrCIRetF has no setDecimal call.
            objZalvovexGridClassCuenta.setDecimal("PrrCIRet", 2);
            // Search buttons go on the two code columns that feed the lookups above.
            objZalvovexGridClassCuenta.setBotonEditar("PrrCIEm", Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridClassCuenta.setBotonEditar("PrRCIVAC", Imagenes.GetBotonBuscarConcreto());

            //DATOS PARA SEGURIDAD
            objZalvovexGridClassCuenta.IdFormulario = "0300006";
            objZalvovexWinGridCuentas.Tag = "0300006-2";
            objZalvovexGridClassCuenta.IdGrid = objZalvovexWinGridCuentas.Tag.ToString();

            Boolean tieneAlgunPermiso = false;
            RolOrathor rolConPermisos = null;
            roles = getCoreFactory().readRolesOrathorByUser(DatosUserGeneral.Nombre);

            for (Int32 i = 0; ((i < roles.getSize()) && (!tieneAlgunPermiso)); i++)
            {
                rolConPermisos = roles.getAt(i);
                tieneAlgunPermiso = rolConPermisos.tienePermisos("0300006");
            }

            if (tieneAlgunPermiso)
            {
                objZalvovexGridClassCuenta.IdRol = rolConPermisos.Codigo;
            }
           
            // This tab's header is RePro again, limited to account and withholding columns, with
            // TeProCta as lines; it has its own record-number editor and label.
            objClassCabeceraCuenta = new ClassCabecera("RePro", "TeProCta", sqlCabecera, sqlLinea, ref dt, ref ds, ref objZalvovexTextEditorNumeroRegistroCuenta, ref objZalvovexLabelNumeroRegistroCuenta, ref objZalvovexGridClassCuenta, bbdd);
            objClassCabeceraCuenta.anularBotonBorrar_Click();
            objClassCabeceraCuenta.anularBotonConfirmar_Click();
            objClassCabeceraCuenta.anularBotonPrimero_Click();
            objClassCabeceraCuenta.anularBotonRefrescar_Click();
            objClassCabeceraCuenta.anularBotonSiguiente_Click();
            objClassCabeceraCuenta.anularBotonUltimo_Click();

            objClassCabeceraCuenta.InsertarClaveEditor(ref objZalvovexTextEditor_Codigo, "PrrCod", "System.Int64");
            // The default account PrRIDef uses a mask editor typed Int64, while the other numeric
            // fields use numeric editors.
            objClassCabeceraCuenta.InsertarMaskEditor(ref objZalvovexTextEditor_Inicio, "PrRIDef", "System.Int64");
            objClassCabeceraCuenta.InsertarTextEditor(ref objZalvovexTextEditor_CodigoRetencion, "PrReteCod", "System.String");
            objClassCabeceraCuenta.InsertarTextEditor(ref objZalvovexTextEditor_TipoIva, "PrRIIVAC", "System.String");
            objClassCabeceraCuenta.InsertarNumericEditor(ref objZalvovexTextEditor_RetGarantia, "PrRIRetF");
            objClassCabeceraCuenta.InsertarNumericEditor(ref objZalvovexTextEditor_ProvinciaRetencion, "PrReteProv");
            objClassCabeceraCuenta.InsertarNumericEditor(ref objZalvovexTextEditor_RetIrpf, "PrRIRet");
            objClassCabeceraCuenta.InsertarComboBox(ref objZalvovexComboEditor_TipoIvaAplicar, "PrrTipIVA");

            // Inicializar runs last, after every editor is registered, and loads the filtered
            // header and lines.
            objClassCabeceraCuenta.Inicializar();
		}

		//********************************************** PROVEEDORES FINANCIEROS ***************************************
        
		private void InicializeTabDatosFinancieros(Int64 iCodigoProveedor)
		{
			BBDD bbdd = BBDDOrathor.GetConexionPrincipal();
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
			// The select lists use PrRCod, while the filter and the key editor use PrrCod; the two
			// differ only in letter case.
			String sqlCabecera = "SELECT PrRCod, PrRIFPC, PrRDom FROM RePro WHERE " + bbdd.SQL.TratarNumero("PrrCod", iCodigoProveedor);
            String sqlLinea = "SELECT PrRCod, PrRFIEm, PRRCIFPC, PrREDom FROM TeProFi WHERE " + bbdd.SQL.TratarNumero("PrrCod", iCodigoProveedor);

			objZalvovexGridClassFinanciero = new ZalvovexGridClass(ref objZalvovexWinGridFinancieros,
                                                         ref ds,                    
                                                         false,
                                                         bbdd,
                                                         new String[] {"TeProFi"});

			objZalvovexGridClassFinanciero.anularEventoAfterRowInsert();
			objZalvovexGridClassFinanciero.inicializarEventos();

			objZalvovexGridClassFinanciero.InsertarColumnaGrid("PrRCod", "Código", 80, 50, 240, 5, false, false, false, "Derecha");
			objZalvovexGridClassFinanciero.InsertarColumnaGrid("PrRFIEm", "Empresa", 100, 50, 240, 10, false, false, true, "Izquierda");
			// External columns Denominacion (2), Descripcion (4) and "Denominacion Dom" (6) sit
			// between the code columns they describe.
			objZalvovexGridClassFinanciero.InsertarColumnaGrid("Denominacion", "Denominación", 200, 170, 240, 30, false, false, true, "Izquierda");
			objZalvovexGridClassFinanciero.InsertarColumnaGrid("PRRCIFPC", "F. Pago", 100, 50, 240, 5, false, false, true, "Izquierda");
			objZalvovexGridClassFinanciero.InsertarColumnaGrid("Descripcion", "Descripción", 250, 50, 240, 30, false, false, true, "Izquierda");
			objZalvovexGridClassFinanciero.InsertarColumnaGrid("PrREDom", "Domiciliación", 120, 170, 240, 2, false, false, true, "Izquierda");
            // This column name contains a space and exists only as a lookup column, never in the
            // SQL.
            objZalvovexGridClassFinanciero.InsertarColumnaGrid("Denominacion Dom", "Denominación Dom.", 200, 170, 240, 30, false, false, true, "Izquierda");
			
			objZalvovexGridClassFinanciero.setColumnaExterna("Denominacion", true, 2);
			ArrayList columnasLocales = new ArrayList();
            ArrayList columnasExternas = new ArrayList();
			columnasLocales.Add("EMIBCOD");
			columnasExternas.Add("PrRFIEm");
			objZalvovexGridClassFinanciero.setParametrosColExterna("Denominacion", "EmIBDen", "Empresas", columnasLocales, columnasExternas);

            objZalvovexGridClassFinanciero.setColumnaExterna("Descripcion", true, 4);
            ArrayList columnasLocales2 = new ArrayList();
            ArrayList columnasExternas2 = new ArrayList();
            columnasLocales2.Add("FPCOD");
            columnasExternas2.Add("PRRCIFPC");
            // Descripcion takes FPDES from FPago, pairing FPCOD with the payment method code
            // PRRCIFPC.
            objZalvovexGridClassFinanciero.setParametrosColExterna("Descripcion", "FPDES", "FPago", columnasLocales2, columnasExternas2);

            objZalvovexGridClassFinanciero.setColumnaExterna("Denominacion Dom", true, 6);
            ArrayList columnasLocales3 = new ArrayList();
            ArrayList columnasExternas3 = new ArrayList();
            columnasLocales3.Add("DOMCOD");
            columnasExternas3.Add("PrREDom");
            // "Denominacion Dom" takes DOMDEN from Domicili, pairing DOMCOD with PrREDom.
            objZalvovexGridClassFinanciero.setParametrosColExterna("Denominacion Dom", "DOMDEN", "Domicili", columnasLocales3, columnasExternas3);
		
			objZalvovexGridClassFinanciero.setBotonEditar("PrRFIEm", Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridClassFinanciero.setBotonEditar("PRRCIFPC", Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridClassFinanciero.setBotonEditar("PrREDom", Imagenes.GetBotonBuscarConcreto());

			//DATOS PARA SEGURIDAD
			objZalvovexGridClassFinanciero.IdFormulario = "0300006";
			objZalvovexWinGridFinancieros.Tag = "0300006-1";
			objZalvovexGridClassFinanciero.IdGrid = objZalvovexWinGridFinancieros.Tag.ToString();

			Boolean tieneAlgunPermiso = false;
			RolOrathor rolConPermisos = null;
			roles = getCoreFactory().readRolesOrathorByUser(DatosUserGeneral.Nombre);

			for (Int32 i = 0; ((i < roles.getSize()) && (!tieneAlgunPermiso)); i++)
			{
				rolConPermisos = roles.getAt(i);
                tieneAlgunPermiso = rolConPermisos.tienePermisos("0300006");
			}

			if (tieneAlgunPermiso)
			{
				objZalvovexGridClassFinanciero.IdRol = rolConPermisos.Codigo;
			}
		
			// As with accounts, this header is RePro narrowed to the payment-method and
			// bank-domicile fields, with TeProFi as lines.
			objClassCabeceraFinanciero = new ClassCabecera("RePro", "TeProFi", sqlCabecera, sqlLinea, ref dt, ref ds, ref objZalvovexTextEditorNumeroRegistroFinanciero, ref objZalvovexLabelNumeroRegistroFinanciero, ref objZalvovexGridClassFinanciero, bbdd);

			// No anularBotonAnterior_Click here either; only the main tab makes that call.
			objClassCabeceraFinanciero.anularBotonBorrar_Click();
			objClassCabeceraFinanciero.anularBotonConfirmar_Click();
			objClassCabeceraFinanciero.anularBotonPrimero_Click();
			objClassCabeceraFinanciero.anularBotonRefrescar_Click();
			objClassCabeceraFinanciero.anularBotonSiguiente_Click();
			objClassCabeceraFinanciero.anularBotonUltimo_Click();

			objClassCabeceraFinanciero.InsertarClaveEditor(ref objZalvovexTextEditor_Codigo, "PrrCod", "System.Int64");
			objClassCabeceraFinanciero.InsertarTextEditor(ref objZalvovexTextEditor_FormaPago, "PrRIFPC", "System.String");
            objClassCabeceraFinanciero.InsertarTextEditor(ref objZalvovexTextEditor_Domiciliacion, "PrRDom", "System.String");
			
			objClassCabeceraFinanciero.Inicializar();           
		}

		//********************************************** PROVEEDORES BANCARIAS ***************************************
        
		private void InicializeTabDomiciliacionBancaria(Int64 iCodigoProveedor)
		{
			// This tab has no header: ZalvovexGridSoloClass gets the query directly, so there is
			// no DataTable, no ClassCabecera and no anularEventoAfterRowInsert call.
			BBDD bbdd = BBDDOrathor.GetConexionPrincipal();
            DataSet ds = new DataSet();

			// These are the same TeProCta rows as the accounts tab, but with the bank, branch,
			// check digit and account number columns.
			String sqlLinea = "SELECT PrrCod, PrrCIEm,  PrrCBanC, PrrCAgeC, PrrCDC, PrrCCtaB FROM TeProCta WHERE " + bbdd.SQL.TratarNumero("PrrCod", iCodigoProveedor);
			objZalvovexGridSoloClassBancaria = new ZalvovexGridSoloClass(ref objZalvovexWinGridDomiciliacionBancaria, sqlLinea, ref ds, false, bbdd, new String[] { "TeProCta" });
			objZalvovexGridSoloClassBancaria.inicializarEventos();

			objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("PrrCod", "Código", 80, 80, 240, 5, false, false, false, "Derecha");
			objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("PrrCIEm", "Empresa", 95, 85, 240, 10, false, false, true, "Izquierda");
			objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("Denominacion", "Denominación", 200, 150, 240, 30, false, false, true, "Izquierda");
			objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("PrrCBanC", "Banco", 80, 80, 240, 4, false, false, true, "Izquierda");
			objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("PrrCAgeC", "Agencia", 85, 85, 240, 4, false, false, true, "Izquierda");
			objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("PrrCDC", "D.C.", 70, 70, 240, 2, false, false, true, "Izquierda");
			objZalvovexGridSoloClassBancaria.InsertarColumnaGrid("PrrCCtaB", "Cta. Bancaria", 120, 100, 240, 10, false, false, true, "Izquierda");
		
			objZalvovexGridSoloClassBancaria.setColumnaExterna("Denominacion", true, 2);
			ArrayList columnasLocales = new ArrayList();
			ArrayList columnasExternas = new ArrayList();
			columnasLocales.Add("EMIBCOD");
			columnasExternas.Add("PrrCIEm");
			objZalvovexGridSoloClassBancaria.setParametrosColExterna("Denominacion", "EmIBDen", "Empresas", columnasLocales, columnasExternas);

			// Three columns get search buttons, but only the company code has a description
			// lookup; bank and branch show codes only.
			objZalvovexGridSoloClassBancaria.setBotonEditar("PrrCIEm", Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClassBancaria.setBotonEditar("PrrCBanC", Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClassBancaria.setBotonEditar("PrrCAgeC", Imagenes.GetBotonBuscarConcreto());
			
			//DATOS PARA SEGURIDAD

			objZalvovexGridSoloClassBancaria.IdFormulario = "0300006";
			objZalvovexWinGridDomiciliacionBancaria.Tag = "0300006-4";
			objZalvovexGridSoloClassBancaria.IdGrid = objZalvovexWinGridDomiciliacionBancaria.Tag.ToString();

			Boolean tieneAlgunPermiso = false;
			RolOrathor rolConPermisos = null;
			roles = getCoreFactory().readRolesOrathorByUser(DatosUserGeneral.Nombre);

			for (Int32 i = 0; ((i < roles.getSize()) && (!tieneAlgunPermiso)); i++)
			{
				rolConPermisos = roles.getAt(i);
                tieneAlgunPermiso = rolConPermisos.tienePermisos("0300006");
			}

			if (tieneAlgunPermiso)
			{
				objZalvovexGridSoloClassBancaria.IdRol = rolConPermisos.Codigo;
			}
            // With no Inicializar call, RefrescarGrid is the final step, run after columns,
            // lookups and IdRol are set.
            objZalvovexGridSoloClassBancaria.RefrescarGrid(); 
		}
    }
}
