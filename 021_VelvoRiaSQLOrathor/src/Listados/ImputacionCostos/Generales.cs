/*
 * Builds SQL listings of workers for cost imputation and hands each to Genericas.GenerarListado,
 * which runs it against the given BBDD and returns a DataSet.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos
{
	public class Generales
	{
		public static DataSet TrabajadorMedProduccion(string sCodigoObra, DateTime dDesde, DateTime dHasta, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL="";sSQL="";

			return Genericas.GenerarListado(sSQL, objBBDD);
		}
		public static DataSet TrabajadoresPorEmpresas(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL="";
			// Implicit inner joins through Trabaja1 give one row per worker–company link, so a
			// worker linked to two companies appears twice.
			sSQL="SELECT e.EmIBcod, e.EmIBDen,t.TraOrden,t.TraPues,t.TraNom,t.TraAp1,t.TraAp2,t.TraDom,t.TraCP,t.Tratel,t.TraNac,t.TraDNI,t.TraSit,t.PTraCod,t.PTraCat FROM Empresas e, Trabajad t, Trabaja1 t1 WHERE t1.TraOrden=t.TraOrden AND t1.TraEmp=e.EmIBCod ORDER BY e.EmIBDen";
			return Genericas.GenerarListado(sSQL,objBBDD);
		}
    }
}
