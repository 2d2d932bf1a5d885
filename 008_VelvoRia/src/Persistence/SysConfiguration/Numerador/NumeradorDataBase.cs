/*
 * Maps one row of the numerador table, keyed by the pair Num_Empresa and Num_Codigo with Num_Valor
 * as its stored value, and builds the SQL for the inherited read, exists, write, update and delete
 * helpers. Both key parts must be set before read, exists, update or delete. Num_Valor changes in
 * the database only when write or update sends the value given through setNum_Valor or load.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.SysConfiguration.Numerador
{
    public class NumeradorDataBase : GenericDataBaseElement
    {

        // NUMERADOR
        private string Num_Empresa ;
        private string Num_Codigo ;
        /// <summary>
        /// Num_Valor is the only non-key column, and it is written without quotes.
        /// </summary>
        private int Num_Valor ;

        public NumeradorDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }


        public bool read()
        {
            string sqlString = "select * from numerador where " + getWhereCondition();
            return read(sqlString);
        }

        public bool exists()
        {
            string sqlString = "select * from numerador where " + getWhereCondition();
            return exists(sqlString);
        }

        /// <summary>
        /// Reads the current reader row by column name; the container advances the reader.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            Num_Empresa = reader.GetString("Num_Empresa");
            Num_Codigo = reader.GetString("Num_Codigo");
            Num_Valor = reader.GetInt32("Num_Valor");
        }

        public override void write()
        {
            string sqlString = "insert into numerador(Num_Empresa,Num_Codigo,Num_Valor) values ('" + Converter.fixString(Num_Empresa) + "','" + Converter.fixString(Num_Codigo) + "'," + NumberUtil.toString(Num_Valor) + ")";

            write(sqlString);
        }

        public override void update()
        {
            // Both key columns are rewritten from the same fields used in the where clause. A key
            // changed before update therefore targets the new pair, not the loaded one.
            string sqlString = "update numerador set Num_Empresa = '" + Converter.fixString(Num_Empresa) + "', Num_Codigo = '" + Converter.fixString(Num_Codigo) + "', Num_Valor = " + NumberUtil.toString(Num_Valor) + " where " + getWhereCondition();

            update(sqlString);
        }

        public override void delete()
        {
            // Removes only the one Num_Empresa and Num_Codigo pair.
            string sqlString = "delete from numerador where " + getWhereCondition();

            delete(sqlString);
        }

        public string getWhereCondition()
        {
            string whereCondition;

            // Both parts must match. With Num_Empresa 'E1' and Num_Codigo 'C1', a row with code
            // 'C1' under Num_Empresa 'E2' is not selected.
            whereCondition = "Num_Empresa = '" + Converter.fixString(Num_Empresa) + "' and Num_Codigo = '" + Converter.fixString(Num_Codigo) + "'";

            return whereCondition;
        }

        public void setNum_Empresa(string Num_Empresa)
        {
            this.Num_Empresa = Num_Empresa;
        }

        public void setNum_Codigo(string Num_Codigo)
        {
            this.Num_Codigo = Num_Codigo;
        }

        public void setNum_Valor(int Num_Valor)
        {
            this.Num_Valor = Num_Valor;
        }

        public string getNum_Empresa()
        {
            return Num_Empresa;
        }

        public string getNum_Codigo()
        {
            return Num_Codigo;
        }

        public int getNum_Valor()
        {
            return Num_Valor;
        }
        
    }
}
