/*
 * Creates the GMONCONF table. It is keyed by an ordered pair of currency codes, and both codes
 * must exist in GMONEDAS. The sign may only be '*' or '/', and a check rejects a pair whose two
 * codes are equal. Any failure is logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de GMonConf.
	/// </summary>
	public class GMonConf
	{
		public GMonConf()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				string strSQL = @"CREATE TABLE GMONCONF (
	MONCODO CHAR(5) not null
	, MONCODD CHAR(5) not null
	, MONSIGNO CHAR(1)
	, CONSTRAINT PK_GMONCONF PRIMARY KEY (MONCODO, MONCODD)
	, CONSTRAINT FK_GMONCONF_GMONEDAS FOREIGN KEY (MONCODD) REFERENCES GMONEDAS (MONCOD)
	, CONSTRAINT FK_GMONCONF_GMONEDAS_1 FOREIGN KEY (MONCODO) REFERENCES GMONEDAS (MONCOD)
    , CONSTRAINT CK_GMONCONF_MonSigno CHECK (MonSigno in ('*','/'))
    , CONSTRAINT CK_GMONCONF_MonCodO CHECK (MonCodO <> MonCodD)
)";	
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla GMONCONF: " + ex.Message);
				throw (ex);
			}
		}

	}
}
