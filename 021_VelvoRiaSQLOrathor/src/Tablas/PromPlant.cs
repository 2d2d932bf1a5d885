/*
 * Creates PROMPLANT, which links a promotion group, identified by PROMCOD and PROMGRUVEN in
 * PROMGRUV, to template codes in NETPLANTILLASWORD. The three-column key lets one group hold
 * several templates, each only once; failures are logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de PROMPLANT.
	/// </summary>
	public class PromPlant
	{
		public PromPlant()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				string strSQL = @"CREATE TABLE PROMPLANT (
	PROMCOD CHAR(4) not null
	, PROMGRUVEN CHAR(6) not null
	, CODPLANT NUMBER(5,0) not null
	, CONSTRAINT PK_PROMPLANT PRIMARY KEY  (PROMCOD,PROMGRUVEN,CODPLANT)
	, CONSTRAINT FK_PROMPLANT_PROMGRUV FOREIGN KEY  (PROMCOD, PROMGRUVEN)
	REFERENCES PROMGRUV (PROMCOD, PROMGRUVEN)
	, CONSTRAINT FK_PROMPLANT FOREIGN KEY (CODPLANT) 
	REFERENCES NETPLANTILLASWORD (CODIGO))";
				
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla PROMPLANT: " + ex.Message);throw (ex ); 
				
			}
		}

	}
}
