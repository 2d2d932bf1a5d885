/*
 * Creates the Net02TiposArchivos table of file types and, in a separate step, inserts type 1 'Sin
 * Tipo' with no expiry. Construir must run before Construir1, because the insert needs the table.
 * The client, supplier and company file tables reference IdTipoArchivo here.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Net02TiposArchivos.
	/// </summary>
	public class Net02TiposArchivos
	{
		public Net02TiposArchivos()
		{
		}

		/// <summary>
		/// Construir Net02TiposArchivos
		/// </summary>
		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				// Vencimiento is a one-character flag limited to 'S' or 'N'; the column is
				// nullable, so null also passes the check.
				string strSQL = @"Create Table Net02TiposArchivos
(IdTipoArchivo Number(5,0) not null,
 Descripcion   Varchar2(50),
 Vencimiento   Varchar2(1),
 
Constraint PK_Net02TiposArchivos Primary Key (IdTipoArchivo),
Constraint CK_Net02TiposArch_Vencim Check (Vencimiento in ('S','N')))";	
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla Net02TiposArchivos: " + ex.Message);throw (ex ); 
				
			}
		}

		static public void Construir1(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			try
			{
				// Running this insert a second time violates the primary key on IdTipoArchivo, and
				// that exception is logged and rethrown.
				string[] aSQL = {"INSERT INTO NET02TIPOSARCHIVOS (IDTIPOARCHIVO, DESCRIPCION, VENCIMIENTO) VALUES (1,'Sin Tipo','N')"};
				
				foreach (string strSQL in aSQL)
					objBBDD.ExecuteNonQuery(strSQL);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar la tabla Net02TiposArchivos" );throw (ex );
			};

		}
	}
}
