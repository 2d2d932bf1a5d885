/*
 * Loads intmora rows into this container as IntMoraDataBase elements and finds the INTMPOR value
 * in force today. The read methods pass SQL to the inherited read(string), and the load override
 * lets each element map its own columns. getImporteVigente runs its own query through
 * dataBaseAccess, closing the reader in finally and wrapping failures in PersistenceException.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class IntMoraDataBaseContainer: GenericDataBaseContainer
    {
        public IntMoraDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        public override void read()
        {
          string sql = "select * from intmora";
          read(sql);
        }

        //Devuelve una consulta de las filas que contienen en alguno de sus campos el texto de búsqueda
        public void readByDesc(string searchText, int rows)
        {
          string sql = "select * from intmora";
          if (searchText.Length > 0)
          {
          }

          if (rows > 0)
          {
            // A positive rows value caps the result; otherwise all rows are read.
            sql = DBFormatter.selectTopRows(sql, rows);
          }

          read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
          while (reader.Read())
          {
            IntMoraDataBase element = new IntMoraDataBase(dataBaseAccess);
            element.load(reader);
            Add(element);
          }
        }

        public override void truncate()
        {
          string sql = "truncate table intmora";
          truncate(sql);
        }

        public decimal getImporteVigente()
        {
            NotNullDataReader dataReader = null;
            decimal ret = -1;
            // The local date is written as day/month/year without zero padding and compared by the
            // database as a string literal.
            string fecha = DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year;
            try
            {
                // Keeps periods that started on or before today and end today or later, or whose
                // end is '01/01/0001', which the query treats as open. Rows are ordered by start
                // ascending, then end descending.
                string sql = "select INTMPOR from IntMora Where INTMFDES <= '" + fecha + "' and (INTMFHAS  >= '" + fecha + "' or   INTMFHAS = '01/01/0001' )order by INTMFDES, INTMFHAS desc ";

                dataReader = dataBaseAccess.executeQuery(sql);

                // Each row overwrites ret, so the last row wins: the latest start, and among equal
                // starts the smallest INTMFHAS. With no match, -1 is returned.
                while (dataReader.Read())
                {
                    ret = dataReader.GetDecimal(0);
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getImporteVigente> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getImporteVigente> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getImporteVigente> : " + e.Message, e);
            }
            finally
            {
                // cerramos el dataReader, si es que no esta cerrado ya
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
            return ret;
        }
    }
}
