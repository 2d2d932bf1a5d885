using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Representa el asistente de base de datos de Unidades de una obra.
    /// </summary>
    public class UnidadesDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Crea una asistente de base de datos de Unidades de una obra.
        /// </summary>
        /// <param name="dataBaseAccess">Acceso a la base de datos con la que crear la asistente.</param>
        public UnidadesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

         /// <summary>
        /// Realiza una consulta de los datos de la tabla de Unidades de una obra.
        /// </summary>
        public override void read()
        {
            // Reads the whole table with no limit.
            string sSql = "select * from unidades";
            read(sSql);
        }

        /// <summary>
        /// Realiza una consulta de los datos de la tabla de Unidades de una obra buscando por el código o descripción de la obra.
        /// </summary>
        /// <param name="searchText">Cadena por la que buscar.</param>
        /// <param name="rows">Maximo numero de filas que devuelve.</param>
        public void readByDesc(string searchText, int rows)
        {
            string sSql = "select * from unidades";
            
            // Unlike the accent-folding searches elsewhere, this is a plain prefix match (% only
            // at the end), so case and accents must match as stored. A null searchText throws on
            // Length.
            if (searchText.Length > 0)
            {
                sSql += " where ObrCod like '" + Converter.fixString(searchText) + "%'";
                sSql += " or TPreCod like '" + Converter.fixString(searchText) + "%'";
                sSql += " or CapCod like '" + Converter.fixString(searchText) + "%'";
                sSql += " or ParDesCod like '" + Converter.fixString(searchText) + "%'";
                sSql += " or MedDes like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                // Zero or a negative value leaves the result uncapped.
                sSql = DBFormatter.selectTopRows(sSql, rows);
            }
            read(sSql);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Each row becomes its own UnidadesDataBase, appended in reader order.
                UnidadesDataBase item = new UnidadesDataBase(dataBaseAccess);
                item.load(reader);
                Add(item);
            }
        }

        public override void truncate()
        {
            string sSql = "truncate table unidades";
            truncate(sSql);
        }

        /// <summary>
        /// Realiza la consulta del total de todos los datos de la unidad.
        /// </summary>
        /// <param name="sObrCod">Código de obra.</param>
        /// <param name="sTPreCod">tipo de precio.</param>
        /// <param name="sCapCod">Código de Capitulo.</param>
        /// <param name="iParDesCon">Contador de descompuestos.</param>
        /// <param name="sParDesCod">Código de descompuesto.</param>
        public decimal getTotalesUnidadesMedicionDescompuesto(string sObrCod, string sTPreCod, string sCapCod, int iParDesCon, string sParDesCod)
        {
            // Stays zero when the query yields no row.
            decimal dReturn = new decimal(0);

            // The filter omits MedLNum, so all measurement lines of one descompuesto are added
            // together. For example, lines (2, 1.5, 4, 1) and (1, 1, 3, 2) give 12 + 6 = 18.
            string sSql = "select sum(MedUni * MedAlt * MedLon * MedLat) as SUMA from unidades where ";
            sSql += "ObrCod = '" + Converter.fixString(sObrCod) + "' and ";
            sSql += "TPreCod = '" + Converter.fixString(sTPreCod) + "' and ";
            sSql += "CapCod = '" + Converter.fixString(sCapCod) + "' and ";
            sSql += "ParDesCon = " + NumberUtil.toString(iParDesCon) + " and ";
            sSql += "ParDesCod = '" + Converter.fixString(sParDesCod) + "'";

            NotNullDataReader reader = null;

            // Any failure, including in executeQuery, is rethrown as PersistenceException with the
            // original exception attached.
            try
            {
                reader = dataBaseAccess.executeQuery(sSql);
                if (reader.Read())
                {
                    dReturn = reader.GetDecimal("SUMA");
                }
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getTotalesDescompuesto> : " + e.Message, e);
            }
            finally
            {
                // The reader is closed on success and on failure. The null check covers a failure
                // before the reader was obtained.
                if (reader != null) reader.Close();
            }

            return dReturn;
        }

        /// <summary>
        /// Realiza una consulta de la unidad del descompuesto.
        /// </summary>
        /// <param name="sObrCod">Código de obra.</param>
        /// <param name="sTPreCod">tipo de precio.</param>
        /// <param name="sCapCod">Código de Capitulo.</param>
        /// <param name="iParDesCon">Contador de descompuestos.</param>
        /// <param name="sParDesCod">Código de descompuesto.</param>
        public void readUnidadesMedicionDescompuesto(string sObrCod, string sTPreCod, string sCapCod, int iParDesCon, string sParDesCod)
        {
            // This filter matches getTotalesUnidadesMedicionDescompuesto, so the lines read are
            // exactly the ones that total sums.
            string sSql = "select * from unidades where ";
            sSql += "ObrCod = '" + Converter.fixString(sObrCod) + "' and ";
            sSql += "TPreCod = '" + Converter.fixString(sTPreCod) + "' and ";
            sSql += "CapCod = '" + Converter.fixString(sCapCod) + "' and ";
            sSql += "ParDesCon = " + NumberUtil.toString(iParDesCon) + " and ";
            sSql += "ParDesCod = '" + Converter.fixString(sParDesCod) + "'";
            read(sSql);
        }

        /// <summary>
        /// Elimina las unidades de medición de una obra y tipo de precio.
        /// </summary>
        /// <param name="sObrCod">Código de obra.</param>
        /// <param name="sTpreCod">tipo de precio.</param>
        public void delete(string sObrCod, string sTpreCod)
        {
            // Removes every line of the obra for that price type, across all chapters and
            // descompuestos.
            string sSql = "DELETE FROM unidades WHERE ObrCod = '" + Converter.fixString(sObrCod) + "' AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";
            delete(sSql);
        }

        /// <summary>
        /// Elimina las unidades de medición leídas en el contenedor.
        /// </summary>
        public void delete()
        {
            // Issues one delete per loaded element, each using its own six-part key. The elements
            // stay in the container afterwards.
            foreach (UnidadesDataBase unidad in this)
            {
                unidad.delete();
            }
        }
    }
}
