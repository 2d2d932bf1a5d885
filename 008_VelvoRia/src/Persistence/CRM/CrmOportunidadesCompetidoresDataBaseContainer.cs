/*
 * Loads rows of the CRMOPORTUNIDADESCOMPETIDORES table into this container. It can load all rows,
 * the rows of one opportunity version, or rows whose text columns match a search term. Each public
 * reader builds a select string and hands it to an inherited read, readPagination or readInt call.
 * load turns every row of a data reader into a CrmOportunidadesCompetidoresDataBase element and
 * adds it. The three filtered queries repeat the same where clause, so countByFilter counts
 * exactly the rows that readByFilterAndPagination pages through for the same text.
 */
using System;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesCompetidoresDataBaseContainer : GenericDataBaseContainer
    {
        public CrmOportunidadesCompetidoresDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from CRMOPORTUNIDADESCOMPETIDORES";
            this.read(sql);

        }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from CRMOPORTUNIDADESCOMPETIDORES";

            // Both sides are upper-cased and translate maps Á,É,Í,Ó,Ú,Ü,Ñ to A,E,I,O,U,U,N, so
            // matching ignores case and accents: "acción" becomes "ACCION" and matches a stored
            // "Accion". The three column conditions are joined with or. An empty text adds no
            // where clause, and a null one throws on Length.
            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(IDMONEDAOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(ADJUDICADO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A limit is applied only for a positive rows value; zero or negative reads every
            // matching row.
            if (rows > 0)
            {
                sql = Persistence.Util.DBFormatter.selectTopRows(sql, rows);
            }
            this.read(sql);
        }

        public int countByFilter(string searchText)
        {
            // The count is aliased cantidad because that is the column name readInt is told to
            // read.
            string sql = "select count(*) as cantidad from CRMOPORTUNIDADESCOMPETIDORES";

            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(IDMONEDAOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(ADJUDICADO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            return this.readInt(sql, "cantidad");
        }

        /// <summary>
        /// Uses the same filter as countByFilter; begin and end go unchanged to readPagination.
        /// </summary>
        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string sql = "select * from CRMOPORTUNIDADESCOMPETIDORES";

            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(IDMONEDAOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(ADJUDICADO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            this.readPagination(sql, begin, end);
        }

        public void readByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            // Both the opportunity id and its version must match, so rows of other versions of the
            // same opportunity are left out.
            string sql = " select* from CRMOPORTUNIDADESCOMPETIDORES ";
            sql += "where IDOPORTUNIDAD = " + VelvoRia.Utils.NumberUtil.toString(idOportunidad) + " and IDOPORTUNIDADVERSION = " + VelvoRia.Utils.NumberUtil.toString(idOportunidadVersion)  ;
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Reads until the reader is exhausted, creating one element per row with this
            // container's dataBaseAccess and appending it in the order the query returns rows.
            while (reader.Read())
            {
                CrmOportunidadesCompetidoresDataBase item = new CrmOportunidadesCompetidoresDataBase(this.dataBaseAccess);					
                item.load(reader);
                this.Add(item); 
            }
        }

        public override void truncate()
        {
            string sql = "truncate table CRMOPORTUNIDADESCOMPETIDORES";
            this.truncate(sql);
        }


    }
}
