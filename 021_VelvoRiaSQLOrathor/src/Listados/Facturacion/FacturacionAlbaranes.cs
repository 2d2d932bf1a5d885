using System;
using System.Data;
using System.Windows.Forms;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion;

namespace VelvoRia.SQLOrathor.Listados.Facturacion
{
	public class FacturacionAlbaranes
	{


		/// <summary>
		/// Metodo que devuelve el dataset con la estructura necesaria para crear el report
		/// </summary>
		public static DataSet dsEstructuraReport()
		{
			DataSet objEstructuraFactura = null;

			objEstructuraFactura = ServiciosDeConsulta.Facturacion.FacturacionAlbaranes.dsEstructuraReport();

			return(objEstructuraFactura);
		}

		/// <summary>
		/// Metodo que genera un dataset con los datos a imprimir para los albaranes seleccionados
		/// </summary>
		/// <param name="objDataSetAlbaranes">Argumento con los datos de los albaranes a imprimir</param>
		/// <param name="sSerie">Argumento con la serie de la factura </param>
		/// <param name="objDateTimeFechaFactura">Argumento que contiene la fecha de la factura</param>
		/// <param name="objBBDD">Argumento con la conexion de la base de datos</param>
		/// <returns>Retorna los datos necesarios para imprimir las facturas</returns>
		public static DataSet dsVistaPreviaFacturas(DataSet objDataSetAlbaranes, string sSerie, DateTime objDateTimeFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.FacturacionAlbaranes.dsVistaPreviaFacturas(objDataSetAlbaranes, sSerie, objDateTimeFechaFactura, objBBDD));
		}

		/// <summary>
		/// Metodo que genera un dataset con los datos a imprimir para los albaranes seleccionados
		/// </summary>
		/// <param name="objDataSetAlbaranes">Argumento con los datos de los albaranes a imprimir</param>
		/// <param name="sSerie">Argumento con la serie de la factura </param>
		/// <param name="objDateTimeFechaFactura">Argumento que contiene la fecha de la factura</param>
		/// <param name="objBBDD">Argumento con la conexion de la base de datos</param>
		/// <returns>Retorna los datos necesarios para imprimir las facturas</returns>
		public static DataSet dsVistaPreviaRepetirFacturas(DataSet objDataSetAlbaranes, string sSerie, DateTime objDateTimeFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.FacturacionAlbaranes.dsVistaPreviaRepetirFacturas(objDataSetAlbaranes, sSerie, objDateTimeFechaFactura, objBBDD));
		}

		/// <summary>
		/// Metodo que genera un dataset con los datos a reimprimir para las facturas seleccionadas
		/// </summary>
		/// <param name="sSerie">Argumento que contiene la serie de la factura</param>
		/// <param name="iDesdeNumeroFactura">Argumento que contiene el numero de factura desde</param>
		/// <param name="iHastaNumeroFactura">Argumento que contiene el numero de factura hasta</param>
		/// <param name="objBBDD">Argumento con la conexion de la base de datos</param>
		/// <returns>Retorna los datos necesarios para imprimir las facturas</returns>
		public static DataSet dsReimprimirFacturas(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.FacturacionAlbaranes.dsReimprimirFacturas(sSerie, iDesdeNumeroFactura, iHastaNumeroFactura, objBBDD));
		}


	}



	/// <summary>
	/// Resumen de Facturas
	/// </summary>
	public class Facturas
	{
		/// <summary>
		/// Metodo que lista las facturas emitidas en el rango de fechas
		/// </summary>
		/// <param name="dDesde">Fecha desde</param>
		/// <param name="dHasta">Fecha hasta</param>
		/// <param name="sCodigoEmpresa">Codigo de empresa</param>
		/// <param name="sCodigoCliente">Codigo de cliente</param>
		/// <param name="bContabilizacion">True/False</param>
		/// <param name="objBBDD">Conexion con la bbdd</param>
		/// <returns></returns>
		public static DataSet Emitidas(DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.Facturas.Emitidas(dDesde, dHasta, sCodigoEmpresa, sCodigoCliente, bContabilizacion, objBBDD));
		}

		/// <summary>
		/// Metodo que lista las facturas emitidas en el rango de fechas y codigo de promocion
		/// </summary>
		/// <param name="dDesde">Fecha desde</param>
		/// <param name="dHasta">Fecha hasta</param>
		/// <param name="sCodigoEmpresa">Codigo de empresa</param>
		/// <param name="sCodigoCliente">Codigo de cliente</param>
		/// <param name="bContabilizacion">True/False</param>
		/// <param name="sCodigoPromocion">Codigo de promocion</param>
		/// <param name="sCodigoPresupuesto">Codigo de presupuesto</param>
		/// <param name="sCodigoPartida">Codigo de partida</param>
		/// <param name="objBBDD">Conexion con la bbdd</param>
		/// <returns></returns>
		public static DataSet EmitidasPromocion(DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion, string sCodigoPromocion, string sCodigoPresupuesto, string sCodigoPartida, string sAlquileresVenta, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.Facturas.EmitidasPromocion(dDesde, dHasta, sCodigoEmpresa, sCodigoCliente, bContabilizacion, sCodigoPromocion, sCodigoPresupuesto, sCodigoPartida, sAlquileresVenta, objBBDD));
		}

		/// <summary>
		/// Metodo que lista las facturas emitidas de inmovilizado en el rango de fechas
		/// </summary>
		/// <param name="dDesde">Fecha desde</param>
		/// <param name="dHasta">Fecha hasta</param>
		/// <param name="sCodigoEmpresa">Codigo de empresa</param>
		/// <param name="sCodigoCliente">Codigo de cliente</param>
		/// <param name="bContabilizacion">True/False</param>
		/// <param name="objBBDD">Conexion con la bbdd</param>
		/// <returns></returns>
		public static DataSet EmitidasInmovilizado(DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.Facturas.EmitidasInmovilizado(dDesde, dHasta, sCodigoEmpresa, sCodigoCliente, bContabilizacion, objBBDD));
		}

		/// <summary>
		/// Metodo que lista las facturas emitidas en el rango de fechas y centro de costos
		/// </summary>
		/// <param name="dDesde">Fecha desde</param>
		/// <param name="dHasta">Fecha hasta</param>
		/// <param name="sCodigoEmpresa">Codigo de empresa</param>
		/// <param name="sCodigoCliente">Codigo de cliente</param>
		/// <param name="bContabilizacion">True/False</param>
		/// <param name="objBBDD">Conexion con la bbdd</param>
		/// <returns></returns>
		public static DataSet EmitidasCentroCostos(DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion, string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.Facturas.EmitidasCentroCostos(dDesde, dHasta, sCodigoEmpresa, sCodigoCliente, bContabilizacion, sCodigoNivel1, sCodigoNivel2, sCodigoNivel3, sCodigoNivel4, objBBDD));
		}

		public static DataSet EmitidasObra(DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion, string sCodigoObra, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.Facturas.EmitidasObra(dDesde, dHasta, sCodigoEmpresa, sCodigoCliente, bContabilizacion, sCodigoObra, objBBDD));
		}

		public static DataSet EmitidasGestion(DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.Facturas.EmitidasGestion(dDesde, dHasta, sCodigoEmpresa, sCodigoCliente, bContabilizacion, objBBDD));
		}

		public static DataSet EmitidasManuales(DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			return(ServiciosDeConsulta.Facturacion.Facturas.EmitidasManuales(dDesde, dHasta, sCodigoEmpresa, sCodigoCliente, bContabilizacion, objBBDD));
		}
	}
}
