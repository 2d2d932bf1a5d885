/*
 * Creates the GTCAMBIO table, where both currency codes must exist in GTCAMBIO's parent GMONEDAS
 * and the sign is limited to '*' or '/'.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de GTCambio.
	/// </summary>
	public class GTCambio
	{
		public GTCambio()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				// TCFEC is part of the primary key, so each ordered currency pair holds one value
				// per date.
				string strSQL = @"CREATE TABLE GTCAMBIO (
	MONCODO CHAR(5) not null
	, MONCODD CHAR(5) not null
	, TCFEC Date not null
	, TCVALOR Number(15,6)
	, TCSIGNO CHAR(1)
	, CONSTRAINT PK_GTCAMBIO PRIMARY KEY (MONCODO, MONCODD, TCFEC)
	, CONSTRAINT FK_GTCAMBIO_GMONEDAS FOREIGN KEY (MONCODD) REFERENCES GMONEDAS (MONCOD)
	, CONSTRAINT FK_GTCAMBIO_GMONEDAS_1 FOREIGN KEY (MONCODO) REFERENCES GMONEDAS (MONCOD)
    , CONSTRAINT CK_GTCAMBIO_TCSIGNO CHECK (TCSIGNO IN ('*','/'))
)";	
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				// The database error is logged with its message and then rethrown, so the caller
				// still sees the failure.
				Log.LogException(ex, "Error al crear la tabla GTCAMBIO: " + ex.Message);throw (ex ); 
				
			}
		}
	}
}
