/*
 * Mirrors the nodes of an UltraTree in two places: as nested folders on disk and as rows of the
 * ComboModulos table. Folder creation starts at the top-level nodes and recurses through
 * CrearDirectoriosHijos, building each child path from its parent's already normalized path. The
 * table build inserts one root row for the module with parent 0, then recurses depth-first so that
 * each node's row carries its parent's code.
 */
using System;
using Infragistics.Win.UltraWinTree;
using ORATHOR.Comunicacion;

namespace ORATHOR.Varios
{
    public class RoboHelp
    {
        public RoboHelp()
        {
        }
        /// <summary>
        /// Base folder for the module being built. It is set at the start of
        /// CrearDirectoriosRoboHelp and read nowhere else.
        /// </summary>
        private static string sPath;
        public static void CrearDirectoriosRoboHelp(UltraTree objUltraTree, string sNombreModulo)
        {

            sPath = "Z:\\Documentacion\\Ayuda\\AyudaOrathor\\documentos_word\\" + sNombreModulo;
            string sRutaDirectorio;
            foreach (UltraTreeNode objItem in objUltraTree.Nodes)
            {
                // Backslashes, and through TraducirTexto also slashes, in a node's text become
                // underscores, so a label cannot add a folder level. The whole path, base
                // included, is then normalized: node "Cobros Pendientes" under module "Cartera"
                // ends in \cartera\cobros_pendientes.
                sRutaDirectorio = TraducirTexto(sPath + "\\" + objItem.Text.Replace("\\", "_"));
                // CreateDirectory does nothing for a folder that already exists, so rebuilding the
                // same tree does not fail.
                System.IO.Directory.CreateDirectory(sRutaDirectorio);
                CrearDirectoriosHijos(objItem, sRutaDirectorio);
            }
        }
        private static void CrearDirectoriosHijos(UltraTreeNode objUltraTreeNode, string sRutaDirectorio)
        {
            string sRutaDirectorioHijo;
            foreach (UltraTreeNode objItem in objUltraTreeNode.Nodes)
            {
                sRutaDirectorioHijo = TraducirTexto(sRutaDirectorio + "\\" + objItem.Text.Replace("\\", "_"));
                System.IO.Directory.CreateDirectory(sRutaDirectorioHijo);
                CrearDirectoriosHijos(objItem, sRutaDirectorioHijo);
            }
        }
        /// <summary>
        /// The root row gets a code one above the highest existing CodComboMod and parent 0; that
        /// code becomes the parent of every top-level node.
        /// </summary>
        public static void ConstruirTablaComboModulos(UltraTree objUltraTree, string sNombre)
        {
            string sSQL;
            int iCodigo;
            sSQL = "SELECT CodComboMod FROM ComboModulos ORDER BY CodComboMod DESC";
            iCodigo = BBDDOrathor.GetConexionWebIncidencias().ExecuteInt(sSQL) + 1;
            sSQL = "INSERT INTO ComboModulos VALUES (" +
                BBDDOrathor.GetConexionWebIncidencias().SQL.TratarNumeroNonQuery(iCodigo) + "," +
                BBDDOrathor.GetConexionWebIncidencias().SQL.TratarNumeroNonQuery(0) + "," +
                BBDDOrathor.GetConexionWebIncidencias().SQL.TratarCadena(sNombre) + ")";
            BBDDOrathor.GetConexionWebIncidencias().ExecuteNonQuery(sSQL);
            foreach (UltraTreeNode objUltraTreeNode in objUltraTree.Nodes)
            {
                ConstruirHijosTablaComboModulos(objUltraTreeNode, iCodigo);
            }
        }
        /// <summary>
        /// Each call reads the highest code again, so codes follow depth-first order. With top
        /// nodes A (child A1) and B, and 9 as the highest code, the rows are root 10, A 11, A1 12,
        /// B 13.
        /// </summary>
        private static void ConstruirHijosTablaComboModulos(UltraTreeNode objUltraTreeNode, int iCodPadre)
        {
            string sSQL;
            int iCodigo;

            sSQL = "SELECT CodComboMod FROM ComboModulos ORDER BY CodComboMod DESC";
            iCodigo = BBDDOrathor.GetConexionWebIncidencias().ExecuteInt(sSQL) + 1;
            sSQL = "INSERT INTO ComboModulos VALUES (" +
                BBDDOrathor.GetConexionWebIncidencias().SQL.TratarNumeroNonQuery(iCodigo) + "," +
                BBDDOrathor.GetConexionWebIncidencias().SQL.TratarNumeroNonQuery(iCodPadre) + "," +
                BBDDOrathor.GetConexionWebIncidencias().SQL.TratarCadena(objUltraTreeNode.Text) + ")";
            BBDDOrathor.GetConexionWebIncidencias().ExecuteNonQuery(sSQL);
            foreach (UltraTreeNode objItem in objUltraTreeNode.Nodes)
            {
                ConstruirHijosTablaComboModulos((UltraTreeNode)objItem, iCodigo);
            }
        }

        /// <summary>
        /// Replacements run before ToLower, so only lowercase accented letters are mapped, and an
        /// uppercase "Á" ends up as "á". Colons and backslashes are kept, so the drive and the
        /// separators survive.
        /// </summary>
        private static string TraducirTexto(string sTexto)
        {
            sTexto = sTexto.Replace("/", "_");
            sTexto = sTexto.Replace(".", "_");
            sTexto = sTexto.Replace(" ", "_");
            sTexto = sTexto.Replace("á", "a");
            sTexto = sTexto.Replace("é", "e");
            sTexto = sTexto.Replace("í", "i");
            sTexto = sTexto.Replace("ó", "o");
            sTexto = sTexto.Replace("ú", "u");
            sTexto = sTexto.Replace("ü", "u");
            sTexto = sTexto.Replace("ñ", "n");
            sTexto = sTexto.ToLower();
            return sTexto;
        }
    }
}
