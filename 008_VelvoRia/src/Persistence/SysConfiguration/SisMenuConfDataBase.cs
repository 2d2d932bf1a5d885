/*
 * Represents one sismenuconf row with three string fields and builds the SQL to read, test,
 * insert, update and delete it. Each statement is handed to the matching GenericDataBaseElement
 * method. A row is identified by SMC_Usuario and SMC_Modulo together, so both must be set before
 * read, exists, update or delete. load fills all three fields from the reader's current row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SysConfiguration
{
    public class SisMenuConfDataBase:GenericDataBaseElement
    {
        private string SMC_Usuario;
        private string SMC_Modulo;
        /// <summary>
        /// The only field outside the key, so rows are told apart by SMC_Usuario and SMC_Modulo
        /// alone.
        /// </summary>
        private string SMC_Posicion;

        public SisMenuConfDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        {}

        public bool read()
        {
            string query="select * from sismenuconf where "+getWhereCondition();
            return base.read(query);
        }

        public bool exists()
        {
            string query="select * from sismenuconf where "+getWhereCondition();
            return base.exists(query);
        }

        /// <summary>
        /// Reads only the reader's current row. SisMenuConfDataBaseContainer.load advances the
        /// reader before each call.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.SMC_Usuario=reader.GetString("SMC_Usuario");
            this.SMC_Modulo=reader.GetString("SMC_Modulo");
            this.SMC_Posicion=reader.GetString("SMC_Posicion");
        }

        public override void write()
        {
                    string query="insert into sismenuconf(SMC_Usuario,SMC_Modulo,SMC_Posicion) values ('"+Converter.fixString(this.SMC_Usuario)+"','"+Converter.fixString(this.SMC_Modulo)+"','"+Converter.fixString(this.SMC_Posicion)+"')";
                    base.write(query);
        }

        public override void update()
        {
                    // The set clause writes SMC_Usuario and SMC_Modulo back from the same fields
                    // the where clause uses, so in effect only SMC_Posicion changes. Setting new
                    // key values before update makes the where clause look for those new values.
                    string query="update sismenuconf set SMC_Usuario = '"+Converter.fixString(this.SMC_Usuario)+"', SMC_Modulo = '"+Converter.fixString(this.SMC_Modulo)+"', SMC_Posicion = '"+Converter.fixString(this.SMC_Posicion)+"' where "+this.getWhereCondition();
                    base.update(query);
        }

        public override void delete()
        {
                    string query="delete from sismenuconf where "+getWhereCondition();
                    base.delete(query);
        }

        public string getWhereCondition()
        {
            // Composite key: for user "u1" and module "m1" this gives SMC_Usuario = 'u1' and
            // SMC_Modulo = 'm1', each value passed through Converter.fixString.
            string where="SMC_Usuario = '"+Converter.fixString(SMC_Usuario)+"' and SMC_Modulo = '"+Converter.fixString(SMC_Modulo)+"'";
            return where;
        }

        public void setSMC_Usuario(string SMC_Usuario)
        {
                this.SMC_Usuario=SMC_Usuario;
        }
        public void setSMC_Modulo(string SMC_Modulo)
        {
                this.SMC_Modulo=SMC_Modulo;
        }
        public void setSMC_Posicion(string SMC_Posicion)
        {
                this.SMC_Posicion=SMC_Posicion;
        }
        public string getSMC_Usuario()
        {
                return SMC_Usuario;
        }
        public string getSMC_Modulo()
        {
                return SMC_Modulo;
        }
        public string getSMC_Posicion()
        {
                return SMC_Posicion;
        }
    }
}
