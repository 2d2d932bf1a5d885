using System;

using Zalvovex.BasesDatos;

using BrariTor;
using GarlaVan;

using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class UserSg4
    {

        /// <summary>
        /// Removes from the given table, in place, the projects the current user is not listed for
        /// in UserSg4, then accepts the changes and returns the same table.
        /// </summary>
        public static DataTable dtQuitarObrasNoPermitidas(DataTable objDataTableObras, BBDD objBBDD)
        {
            DataTable objDataTableObrasPermitidas = new DataTable();
            string sSQL = "SELECT UsObraCod AS ObrCod FROM UserSg4 WHERE UserCod = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Nombre);

            objBBDD.CargarDataTable(objDataTableObrasPermitidas, sSQL);

            for (int i = 0; i < objDataTableObras.Rows.Count; i++)
            {
                if (!bObraPermitida(Convert.ToString(objDataTableObras.Rows[i]["ObrCod"]), objDataTableObrasPermitidas))
                {
                    // A loaded row stays in the collection until AcceptChanges; only a row that
                    // Delete removes at once makes the loop step the index back.
                    DataRow objFilaObra = objDataTableObras.Rows[i];
                    objFilaObra.Delete();
                    if (objFilaObra.RowState == DataRowState.Detached)
                        i--;
                }
            }
            
            objDataTableObras.AcceptChanges();
            return objDataTableObras;
        }

        private static bool bObraPermitida(string sObra, DataTable objDataTableObrasPermitidas)
        {
            bool bResultado = false;

            // A user with no rows in UserSg4 is allowed every project.
            if (objDataTableObrasPermitidas.Rows.Count == 0)
            {       // Ninguna obras permitida, todas lo están
                    bResultado = true;
            }
            else
            {       // Analizamos todas las obras
                foreach (DataRow drInterno in objDataTableObrasPermitidas.Rows)
                {
                    if (Convert.ToString(drInterno["ObrCod"]) == sObra)
                    {     // Obra permitida, dejamos la línea y nos salimos
                        bResultado = true;
                        break;
                    }
                }
            }
            return bResultado;
        }
    }
}
