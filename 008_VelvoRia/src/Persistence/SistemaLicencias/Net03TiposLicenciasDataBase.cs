/*
 * Maps one row of net03tiposlicencias, keyed by the text CodigoTipoLicencia alone, and builds the
 * SQL for the inherited read, exists, write, update and delete helpers. The key must be set before
 * read, exists, update or delete, and DescripcionTipoLicencia is data only. Both values go through
 * Converter.fixString and are quoted wherever they appear.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SistemaLicencias
{
    public class Net03TiposLicenciasDataBase : GenericDataBaseElement
    {

        // NET03TIPOSLICENCIAS
        private string CodigoTipoLicencia ;
        private string DescripcionTipoLicencia ;

        public Net03TiposLicenciasDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }


        public bool read()
        {
            // Looks up by the code only, so a fresh instance needs just setCodigoTipoLicencia
            // before this call.
            string sqlString = "select * from net03tiposlicencias where " + getWhereCondition();
            return read(sqlString);
        }

        public bool exists()
        {
            string sqlString = "select * from net03tiposlicencias where " + getWhereCondition();
            return exists(sqlString);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Reads both columns of the reader's current row by name; the container advances the
            // reader.
            CodigoTipoLicencia = reader.GetString("CodigoTipoLicencia");
            DescripcionTipoLicencia = reader.GetString("DescripcionTipoLicencia");
        }

        public override void write()
        {
            string sqlString = "insert into net03tiposlicencias(CodigoTipoLicencia,DescripcionTipoLicencia) values ('" + Converter.fixString(CodigoTipoLicencia) + "','" + Converter.fixString(DescripcionTipoLicencia) + "')";

            write(sqlString);
        }

        public override void update()
        {
            // The code is both written and used as the filter, taken from the same field. Renaming
            // it through setCodigoTipoLicencia before update makes the statement look for the new
            // code instead of the stored one.
            string sqlString = "update net03tiposlicencias set CodigoTipoLicencia = '" + Converter.fixString(CodigoTipoLicencia) + "', DescripcionTipoLicencia = '" + Converter.fixString(DescripcionTipoLicencia) + "' where " + getWhereCondition();

            update(sqlString);
        }

        public override void delete()
        {
            string sqlString = "delete from net03tiposlicencias where " + getWhereCondition();

            delete(sqlString);
        }

        public string getWhereCondition()
        {
            string whereCondition;

            // The whole key is this single quoted comparison. For code 'A1', only the row whose
            // CodigoTipoLicencia equals 'A1' after Converter.fixString is selected.
            whereCondition = "CodigoTipoLicencia = '" + Converter.fixString(CodigoTipoLicencia) + "'";

            return whereCondition;
        }

        public void setCodigoTipoLicencia(string CodigoTipoLicencia)
        {
            this.CodigoTipoLicencia = CodigoTipoLicencia;
        }

        public void setDescripcionTipoLicencia(string DescripcionTipoLicencia)
        {
            this.DescripcionTipoLicencia = DescripcionTipoLicencia;
        }

        public string getCodigoTipoLicencia()
        {
            return CodigoTipoLicencia;
        }

        public string getDescripcionTipoLicencia()
        {
            return DescripcionTipoLicencia;
        }
        
    }
}
