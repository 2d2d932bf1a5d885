/*
 * Maps rows of the planctas table to objects and back, building each SQL statement as a string.
 * PlanCtasDataBase holds one row of eleven columns, keyed by EMIBCOD, EjCod and CtaCod through
 * getWhereCondition. It also offers two existence checks that scan the whole table by the integer
 * columns CtaTCli and CtaTPro. PlanCtasDataBaseContainer fills itself with one element per
 * selected row, and it can delete every account of a company and year. Its readByDesc does accent-
 * and case-insensitive matching on code and description. getDataPlanCuentas only returns an
 * ordered select with aliased columns; it does not run it.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Contabilidad
{
    //----------------------------------------------------------------------------------
    // PlanCtasDataBase - DataBase Access
    //----------------------------------------------------------------------------------

    public class PlanCtasDataBase : GenericDataBaseElement
    {

        /// <summary>
        /// EMIBCOD, EjCod and CtaCod are the key. The three trailing integers are ordinary columns,
        /// and CtaTCli and CtaTPro are also the columns the table-wide existence checks test.
        /// </summary>
        private String EMIBCOD;
        private String EjCod;
        private String CtaCod;
        private String CtaDes;
        private String CtaAna;
        private String CtaPre;
        private String CtaCos;
        private String CtaITip;
        private int CtaTCli;
        private int CtaTPro;
        private int CtaTBan;

        public PlanCtasDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            String sql = "select * from planctas where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from planctas where " + getWhereCondition();
            return exists(sql);
        }

        public bool exists(int codCliente)
        {
            // Unlike the key-based exists, this check ignores company and year. Any row anywhere
            // in planctas whose CtaTCli equals codCliente makes it true.
            String sql = "select * from planctas where CtaTCli = "+NumberUtil.toString(codCliente);
            return exists(sql);
        }

        public bool existsByProveedor(int codProveedor)
        {
            // This is the same table-wide check, made on CtaTPro instead of CtaTCli.
            String sql = "select * from planctas where CtaTPro = " + NumberUtil.toString(codProveedor);
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            EjCod = reader.GetString("EjCod");
            CtaCod = reader.GetString("CtaCod");
            CtaDes = reader.GetString("CtaDes");
            CtaAna = reader.GetString("CtaAna");
            CtaPre = reader.GetString("CtaPre");
            CtaCos = reader.GetString("CtaCos");
            CtaITip = reader.GetString("CtaITip");
            CtaTCli = reader.GetInt32("CtaTCli");
            CtaTPro = reader.GetInt32("CtaTPro");
            CtaTBan = reader.GetInt32("CtaTBan");
        }

        public override void write()
        {
            // The eight text columns are quoted after Converter.fixString. CtaTCli, CtaTPro and
            // CtaTBan go in as unquoted numbers from NumberUtil.toString.
            String sql = "insert into planctas(EMIBCOD,EjCod,CtaCod,CtaDes,CtaAna,CtaPre,CtaCos,CtaITip,CtaTCli,CtaTPro,CtaTBan) values (" +
                "'" + Converter.fixString(EMIBCOD) + "'," +
                "'" + Converter.fixString(EjCod) + "'," +
                "'" + Converter.fixString(CtaCod) + "'," +
                "'" + Converter.fixString(CtaDes) + "'," +
                "'" + Converter.fixString(CtaAna) + "'," +
                "'" + Converter.fixString(CtaPre) + "'," +
                "'" + Converter.fixString(CtaCos) + "'," +
                "'" + Converter.fixString(CtaITip) + "'," +
                NumberUtil.toString(CtaTCli) + "," +
                NumberUtil.toString(CtaTPro) + "," +
                NumberUtil.toString(CtaTBan) + ")";
            write(sql);
        }

        public override void update()
        {
            // All columns, keys included, are rewritten, but the where clause is built from the
            // same fields. Changing EMIBCOD, EjCod or CtaCod before update therefore targets the
            // row that already carries the new key.
            String sql = "update planctas set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
                    ", EjCod = '" + Converter.fixString(EjCod) + "'" +
                    ", CtaCod = '" + Converter.fixString(CtaCod) + "'" +
                    ", CtaDes = '" + Converter.fixString(CtaDes) + "'" +
                    ", CtaAna = '" + Converter.fixString(CtaAna) + "'" +
                    ", CtaPre = '" + Converter.fixString(CtaPre) + "'" +
                    ", CtaCos = '" + Converter.fixString(CtaCos) + "'" +
                    ", CtaITip = '" + Converter.fixString(CtaITip) + "'" +
                    ", CtaTCli = " + NumberUtil.toString(CtaTCli) +
                    ", CtaTPro = " + NumberUtil.toString(CtaTPro) +
                    ", CtaTBan = " + NumberUtil.toString(CtaTBan) +
                    " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from planctas where " + getWhereCondition();
            delete(sql);
        }

        public string getWhereCondition()
        {
            // All three key parts are compared as quoted text, so CtaCod must match exactly,
            // including any leading zeros.
            String where = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
                    " and EjCod = '" + Converter.fixString(EjCod) + "'" +
                    " and CtaCod = '" + Converter.fixString(CtaCod) + "'";
            return where;
        }

        public void setEMIBCOD(String EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;
        }

        public void setEjCod(String EjCod)
        {
            this.EjCod = EjCod;
        }

        public void setCtaCod(String CtaCod)
        {
            this.CtaCod = CtaCod;
        }

        public void setCtaDes(String CtaDes)
        {
            this.CtaDes = CtaDes;
        }

        public void setCtaAna(String CtaAna)
        {
            this.CtaAna = CtaAna;
        }

        public void setCtaPre(String CtaPre)
        {
            this.CtaPre = CtaPre;
        }

        public void setCtaCos(String CtaCos)
        {
            this.CtaCos = CtaCos;
        }

        public void setCtaITip(String CtaITip)
        {
            this.CtaITip = CtaITip;
        }

        public void setCtaTCli(int CtaTCli)
        {
            this.CtaTCli = CtaTCli;
        }

        public void setCtaTPro(int CtaTPro)
        {
            this.CtaTPro = CtaTPro;
        }

        public void setCtaTBan(int CtaTBan)
        {
            this.CtaTBan = CtaTBan;
        }

        public String getEMIBCOD()
        {
            return EMIBCOD;
        }

        public String getEjCod()
        {
            return EjCod;
        }

        public String getCtaCod()
        {
            return CtaCod;
        }

        public String getCtaDes()
        {
            return CtaDes;
        }

        public String getCtaAna()
        {
            return CtaAna;
        }

        public String getCtaPre()
        {
            return CtaPre;
        }

        public String getCtaCos()
        {
            return CtaCos;
        }

        public String getCtaITip()
        {
            return CtaITip;
        }

        public int getCtaTCli()
        {
            return CtaTCli;
        }

        public int getCtaTPro()
        {
            return CtaTPro;
        }

        public int getCtaTBan()
        {
            return CtaTBan;
        }
    }

    //----------------------------------------------------------------------------------
    // PlanCtasDataBaseContainer - DataBase Access
    //----------------------------------------------------------------------------------

    public class PlanCtasDataBaseContainer : GenericDataBaseContainer
    {
        public PlanCtasDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sql = "select * from planctas";
            read(sql);
        }

        public void readByDesc(String empresa, String ejercicio, String searchText, int rows)
        {
            String sql = "select * from planctas";
            
            // When empresa, ejercicio and searchText are all empty, no where clause is added and
            // every account is read.
            if (empresa.Length > 0 || ejercicio.Length > 0 || searchText.Length > 0)
            {
                // The company and year filter applies only when both values are given. If just one
                // of them is non-empty, the else branch runs and that value is not used at all.
                if (empresa.Length > 0 && ejercicio.Length > 0)
                {
                    sql = sql + " where EMIBCOD = '" + Converter.fixString(empresa) + "'";
                    sql = sql + " and EjCod = '" + Converter.fixString(ejercicio) + "' and ";
                }
                else
                {
                    // Both sides are upper-cased and the accented capitals and Ñ are mapped to
                    // plain letters. Searching for nómina becomes NOMINA, so it matches a value
                    // containing Nomina. The surrounding % signs make this a contains match, not a
                    // prefix match.
                    sql = sql + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                    sql = sql + " or translate(upper(EjCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
                }
                // This opening parenthesis groups the six account-column tests. In the first
                // branch the group is joined by and, so a row must be in the company and year and
                // also match one test. In the second branch it is joined by or. An empty
                // searchText turns the first test into like '%%', which leaves only the company
                // and year filter in effect.
                sql = sql + " (translate(upper(CtaCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(CtaDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                // Unlike CtaCod and CtaDes, these four columns use a plain prefix like, without
                // upper or translate, so case and accents must match as stored.
                sql = sql + " or CtaAna like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CtaPre like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CtaCos like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CtaITip like '" + Converter.fixString(searchText) + "%')";
            }

            // Zero or a negative rows leaves the result unlimited. A positive value is applied
            // through DBFormatter.selectTopRows after the where clause has been built.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public void deletePlanCtas(String codEmpresa, String codEjercicio) 
        {
            // This removes every account that belongs to one company and year in a single
            // statement.
            String sql = "delete from planctas where " +
                "EMIBCOD = '" + Converter.fixString(codEmpresa) + "' and " +
                "EjCod = '" + Converter.fixString(codEjercicio) + "' " ;
            delete(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // One PlanCtasDataBase is created per row, sharing this dataBaseAccess, filled by the
            // element's own load and added in reader order.
            while (reader.Read())
            {
                PlanCtasDataBase db = new PlanCtasDataBase(dataBaseAccess);
                db.load(reader);
                Add(db);
            }
        }

        public override void truncate()
        {
            // This empties planctas for all companies and years.
            String sql = "truncate table planctas";
            truncate(sql);
        }

        public void readPlanCtasEmpresaEjercicio(String codEmpresa, String codEjecicio) 
        {
            // The rows come back filtered by company and year with no order by, so their order is
            // whatever the database returns.
            String sql = "select * from planctas where EMIBCOD = '" + Converter.fixString(codEmpresa) + "' and EjCod = '" + Converter.fixString(codEjecicio) + "'";
            read(sql);
        }

        public string getDataPlanCuentas(String codempresa, String ejercicio)
        {
            // The columns are renamed to readable aliases and the SQL text is returned to the
            // caller, not executed here.
            String sql = "SELECT EMIBCOD AS EMPRESA, EJCOD AS EJERCICIO, CTACOD AS CUENTA, CTADES AS DESCRIPCION, CTAITIP AS TIPO, CTATCLI AS CLIENTE, CTATPRO AS PROVEEDOR, CTATBAN AS BANCO FROM PLANCTAS ";

            // WHERE is added only when at least one filter is non-empty. The three branches below
            // then add the matching condition.
            if (codempresa != string.Empty || ejercicio != string.Empty)
            {
                sql = sql + "WHERE ";
            }

            // With empresa A and an empty ejercicio, the middle branch produces WHERE EMIBCOD =
            // 'A'. With both empty, no WHERE is added and every account is selected.
            if (codempresa != string.Empty && ejercicio != string.Empty)
            {
                sql = sql + "EMIBCOD = '" + Converter.fixString(codempresa) + "' AND EJCOD = '" + Converter.fixString(ejercicio) + "'";
            }
            else if (codempresa != string.Empty && ejercicio == string.Empty)
            {
                sql = sql + "EMIBCOD = '" + Converter.fixString(codempresa) + "'";
            }
            else if (codempresa == string.Empty && ejercicio != string.Empty)
            {
                sql = sql + "EJCOD = '" + Converter.fixString(ejercicio) + "'";
            }
            // Sorting by company, year and account code groups each chart of accounts together in
            // code order.
            sql = sql + " ORDER BY EMIBCOD, EJCOD, CTACOD ";
            return sql;
        }
    }
}
