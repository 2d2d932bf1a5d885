using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.CRM
{
    //Clase que permite consultar un conjunto de registros de la tabla de base de datos CrmCuentasTipos, como para consutlar todos los registros, registros
    //según unos valores dados, etc.. De manera automática o ad-hoc.
    public class CrmCuentasTiposDataBaseContainer : GenericDataBaseContainer
    {
        //Constructor de la clase CrmCuentasTiposDataBaseContainer
        //Se le pasa como parámetro un objeto de la clase DataBaseAccess, que dependerá del proveedor utilizado
        //(MySQL, Oracle, etc..), que permitirá ejecutar las sentencias SQL invocadas.
        public CrmCuentasTiposDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        //Método que permite recuperar todos los registros de la tabla CrmCuentasTipos
        public override void read()
        {
            string sql = "select * from CRMCUENTASTIPOS";
            base.read(sql);
        }

        /// <summary>
        /// The two filters are joined by OR, and an empty value matches every row with "%%", so an
        /// empty codigo returns the whole table.
        /// </summary>
        public void readByFilter(string codigo, string descripcion)
        {
          string sql ="select * from CRMCUENTASTIPOS ";
          sql += " where translate(upper(IDCUENTATIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(codigo) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
          sql += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
          base.read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                CrmCuentasTiposDataBase dataBase = new CrmCuentasTiposDataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }
        /// <summary>
        /// Counts types that are active ('S') or inactive ('N'), optionally filtered by name. It
        /// uses the same filter as readTiposByFiltroAndEstadoPagination, so keep both in step.
        /// </summary>
        public int countTiposByFiltroAndEstado(string searchText, bool activo)
        {
            string sql = "select count(*) as total from CRMCUENTASTIPOS ";
            if(activo)
            {
                sql += " WHERE ACTIVO = 'S' ";
            }
            else
            {
                sql += " WHERE ACTIVO = 'N' ";
            }

            if(searchText.Length > 0)
            {
                sql += " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            return readInt(sql, "total");
        }
        public void readTiposByFiltroAndEstadoPagination(string searchText,bool activo, int begin, int end)
        {
            string sql = " select * from CRMCUENTASTIPOS ";

            if (activo)
            {
                sql += " WHERE ACTIVO = 'S' ";
            }
            else
            {
                sql += " WHERE ACTIVO = 'N' ";
            }

            if (searchText.Length > 0)
            {
                sql += " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A fixed order keeps pages stable between calls.
            sql += " ORDER BY NOMBRE ";

            // Si es -1, siginifica que quiero devolver todos los registros
            if (end == -1)
            {
                base.read(sql);
            }
            else
            {
                base.readPagination(sql, begin, end);
            
            }
        }
        public override void truncate()
        {
            // Removes every account type at once.
            string sql = "truncate table CRMCUENTASTIPOS";
            base.truncate(sql);
        }
    }
}
