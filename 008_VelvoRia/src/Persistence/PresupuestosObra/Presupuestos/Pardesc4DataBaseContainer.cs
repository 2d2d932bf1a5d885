using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Container holding one Pardesc4DataBase per row of the pardesc4 table.
    /// </summary>
    public class Pardesc4DataBaseContainer : GenericDataBaseContainer
    {
        public Pardesc4DataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        public override void read()
        {
            read("select * from pardesc4");
        }

        /// <summary>
        /// The children of one descompuesto, in their order.
        /// </summary>
        public void readReferenciasPadre(string sObrCod, string sTPreCod, string sParDesCoP)
        {
            read("select * from pardesc4 where ObrCod = :ObrCod and TPreCod = :TPreCod and ParDesCoP = :ParDesCoP order by ParDesOrden",
                new Dictionary<string, object> { { ":ObrCod", sObrCod }, { ":TPreCod", sTPreCod }, { ":ParDesCoP", sParDesCoP } });
        }

        /// <summary>
        /// The links that place one descompuesto under a parent.
        /// </summary>
        public void readReferenciasHijo(string sObrCod, string sTPreCod, string sParDesCoH)
        {
            read("select * from pardesc4 where ObrCod = :ObrCod and TPreCod = :TPreCod and ParDesCoH = :ParDesCoH",
                new Dictionary<string, object> { { ":ObrCod", sObrCod }, { ":TPreCod", sTPreCod }, { ":ParDesCoH", sParDesCoH } });
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Pardesc4DataBase dataBase = new Pardesc4DataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }

        public override void truncate()
        {
            truncate("truncate table pardesc4");
        }

        /// <summary>
        /// Removes every link of one site and budget type in one statement.
        /// </summary>
        public void delete(string sObrCod, string sTpreCod)
        {
            delete("DELETE FROM pardesc4 WHERE ObrCod = :ObrCod AND TPreCod = :TPreCod",
                new Dictionary<string, object> { { ":ObrCod", sObrCod }, { ":TPreCod", sTpreCod } });
        }
    }
}
