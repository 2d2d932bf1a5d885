/*
 * Creates the Net04Informes table and fills it with five rows, ids 1 to 5, on the caller's
 * connection. Check constraints limit TipoInforme to BS, PG, CP, CPT or FE and Columnas to 1, 2 or
 * 3. MaestroCuentas must match an existing MaeCuSec.MaCuCod. The statements run in array order, so
 * the table exists before the inserts.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net04Informes
    {
        #region construir

        /// <summary>
		/// Construir
		/// </summary>
		/// <param name="objBBDD"></param>
		public static void Construir(BBDD objBBDD)
		{
			SQL objColumnas = objBBDD.SQL;			

            try
			{ 				
				string[] sSQL = new string[] {
					@"Create Table Net04Informes (" +
					"   IdInforme       Number(10) not null, " +
					"TipoInforme     VarChar2(3), " +					
					"Descripcion     VarChar2(100), " +
					"MaestroCuentas  Char(2), " +
					"Columnas        Number(2), " +
					"Constraint PK_Net04Informes Primary Key (IdInforme), " +
					"Constraint CK_Net04Informes_TipoInforme " +
					"Check (TipoInforme in ('BS','PG','CP','CPT','FE')), " +
					"Constraint CK_Net04Informes_Columnas " +
					"Check (Columnas in (1,2,3)), " +
					"Constraint FK_Net04Informes_MaeCuSec Foreign Key (MaestroCuentas) " +
					"References MaeCuSec (MaCuCod) " +

					")",
					"Insert into NET04INFORMES (IDINFORME,TIPOINFORME,DESCRIPCION,MAESTROCUENTAS,COLUMNAS) values (2,'BS','Balance de Situación (Detallado)','01',2)",
					"Insert into NET04INFORMES (IDINFORME,TIPOINFORME,DESCRIPCION,MAESTROCUENTAS,COLUMNAS) values (4,'PG','Cuenta de Pérdidas y Ganancias (Detallado)','01',2)",
					"Insert into NET04INFORMES (IDINFORME,TIPOINFORME,DESCRIPCION,MAESTROCUENTAS,COLUMNAS) values (5,'CP','Cambios en el Patrimonio Neto','01',2)",
					"Insert into NET04INFORMES (IDINFORME,TIPOINFORME,DESCRIPCION,MAESTROCUENTAS,COLUMNAS) values (3,'PG','Cuenta de Pérdidas y Ganancias (Abreviado)','01',2)",
					"Insert into NET04INFORMES (IDINFORME,TIPOINFORME,DESCRIPCION,MAESTROCUENTAS,COLUMNAS) values (1,'BS','Balance de Situación (Abreviado)','01',2)"
				};						
					
				// Every seeded row uses MaestroCuentas '01', so a MaeCuSec row with that code must
				// exist; otherwise the first insert fails and leaves the table created but empty.
				// The insert order does not affect the primary key.
				foreach(string sNuevaOrden in sSQL)
				{
					objBBDD.ExecuteNonQuery(sNuevaOrden);
				}
            }
            catch (Exception ex)
            {
                Log.LogException(ex,
					"Error al crear la tabla Net04Informes (Construir)");
                // Rethrown after logging so the caller learns that setup stopped partway.
                throw ex;
            }
        }
        #endregion
	}
}
