/*
 * Fills this container with NetConfiguracionesDataBase elements, one per row of
 * netconfiguraciones, and offers a table-wide reset of RegId.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SysConfiguration
{
    public class NetConfiguracionesDataBaseContainer : GenericDataBaseContainer
    {

        public NetConfiguracionesDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        public override void read()
        {
            string sqlString = "select * from netconfiguraciones";

            read(sqlString);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sqlString = "select * from netconfiguraciones";
            
            // Unlike the prefix searches of the other containers, this one wraps the text in % on
            // both sides, so it matches anywhere in CIF or DatosXML. Both sides go through upper
            // and then translate, which maps each character of 'ÁÉÍÓÚÜÑ' to the one in the same
            // position of 'AEIOUUN'. Thus 'peña' becomes '%PENA%' and matches a CIF holding
            // 'Peña'.
            if (searchText.Length > 0)
            {
                    sqlString += " where translate(upper(CIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                    sqlString += " or translate(upper(DatosXML),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
            }
            
            // A positive rows value goes to DBFormatter.selectTopRows after the filter is added.
            if (rows > 0)
            {
                sqlString = DBFormatter.selectTopRows(sqlString, rows);
            }
            

            read(sqlString);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                NetConfiguracionesDataBase netconfiguraciones = new NetConfiguracionesDataBase(dataBaseAccess);
                netconfiguraciones.load(reader);
                this.Add(netconfiguraciones);
            }
        }

        public override void truncate()
        {
            string sqlString = "truncate table netconfiguraciones";

            truncate(sqlString);
        }
        
        public void resetRegId()
        {
            // Has no where clause, so RegId becomes 0 on every row of the table. It passes false
            // as the second argument of update, unlike the single-argument calls in the element
            // classes.
            string sqlString = "update NETCONFIGURACIONES set RegId = 0"; 
            
            update(sqlString, false);            
        }

    }
}
