/*
 * Loads lists of contact file rows from CRMCONTACTOSARCHIVOS. Each public read method builds a
 * select and hands it to the base read, which calls back into load, so every returned row becomes
 * a CrmContactosArchivosDataBase added to the container. One search matches a text against five
 * columns, ignoring case and Spanish accents, and truncate empties the whole table.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM 
{
    public class CrmContactosArchivosDataBaseContainer : GenericDataBaseContainer
    {
        //Builder
        public CrmContactosArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        //Methods
        public override void read() 
        {
            String sql = "select * from CRMCONTACTOSARCHIVOS";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from CRMCONTACTOSARCHIVOS";
            // An empty text adds no where clause and returns every row, and a null text throws at
            // Length. Both sides are uppercased and their accented capitals mapped to plain
            // letters, so "camión" matches "CAMION". The five conditions are joined with or, so a
            // match in any one column is enough.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // With rows at zero or below, selectTopRows is not called and no row limit is applied.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        public void readByCodContacto(long idContacto)
        {
            String sql = "select * from CRMCONTACTOSARCHIVOS where IDCONTACTO = " + NumberUtil.toString(idContacto);
            read(sql);
        }

        public void readByIdContactoAndTipo(long idContacto, string tipo) 
        {
            // The column list leaves out ARCHIVO, so file bytes are not fetched; the catch around
            // the BLOB read in the element's load lets these rows load anyway.
            String sql = "select IDCONTACTO,IDARCHIVO,TIPO,NOMBRE,DESCRIPCION,IDTIPOARCHIVO,FECHAALTA,PORDEFECTO,SIZE_KB, USUARIO " +
                            "from CRMCONTACTOSARCHIVOS where IDCONTACTO = " + NumberUtil.toString(idContacto) + 
                            " and TIPO ='" + Converter.fixString(tipo) + "'";
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each element gets this container's dataBaseAccess, so it can later be written,
            // updated or deleted through the same access object.
            while (reader.Read())
            {
                CrmContactosArchivosDataBase g = new CrmContactosArchivosDataBase(dataBaseAccess);
                g.load(reader);
                Add(g);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table CRMCONTACTOSARCHIVOS";
            truncate(sql);
        }
    }
}
