/*
 * Fills the inherited container with one DescomfaDataBase per descomfa row, either all rows or
 * those matching an optional text search, with an optional row cap.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class DescomfaDataBaseContainer : GenericDataBaseContainer
    {
        public DescomfaDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {

        }

        public override void read()
        {
            string sql = "select * from descomfa";
            read(sql);
        }

        //Lee por Descripcion
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from descomfa";

            // The pattern has a leading %, so the text may appear anywhere in the code or
            // description. upper then translate on both sides drops case and accents, so "tubería"
            // becomes "%TUBERIA%" and matches "Tubería de acero". Empty text leaves every row.
            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(FamDesCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                    "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(FamDesDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                    "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            //Limita el número de filas
            if (rows > 0) sql = DBFormatter.selectTopRows(sql, rows);

            read(sql);
        }

        //Carga en un contenedor el resultado de una sentencia realizada sobre la Base de Datos
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                DescomfaDataBase record = new DescomfaDataBase(dataBaseAccess);
                record.load(reader);

                Add(record);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table descomfa";
            truncate(sql);
        }
    }
}
