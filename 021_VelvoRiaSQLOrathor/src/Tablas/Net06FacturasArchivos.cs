using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Net06FacturasArchivos.
	/// </summary>
	public class Net06FacturasArchivos
	{
		public Net06FacturasArchivos()
		{
		}

		/// <summary>
		/// Creates the invoice attachment table. IMFRA and NET02TIPOSARCHIVOS must exist first.
		/// </summary>
		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				// The key is the invoice and IdArchivo, so each invoice can hold several files.
				// SIZE_KB is created here directly instead of being added later.
				string strSQL = @"Create Table NET06FACTURASARCHIVOS
(EmibCod           Char(10) not null,
 SerFim            Char(5) not null,
 NroFim            Number(15) not null,
 IdArchivo         Number(15) not null,
 Tipo              Varchar2(50),
 Nombre            Varchar2(100),
 Descripcion       Varchar2(100), 
 IdTipoArchivo     Number(5,0),
 FechaVencimiento  Date, 
 PorDefecto        Varchar2(1), 
 Archivo           Blob,
 Size_KB           Number(9,0), 
Constraint PK_Net06FacturasArchivos Primary Key (EmibCod, SerFim, NroFim, IdArchivo),
Constraint FK_Net06FacturasArchiv_Imfra Foreign Key (EmibCod, SerFim, NroFim) References Imfra (EmibCod, SerFim, NroFim),
Constraint FK_Net06FacArch_Net02TipArchiv Foreign Key (IdTipoArchivo) References Net02TiposArchivos(IdTipoArchivo),
Constraint CK_Net06FacArch_Tipo Check (Tipo in ('Imagen','Otros')),
Constraint CK_Net06FacArch_PorDefecto Check (PorDefecto in ('S','N'))    
)";	
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla NET06FACTURASARCHIVOS: " + ex.Message);throw (ex ); 
				
			}
		}
	}
}
