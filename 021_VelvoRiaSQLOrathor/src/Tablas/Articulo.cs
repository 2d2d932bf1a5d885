/*
 * Loads the code, description and price of one article from ArtPr1. A null code is treated as
 * empty, and single quotes are doubled so the code stays inside the SQL literal.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Articulo
    {
        //Recupera los datos de un artículo en concreto
        public static DataTable GetArticulo(string sCodArt, BBDD objBBDD)
        {
            string strSQL;
            strSQL = "select ArtCod, PrDesArt, ArtPrRPrec from ArtPr1 where ArtCod = '" + (sCodArt ?? string.Empty).Replace("'", "''") + "'";
            
            DataTable dtbArticulo = new DataTable();
            objBBDD.CargarDataTable(dtbArticulo, strSQL);
            return dtbArticulo;
        }
    }
}
