/*
 * Holds one descomfa row keyed by FamDesCod and maps it to and from the database. load copies a
 * reader row into the two fields, and write inserts them. read, exists, update, delete and Lock
 * all target the row chosen by getWhereCondition, so FamDesCod must be set before any of them.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class DescomfaDataBase : GenericDataBaseElement
    {
        private string FamDesCod;
        private string FamDesDes;

        public DescomfaDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        public bool read()
        {
            string sql = "select * from descomfa where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from descomfa where " + getWhereCondition();
            return exists(sql);
        }

        //Carga el registro actual (del objeto) con los valores obtenidos de la Base de Datos
        internal override void load(NotNullDataReader reader)
        {
            FamDesCod = reader.GetString("FamDesCod");
            FamDesDes = reader.GetString("FamDesDes");
        }
        public override void write()
        {
            string sql = "insert into descomfa(FamDesCod,FamDesDes) values ('" +
                        Converter.fixString(FamDesCod) + "','" +
                        Converter.fixString(FamDesDes) + "')";
            write(sql);
        }

        /// <summary>
        /// The WHERE clause uses the same FamDesCod that SET writes, so only FamDesDes can actually
        /// change. Setting a new code first makes update target that code rather than the old row.
        /// </summary>
        public override void update()
        {
            string sql = "update descomfa set FamDesCod = '" +
                        Converter.fixString(FamDesCod) + "', FamDesDes = '" +
                        Converter.fixString(FamDesDes) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from descomfa where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// FOR UPDATE NOWAIT locks the row until the transaction ends. If the row is already locked
        /// elsewhere, the database raises an error immediately rather than waiting.
        /// </summary>
        public bool Lock()
        {
            string sql = "select * from descomfa where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition()
        {
            string returnValue;

            returnValue = "FamDesCod = '" + Converter.fixString(FamDesCod) + "'";

            return returnValue;
        }

        //Establecemos los valores de la Clase DescomfaDataBase

        public void setFamDesCod(string FamDesCod)
        { this.FamDesCod = FamDesCod; }

        public void setFamDesDes(string FamDesDes)
        { this.FamDesDes = FamDesDes; }

        //Obtenemos los valores de la Clase DescomfaDataBase

        public string getFamDesCod()
        { return FamDesCod; }

        public string getFamDesDes()
        { return FamDesDes; }

    }
}
