/*
 * Loads the whole hiswebregistrousuarios table into a collection of HisWebRegistroUsuariosDataBase
 * objects: read sends an unfiltered select, and load walks the reader, making one element per row
 * that shares this container's DataBaseAccess; truncate empties the table.
 */
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WebVentas
{
	public class HisWebRegistroUsuariosDataBaseContainer : GenericDataBaseContainer
	{		
		public HisWebRegistroUsuariosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}
		
		public override void read()
		{
			string sql = "select * from hiswebregistrousuarios";

            read(sql);			
		}
		
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				HisWebRegistroUsuariosDataBase tempHisWebRegistroUsuariosDataBase = new HisWebRegistroUsuariosDataBase(dataBaseAccess);
				tempHisWebRegistroUsuariosDataBase.load(reader);
				Add(tempHisWebRegistroUsuariosDataBase);
			}
		}

		public override void truncate()
		{
			string sql = "truncate table hiswebregistrousuarios";
			truncate(sql);
		}
	}
}
