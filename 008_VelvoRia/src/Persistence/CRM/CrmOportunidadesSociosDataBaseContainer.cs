/*
 * Fills the list with one CrmOportunidadesSociosDataBase per row of CRMOPORTUNIDADESSOCIOS, either
 * every row or those of one opportunity version, adding them to whatever the list already holds.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// Container of CrmOportunidadesSociosDataBase rows, one element per row returned.
    /// </summary>
    public class CrmOportunidadesSociosDataBaseContainer : GenericDataBaseContainer
    {
        public CrmOportunidadesSociosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            this.read("select * from CRMOPORTUNIDADESSOCIOS");
        }

        public void readByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            read("select * from CRMOPORTUNIDADESSOCIOS where IDOPORTUNIDAD = :IDOPORTUNIDAD and IDOPORTUNIDADVERSION = :IDOPORTUNIDADVERSION",
                new Dictionary<string, object> { { ":IDOPORTUNIDAD", idOportunidad }, { ":IDOPORTUNIDADVERSION", idOportunidadVersion } });
        }

        internal override void load(NotNullDataReader reader)
        {
            // Consumes the whole reader; each element gets this container's DataBaseAccess, so its
            // own write, update or delete run through the same access.
            while (reader.Read())
            {
                CrmOportunidadesSociosDataBase dataBase = new CrmOportunidadesSociosDataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }
    }
}
