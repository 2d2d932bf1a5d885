using System.Data;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes;

namespace VelvoRia.SQLOrathor.Listados.Cartera.CarteraPagos
{
	/// <summary>
	/// Clase que define los metodos de obtencion de datos para el listado de EfectosPendientesDePago
	/// </summary>
	public class CarteraPagos 
	{
		/// <summary>
		/// Lists unpaid payables from two sources: CARPAGO entries not yet paid, grouped or sent,
		/// and DOCCP payment documents not yet paid. Rows with a remaining amount of zero are left
		/// out.
		/// </summary>
		public static DataSet EfectosPendientesDePago(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL;
			string sConcat_Nombre_Proveedor;

			// Builds the supplier name as company, first surname, second surname and first name.
			// ConvertirNuloA replaces nulls with "", so one empty part does not make the whole
			// concatenation empty.
			sConcat_Nombre_Proveedor =   "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrREmpr" ,"") + ")" + objBBDD.SQL.SimboloConcat();
			sConcat_Nombre_Proveedor =sConcat_Nombre_Proveedor + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe1","") + ")" + objBBDD.SQL.SimboloConcat();
			sConcat_Nombre_Proveedor =sConcat_Nombre_Proveedor + "' '" + objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe2","") + ")" + objBBDD.SQL.SimboloConcat();
			sConcat_Nombre_Proveedor =sConcat_Nombre_Proveedor + "', '" + objBBDD.SQL.SimboloConcat() + "RTRIM(" +  objBBDD.SQL.ConvertirNuloA("RePro.PrRNom","") + ")" ;

			// Each branch of the UNION must return the same number and order of columns, so the
			// columns of both SELECTs have to be changed together.
			sSQL = "SELECT * FROM (SELECT " +
				" CARPAGO.EMIBCOD AS CodigoEmpresa, EMPRESAS.EMIBDEN AS NombreEmpresa, ' ' AS NumeroPagareTalonTransferencia, CARPAGO.CPPRO AS CodigoProveedor, (" + sConcat_Nombre_Proveedor + ") AS NombreProveedor, CARPAGO.CPFACNRO AS FacturaProveedor, " +
				" CARPAGO.CPFACFEC AS FechaFactura, CARPAGO.CPTIP AS Tipo, CARPAGO.CPFVTO AS FechaVencimiento, (SELECT CARPAGO.CPIMP - DECODE(SUM(CPPOR.CPIMPPOR),null,0,SUM(CPPOR.CPIMPPOR)) " + 
				" FROM CPPOR WHERE " +
				" CPPOR.EMIBCOD = CARPAGO.EMIBCOD " +
				" AND CPPOR.CPPRO = CARPAGO.CPPRO " +
				" AND CPPOR.CPFACNRO = CARPAGO.CPFACNRO " +
				" AND CPPOR.CPFACFEC = CARPAGO.CPFACFEC " +
				" AND CPPOR.CPREC = CARPAGO.CPREC) AS Importe, " + 
				" CARPAGO.CPDOM AS Domiciliacion, CARPAGO.CPOBRCOD AS CodigoObra, OBRAS.OBRDES AS DescripcionObra, CARPAGO.CPRETEN AS Retencion " +
				" FROM " +
				" CARPAGO " +
				" LEFT JOIN EMPRESAS ON CARPAGO.EMIBCOD = EMPRESAS.EMIBCOD " +
				" LEFT JOIN REPRO ON CARPAGO.CPPRO = REPRO.PRRCOD " +
				" LEFT JOIN OBRAS ON CARPAGO.CPOBRCOD = OBRAS.OBRCOD " +
				" WHERE " +
				" (CARPAGO.CPFECPAG IS NULL OR CARPAGO.CPFECPAG = TO_DATE('01/01/0001','DD/MM/YYYY')) " +
				" AND (CARPAGO.CPRECAGRU IS NULL OR CARPAGO.CPRECAGRU = 0) " +
				" AND (CARPAGO.CPEMPDCP IS NULL OR CARPAGO.CPEMPDCP = ' ') " +
				" AND (CARPAGO.CPNRODCP IS NULL OR CARPAGO.CPNRODCP = 0) " +
				" UNION " +
				" SELECT " +
				" DOCCP.DCPEMP AS CodigoEmpresa, EMPRESAS.EMIBDEN AS NombreEmpresa, DOCCP.DCPNRO AS NumeroPagareTalonTransferencia, DOCCP.DCPPRO AS CodigoProveedor, (" + sConcat_Nombre_Proveedor + ") AS NombreProveedor, CARPAGO.CPFACNRO AS FacturaProveedor, " +
				" CARPAGO.CPFACFEC AS FechaFactura, DOCCP.DCPTIP AS Tipo, DOCCP.DCPFECVTO AS FechaVencimiento, CARPAGO.CPIMP AS Importe, DOCCP.DCPDOM AS Domiciliacion, DOCCP.DCPOBRCOD AS CodigoObra, OBRAS.OBRDES AS DescripcionObra, ' ' AS Retencion " + 
				" FROM DOCCP " + 
				" LEFT JOIN CARPAGO ON DOCCP.DCPEMP = CARPAGO.CPEMPDCP AND DOCCP.DCPCONT = CARPAGO.CPNRODCP " +
				" LEFT JOIN EMPRESAS ON DOCCP.DCPEMP = EMPRESAS.EMIBCOD " +
				" LEFT JOIN REPRO ON DOCCP.DCPPRO = REPRO.PRRCOD " +
				" LEFT JOIN OBRAS ON DOCCP.DCPOBRCOD = OBRAS.OBRCOD " +
				" WHERE DOCCP.DCPFECPAG IS NULL OR DOCCP.DCPFECPAG = TO_DATE('01/01/0001','DD/MM/YYYY')) WHERE Importe <> 0";

			// The outer WHERE Importe <> 0 removes entries that are fully covered by CPPOR partial
			// amounts. For example, CPIMP 1000 with partial amounts 400 and 600 gives 0 and is
			// dropped; with only 400 it gives 600 and is listed.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sSQL, objBBDD));
		}


		/// <summary>
		/// Metodo que genera un dataset con los datos para el listado que muestra los pagos pendientes
		/// </summary>
		/// <param name="objBBDD">Conexion a la Base de Datos</param>
		/// <returns>Retorna un dataset con los datos a mostrar en el listado de Pagos Pendientes</returns>
		public static DataSet dsPagosPendientes(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDataTablePagosPendientes=new DataTable("PagosPendientes");
			// Columns come from vl_CP_Pagos_Pendientes as they are; the table name
			// "PagosPendientes" is what the report binds to.
			objBBDD.CargarDataTable(objDataTablePagosPendientes,"SELECT * FROM vl_CP_Pagos_Pendientes");
			DataSet objDataSetPagosPendientes=new DataSet();
			objDataSetPagosPendientes.Tables.Add(objDataTablePagosPendientes);
			return(objDataSetPagosPendientes);
		}

		/// <summary>
		/// Metodo que genera un dataset con los datos para el listado que muestra los documentos remitidos pendientes
		/// </summary>
		/// <param name="objBBDD">Conexion a la Base de Datos</param>
		/// <returns>Retorna un dataset con los datos a mostrar en el listado de Documentos Remitidos Pendientes</returns>
		public static DataSet dsDocRemitidosPendientes(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDataTableDocRemitidosPendientes=new DataTable("DocRemitidosPendientes");
			// The set holds a single table, "DocRemitidosPendientes", filled from
			// vl_CP_Doc_Remitidos_Pendientes.
			objBBDD.CargarDataTable(objDataTableDocRemitidosPendientes,"SELECT * FROM vl_CP_Doc_Remitidos_Pendientes");
			DataSet objDataSetDocRemitidosPendientes=new DataSet();
			objDataSetDocRemitidosPendientes.Tables.Add(objDataTableDocRemitidosPendientes);
			return(objDataSetDocRemitidosPendientes);
		}

		/// <summary>
		/// Metodo que genera un dataset con los datos para el listado que muestra los pagos de las facturas de compra
		/// </summary>
		/// <param name="objBBDD">Conexion a la Base de Datos</param>
		/// <returns>Retorna un dataset con los datos a mostrar en el listado de Pagos de Facturas de Compra</returns>
		public static DataSet dsPagosFacturasCompra(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDataTablePagosFacturasCompra=new DataTable("PagosFacturasCompra");
			// The table is named "PagosFacturasCompra" but is filled from
			// vl_CP_Informacion_Facturas. The report refers to the table name, not the view name.
			objBBDD.CargarDataTable(objDataTablePagosFacturasCompra,"SELECT * FROM vl_CP_Informacion_Facturas");
			DataSet objDataSetPagosFacturasCompra=new DataSet();
			objDataSetPagosFacturasCompra.Tables.Add(objDataTablePagosFacturasCompra);
			return(objDataSetPagosFacturasCompra);
		}
	}
}
