/*
 * Sets up the client form's management, tariff and delivery-address tabs for one client code, and
 * checks the client data before saving. Each Inicialize method gets the main connection and builds
 * SELECTs filtered on CltCod. It wraps a form grid in a grid helper, declares its columns, lookup
 * columns and search buttons, and tags the grid. It then gives the helper the code of the first
 * user role that holds permission "0300024". comprobacionesErrorProvider runs a chain of checks,
 * sets ErrorProvider messages and returns false if any check fails;
 * ActualizarCamposExternosClientes fills postal code and population fields from the codes entered.
 */
#region     USINGS
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.BasesDatos;
using BrariTor;
using WelriTor;


using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;


#endregion

namespace ORATHOR.ModuloTerceros.Terceros
{
#pragma warning disable 0219, 108
	#region     CLASSDECLARATION

	public partial class FormClientesTerceros : System.Windows.Forms.Form
	{

#pragma warning restore 0219, 108

		#region     INITIALIZATION
		/// <summary>
		/// Builds the management tab. The client header from TeCli is bound to editors through
		/// ClassCabecera. Representatives from TeCliRep go into a grid on
		/// objZalvovexWinGridEmpresa, and delegations from TeCliDel go into a grid on
		/// objZalvovexWinGridRepresentante.
		/// </summary>
		private void InicializeTabGestion(long iCodigoCliente)
		{
			BBDD BD_Orathor;
			// The header table and the representatives dataset are passed by ref to ClassCabecera
			// at the end, so they are created empty here and filled only through the objects that
			// receive them.
			DataTable dtbCabeceraGestion = new DataTable();
			DataSet dstGridRepresentantesGestion = new DataSet();
			DataSet dstGridDelegacionGestion = new DataSet();

			// One connection object is used for the SQL helper (TratarNumero) and for every grid
			// and header object built below.
			BD_Orathor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			// CABECERA DEL CLIENTE
			string sSelect1 = "SELECT CltCod, CltGDto, ZonCod, MonCod, CltGNCo, CltGIva, CltGRec, CltGAce, CltGRCon, CltGRSVta, CltGDEnt " +
					   "FROM TeCli " +
					   "WHERE" + BD_Orathor.SQL.TratarNumero("CltCod", iCodigoCliente);

			// CUERPO DE REPRESENTANTES
			string sSelect2 = "SELECT CLTCOD, CLEMREP, CLCOREP " +
						"FROM TeCliRep " +
						"WHERE" + BD_Orathor.SQL.TratarNumero("CltCod", iCodigoCliente);

			// CUERPO DE DELEGACIONES
			string sSelect3 = "SELECT CLTCOD, CLEMDEL, CLCODEL " +
						"FROM TeCliDel " +
						"WHERE" + BD_Orathor.SQL.TratarNumero("CltCod", iCodigoCliente);

			// This helper gets no SELECT of its own; sSelect2 for TeCliRep goes to ClassCabecera
			// together with this helper, so this grid is never refreshed here.
			objZalvovexGridClassGestionRepresentante = new ZalvovexGridClass(ref objZalvovexWinGridEmpresa, ref dstGridRepresentantesGestion, false, BD_Orathor, new string[] { "TeCliRep" });

			//Insertar Columnas en grid, en el aperatdo de representates
			objZalvovexGridClassGestionRepresentante.anularEventoAfterRowInsert();
			// Events are set up before any column is inserted, matching the order used for every
			// other grid in this file.
			objZalvovexGridClassGestionRepresentante.inicializarEventos();
			objZalvovexGridClassGestionRepresentante.InsertarColumnaGrid("CLTCOD", "Codigo", 80, 50, 240, 5, false, true, false, "Derecha");
			objZalvovexGridClassGestionRepresentante.InsertarColumnaGrid("CLEMREP", "Empresa", 80, 50, 240, 10, false, false, true, "Derecha");
			objZalvovexGridClassGestionRepresentante.InsertarColumnaGrid("CLCOREP", "Representante", 150, 150, 240, 5, false, false, true, "Derecha");
			// "Nombre" is not among the SELECT columns of sSelect2; it is the column later
			// declared external with setColumnaExterna.
			objZalvovexGridClassGestionRepresentante.InsertarColumnaGrid("Nombre", "Nombre", 250, 150, 240, 60, false, true, true, "Izquierda");

			objZalvovexGridClassGestionRepresentante.IdFormulario = "0300024";
			// The Tag has to be set before the next line reads Tag.ToString(), or that call would
			// run on a null Tag.
			objZalvovexWinGridEmpresa.Tag = "0300024-4";
			objZalvovexGridClassGestionRepresentante.IdGrid = objZalvovexWinGridEmpresa.Tag.ToString();

			bool bPermiso = false;
			RolOrathor rol1 = null;

			// Reloads the shared roles field for the current user; each grid setup in this file
			// repeats this lookup.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first role that has permission "0300024". With roles A (no), B (yes), C
			// (yes), the loop ends on B and IdRol gets B's code.
			for (int i = 0; (i < roles.getSize()) && (!bPermiso); i++)
			{
				rol1 = roles.getAt(i);
				bPermiso = rol1.tienePermisos("0300024");
			}
			// If no role has the permission, rol1 holds the last role read, but IdRol is left
			// unchanged.
			if (bPermiso)
			{
				objZalvovexGridClassGestionRepresentante.IdRol = rol1.Codigo;
			}

			// COLUMNA EXTERNA Nombre
			objZalvovexGridClassGestionRepresentante.setColumnaExterna("Nombre", true, 3);
			// The two lists line up by position: "REPCCOD" in the first list and the grid column
			// "CLCOREP" in the second, both at index 0.
			ArrayList lstParamMapa11 = new ArrayList();
			ArrayList lstParamSel11 = new ArrayList();
			lstParamMapa11.Add("REPCCOD");
			lstParamSel11.Add("CLCOREP");
			objZalvovexGridClassGestionRepresentante.setParametrosColExterna("Nombre",
				"REPNOM", "GRepres", lstParamMapa11, lstParamSel11);

			// Both the company and the representative code cells get the same search button image.
			objZalvovexGridClassGestionRepresentante.setBotonEditar("CLEMREP", Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridClassGestionRepresentante.setBotonEditar("CLCOREP", Imagenes.GetBotonBuscarConcreto());


			//Insertar Columnas en grid, en el apartado de delegaciones
			objZalvovexGridSoloClassGestionDelegacion = new ZalvovexGridSoloClass(ref objZalvovexWinGridRepresentante, sSelect3, ref dstGridDelegacionGestion, false, BD_Orathor, new string[] { "TeCliDel" });
			objZalvovexGridSoloClassGestionDelegacion.inicializarEventos();
			// Same layout as the representatives grid: a code column, a company column, a
			// delegation code column, and the lookup column "Descripcion", which is not in
			// sSelect3.
			objZalvovexGridSoloClassGestionDelegacion.InsertarColumnaGrid("CLTCOD", "Codigo", 80, 50, 240, 5, false, true, false, "Derecha");
			objZalvovexGridSoloClassGestionDelegacion.InsertarColumnaGrid("CLEMDEL", "Empresa", 80, 50, 240, 10, false, false, true, "Derecha");
			objZalvovexGridSoloClassGestionDelegacion.InsertarColumnaGrid("CLCODEL", "Delegacion", 150, 150, 240, 3, false, false, true, "Derecha");
			objZalvovexGridSoloClassGestionDelegacion.InsertarColumnaGrid("Descripcion", "Descripcion", 250, 150, 240, 60, false, true, true, "Izquierda");

			// COLUMNA EXTERNA Descripción de Delegacion
			objZalvovexGridSoloClassGestionDelegacion.setColumnaExterna("Descripcion", true, 3);
			// "DELCOD" and the grid column "CLCODEL" share index 0 in their lists, as the lookup
			// against GDelegac expects.
			ArrayList lstParamMapa12 = new ArrayList();
			ArrayList lstParamSel12 = new ArrayList();
			lstParamMapa12.Add("DELCOD");
			lstParamSel12.Add("CLCODEL");
			objZalvovexGridSoloClassGestionDelegacion.setParametrosColExterna("Descripcion",
				"DELDES", "GDelegac", lstParamMapa12, lstParamSel12);

			objZalvovexGridSoloClassGestionDelegacion.setBotonEditar("CLEMDEL", Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClassGestionDelegacion.setBotonEditar("CLCODEL", Imagenes.GetBotonBuscarConcreto());

			objZalvovexGridSoloClassGestionDelegacion.IdFormulario = "0300024";
			// The Tag is set before IdGrid reads it; this grid is numbered 5 while the
			// representatives grid is 4.
			objZalvovexWinGridRepresentante.Tag = "0300024-5";
			objZalvovexGridSoloClassGestionDelegacion.IdGrid = objZalvovexWinGridRepresentante.Tag.ToString();

			// Resets the flag and role so the permission search for this grid starts fresh and
			// does not reuse the previous grid's result.
			bPermiso = false;
			rol1 = null;

			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i = 0; (i < roles.getSize() && (!bPermiso)); i++)
			{
				rol1 = roles.getAt(i);
				bPermiso = rol1.tienePermisos("0300024");
			}
			if (bPermiso)
			{
				objZalvovexGridSoloClassGestionDelegacion.IdRol = rol1.Codigo;
			}
			// Unlike the representatives grid, this one is loaded here, after its columns, lookup
			// and role are set.
			objZalvovexGridSoloClassGestionDelegacion.RefrescarGrid();
			// ClassCabecera receives both SELECTs, the header table, the representatives dataset
			// and grid helper, and the record number editor and label.
			objClassCabeceraGestion = new ClassCabecera("TeCli", "TeCliRep",
				sSelect1, sSelect2, ref dtbCabeceraGestion, ref dstGridRepresentantesGestion, ref objZalvovexTextEditorNumeroRegistroGestion, ref objZalvovexLabelNumeroRegistroGestion, ref objZalvovexGridClassGestionRepresentante, BD_Orathor);

			// The client code is bound as the key editor with type System.Int64, matching the long
			// iCodigoCliente used in the WHERE clauses.
			objClassCabeceraGestion.InsertarClaveEditor(ref objZalvovexTextEditor_Codigo, "CltCod", "System.Int64");
			objClassCabeceraGestion.InsertarNumericEditor(ref objZalvovexTextEditor_TipoDescuento, "CltGDto");
			objClassCabeceraGestion.InsertarTextEditor(ref objZalvovexTextEditor_CodigoZona, "ZonCod", "System.String");
			objClassCabeceraGestion.InsertarTextEditor(ref objZalvovexTextEditor_CodigoMoneda, "MonCod", "System.String");
			objClassCabeceraGestion.InsertarNumericEditor(ref objZalvovexNumericEditor_RiesgoConcedido, "CltGRCon");
			// The five check editors are all bound with type System.String, not bool.
			objClassCabeceraGestion.InsertarCheck(ref objZalvovexCheckEditorIva, "CltGIva", "System.String");
			objClassCabeceraGestion.InsertarCheck(ref objZalvovexCheckEditorRecargo, "CltGRec", "System.String");
			objClassCabeceraGestion.InsertarCheck(ref objZalvovexCheckEditorAceptacionEfecto, "CltGAce", "System.String");
			objClassCabeceraGestion.InsertarCheck(ref objZalvovexCheckEditorSeguroVenta, "CltGRSVta", "System.String");
			objClassCabeceraGestion.InsertarCheck(ref objZalvovexCheckEditorFactura, "CltGDEnt", "System.String");
			// Called after every editor has been registered, so each binding exists when the
			// header is initialised.
			objClassCabeceraGestion.Inicializar();

		}

		/// <summary>
		/// Builds the tariff tab with two grids for this client: tariffs from TeCliTar and offer
		/// prices per article from TeCliTa1. Each grid is refreshed as soon as it is configured.
		/// </summary>
		private void InicializeTabTarifa(long iCodigoCliente)
		{
			BBDD BD_Orathor;
			// Each grid gets its own dataset passed by ref to its helper.
			DataSet dstGridTarifasPrecios = new DataSet();
			DataSet dstGridPreciosOfertaTarPrec = new DataSet();

			BD_Orathor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

			//En caso de Selecionar Precios Oferta o Tarifas
			string sSelect5 = "SELECT CltCod, CltTarEm, CltTarCod, CltTarFIni, CltTarFFin " +
			"FROM TeCliTar " +
			"WHERE" + BD_Orathor.SQL.TratarNumero("CltCod", iCodigoCliente);

			// The grid helper is given its SELECT, so RefrescarGrid below can load it without
			// further setup.
			objZalvovexGridSoloClassTarifa1 = new ZalvovexGridSoloClass(ref objZalvovexWinGridTarifas, sSelect5, ref dstGridTarifasPrecios, false, BD_Orathor, new string[] { "TeCliTar" });
			objZalvovexGridSoloClassTarifa1.inicializarEventos();
			objZalvovexGridSoloClassTarifa1.InsertarColumnaGrid("CltCod", "Codigo", 80, 50, 240, 5, false, true, false, "Derecha");
			objZalvovexGridSoloClassTarifa1.InsertarColumnaGrid("CltTarEm", "Empresa", 90, 90, 240, 10, false, false, true, "Derecha");
			objZalvovexGridSoloClassTarifa1.InsertarColumnaGrid("CltTarCod", "Tarifa", 90, 90, 240, 5, false, false, true, "Derecha");
			// Both date columns are centred, while code columns are right-aligned and the
			// description is left-aligned.
			objZalvovexGridSoloClassTarifa1.InsertarColumnaGrid("CltTarFIni", "F. Inicio Tarifa", 125, 125, 250, 20, false, false, true, "Centro");
			objZalvovexGridSoloClassTarifa1.InsertarColumnaGrid("CltTarFFin", "F. Fin Tarifa", 115, 115, 250, 20, false, false, true, "Centro");
			// "Descripcion" is not in sSelect5; it is filled as a lookup column against GTARIFAS.
			objZalvovexGridSoloClassTarifa1.InsertarColumnaGrid("Descripcion", "Descripcion", 190, 190, 250, 60, false, true, true, "Izquierda");

			// COLUMNA EXTERNA DESCRIPCION TARIFA
			objZalvovexGridSoloClassTarifa1.setColumnaExterna("Descripcion", true, 3);
			// "TARCOD" and the grid column "CltTarCod" sit at index 0 of their lists.
			ArrayList lstParamMapa13 = new ArrayList();
			ArrayList lstParamSel13 = new ArrayList();
			lstParamMapa13.Add("TARCOD");
			lstParamSel13.Add("CltTarCod");
			objZalvovexGridSoloClassTarifa1.setParametrosColExterna("Descripcion",
				"TARDES", "GTARIFAS", lstParamMapa13, lstParamSel13);

			objZalvovexGridSoloClassTarifa1.setBotonEditar("CltTarEm", Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClassTarifa1.setBotonEditar("CltTarCod", Imagenes.GetBotonBuscarConcreto());

			objZalvovexGridSoloClassTarifa1.IdFormulario = "0300024";
			// The Tag is set before IdGrid copies it; this grid is number 8 under form "0300024".
			objZalvovexWinGridTarifas.Tag = "0300024-8";
			objZalvovexGridSoloClassTarifa1.IdGrid = objZalvovexWinGridTarifas.Tag.ToString();

			bool bPermiso = false;
			RolOrathor rol1 = null;

			// Same first-match role search as the other grids; IdRol is only assigned when a role
			// with "0300024" is found.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i = 0; (i < roles.getSize() && (!bPermiso)); i++)
			{
				rol1 = roles.getAt(i);
				bPermiso = rol1.tienePermisos("0300024");
			}
			if (bPermiso)
			{
				objZalvovexGridSoloClassTarifa1.IdRol = rol1.Codigo;
			}
			// Loads the tariff grid before the second grid on this tab is built.
			objZalvovexGridSoloClassTarifa1.RefrescarGrid();

			//En caso de Selecionar PreciosOferta en Tarifas 
			string sSelect6 = "SELECT CltCod, CltArtEm, CltArtCod, CltArtFIni, CltArtFFin, CltArtPVP " +
			"FROM TeCliTa1 " +
			"WHERE" + BD_Orathor.SQL.TratarNumero("CltCod", iCodigoCliente);
			// Second grid on the tab, with its own dataset and the TeCliTa1 table.
			objZalvovexGridSoloClassTarifa2 = new ZalvovexGridSoloClass(ref objZalvovexWinGridPreciosOferta, sSelect6, ref dstGridPreciosOfertaTarPrec, false, BD_Orathor, new string[] { "TeCliTa1" });
			objZalvovexGridSoloClassTarifa2.inicializarEventos();
			objZalvovexGridSoloClassTarifa2.InsertarColumnaGrid("CltCod", "Codigo", 80, 80, 240, 5, false, true, false, "Derecha");
			objZalvovexGridSoloClassTarifa2.InsertarColumnaGrid("CltArtEm", "Empresa", 90, 90, 240, 10, false, false, true, "Derecha");
			objZalvovexGridSoloClassTarifa2.InsertarColumnaGrid("CltArtCod", "Articulo", 110, 90, 240, 15, false, false, true, "Derecha");
			objZalvovexGridSoloClassTarifa2.InsertarColumnaGrid("CltArtFIni", "F. Inicio Tarifa", 125, 125, 250, 20, false, false, true, "Centro");
			objZalvovexGridSoloClassTarifa2.InsertarColumnaGrid("CltArtFFin", "F. Fin Tarifa", 115, 115, 250, 20, false, false, true, "Centro");
			// "CltArtPVP" is the only price column in the grid; its decimals are set below.
			objZalvovexGridSoloClassTarifa2.InsertarColumnaGrid("CltArtPVP", "Precio", 132, 80, 250, 18, false, false, true, "Derecha");
			objZalvovexGridSoloClassTarifa2.InsertarColumnaGrid("Descripcion", "Descripcion", 190, 190, 250, 60, false, true, true, "Izquierda");

			// COLUMNA EXTERNA DESCRIPCION ARTÍCULO
			objZalvovexGridSoloClassTarifa2.setColumnaExterna("Descripcion", true, 3);
			// "ARTCOD" and the grid column "CltArtCod" are matched by position for the lookup
			// against GARTICUL.
			ArrayList  lstParamMapa14 = new ArrayList();
			ArrayList lstParamSel14 = new ArrayList();
			lstParamMapa14.Add("ARTCOD");
			lstParamSel14.Add("CltArtCod");
			objZalvovexGridSoloClassTarifa2.setParametrosColExterna("Descripcion",
				"ARTDES", "GARTICUL", lstParamMapa14, lstParamSel14);

			// Sets three decimal places on the price column only.
			objZalvovexGridSoloClassTarifa2.setDecimal("CltArtPVP", 3);
			objZalvovexGridSoloClassTarifa2.setBotonEditar("CltArtEm", Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClassTarifa2.setBotonEditar("CltArtCod", Imagenes.GetBotonBuscarConcreto());

			objZalvovexGridSoloClassTarifa2.IdFormulario = "0300024";
			// The Tag is set before IdGrid reads it; this grid is number 9.
			objZalvovexWinGridPreciosOferta.Tag = "0300024-9";
			objZalvovexGridSoloClassTarifa2.IdGrid = objZalvovexWinGridPreciosOferta.Tag.ToString();

			bPermiso = false;
			rol1 = null;

			// The role search is repeated for this grid with the same permission code.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i = 0; (i < roles.getSize() && (!bPermiso)); i++)
			{
				rol1 = roles.getAt(i);
				bPermiso = rol1.tienePermisos("0300024");
			}
			if (bPermiso)
			{
				objZalvovexGridSoloClassTarifa2.IdRol = rol1.Codigo;
			}
			// Loads the offer prices grid last, after its columns, lookup, decimals and role are
			// set.
			objZalvovexGridSoloClassTarifa2.RefrescarGrid();

		}

		/// <summary>
		/// Builds the delivery-address grid from TeCliDir for one client. It adds two lookup
		/// columns that both take their key from the stored postal code column CltDiCpC.
		/// </summary>
		private void InicializeTabDireccionEntrega(long iCodigoCliente)
		{
			BBDD BD_Orathor;
			DataSet dstGridEntregaDireccion = new DataSet();
			BD_Orathor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

			// CUERPO DE DIRECCIONES DE ENTREGA
			string sSelect4 = "SELECT CLTCOD, CLTDICOD, CltDiDes, CltDiDir, CltDiCpC " +
						"FROM TeCliDir " +
						"WHERE" + BD_Orathor.SQL.TratarNumero("CltCod", iCodigoCliente);

			//Insertar Columnas en grid, en el apartado de Direcciones de Entrega
			objZalvovexGridSoloClassEntrega = new ZalvovexGridSoloClass(ref objZalvovexWinGridDireccionEntrega, sSelect4, ref dstGridEntregaDireccion, false, BD_Orathor, new string[] { "TeCliDir" });
			// Events first, then columns, as in the other grid setups.
			objZalvovexGridSoloClassEntrega.inicializarEventos();
			objZalvovexGridSoloClassEntrega.InsertarColumnaGrid("CLTCOD", "Cliente", 50, 50, 240, 5, false, true, false, "Derecha");
			objZalvovexGridSoloClassEntrega.InsertarColumnaGrid("CLTDICOD", "Código", 80, 60, 240, 10, false, false, true, "Derecha");
			objZalvovexGridSoloClassEntrega.InsertarColumnaGrid("CltDiDes", "Descripción", 170, 170, 240, 40, false, false, true, "Izquierda");
			objZalvovexGridSoloClassEntrega.InsertarColumnaGrid("CltDiDir", "Dirección", 170, 170, 240, 30, false, false, true, "Izquierda");
			// "CltDiCpC" comes from the SELECT; its ninth argument is false, unlike the two lookup
			// columns after it, which use true.
			objZalvovexGridSoloClassEntrega.InsertarColumnaGrid("CltDiCpC", "Codigo Postal", 120, 120, 240, 10, false, false, false, "Derecha");
			// "CODIGOPOSTAL" and "Poblacion" are not in sSelect4; both are declared external
			// columns below.
			objZalvovexGridSoloClassEntrega.InsertarColumnaGrid("CODIGOPOSTAL", "Código Postal", 140, 100, 240, 30, false, false, true, "Derecha");
			objZalvovexGridSoloClassEntrega.InsertarColumnaGrid("Poblacion", "Población", 140, 100, 240, 30, false, true, true, "Izquierda");

			// COLUMNA EXTERNA CODIGO POSTAL
			objZalvovexGridSoloClassEntrega.setColumnaExterna("CODIGOPOSTAL", true, 5);
			// Both lookups use the key "CPOSCOD" against "CltDiCpC" in table CPOSTALE; they differ
			// only in the field returned, "CPOSACOD" here and "CPOSPOB" for population.
			ArrayList lstParamMapa10 = new ArrayList();
			ArrayList lstParamSel10 = new ArrayList();
			lstParamMapa10.Add("CPOSCOD");
			lstParamSel10.Add("CltDiCpC");
			objZalvovexGridSoloClassEntrega.setParametrosColExterna("CODIGOPOSTAL",
				"CPOSACOD", "CPOSTALE", lstParamMapa10, lstParamSel10);

			// COLUMNA EXTERNA POBLACIÓN
			objZalvovexGridSoloClassEntrega.setColumnaExterna("Poblacion", true, 6);
			// A separate pair of lists is built for the population lookup even though it holds the
			// same values as the pair above.
			ArrayList lstParamMapa11 = new ArrayList();
			ArrayList lstParamSel11 = new ArrayList();
			lstParamMapa11.Add("CPOSCOD");
			lstParamSel11.Add("CltDiCpC");
			objZalvovexGridSoloClassEntrega.setParametrosColExterna("Poblacion",
				"CPOSPOB", "CPOSTALE", lstParamMapa11, lstParamSel11);

			// Only the postal code lookup column gets a search button; population has none.
			objZalvovexGridSoloClassEntrega.setBotonEditar("CODIGOPOSTAL", Imagenes.GetBotonBuscarConcreto());

			objZalvovexGridSoloClassEntrega.IdFormulario = "0300024";
			// The Tag is set before IdGrid reads it; this grid is number 7.
			objZalvovexWinGridDireccionEntrega.Tag = "0300024-7";
			objZalvovexGridSoloClassEntrega.IdGrid = objZalvovexWinGridDireccionEntrega.Tag.ToString();

			bool bPermiso = false;
			RolOrathor rol1 = null;


			// Same first-match search for a role with "0300024" before the grid is loaded.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i = 0; (i < roles.getSize() && (!bPermiso)); i++)
			{
				rol1 = roles.getAt(i);
				bPermiso = rol1.tienePermisos("0300024");
			}
			if (bPermiso)
			{
				objZalvovexGridSoloClassEntrega.IdRol = rol1.Codigo;
			}
			// Loads the grid once its columns, lookups and role are in place.
			objZalvovexGridSoloClassEntrega.RefrescarGrid();


		}
		#endregion

		#region     METODOS_PRIVADOS

		/// <summary>
		/// Dercarga los Errors Provider y los deja vacios
		/// </summary>
		private void LimpiarErrorProviders()
		{
			// Clears only the client code and DNI messages; the other error providers used by the
			// checks below keep their messages.
			objErrorProviderCodigoCliente.SetError(objZalvovexTextEditor_Codigo, "");
			objErrorProviderDni.SetError(objZalvovexTextEditorDni, "");
		}

		/// <summary>
		/// Actualiza las poblaciones de los campos relacionados con el código postal
		/// </summary>
		private void ActualizarCamposExternosClientes()
		{
			// The code entered in objZalvovexTextEditorCodigoPostal is turned into the value shown
			// in objZalvovexTextEditor_CodigoPostal, and that value feeds the population lookup
			// below. This line must run first.
			objZalvovexTextEditor_CodigoPostal.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorCodigoPostal.Text.Trim(),
			ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));

			// Reads the postal code text written by the line above, so the population lookup
			// depends on it.
			objZalvovexTextEditor_Poblacion.Text = CPostale.Poblacion(Convert.ToInt64
			(objZalvovexTextEditor_CodigoPostal.Text),
				ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

			// The attorney postal code is converted in place: the field's own trimmed text is the
			// input and the result replaces it.
			objZalvovexTextEditor_PostalApoderado.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditor_PostalApoderado.Text.Trim(),
			ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));

			// Like the client population, this reads the attorney postal code text just set by the
			// line above.
			objZalvovexTextEditor_PoblacionApoderado.Text = CPostale.Poblacion(Convert.ToInt64
			(objZalvovexTextEditor_PostalApoderado.Text),
				ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
		}

		/// <summary>
		/// Comprueba todos los campos que pueden producir error de los errorProvider
		/// </summary>
		private bool comprobacionesErrorProvider()
		{
			// true means every check passed; any failed check sets it to false, and later checks
			// still run so all messages are shown at once.
			bool error = true;
			// Collects the messages for every contact row with a missing value into one text for
			// the grid error provider.
			string sGridContactoError = "";
			// Empty string passed to both NIF and CIF checks.
			string sDireccion = "";
			int iContError;

			//***********  Busca error en DNI  ********************/

			string s;
			s = objZalvovexTextEditorDni.Text;
			// An empty DNI stops the name and company checks below, but the contact, code and
			// postal code checks still run.
			if (s.Equals(""))
			{
				objErrorProviderDni.SetError(objZalvovexTextEditorDni,
					"No puede crear un cliente sin DNI/CIF");
				error = false;
			}
			else
			{
				// Fails when all four fields are empty; at least a personal name part or a company
				// is needed.
				if (objZalvovexTextEditor_Nombre.Text == "" && objZalvovexTextEditor_Apellido1.Text == "" && objZalvovexTextEditor_Apellido2.Text == "" && objZalvovexTextEditor_Empresa.Text == "")
				{
					objErrorProviderDni.SetError(objZalvovexTextEditorDni,
						"Los campos del cliente o la empresa deben estar rellenos");
					error = false;
				}
				else
				{
					// Fails when any personal name part and the company are both filled; exactly
					// one kind of holder is allowed.
					if ((objZalvovexTextEditor_Nombre.Text != "" || objZalvovexTextEditor_Apellido1.Text != "" || objZalvovexTextEditor_Apellido2.Text != "")
						&& objZalvovexTextEditor_Empresa.Text != "")
					{
						objErrorProviderDni.SetError(objZalvovexTextEditorDni,
						"Los campos del cliente y la empresa entar rellenos es necesario que este uno solo");
						error = false;
					}
					else
					{
						//***********  Busca error en nif ********************/
						if (objZalvovexTextEditorDni.Text.Length <= 9)
						{
							// The NIF/CIF checks run only when the DNI text has at most 9
							// characters; with a longer value neither check runs and no NIF/CIF
							// message is set.
							if (FuncionesGenericas.Verificar_NIF(s.Trim(), sDireccion))
							{
								// A valid NIF with a company filled is rejected; by this point the
								// personal fields and the company cannot both be filled.
								if (objZalvovexTextEditor_Empresa.Text != "")
								{
									objErrorProviderValidoNif.SetError(objZalvovexTextEditor_Apellido2,
										"Se ha ingresado un NIF, solo deben estar rellenos los datos del cliente");
									error = false;
								}
								else
								{
									// Clears an earlier NIF message when the data now fits.
									objErrorProviderValidoNif.SetError(objZalvovexTextEditor_Apellido2, "");
								}
							}
							/***********  Busca error en cif ********************/
							else if (FuncionesGenericas.Verificar_CIF(s.Trim(), sDireccion))
							{
								// A valid CIF requires the personal name fields to be empty.
								if (objZalvovexTextEditor_Nombre.Text != "" || objZalvovexTextEditor_Apellido1.Text != "" || objZalvovexTextEditor_Apellido2.Text != "")
								{
									objErrorProviderValidoCif.SetError(objZalvovexTextEditor_Empresa,
										"Se ha ingresado un CIF, solo debe estar rellenos los datos de la empresa");
									error = false;
								}
								else
								{
									objErrorProviderValidoCif.SetError(objZalvovexTextEditor_Empresa, "");
								}
							}
						}
					}
				}

			}

			//***********  Busca error en grid Contactos  ********************/
			iContError = 0;
			// Checks every row of the contacts grid, numbering rows from 1 in the order they
			// appear.
			foreach (UltraGridRow objUltraGridRowContactos in objZalvovexWinGridContactos.Rows)
			{
				iContError += 1;
				// A row is reported when ClRCCar or ClRCTel is DBNull. For example, row 2 with
				// only the phone missing adds "Error en Fila 2:", "Fila 2:" and then the phone
				// message.
				if (objUltraGridRowContactos.Cells["ClRCCar"].Value == System.DBNull.Value || objUltraGridRowContactos.Cells["ClRCTel"].Value == System.DBNull.Value)
				{

					sGridContactoError = sGridContactoError + "Error en Fila " + Convert.ToString(iContError) + ":\n";

					if (objUltraGridRowContactos.Cells["ClRCCar"].Value == System.DBNull.Value)
						sGridContactoError += "   Error : Debe introducir un contacto\n";

					sGridContactoError = sGridContactoError + "Fila " + Convert.ToString(iContError) + ":\n";

					if (objUltraGridRowContactos.Cells["ClRCTel"].Value == System.DBNull.Value)
						sGridContactoError += "   Error : Debe introducir un número de teléfono\n";
				}
			}

			// One error provider shows the text for all bad rows; it is cleared when no row was
			// reported.
			if (!sGridContactoError.Equals(""))
			{
				objErrorProviderGridContactos.SetError(objZalvovexWinGridContactos,
					sGridContactoError);
				error = false;
			}
			else
			{
				objErrorProviderGridContactos.SetError(objZalvovexWinGridContactos, "");
			}
			//***********  Busca error en codigoCliente  ********************/
			if (objZalvovexTextEditor_Codigo.Text.Equals(""))
			{
				// An empty client code is reported; otherwise it must parse as a 64-bit number.
				objErrorProviderCodigoCliente.SetError(objZalvovexTextEditor_Codigo,
					"No puede crear un cliente sin código");
				error = false;
			}
			else
			{
				try
				{
					// The parsed value is discarded; the call only tests that the trimmed text is
					// numeric.
					Convert.ToInt64(objZalvovexTextEditor_Codigo.Text.Trim());
					objErrorProviderCodigoCliente.SetError(objZalvovexTextEditor_Codigo, "");
				}
				catch (FormatException)
				{
					objErrorProviderCodigoCliente.SetError(objZalvovexTextEditor_Codigo,
						"El cliente introducido debe ser numérico");
					error = false;
				}
			}
			// The postal code is only checked when it is neither empty nor "0", so both values are
			// accepted without a lookup.
			string valorCp = objZalvovexTextEditorCodigoPostal.Text.Trim();
			if ((valorCp != "") && (valorCp != "0"))
			{
				// The message is placed on the population editor, not on the postal code editor
				// whose text is checked.
				if (valorCp.ToString() != "" && CPostale.ExistePoblacion(valorCp, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
				{
					objErrorProviderCodigoPostal.SetError(objZalvovexTextEditor_Poblacion, "");
				}
				else
				{
					objErrorProviderCodigoPostal.SetError(objZalvovexTextEditor_Poblacion,
						"Código Postal no existe o no se ha ingresado correctamente");
					error = false;
				}
			}
			// Returns true only if no check above set the result to false.
			return error;
		}
		#endregion
	}
		#endregion
}
