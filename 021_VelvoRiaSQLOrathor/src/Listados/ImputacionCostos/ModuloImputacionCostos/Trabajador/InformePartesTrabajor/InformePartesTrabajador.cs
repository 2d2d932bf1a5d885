/*
 * Produces two worker listings from hand-written SQL. The first lists PARTRA rows in a date range,
 * joined to TRABAJAD and several lookup tables, and fills its own DataTable through
 * CargarDataTable. The second lists the latest TRABAJA1 record for each worker, with company and
 * category names, and passes its query text to Comunes.GenerarListado, returning that result.
 * Neither method keeps state between calls.
 */
using Zalvovex.BasesDatos;
using System; 
using System.Data; 

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.Trabajador.InformePartesTrabajor
{
	/// <summary>
	/// Summary description for InformePartesTrabajador.
	/// </summary>
	public class InformePartesTrabajador
	{
		/// <summary>
		/// DECODE(x,null,0,x) turns a missing value into 0, so each cost is hours times price, or 0
		/// when either factor is null: 8 hours at 15 gives 120, while 8 hours with no price gives
		/// 0. TRABAJAD is joined twice. The inner join on the row's TRAORDEN drops PARTRA rows that
		/// have no matching worker. The alias TRA on PGPT is a left join, so TRABAJADOR_NOMBRE is
		/// null when it finds no match. BETWEEN includes both bounds.
		/// </summary>
		public static DataSet dsInformePartesTrabajador(BBDD objBBDD, DateTime FDesde,DateTime FHasta)
		{
			DataTable dtPartesTrabajador = new DataTable("PartesTrabajador");

			String sSQL = "SELECT "+ 
				"TRABAJAD.TRAORDEN as CODIGO, TRIM(TRABAJAD.TRAAP1) || ' ' || TRIM(TRABAJAD.TRAAP2)  || ', ' || TRIM(TRABAJAD.TRANOM) as NOMBRE, CPOSTALE.CPOSPOB as POBLACION, "+
				"PARTRA.PFECH as FECHA, PARTRA.PTIPUNI as TIPO, PARTRA.PTIPHOR as HORAS, DECODE(PARTRA.PHORAS,null,0,PARTRA.PHORAS) as CANTIDAD, DECODE(PARTRA.PHORPREC,null,0,PARTRA.PHORPREC) as PRECIO_HORA_EMP, DECODE(PARTRA.PHORPRECTR,null,0,PARTRA.PHORPRECTR) as PRECIO_HORA_TRAB,  "+
				"DECODE((PARTRA.PHORAS * PARTRA.PHORPREC),null,0,(PARTRA.PHORAS * PARTRA.PHORPREC)) as COSTO_EMPRESA,  "+
				"DECODE((PARTRA.PHORAS * PARTRA.PHORPRECTR),null,0,(PARTRA.PHORAS * PARTRA.PHORPRECTR)) as COSTO_TRABAJADOR, "+
				"PARTRA.PCOMEN as COMENTARIO, "+
				"PARTRA.PCENCOS as TIPO_CENTRO, PARTRA.POBRA as OBRA, OBRAS.OBRDES as OBRA_NOMBRE, PARTRA.PCAP as CAPITULO, PARTRA.PDES as DESCOMPUESTO, PARTRA.PUNICOD as UNITARIO"+
				", PARTRA.PPROM as PROMOCION, PROMOCIO.PROMDEN as PROMOCION_NOMBRE, PARTRA.PPRE as PRESUPUESTO, PARTRA.PPAR as PARTIDA, PARTRA.PSUB as SUBPARTIDA, ADMON1.ADDES1 as CCOSTO1_NOMBRE, PARTRA.PAD1 as CCOSTO1, "+
				"PARTRA.PAD2 as CCOSTO2, PARTRA.PAD3 as CCOSTO3, PARTRA.PAD4 as CCOSTO4, PARTRA.PINMCOD as INMOVILIZADO, INMOVILI.INMDES as INMOVILIZADO_NOMBRE, PARTRA.PGE1 as GESTRU1, GESTRU1.GEDES1 as GESTRU1_NOMBRE, PARTRA.PGE2 as GESTRU2, "+
				"PARTRA.PGE3 as GESTRU3, PARTRA.PGE4 as GESTRU4, PARTRA.PGE5 as GESTRU5, PARTRA.PGPT as TRABAJADOR, TRIM(TRA.TRAAP1) || ' ' || TRIM(TRA.TRAAP2)  || ', ' || TRIM(TRA.TRANOM) as TRABAJADOR_NOMBRE, PARTRA.PLIQUIDADO as LIQUIDADO "+
				"FROM PARTRA "+
				"INNER JOIN TRABAJAD ON (PARTRA.TRAORDEN = TRABAJAD.TRAORDEN) "+
				"LEFT JOIN CPOSTALE ON (TRABAJAD.TRACP = CPOSTALE.CPOSCOD) "+
				"LEFT JOIN OBRAS ON (PARTRA.POBRA = OBRAS.OBRCOD) LEFT JOIN PROMOCIO ON (PARTRA.PPROM = PROMOCIO.PROMCOD) LEFT JOIN ADMON1 ON (PARTRA.PAD1 = ADMON1.ADCOD1) LEFT JOIN INMOVILI ON (PARTRA.PINMCOD = INMOVILI.INMCOD) LEFT JOIN GESTRU1 ON (PARTRA.PGE1 = GESTRU1.GECOD1) "+
				"LEFT JOIN TRABAJAD TRA ON (PARTRA.PGPT = TRA.TRAORDEN) "+
				"WHERE PFECH BETWEEN " + objBBDD.SQL.TratarFecha2(FDesde) + " AND " + objBBDD.SQL.TratarFecha2(FHasta);

		objBBDD.CargarDataTable(dtPartesTrabajador, sSQL);
												
			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtPartesTrabajador); 
 
			return(Ds);
		}

		public static DataSet dsTrabajadoresPorEmpresas(BBDD objBBDD)
		{
			// For each worker, only the TRABAJA1 rows holding its latest TRAFEAL are kept. A
			// TRAFEBA that is null or formats as 01/01/0001 gives TRA_ESTADO Alta and a blank
			// TRA_FECHA_BAJA. Any other date gives Baja and is shown as the leave date.
			string Query = "SELECT T1.TRAEMP EMP_CODIGO,  EMPRESAS.EMIBDEN EMP_NOMBRE, T1.TRAORDEN TRA_CODIGO, TRABAJAD.PTRACOD " +
			"TRA_CATEGORIA, PUETRA.PUETRACAT CAT_NOMBRE, TRABAJAD.TRANOM TRA_NOMBRE, TRABAJAD.TRAAP1 TRA_APELLIDO1, TRABAJAD.TRAAP2 TRA_APELLIDO2, TRABAJAD.TRADOM " +
			"TRA_DOMICILIO, CPOSTALE.CPOSACOD TRA_CODIGOPOSTAL, CPOSTALE.CPOSPOB TRA_POBLACION, TRABAJAD.TRATEL TRA_TELEFONO, TRABAJAD.TRANAC " +
			"TRA_FECHA_NACIMIENTO, TRABAJAD.TRADNI TRA_DNI, TRABAJAD.TraNroSS TRA_SEGURIDAD_SOCIAL,  " +
			"(SELECT MAX(TRAFECPR) FROM TRABAJA3 T3 WHERE t3.TRAORDEN = TRABAJAD.TRAORDEN) TRA_PROX_REVISION,  " +
			"T1.TRAFEAL TRA_FECHA_ALTA, DECODE(TO_CHAR(T1.TRAFEBA,'DD/MM/YYYY'),'01/01/0001','Alta',null,'Alta','Baja') " +
			" TRA_ESTADO, DECODE(TO_CHAR(T1.TRAFEBA,'DD/MM/YYYY'),'01/01/0001',' ',null,' ',T1.TRAFEBA) TRA_FECHA_BAJA " +
			"FROM TRABAJA1 T1 INNER JOIN TRABAJAD ON  (T1.TRAORDEN = TRABAJAD.TRAORDEN) INNER JOIN EMPRESAS " +
			"ON (T1.TRAEMP = EMPRESAS.EMIBCOD) LEFT JOIN PUETRA ON (TRABAJAD.PTRACOD = PUETRA.PUETRACOD) " +
			"LEFT JOIN CPOSTALE ON (TRABAJAD.TRACP = CPOSTALE.CPOSCOD)  WHERE " +
			"TRAFEAL = (SELECT MAX(TRAFEAL) FROM TRABAJA1 T1A WHERE T1A.TRAORDEN = T1.TRAORDEN)" +
			"ORDER BY T1.TRAEMP, T1.TRAORDEN "; 						
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(Query, objBBDD);
		}
	}
}
