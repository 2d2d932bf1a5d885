/*
 * Maps one row of net03clientesshmlicencias, whose key is the pair CodCli and CodigoTipoLicencia,
 * and builds the SQL for the inherited read, exists, write, update and delete helpers. Because the
 * key has two parts, one CodCli can own several rows, one for each CodigoTipoLicencia. Both parts
 * must be set before read, exists, update or delete. The set methods only fill fields, and load
 * copies a reader's current row into them.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.SistemaLicencias
{
    public class Net03ClientesZALVOVEXLicenciasDataBase : GenericDataBaseElement
    {

        // NET03CLIENTESSHMLICENCIAS
        private int CodCli ;
        /// <summary>
        /// These fields mirror columns of the same name in the order used by load, write and
        /// update. NumeroLicencias and Mostrar are ints and are written without quotes.
        /// </summary>
        private string CodigoTipoLicencia ;
        private int NumeroLicencias ;
        private int Mostrar ;

        public Net03ClientesZALVOVEXLicenciasDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }


        public bool read()
        {
            string sqlString = "select * from net03clientesshmlicencias where " + getWhereCondition();
            return read(sqlString);
        }

        public bool exists()
        {
            string sqlString = "select * from net03clientesshmlicencias where " + getWhereCondition();
            return exists(sqlString);
        }

        /// <summary>
        /// Reads the current row by column name without advancing the reader; the container moves
        /// it between calls.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            CodCli = reader.GetInt32("CodCli");
            CodigoTipoLicencia = reader.GetString("CodigoTipoLicencia");
            NumeroLicencias = reader.GetInt32("NumeroLicencias");
            Mostrar = reader.GetInt32("Mostrar");
        }

        public override void write()
        {
            // Inserts all four columns; only CodigoTipoLicencia is passed through
            // Converter.fixString and quoted.
            string sqlString = "insert into net03clientesshmlicencias(CodCli,CodigoTipoLicencia,NumeroLicencias,Mostrar) values (" + NumberUtil.toString(CodCli) + ",'" + Converter.fixString(CodigoTipoLicencia) + "'," + NumberUtil.toString(NumeroLicencias) + "," + NumberUtil.toString(Mostrar) + ")";

            write(sqlString);
        }

        public override void update()
        {
            // Both key columns are rewritten and are also read for the where clause from the same
            // fields. Changing either part before update therefore targets the row with the new
            // pair, not the one that was loaded.
            string sqlString = "update net03clientesshmlicencias set CodCli = " + NumberUtil.toString(CodCli) + ", CodigoTipoLicencia = '" + Converter.fixString(CodigoTipoLicencia) + "', NumeroLicencias = " + NumberUtil.toString(NumeroLicencias) + ", Mostrar = " + NumberUtil.toString(Mostrar) + " where " + getWhereCondition();

            update(sqlString);
        }

        public override void delete()
        {
            // Deletes just the one pair; rows with another CodigoTipoLicencia under the same
            // CodCli stay.
            string sqlString = "delete from net03clientesshmlicencias where " + getWhereCondition();

            delete(sqlString);
        }

        public string getWhereCondition()
        {
            string whereCondition;

            // Both parts must match. For CodCli 10, the rows with codes 'X' and 'Y' stay distinct,
            // and only the one whose code equals the field is selected.
            whereCondition = "CodCli = " + NumberUtil.toString(CodCli) + " and CodigoTipoLicencia = '" + Converter.fixString(CodigoTipoLicencia) + "'";

            return whereCondition;
        }

        public void setCodCli(int CodCli)
        {
            this.CodCli = CodCli;
        }

        public void setCodigoTipoLicencia(string CodigoTipoLicencia)
        {
            this.CodigoTipoLicencia = CodigoTipoLicencia;
        }

        public void setNumeroLicencias(int NumeroLicencias)
        {
            this.NumeroLicencias = NumeroLicencias;
        }

        public void setMostrar(int Mostrar)
        {
            this.Mostrar = Mostrar;
        }

        public int getCodCli()
        {
            return CodCli;
        }

        public string getCodigoTipoLicencia()
        {
            return CodigoTipoLicencia;
        }

        public int getNumeroLicencias()
        {
            return NumeroLicencias;
        }

        public int getMostrar()
        {
            return Mostrar;
        }
        
    }
}
