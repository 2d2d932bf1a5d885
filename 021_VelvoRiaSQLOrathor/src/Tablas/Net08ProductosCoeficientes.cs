/*
 * Creates the Net08ProductosCoeficientes table, which stores at most one Coeficiente per pair of
 * PromCod and ProdCod. Each pair is checked against Promocio and Producto through foreign keys, so
 * those two tables must exist first. Construir runs the single statement on the given BBDD and
 * logs and rethrows any failure.
 */
using Zalvovex.BasesDatos;
using BrariTor;
using System;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Resumen descriptivo de Net08ProductosCoeficientes.
    /// </summary>
    public class Net08ProductosCoeficientes
    {
 
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Coeficiente is Number(8,6): eight digits with six after the point, so only
                // values below 100 in magnitude fit. For example, 12.345678 is stored and 123.4 is
                // rejected. The column may also be null.
                string[] vQuery = new string[] { "Create Table Net08ProductosCoeficientes " 
													+ " ( PromCod     Char(4) not null, "
                                                    +	" ProdCod     Char(10) not null, "
													+	" Coeficiente Number(8,6),  "
													+  " Constraint PK_Net08ProductosCoeficientes Primary Key (PromCod,ProdCod), "
													+	" Constraint FK_Net08ProdCoef_Promocio Foreign Key (PromCod) " 
													+	" References Promocio (PromCod), "
													+	" Constraint FK_Net08ProdCoef_Producto Foreign Key (ProdCod) " 
													+	" References Producto (ProdCod)  "
													+	" )" };

                foreach (string sQuery in vQuery)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla Net08ProductosCoeficientes (Construir)");
                throw ex;
            }
        }
    }
}
