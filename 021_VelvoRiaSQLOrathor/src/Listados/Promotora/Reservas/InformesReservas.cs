/*
 * Builds three reservation reports for one company. All three join RESERVAS to PRODUCTO, TITULARE,
 * CLIENTES and PROMOCIO and keep only TITULARE rows of type P. They differ in which reservations
 * pass: those in a state other than X or V; those in X or V with an uninvoiced REALQM row for a
 * given date; and those in X or V with no REALQM row for that date. Each method loads its query
 * through CargarDataTable into a named table and returns it alone in a new DataSet.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor;


namespace VelvoRia.SQLOrathor.Listados.Promotora.Reservas
{
	/// <summary>
	/// Summary description for InformesReservas.
	/// </summary>
	public class InformesReservas
	{
		public static DataSet dsInformeReservasAlquilerNoActivas(BBDD objBBDD, String sEmpresa)
		{
			DataTable dtInformeReservasAlquilerNoActivas = new DataTable("ReservasNoActivas");

			// PRECIO scales the product's PRODPVALQ by the billing code: T multiplies it by 3, S
			// by 6 and A by 12, and any other code leaves it unchanged, so 100 with S gives 600.
			// TIPO_PRECIO labels M, T and S and calls every other code Anual. ESTADO maps X, C and
			// V and names anything else Anulada. Since X and V are excluded here, the rows show
			// Cancelada or Anulada.
			String sSQL =	"SELECT RESERVAS.EMIBCOD as EMPRESA, RESERVAS.RENRO as RESERVA, RESERVAS.REREN as RENOVACION, TITULARE.RETCOD as NIF, TRIM(CLIENTES.CLREMPR) || TRIM(CLIENTES.CLRAPE1) || ' ' || TRIM(CLIENTES.CLRAPE2) || ', ' || TRIM(CLIENTES.CLRNOM) as Nombre, "+
				"RESERVAS.REPRCOD as PRODUCTO, PRODUCTO.PRODPMC as PROMOCION, PROMOCIO.PROMDEN as DESCRIPCION, DECODE(RESERVAS.RETCOB,'T',PRODUCTO.PRODPVALQ*3,'S',PRODUCTO.PRODPVALQ*6,'A',PRODUCTO.PRODPVALQ*12,PRODUCTO.PRODPVALQ) as PRECIO, DECODE(RESERVAS.RETCOB,'M','Mensual','T','Trimestral','S','Semestral','Anual') as "+
				"TIPO_PRECIO, DECODE(RESERVAS.REEST,'X','Contratada','C','Cancelada','V','Activa','Anulada') as ESTADO, PRODUCTO.PRODOBS as OBSERVACIONES FROM RESERVAS INNER JOIN PRODUCTO ON (RESERVAS.REPRCOD = PRODUCTO.PRODCOD) INNER JOIN TITULARE ON (RESERVAS.EMIBCOD = TITULARE.EMIBCOD AND RESERVAS.RENRO = TITULARE.RENRO AND "+
				"RESERVAS.REREN = TITULARE.REREN) INNER JOIN CLIENTES ON (TITULARE.RETCOD = CLIENTES.CLRDNI) INNER JOIN PROMOCIO ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) WHERE RESERVAS.EMIBCOD = "+ objBBDD.SQL.TratarCadena(sEmpresa) +" AND RESERVAS.REEST not in ('X','V') AND TITULARE.RETTIP = 'P'"; 
		
			objBBDD.CargarDataTable(dtInformeReservasAlquilerNoActivas, sSQL);
												
			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtInformeReservasAlquilerNoActivas); 

			return(Ds);
		}

		public static DataSet dsInformeReservasAlquilerAFacturar(BBDD objBBDD, String sEmpresa, DateTime objDateTimeFecha)
		{
			DataTable dtInformeReservasAlquilerAFacturar = new DataTable("ReservasAFacturar");

			// A REALQM row counts only when its SERFACA is a single space and its NROFACA is 0. It
			// must also match the company and FECMESALQ exactly, so the date passed in has to
			// equal the stored month date.
			String sSQL =	"SELECT REALQM.FECMESALQ as FECHA, RESERVAS.EMIBCOD as EMPRESA, RESERVAS.RENRO as RESERVA, RESERVAS.REREN as RENOVACION, TITULARE.RETCOD as NIF, TRIM(CLIENTES.CLREMPR) || TRIM(CLIENTES.CLRAPE1) || ' ' || TRIM(CLIENTES.CLRAPE2) || ', ' || TRIM(CLIENTES.CLRNOM) as Nombre, "+
				"RESERVAS.REPRCOD as PRODUCTO, PRODUCTO.PRODPMC as PROMOCION, PROMOCIO.PROMDEN as DESCRIPCION, DECODE(RESERVAS.RETCOB,'T',PRODUCTO.PRODPVALQ*3,'S',PRODUCTO.PRODPVALQ*6,'A',PRODUCTO.PRODPVALQ*12,PRODUCTO.PRODPVALQ) as PRECIO, DECODE(RESERVAS.RETCOB,'M','Mensual','T','Trimestral','S','Semestral','Anual') as "+
				"TIPO_PRECIO,\tREALQM.NROMESALQ as NUMERO_MES, DECODE(RESERVAS.REEST,'X','Contratada','C','Cancelada','V','Activa','Anulada') as ESTADO,  PRODUCTO.PRODOBS as OBSERVACIONES FROM REALQM INNER JOIN RESERVAS ON (REALQM.EMIBCOD = RESERVAS.EMIBCOD AND REALQM.RENRO = RESERVAS.RENRO AND REALQM.REREN = RESERVAS.REREN) "+
				"INNER JOIN PRODUCTO ON (RESERVAS.REPRCOD = PRODUCTO.PRODCOD) INNER JOIN TITULARE ON (RESERVAS.EMIBCOD = TITULARE.EMIBCOD AND RESERVAS.RENRO = TITULARE.RENRO AND RESERVAS.REREN = TITULARE.REREN) INNER JOIN CLIENTES ON (TITULARE.RETCOD = CLIENTES.CLRDNI) "+
				"INNER JOIN PROMOCIO ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) WHERE REALQM.EMIBCOD = " + objBBDD.SQL.TratarCadena(sEmpresa) + " AND REALQM.FECMESALQ = " + objBBDD.SQL.TratarFecha2(objDateTimeFecha) + " AND REALQM.SERFACA = ' ' AND REALQM.NROFACA = 0 AND RESERVAS.REEST in ('X','V') AND TITULARE.RETTIP = 'P'"; 
		
			objBBDD.CargarDataTable(dtInformeReservasAlquilerAFacturar, sSQL);

			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtInformeReservasAlquilerAFacturar); 

			return(Ds);
		}

		public static DataSet dsInformeReservasAlquilerANoFacturar(BBDD objBBDD, String sEmpresa, DateTime objDateTimeFecha)
		{
			DataTable dtInformeReservasAlquilerANoFacturar = new DataTable("ReservasANoFacturar");

			// The subquery matches on RENRO alone within the company. A reservation number is
			// therefore excluded when any of its renewals has a REALQM row for that date.
			String sSQL =  "SELECT RESERVAS.EMIBCOD as EMPRESA, RESERVAS.RENRO as RESERVA, RESERVAS.REREN as RENOVACION, TITULARE.RETCOD as NIF, TRIM(CLIENTES.CLREMPR) || TRIM(CLIENTES.CLRAPE1) || ' ' || TRIM(CLIENTES.CLRAPE2) || ', ' || TRIM(CLIENTES.CLRNOM) as Nombre, "+
				"RESERVAS.REPRCOD as PRODUCTO, PRODUCTO.PRODPMC as PROMOCION, PROMOCIO.PROMDEN as DESCRIPCION, DECODE(RESERVAS.RETCOB,'T',PRODUCTO.PRODPVALQ*3,'S',PRODUCTO.PRODPVALQ*6,'A',PRODUCTO.PRODPVALQ*12,PRODUCTO.PRODPVALQ) as PRECIO, DECODE(RESERVAS.RETCOB,'M','Mensual','T','Trimestral','S','Semestral','Anual') as "+
				"TIPO_PRECIO, DECODE(RESERVAS.REEST,'X','Contratada','C','Cancelada','V','Activa','Anulada') as ESTADO,  PRODUCTO.PRODOBS as OBSERVACIONES "+
				" FROM RESERVAS INNER JOIN PRODUCTO ON (RESERVAS.REPRCOD = PRODUCTO.PRODCOD) INNER JOIN TITULARE ON (RESERVAS.EMIBCOD = TITULARE.EMIBCOD AND RESERVAS.RENRO = TITULARE.RENRO AND RESERVAS.REREN = TITULARE.REREN) INNER JOIN CLIENTES ON (TITULARE.RETCOD = CLIENTES.CLRDNI) "+
				"INNER JOIN PROMOCIO ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) WHERE RESERVAS.EMIBCOD = " + objBBDD.SQL.TratarCadena(sEmpresa) + " AND RESERVAS.REEST in ('X','V') AND TITULARE.RETTIP = 'P' AND RESERVAS.RENRO NOT IN "+
				"    ( "+
				"     SELECT REALQM.RENRO "+
				"     FROM REALQM "+
				"     WHERE REALQM.EMIBCOD = " + objBBDD.SQL.TratarCadena(sEmpresa) + " AND REALQM.FECMESALQ = " + objBBDD.SQL.TratarFecha2(objDateTimeFecha) + " "+
				"    )"; 
		
			objBBDD.CargarDataTable(dtInformeReservasAlquilerANoFacturar, sSQL);

			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtInformeReservasAlquilerANoFacturar); 

			return(Ds);
		}
	}
}
