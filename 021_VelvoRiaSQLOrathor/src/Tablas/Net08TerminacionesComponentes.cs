/*
 * Creates the table of components belonging to each terminación, using a three-part key. The DDL
 * runs in order, and any error is logged and rethrown.
 */
using System;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Net08TerminacionesComponentes.
	/// </summary>
	public class Net08TerminacionesComponentes
	{
		public static void Construir(BBDD objTransaccion)
		{
			SQL objSql = objTransaccion.SQL;
			try
			{
				// The foreign key (PROMCOD, CODIGOTERMINACION) references NET08TERMINACIONES, so
				// that table must already exist before this one is created. The primary key adds
				// CODIGOCOMPONENTE to that pair.
				string[] sSQL = 
					{ 
						"CREATE TABLE NET08TERMINACIONESCOMPONENTES (" +
						"PROMCOD CHAR(4), " +
						"CODIGOTERMINACION NUMBER(5), " +
						"CODIGOCOMPONENTE NUMBER(5), " +
						"DESCRIPCION CHAR(200), " +
						"CONSTRAINT PKNET08TERMINACIONESCOMPONENT PRIMARY KEY (PROMCOD,CODIGOTERMINACION,CODIGOCOMPONENTE), " +
						"CONSTRAINT FKNET08TCOMPONENTES_NET08TERM FOREIGN KEY (PROMCOD,CODIGOTERMINACION) REFERENCES NET08TERMINACIONES (PROMCOD,CODIGOTERMINACION))" 
					};
				for (int i = 0;i<sSQL.Length;i++)
					objTransaccion.ExecuteNonQuery(sSQL[i]);
			}
			catch (Exception e)
			{
				// Errors are logged with a fixed message instead of the SQL text, then rethrown.
				Log.LogException(e, "Error al modificar Net08TerminacionesComponentes");
				throw e;
			}
		}
	}
}
