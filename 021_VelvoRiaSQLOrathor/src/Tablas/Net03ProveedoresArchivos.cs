/*
 * Creates Net03ProveedoresArchivos, which stores files as BLOBs per supplier code from RePro, and
 * later adds a SIZE_KB column. Construir must run before Construir1, which alters the table it
 * creates. Each file's type must exist in Net02TiposArchivos, so that table has to be created
 * beforehand.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Net03ProveedoresArchivos.
	/// </summary>
	public class Net03ProveedoresArchivos
	{
		public Net03ProveedoresArchivos()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				// The key (PrRCod, IdArchivo) lets one supplier hold many files. Tipo accepts only
				// 'Imagen' or 'Otros', and PorDefecto only 'S' or 'N'.
				string strSQL = @"Create Table  Net03ProveedoresArchivos
(PrRCod            Number(5,0) not null,
 IdArchivo         Number(15) not null, 
 Tipo              Varchar2(50), 
 Nombre            Varchar2(100),
 Descripcion       Varchar2(100), 
 IdTipoArchivo     Number(5,0), 
 FechaVencimiento  Date, 
 PorDefecto        Varchar2(1), 
 Archivo           Blob, 
Constraint PK_Net03ProveedoresArchivos Primary Key (PrRCod, IdArchivo), 
Constraint FK_Net03ProveedArchiv_RePro Foreign Key (PrRCod)   References RePro (PrRCod), 
Constraint FK_Net03ProArch_Net02TipArchiv Foreign Key (IdTipoArchivo) References Net02TiposArchivos(IdTipoArchivo), 
Constraint CK_Net03ProArch_Tipo Check (Tipo in ('Imagen','Otros')), 
Constraint CK_Net03ProArch_PorDefecto Check (PorDefecto in ('S','N'))  
)";	
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla Net03ProveedoresArchivos: " + ex.Message);throw (ex ); 
				
			}
		}

		static public void Construir1(BBDD objBBDD)
		{
		    SQL sOrt =objBBDD.SQL;
			// NUMBER(9,0) holds whole kilobyte counts up to 999999999; adding the column a second
			// time fails and is rethrown.
			string strSQL = @"ALTER TABLE NET03PROVEEDORESARCHIVOS ADD SIZE_KB NUMBER(9,0)";
			
			try
			{
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla NET03PROVEEDORESARCHIVOS");throw (ex ); 
				
			}
		}
	}
}
