using System.Data;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes;

namespace VelvoRia.SQLOrathor.Listados.Comunes
{
	/// <summary>
	/// Summary description for Comunes.
	/// </summary>
	public class Comunes
	{
		/// <summary>
		/// Metodo que permite obtener un listado de las provincias.
		/// </summary>
		/// <param name="objBBDD">Argumento que contiene el objeto de conexion con la base de datos</param>
		/// <returns>Retorna un DataSet con los datos del listado.</returns>
		public static DataSet Provincias(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// The LEFT JOIN keeps provinces that have no tax zone; their ZonaTributaria is null.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado("select p.regicod as Codigo, p.regiden as Denominacion, z.ztdes as ZonaTributaria "+
				" from provinci p left join zontri z on p.ztcod = z.ztcod ",objBBDD));
		}

		/// <summary>
		/// Metodo que permite obtener un listado de los codigos postales.
		/// </summary>
		/// <param name="objBBDD">Argumento que contiene el objeto de conexion con la base de datos</param>
		/// <returns>Retorna un DataSet con los datos del listado.</returns>
		public static DataSet CodigosPostales(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// The LEFT JOIN keeps postal codes whose province code has no match; their Provincia
			// is null.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado("select CPosCod as CodPostal, CPosPob as Poblacion, p.regiden as Provincia, CPosReg as Region "+
				" from cpostale c left join provinci p on c.regicod = p.regicod",objBBDD));
		}

		/// <summary>
		/// Metodo que permite obtener un listado de las agencias bancarias.
		/// </summary>
		/// <param name="objBBDD">Argumento que contiene el objeto de conexion con la base de datos</param>
		/// <returns>Retorna un DataSet con los datos del listado.</returns>
		public static DataSet AgenciasBancarias(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// The INNER JOIN leaves out agencies whose bank code is not in bancos.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado("select a.AgeCod as Codigo, a.AgeDen as Denominacion, a.AgeDir as Direccion, a.AgePostalC as CodPostal,  b.BanDen as banco "+
				" from agencias a inner join bancos b on a.bancod = b.bancod" ,objBBDD));
		}

		/// <summary>
		/// Metodo que permite obtener un listado de los tipos de IVA utilizados en el sistema.
		/// </summary>
		/// <param name="objBBDD">Argumento que contiene el objeto de conexion con la base de datos</param>
		/// <returns>Retorna un DataSet con los datos del listado.</returns>
		public static DataSet TiposIVA(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// The column aliases are the field names the report uses; renaming them breaks the
			// bindings.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado("select IvasCod as CodigoIVA, IvasDes as Descripcion, IvasPor as Porcentaje, IvasRec as Recargo, IvasIgi as IGIC "+
				" from IVAs " ,objBBDD));
		}

		/// <summary>
		/// Metodo que permite obtener un listado de las domiciliaciones.
		/// </summary>
		/// <param name="objBBDD">Argumento que contiene el objeto de conexion con la base de datos</param>
		/// <returns>Retorna un DataSet con los datos del listado.</returns>
		public static DataSet Domiciliaciones(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Both joins are INNER, so a direct debit is listed only when its third party exists
			// in TeBan and its document number exists in TebDom.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado("select d.DomCod as Codigo, d.DomDen as Denominacion,  DomBTerC as CodigoTercero, t.BarDen as DenominacionTercero, d.DombTerDoc as Numero, td.BarDde as DenominacionDomiciliacion "+
				" from ((domicili d  inner join TeBan t on d.DombTerc = t.BaRCod) inner join TebDom td on d.DombTerc = td.BaRCod and d.DombTerDoc = td.BaRDNro)" ,objBBDD));
		}

		/// <summary>
		/// Metodo que permite obtener un listado de los tramos de timbrado.
		/// </summary>
		/// <param name="objBBDD">Argumento que contiene el objeto de conexion con la base de datos</param>
		/// <returns>Retorna un DataSet con los datos del listado.</returns>
		public static DataSet Timbres(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Each row is a quantity band, from DesdeCantidad to HastaCantidad, with its stamp
			// amount.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado("select TimDesCan as DesdeCantidad, TimHasCan as HastaCantidad, TimImpor as Importe "+
				" from timbres",objBBDD));
		}

		/// <summary>
		/// Metodo que permite obtener un listado con las formas de pago.
		/// </summary>
		/// <param name="objBBDD">Argumento que contiene el objeto de conexion con la base de datos</param>
		/// <returns>Retorna un DataSet con los datos del listado.</returns>
		public static DataSet FormasDePago(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// The aliases expose payment-term fields: number of due dates, days to the first due
			// date, days between due dates, and the surcharge, discount and expense percentages.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado("select FpCod as Codigo, FpDes as Descripcion, FpnVtos as NroVencimientos,  FpdPVto as DiasPrimerVto, FPDEVTO as DiasEntreVto, FPRecApla as PorcRecApla, FPDtoPP as PorcDtoPP, FPGtoFin as PorcGastos, FPTip as Tipo "+
				" from fpago",objBBDD));
		}
	}
}
