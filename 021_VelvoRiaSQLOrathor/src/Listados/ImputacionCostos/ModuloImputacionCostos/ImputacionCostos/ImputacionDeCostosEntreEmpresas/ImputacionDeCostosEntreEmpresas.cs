/*
 * Builds the inter-company cost imputation report for one of three cost types, choosing a view by
 * sTipoCosto (MAT, MAO or MAQ) and limiting rows to FECHA between FDesde and FHasta. When bVer is
 * true it keeps only rows whose two company columns disagree. It then loads the result into a
 * table named CostosEntreEmpresas, which it returns inside a new DataSet.
 */
using Zalvovex.BasesDatos;
using System;
using System.Data;
using System.Windows.Forms;

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ImputacionDeCostosEntreEmpresas
{
	/// <summary>
	/// Summary description for ImputacionDeCostosEntreEmpresas.
	/// </summary>
	public class ImputacionDeCostosEntreEmpresas
	{

		public static DataSet dsInformeImputacionDeCostosEntreEmpresas(BBDD objBBDD, DateTime FDesde, DateTime FHasta, bool bVer, String sTipoCosto)
		{
			String sSQl = "";
		 
			DataTable dtInformeIVA = new DataTable("CostosEntreEmpresas");

			// The extra filter keeps rows where the two company columns differ or where exactly
			// one of them is null. A plain <> alone would drop those null cases, since a
			// comparison with null is never true in SQL. Only these three codes produce a query
			// text.
			if(sTipoCosto.Equals("MAT") && bVer != false )
				sSQl = "SELECT * FROM vl_MAT_Empresa WHERE FECHA BETWEEN  " + objBBDD.SQL.TratarFecha2(FDesde) + "AND" + objBBDD.SQL.TratarFecha2(FHasta) + "AND (Empresa_Origen <> Empresa_Destino OR ((Empresa_Origen is null AND Empresa_Destino is not null) OR (Empresa_Origen IS not null AND Empresa_Destino is null)))";
			else
				if(sTipoCosto.Equals("MAT") && bVer == false )
				sSQl = "SELECT * FROM vl_MAT_Empresa WHERE FECHA BETWEEN  " + objBBDD.SQL.TratarFecha2(FDesde) + "AND" + objBBDD.SQL.TratarFecha2(FHasta);
			else
				if(sTipoCosto.Equals("MAO") && bVer == true )
				sSQl = "SELECT * FROM vl_MAO_Empresa WHERE FECHA BETWEEN  " + objBBDD.SQL.TratarFecha2(FDesde) + "AND" + objBBDD.SQL.TratarFecha2(FHasta) + "AND (Empresa_Trabajador <> Empresa_Costo OR ((Empresa_Trabajador is null AND Empresa_Costo is not null) OR (Empresa_Trabajador IS not null AND Empresa_Costo is null)))";
			else
				if(sTipoCosto.Equals("MAO") && bVer == false )
				sSQl = "SELECT * FROM vl_MAO_Empresa WHERE FECHA BETWEEN  " + objBBDD.SQL.TratarFecha2(FDesde) + "AND" + objBBDD.SQL.TratarFecha2(FHasta);
			else
				if(sTipoCosto.Equals("MAQ") && bVer == true)
				sSQl = "SELECT * FROM vl_MAQ_Empresa WHERE FECHA BETWEEN  " + objBBDD.SQL.TratarFecha2(FDesde) + "AND" + objBBDD.SQL.TratarFecha2(FHasta) + "AND (Empresa_Inmovilizado <> Empresa_Costo OR ((Empresa_Inmovilizado is null AND Empresa_Costo is not null) OR (Empresa_Inmovilizado IS not null AND Empresa_Costo is null)))";
			else
				if(sTipoCosto.Equals("MAQ") && bVer == false)
				sSQl = "SELECT * FROM vl_MAQ_Empresa WHERE FECHA BETWEEN  " + objBBDD.SQL.TratarFecha2(FDesde) + "AND" + objBBDD.SQL.TratarFecha2(FHasta);
					

			objBBDD.CargarDataTable(dtInformeIVA, sSQl);

			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtInformeIVA); 

			return (Ds);
		}
	}
}
