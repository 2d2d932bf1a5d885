/*
 * Fills a list of Net01UsuariosActivosDataBase elements from net01usuariosactivos: read takes
 * every row, readByDesc filters them, and load builds one element per reader row on the shared
 * dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.SistemaLicencias
{
    public class Net01UsuariosActivosDataBaseContainer : GenericDataBaseContainer
    {
        public Net01UsuariosActivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String sql = "select * from net01usuariosactivos";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from net01usuariosactivos";
            // Prefix match (text%) on five string columns joined by OR. Unlike the UserSg
            // searches, no ORDER BY is added, and an empty searchText leaves the query unfiltered
            // before the optional rows cap.
            if (searchText.Length > 0)
            {
                sql += " where NombreEquipoWindows like '" + Converter.fixString(searchText) + "%'";
                sql += " or NombreUsuarioWindows like '" + Converter.fixString(searchText) + "%'";
                sql += " or NombreUsuarioAplicacion like '" + Converter.fixString(searchText) + "%'";
                sql += " or Aplicacion like '" + Converter.fixString(searchText) + "%'";
                sql += " or MAC like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Reads until the reader is exhausted, and each element loads from the current row
            // before Add.
            while (reader.Read())
            {
                Net01UsuariosActivosDataBase net01UsuariosActivosDataBase = new Net01UsuariosActivosDataBase(dataBaseAccess);
                net01UsuariosActivosDataBase.load(reader);
                Add(net01UsuariosActivosDataBase);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table net01usuariosactivos";
            truncate(sql);
        }
    }
}
