/*
 * Maps one row of pardesc4 to fields, keyed by site, budget type, parent descompuesto and child
 * descompuesto; load fills the fields from a reader and the setters fill them by hand. read,
 * exists, Lock, update and delete all pair the key text from getWhereCondition with the values
 * from getWhereParameters, so all four key fields must be set before any of them is called. write
 * and update add the units and the order to a fresh copy of the key parameters. getMaxNum and
 * deleteByObra work on groups of rows rather than on this object's own key.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// One row of pardesc4: a descompuesto (ParDesCoH) placed under a parent descompuesto
    /// (ParDesCoP) of a site and budget type, with its units and order under that parent.
    /// </summary>
    public class Pardesc4DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// The four key columns; a row is selected only when all four match.
        /// </summary>
        private string ObrCod;
        private string TpreCod;
        private string ParDesCoP;
        private string ParDesCoH;
        /// <summary>
        /// Units of the child under its parent; written and updated, but never part of the key.
        /// </summary>
        private decimal ParDesUniH;
        /// <summary>
        /// Position among the children of one parent; readReferenciasPadre in the container sorts
        /// by it.
        /// </summary>
        private int ParDesOrden;

        public Pardesc4DataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        public bool read()
        {
            return read("select * from pardesc4 where " + getWhereCondition(), getWhereParameters());
        }

        public bool exists()
        {
            return exists("select * from pardesc4 where " + getWhereCondition(), getWhereParameters());
        }

        internal override void load(NotNullDataReader reader)
        {
            ObrCod = reader.GetString("ObrCod");
            // The column is TPreCod while the field is TpreCod; parameter names follow the column
            // spelling.
            TpreCod = reader.GetString("TPreCod");
            ParDesCoP = reader.GetString("ParDesCoP");
            ParDesCoH = reader.GetString("ParDesCoH");
            ParDesUniH = reader.GetDecimal("ParDesUniH");
            ParDesOrden = reader.GetInt32("ParDesOrden");
        }

        public override void write()
        {
            // getWhereParameters builds a new dictionary on each call, so adding the two value
            // entries here cannot leak into a later key lookup.
            Dictionary<string, object> parameters = getWhereParameters();
            parameters.Add(":ParDesUniH", ParDesUniH);
            parameters.Add(":ParDesOrden", ParDesOrden);
            // Each placeholder must match a dictionary key, leading colon included, or that value
            // is not bound.
            write("insert into pardesc4(ObrCod,TPreCod,ParDesCoP,ParDesCoH,ParDesUniH,ParDesOrden)" +
                " values (:ObrCod,:TPreCod,:ParDesCoP,:ParDesCoH,:ParDesUniH,:ParDesOrden)", parameters);
        }

        public override void update()
        {
            Dictionary<string, object> parameters = getWhereParameters();
            parameters.Add(":ParDesUniH", ParDesUniH);
            parameters.Add(":ParDesOrden", ParDesOrden);
            // Only units and order change. The WHERE uses the key fields as they stand now, so
            // after a key setter the statement targets the row with the new key.
            update("update pardesc4 set ParDesUniH = :ParDesUniH,ParDesOrden = :ParDesOrden where " + getWhereCondition(), parameters);
        }

        public override void delete()
        {
            delete("delete from pardesc4 where " + getWhereCondition(), getWhereParameters());
        }

        /// <summary>
        /// Locks the row for the current transaction, failing at once when another session holds
        /// it; false when no row matches.
        /// </summary>
        public bool Lock()
        {
            return read("select * from pardesc4 where " + getWhereCondition() + " for update nowait", getWhereParameters());
        }

        /// <summary>The key condition; its values come from getWhereParameters.</summary>
        public String getWhereCondition()
        {
            return "ObrCod = :ObrCod and TPreCod = :TPreCod and ParDesCoP = :ParDesCoP and ParDesCoH = :ParDesCoH";
        }

        public Dictionary<string, object> getWhereParameters()
        {
            // Keys carry the leading colon, matching the placeholders used by every statement of
            // this class.
            return new Dictionary<string, object> { { ":ObrCod", ObrCod }, { ":TPreCod", TpreCod }, { ":ParDesCoP", ParDesCoP }, { ":ParDesCoH", ParDesCoH } };
        }

        /// <summary>
        /// Highest order under this row's parent (0 when it has no children).
        /// </summary>
        public int getMaxNum()
        {
            // Uses only site, type and parent, so this row's own child code plays no part;
            // children ordered 1, 2 and 5 give 5.
            return getMaxNum(ObrCod, TpreCod, ParDesCoP);
        }

        public int getMaxNum(string sObrCod, string sTPreCod, string sParDesCoP)
        {
            // MAX covers every child of that parent; with no matching rows SQL's MAX yields null,
            // and readInt decides what that becomes.
            return readInt("SELECT MAX(ParDesOrden) AS MAXIMO FROM pardesc4 WHERE ObrCod = :ObrCod AND TPreCod = :TPreCod AND ParDesCoP = :ParDesCoP", "MAXIMO",
                new Dictionary<string, object> { { ":ObrCod", sObrCod }, { ":TPreCod", sTPreCod }, { ":ParDesCoP", sParDesCoP } });
        }

        /// <summary>
        /// Ignores the key fields of this object and removes every pardesc4 row of the given site.
        /// </summary>
        public void deleteByObra(String obrcod)
        {
            delete("delete from pardesc4 where ObrCod = :ObrCod", new Dictionary<string, object> { { ":ObrCod", obrcod } });
        }

        /// <summary>
        /// Set all four key setters before read, exists, Lock, update or delete; write also sends
        /// the units and the order.
        /// </summary>
        public void setObrCod(string ObrCod) { this.ObrCod = ObrCod; }
        public void setTPreCod(string TpreCod) { this.TpreCod = TpreCod; }
        public void setParDesCoP(string ParDesCoP) { this.ParDesCoP = ParDesCoP; }
        public void setParDesCoH(string ParDesCoH) { this.ParDesCoH = ParDesCoH; }
        public void setParDesUniH(decimal ParDesUniH) { this.ParDesUniH = ParDesUniH; }
        public void setParDesOrden(int ParDesOrden) { this.ParDesOrden = ParDesOrden; }

        public string getObrCod() { return this.ObrCod; }
        public string getTPreCod() { return this.TpreCod; }
        public string getParDesCoP() { return this.ParDesCoP; }
        public string getParDesCoH() { return this.ParDesCoH; }
        public decimal getParDesUniH() { return this.ParDesUniH; }
        public int getParDesOrden() { return this.ParDesOrden; }
    }
}
