/*
 * Creates the RETIVARSRI table of percentages that are valid over date ranges, and reads rows from
 * it for a combo box. The key is code plus start date, so one code can hold several periods.
 * DatosComboTipoIvaRSRI returns the rows of a given type whose period covers the document date.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// RetIvarSRI
	/// </summary>
	public class RetIvarSRI
	{
		public RetIvarSRI()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
		    SQL sOrt =objBBDD.SQL;
		 
			 
			 
			
			try
			{
				string strSQL = @"Create table RETIVARSRI 
				( CodIVARSRI Number(5) not null, 
				  IniIVARSRI Date not null, 
				  DesIVARSRI Char(255), 
				  PorIVARSRI Number(5,2), 
		          FinIVARSRI Date, 
		          TipIVARSRI Char(1), 
				  CONSTRAINT PK_RETIVARSRI PRIMARY KEY (CodIVARSRI,IniIVARSRI))";	 
				objBBDD.ExecuteNonQuery (strSQL );
    				 
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla RetIvarSRI");
				throw (ex ); 
				
			}
			 
		}
		
		static public DataTable DatosComboTipoIvaRSRI(DateTime objFechaDocumento, String sAplicar, BBDD objBBDD)
		{
			DataTable objTabla = new DataTable();
 
			// DESCRIPCION joins the percentage, start date and end date, and shows an end date of
			// 01/01/0001 as 'vacio'. A row matches when start <= date <= end, or when it has
			// started and its end equals the NuloFecha value. Example: date 15/03 with start 01/01
			// and end 31/12 matches. TIPIVARSRI must equal sAplicar.
			string strSql = "SELECT CODIVARSRI AS CODIGO, PORIVARSRI || '% ' || " + 

								" to_char(INIIVARSRI, 'DD/MM/YYYY') ||'-'|| " +
								" decode(to_char(FINIVARSRI, 'DD/MM/YYYY'), '01/01/0001', 'vacio', to_char(FINIVARSRI, 'DD/MM/YYYY')) AS DESCRIPCION, " +
								" PORIVARSRI AS VALOR " + 

							"FROM RETIVARSRI " +
						    "WHERE ((INIIVARSRI <=" + objBBDD.SQL.TratarFecha(objFechaDocumento) + " AND FINIVARSRI >=" + objBBDD.SQL.TratarFecha(objFechaDocumento) + ") " +
								  "OR (INIIVARSRI <=" + objBBDD.SQL.TratarFecha(objFechaDocumento) + 
									  " AND FINIVARSRI=TO_DATE('" + objBBDD.SQL.NuloFecha() + "','DD/MM/YYYY HH24:MI:SS'))) AND TIPIVARSRI = " + objBBDD.SQL.TratarCadena(sAplicar);

			// The rows come back in the CODIGO, DESCRIPCION and VALOR columns of a new DataTable.
			objBBDD.CargarDataTable(objTabla, strSql);
			return objTabla;
			
		}
	}
}
