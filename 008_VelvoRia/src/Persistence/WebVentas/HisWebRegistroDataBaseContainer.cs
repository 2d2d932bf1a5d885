/*
 * Loads every row of hiswebregistro as HisWebRegistroDataBase elements and can empty that table.
 * The base read runs the command, and load turns each reader row into an element.
 */
using System;
using System.Linq;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
    public class HisWebRegistroDataBaseContainer : GenericDataBaseContainer
    {
        public HisWebRegistroDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        #region Metodos de acceso Base de Datos
        public override void read()
        {

            String command = "select * from hiswebregistro";

            read(command);
        }
        #endregion
        #region Metodos que implementan la carga de los datos
        /// <summary>
        /// Reads to the end of the reader. It adds one element per row, and each element shares
        /// this container's dataBaseAccess.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                HisWebRegistroDataBase dataBase = new HisWebRegistroDataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }
        #endregion
        #region Metodos de truncado
        /// <summary>
        /// Empties the whole hiswebregistro table. Elements already held in the container are not
        /// removed here.
        /// </summary>
        public override void truncate()
        {
            String command = "truncate table hiswebregistro";
            truncate(command);
        }
        #endregion

    }
}
