/*
 * Loads rows of pardesc3 into the list: all of them, those of one PardesCod, or those that name
 * one ParUniCod, the last two under a given ObrCod and TPreCod. getUnitariosDescompuesto instead
 * returns a joined table of strings and leaves the list alone. delete and truncate only run
 * statements, so elements already in the list stay as they are.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Container holding one Pardesc3DataBase per row of the pardesc3 table (unitarios of each
    /// descompuesto of a budget).
    /// </summary>
    public class Pardesc3DataBaseContainer : GenericDataBaseContainer
    {
        public Pardesc3DataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        public override void read()
        {
            read("select * from pardesc3");
        }

        /// <summary>
        /// The unitarios of one descompuesto.
        /// </summary>
        public void readUnitarios(string sObrCod, string sTPreCod, string sParDesCod)
        {
            read("select * from pardesc3 where ObrCod = :ObrCod and TPreCod = :TPreCod and PardesCod = :PardesCod",
                new Dictionary<string, object> { { ":ObrCod", sObrCod }, { ":TPreCod", sTPreCod }, { ":PardesCod", sParDesCod } });
        }

        /// <summary>
        /// The descompuestos that use one unitario.
        /// </summary>
        public void readReferenciasUnitario(string sObrCod, string sTPreCod, string sParUniCod)
        {
            // The reverse of readUnitarios: it filters by ParUniCod, so the elements found carry
            // the PardesCod values that link to that code.
            read("select * from pardesc3 where ObrCod = :ObrCod and TPreCod = :TPreCod and ParUniCod = :ParUniCod",
                new Dictionary<string, object> { { ":ObrCod", sObrCod }, { ":TPreCod", sTPreCod }, { ":ParUniCod", sParUniCod } });
        }

        /// <summary>
        /// One row per unitario of the descompuesto: code, description, type, cost price, units.
        /// </summary>
        public string[][] getUnitariosDescompuesto(string codObra, string codPresupuesto, string codDescompuesto)
        {
            ArrayList filas = new ArrayList();
            NotNullDataReader reader = null;
            try
            {
                // The inner join drops pardesc3 rows that have no parunit row with the same
                // ObrCod, TPreCod and ParUniCod; ordering by ParUniCod gives a stable row order.
                string query = "select pardesc3.ParUniCod, parunit.ParUniDes, parunit.ParUniTip, parunit.ParUniPc, pardesc3.PardUniUni" +
                    " from pardesc3 inner join parunit on (pardesc3.ObrCod = parunit.ObrCod and pardesc3.TPreCod = parunit.TPreCod" +
                    " and pardesc3.ParUniCod = parunit.ParUniCod)" +
                    " where pardesc3.ObrCod = :ObrCod and pardesc3.TPreCod = :TPreCod and pardesc3.PardesCod = :PardesCod" +
                    " order by pardesc3.ParUniCod";
                reader = dataBaseAccess.executeQuery(query, true,
                    new Dictionary<string, object> { { ":ObrCod", codObra }, { ":TPreCod", codPresupuesto }, { ":PardesCod", codDescompuesto } });
                while (reader.Read())
                {
                    // Columns are taken by position, so the slots follow the select list: 0
                    // ParUniCod, 1 ParUniDes, 2 ParUniTip, 3 ParUniPc, 4 PardUniUni; reordering
                    // the select changes what each slot holds.
                    string[] fila = new string[5];
                    fila[0] = reader.GetString(0);
                    fila[1] = reader.GetString(1);
                    fila[2] = reader.GetString(2);
                    // Decimal.ToString uses the current culture, so 12.5 may come out as "12,5";
                    // code parsing these strings must use the same culture.
                    fila[3] = reader.GetDecimal(3).ToString();
                    fila[4] = reader.GetDecimal(4).ToString();
                    filas.Add(fila);
                }
                // With no matching rows the result is an empty array, not null.
                return (string[][])filas.ToArray(typeof(string[]));
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getUnitariosDescompuesto> : " + e.Message, e);
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Pardesc3DataBase dataBase = new Pardesc3DataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }

        public override void truncate()
        {
            // Overrides the base truncate(), which otherwise throws; the statement runs through
            // the protected truncate(sql), which labels any failure "truncate".
            truncate("truncate table pardesc3");
        }

        /// <summary>
        /// Removes every unitario link of one site and budget type in one statement.
        /// </summary>
        public void delete(string sObrCod, string sTpreCod)
        {
            // Matches on ObrCod and TPreCod only, so every row under them is removed whatever its
            // PardesCod or ParUniCod; the affected row count is discarded.
            delete("DELETE FROM pardesc3 WHERE ObrCod = :ObrCod AND TPreCod = :TPreCod",
                new Dictionary<string, object> { { ":ObrCod", sObrCod }, { ":TPreCod", sTpreCod } });
        }
    }
}
