/*
 * Creates PROMRESP, which assigns sellers from VENDEDOR to promotions in PROMOCIO, with optional
 * role text in PROMAGECAR. The composite key allows several sellers per promotion but each seller
 * only once per promotion; errors are logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de PROMRESP.
	/// </summary>
	public class PromResp
	{
		public PromResp()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				string strSQL = @"CREATE TABLE PROMRESP (
	PROMCOD CHAR(4) not null
	, COAGECOD CHAR(3) not null
	, PROMAGECAR CHAR(30)
	, CONSTRAINT PK_PROMRESP PRIMARY KEY (PROMCOD,COAGECOD)
	, CONSTRAINT FK_PROMRESP_PROMOCIO FOREIGN KEY (PROMCOD) REFERENCES PROMOCIO (PROMCOD)
	, CONSTRAINT FK_PROMRESP_VENDEDOR FOREIGN KEY  (COAGECOD) REFERENCES VENDEDOR (COAGECOD)
)";
				
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla PROMRESP: " + ex.Message);throw (ex ); 
				
			}
		}

	}
}
