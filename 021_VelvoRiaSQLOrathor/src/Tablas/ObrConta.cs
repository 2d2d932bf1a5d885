/*
 * Creates OBRCONTA, which holds numbered contact lines for each work code in Obras, with name,
 * role, phones, email, fax and secretary details. ObrLin is NUMBER(2), so line numbers go up to
 * 99; failures are logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class ObrConta
	{
		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				string strSQL = @"Create Table OBRCONTA
(ObrCod            CHAR(5) not null,
 ObrLin            Number(2) not null,
 ObrCNom           Varchar2(30),
 ObrCCar           Varchar2(20),
 ObrCTel           Varchar2(15),
 ObrCMail          Varchar2(50),
 ObrCTelM          Varchar2(15),
 ObrCFax           Varchar2(15),
 ObrCSec           Varchar2(30),
 ObrCSecT          Varchar2(15),
 ObrCSecE          Varchar2(50),  
Constraint PK_ObrConta Primary Key (ObrCod,ObrLin),
Constraint FK_ObrConta_Obras Foreign Key (ObrCod) References Obras(ObrCod)
)";	
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla OBRCONTA: " + ex.Message);throw (ex ); 
				
			}
		}
	
	}

}
