/*
 * Reads and writes rows of wftareasadminlin, which hold template files kept under a task code and
 * a numeric id, through SQL built from the field values. In WfTareasAdminLinDataBase the id
 * together with the task code forms the key that getWhereCondition supplies to each single-row
 * statement. getNextId proposes the next free id for a task code. Saving takes two statements: the
 * plain columns first, then the template bytes through a bind parameter.
 * WfTareasAdminLinDataBaseContainer loads lists: every row, a search that ignores case and
 * accents, or every line belonging to a set of task codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Workflow.Tareas
{
    public class WfTareasAdminLinDataBase : GenericDataBaseElement
    {
        //Fields
        int WFT_Id;
        String WFT_CodigoTareaAdmin;
        String WFT_NombrePlantilla;
        byte[] WFT_Plantilla;
        String WFT_Comentario;

        //Constructor
        public WfTareasAdminLinDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        // Methods
        public bool read()
        {
            string sql = "select * from wftareasadminlin where " + getWhereCondition();

            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from wftareasadminlin where " + getWhereCondition();

            return exists(sql);
        }

        /// <summary>
        /// Copies the current row, including the template bytes read through GetBLOB. It does not
        /// call Read, so the reader must already be positioned.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.WFT_Id = reader.GetInt32("WFT_Id");
            this.WFT_CodigoTareaAdmin = reader.GetString("WFT_CodigoTareaAdmin");
            this.WFT_NombrePlantilla = reader.GetString("WFT_NombrePlantilla");
            this.WFT_Plantilla = reader.GetBLOB("WFT_Plantilla");
            this.WFT_Comentario = reader.GetString("WFT_Comentario");
        }

        public override void write()
        {
            // The insert leaves out WFT_Plantilla; the bytes follow in the second statement.
            string sql = "insert into wftareasadminlin(" +
                "WFT_Id" + "," +
                "WFT_CodigoTareaAdmin" + "," +
                "WFT_NombrePlantilla" + "," +
                "WFT_Comentario" +
                ") values (" +
                "" + NumberUtil.toString(this.WFT_Id) + "," +
                "'" + Converter.fixString(this.WFT_CodigoTareaAdmin) + "'" + "," +
                "'" + Converter.fixString(this.WFT_NombrePlantilla) + "'" + "," +
                "'" + Converter.fixString(this.WFT_Comentario) + "'" +
                ")";

            // The bytes go in the bound :WFT_Plantilla parameter. The where clause reuses the key,
            // so WFT_Id and the task code must stay as inserted.
            string sql_blob = "update wftareasadminlin set WFT_Plantilla=:WFT_Plantilla where " + getWhereCondition();
            Dictionary<string, byte[]> blobBytes = new Dictionary<string, byte[]>();
            blobBytes.Add(":WFT_Plantilla", WFT_Plantilla);

            //Escribir en la BBDD
            write(sql);
            // Must follow the insert, because the update needs the row to exist.
            update(sql_blob, blobBytes);
        }

        /// <summary>
        /// Numbers ids separately for each task code, returning the highest plus one. If a task has
        /// ids 1 and 4, the result is 5.
        /// </summary>
        public int getNextId(String codigoTareaAdmin)
        {
            NotNullDataReader reader = null;
            int nextNro = 1;
            try
            {
                String sql = "select MAX(WFT_Id) as MaxId from wftareasadminlin where " +
                             "WFT_CodigoTareaAdmin = '" + Converter.fixString(codigoTareaAdmin) + "'";
                reader = dataBaseAccess.executeQuery(sql);
                // MAX yields one row even when the task has no lines, so Read succeeds and the
                // value is NULL. What comes back then depends on GetInt32's handling of NULL; the
                // default 1 applies only if no row is returned.
                if (reader.Read())
                {
                    nextNro = reader.GetInt32("MaxId") + 1;
                }
            }
            catch (Exception e)
            {
                // Errors are rethrown as PersistenceException, with the method name in the message
                // and the original as inner exception.
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextId> : " + e.Message, e);
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return nextNro;
        }

        public override void update()
        {
            // WFT_Id is not in the set list, and the where clause uses the current fields.
            // Changing the id or the task code before calling this therefore targets a different
            // row instead of changing the key.
            string sql = "update wftareasadminlin set " +
                "WFT_CodigoTareaAdmin = '" + Converter.fixString(this.WFT_CodigoTareaAdmin) + "'" + "," +
                "WFT_NombrePlantilla = '" + Converter.fixString(this.WFT_NombrePlantilla) + "'" + "," +
                "WFT_Comentario = '" + Converter.fixString(this.WFT_Comentario) + "' " +
                "where " + getWhereCondition();

            string sql_blob = "update wftareasadminlin set WFT_Plantilla=:WFT_Plantilla where " + getWhereCondition();
            Dictionary<string, byte[]> blobBytes = new Dictionary<string, byte[]>();
            blobBytes.Add(":WFT_Plantilla", WFT_Plantilla);

            //Escribir en la BBDD
            update(sql);
            update(sql_blob, blobBytes);
        }

        public override void delete()
        {
            string sql = "delete from wftareasadminlin where " + getWhereCondition();

            delete(sql);
        }

        public bool Lock()
        {
            // Locks the row for the rest of the transaction. It fails at once, rather than
            // waiting, if the row is already locked.
            String sql = "select * from wftareasadminlin where " + getWhereCondition() + " for update nowait";

            return read(sql);
        }

        public string getWhereCondition()
        {
            // Both parts are needed, because getNextId numbers ids per task code, so the same id
            // can occur under different codes.
            String sWhere = "WFT_Id = " + NumberUtil.toString(this.WFT_Id) + " and WFT_CodigoTareaAdmin = '" + Converter.fixString(this.WFT_CodigoTareaAdmin) + "'";

            return sWhere;
        }

        // Setters methods
        public void setWFT_Id(int WFT_Id)
        {
            this.WFT_Id = WFT_Id;
        }

        public void setWFT_CodigoTareaAdmin(String WFT_CodigoTareaAdmin)
        {
            this.WFT_CodigoTareaAdmin = WFT_CodigoTareaAdmin;
        }

        public void setWFT_NombrePlantilla(String WFT_NombrePlantilla)
        {
            this.WFT_NombrePlantilla = WFT_NombrePlantilla;
        }

        public void setWFT_Plantilla(byte[] WFT_Plantilla)
        {
            this.WFT_Plantilla = WFT_Plantilla;
        }

        public void setWFT_Comentario(String WFT_Comentario)
        {
            this.WFT_Comentario = WFT_Comentario;
        }

        // Getterts methods
        public int getWFT_Id()
        {
            return (this.WFT_Id);
        }

        public String getWFT_CodigoTareaAdmin()
        {
            return (this.WFT_CodigoTareaAdmin);
        }

        public String getWFT_NombrePlantilla()
        {
            return this.WFT_NombrePlantilla;
        }

        public byte[] getWFT_Plantilla()
        {
            return this.WFT_Plantilla;
        }

        public String getWFT_Comentario()
        {
            return (this.WFT_Comentario);
        }
    }

    public class WfTareasAdminLinDataBaseContainer : GenericDataBaseContainer
    {
        //Constructor
        public WfTareasAdminLinDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sql = "select * from wftareasadminlin";

            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from wftareasadminlin";
            // An empty text returns every row, and a null text throws on Length.
            if (searchText.Length > 0)
            {
                // upper on both sides makes the match ignore case. translate then maps Á É Í Ó Ú Ü
                // Ñ to A E I O U U N, so accents don't matter either. The text is wrapped in %, so
                // it may appear anywhere: "canon" matches a value "Cañón", since both become
                // CANON.
                sql += " where translate(upper(WFT_CodigoTareaAdmin),'ÁÉÍÓÚÜÑ','AEIOUUN') " +
                       "like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sql += " or translate(upper(WFT_NombrePlantilla),'ÁÉÍÓÚÜÑ','AEIOUUN') " +
                       "like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sql += " or translate(upper(WFT_Comentario),'ÁÉÍÓÚÜÑ','AEIOUUN') " +
                       "like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            //Si he indicado nº de filas, obtener sólo n filas
            if (rows > 0)
            {
                // A positive count lets DBFormatter.selectTopRows rewrite the query with that row
                // count; zero or less keeps all matches.
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        public void readByTareasAdmins(List<String> tareas)
        {
            NotNullDataReader reader = null;
            try
            {
                // Builds an in list with one quoted entry per code and commas only between
                // entries, so ["A","B"] gives in ('A','B'). With an empty list the statement ends
                // in "in ()".
                String sql = "select * from wftareasadminlin where WFT_CodigoTareaAdmin in (";
                for (int i = 0; i < tareas.Count; i++)
                {
                    sql += "'" + Converter.fixString(tareas[i]) + "'";
                    if (i < tareas.Count - 1)
                    {
                        sql += ",";
                    }
                }
                sql += ")";

                // The query runs here and the reader goes straight to load, so closing it in
                // finally is this method's job.
                reader = dataBaseAccess.executeQuery(sql);
                load(reader);
            }
            catch (Exception e)
            {
                // Any failure, whether from building the list, running the query or loading rows,
                // is wrapped in PersistenceException.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readByTareasAdmins> : " + e.Message, e);
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        internal override void load(NotNullDataReader reader)
        {
            // Adds one element per row, in reader order, each sharing this container's database
            // access.
            while (reader.Read())
            {
                WfTareasAdminLinDataBase eDataBase = new WfTareasAdminLinDataBase(dataBaseAccess);
                eDataBase.load(reader);
                Add(eDataBase);
            }
        }

        public override void truncate()
        {
            // Empties the whole table, not only the rows this container holds.
            string sql = "truncate table wftareasadminlin";

            truncate(sql);
        }
    }
}
