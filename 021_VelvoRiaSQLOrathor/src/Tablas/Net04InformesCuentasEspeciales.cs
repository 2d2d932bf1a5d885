/*
 * Creates Net04InformesCuentasEspeciales, which maps an accounting account within a report to a
 * debit node and a credit node. Both node references are composite keys that include IdInforme, so
 * each node must belong to the same report as the row. Net04Informes and Net04InformesEstructura
 * must exist first.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class Net04InformesCuentasEspeciales
	{
		public Net04InformesCuentasEspeciales()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			try
			{
				//Crear Table Net04InformesCuentasEspeciales
				string[] aSQL = { @"Create Table Net04InformesCuentasEspeciales (IdInforme Number(10) not null, CuentaContable Char(15) not null, " +
				      "IdNodoDeudor Number(10) not null, IdNodoAcreedor Number(10) not null, " + 
					  "Constraint PK_Net04InfCtasEsp Primary Key (IdInforme,CuentaContable), " + 
					  "Constraint FK_Net04InfCtasEsp_Net04Inf Foreign Key (IdInforme) References Net04Informes (IdInforme), " +
                      "Constraint FK_Net04InfCtasEsp_Net04InfEs1 Foreign Key (IdInforme, IdNodoDeudor) References Net04InformesEstructura(IdInforme, IdNodo), " +
                      "Constraint FK_Net04InfCtasEsp_Net04InfEs2 Foreign Key (IdInforme, IdNodoAcreedor) References Net04InformesEstructura(IdInforme, IdNodo))" 
				};
				// The array holds a single statement; a failure ends the loop, and the error is
				// logged and rethrown.
				foreach (string strSQL in aSQL)
					objBBDD.ExecuteNonQuery(strSQL);
				
				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla Net04InformesCuentasEspeciales (Construir)");throw (ex ); 
				
			}
		}

	}
}
