using Zalvovex.BasesDatos;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Unitario
    {
        /// <summary>
        /// Método para saber si un unitario existe
        /// </summary>
        /// <param name="sUnitario">Codigo del unitario.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>true si existe.</returns>
        public static bool Existe(string sUnitario, BBDD objBBDD)
        {
            DataTable objTable = new DataTable();
            // The code is escaped before being placed between quotes. Without this, a quote inside
            // the code would end the SQL literal early.
            string sSelect = @"Select ParUniCod FROM ParUnit WHERE ParUnicod = '" + EscaparCadena(sUnitario) + "'";
            objBBDD.CargarDataTable(objTable, sSelect);
            // Zero rows means the unit does not exist. Any number of rows counts as existing.
            if (objTable.Rows.Count == 0)
                return false;
            return true;
        }
        /// <summary>
        /// Función que devuelve la descirpción de una unidad
        /// </summary>
        /// <param name="sUnitario">Codigo del unitario.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>Descripcion de la unidad.</returns>
        public static string Descripcion(string sUnitario, BBDD objBBDD)
        {
            string sSelect = "Select ParUniDes FROM ParUnit WHERE ParUnicod = '" + EscaparCadena(sUnitario) + "'";

            return objBBDD.ExecuteString(sSelect);
        }
        /// <summary>
        /// Función que devuelve el precio de una unidad
        /// </summary>
        /// <param name="sUnitario">Codigo del unitario.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>Precio de la unidad.</returns>
        public static decimal Precio(string sUnitario, BBDD objBBDD)
        {
            string sSelect = "Select ParUniPc FROM ParUnit WHERE ParUnicod = '" + EscaparCadena(sUnitario) + "'";

            // The price column is read through ExecuteDecimal, so the value returned for an
            // unknown unit depends on that method.
            return objBBDD.ExecuteDecimal(sSelect);
        }

        private static string EscaparCadena(string sValor)
        {
            // Each single quote is doubled, so O'X becomes O''X and reaches the database as O'X. A
            // null input returns null, which adds nothing to the concatenated query.
            return sValor == null ? null : sValor.Replace("'", "''");
        }

    }
}
