/*
 * Creates Net04EmpresasArchivos, which stores files as BLOBs per ten-character company code from
 * Empresas, and later adds a SIZE_KB column. Construir must run before Construir1, which alters
 * the table it creates. File types must already exist in Net02TiposArchivos.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Net04EmpresasArchivos.
	/// </summary>
	public class Net04EmpresasArchivos
	{
		public Net04EmpresasArchivos()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				// The key (EmibCod, IdArchivo) lets one company hold many files. Tipo accepts only
				// 'Imagen' or 'Otros', and PorDefecto only 'S' or 'N'.
				string strSQL = @"Create Table Net04EmpresasArchivos
(EmibCod           Char(10) not null,
 IdArchivo         Number(15) not null,
 Tipo              Varchar2(50),
 Nombre            Varchar2(100),
 Descripcion       Varchar2(100),
 IdTipoArchivo     Number(5,0),
 FechaVencimiento  Date,
 PorDefecto        Varchar2(1),
 Archivo           Blob, 
Constraint PK_Net04EmpresasArchivos Primary Key (EmibCod, IdArchivo),
Constraint FK_Net04EmpresasArch_Empresas Foreign Key (EmibCod) References Empresas (EmibCod),
Constraint FK_Net04EmpArch_Net02TipArchiv Foreign Key (IdTipoArchivo) References Net02TiposArchivos(IdTipoArchivo),
Constraint CK_Net04EmpArch_Tipo Check (Tipo in ('Imagen','Otros')),
Constraint CK_Net04EmpArch_PorDefecto Check (PorDefecto in ('S','N'))    
)";	
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla Net04EmpresasArchivos: " + ex.Message);throw (ex ); 
				
			}
		}

		static public void Construir1(BBDD objBBDD)
		{
		    SQL sOrt =objBBDD.SQL;
			// NUMBER(9,0) holds whole kilobyte counts up to 999999999; adding the column a second
			// time fails and is rethrown.
			string strSQL = @"ALTER TABLE NET04EMPRESASARCHIVOS ADD SIZE_KB NUMBER(9,0)";
			
			try
			{
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla NET04EMPRESASARCHIVOS");throw (ex ); 
				
			}
		}
	}
}
