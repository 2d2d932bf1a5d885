/*
 * Maps one phone row of NET07TRABAJADORTELEFONOS: the keys TraOrden and TraTelTip, plus the number
 * text TraTelNro. Statements are built as SQL strings and passed to the inherited calls. read,
 * exists, Lock and update filter on both keys, while delete can widen to all phones of one
 * TraOrden. Unlike the other entity classes here, update calls the two-argument update with false.
 */
using System ;
using System.Data.OleDb;
using System.Data ;
using System.Data.OracleClient;
using System.Data.SqlClient ;
using System.Data.Common ;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	/// <summary>
	/// Description resumed for Net07TrabajadorTelefonos.
	/// </summary>
	public class Net07TrabajadorTelefonosDataBase : GenericDataBaseElement 
	{
		// primarykeys
		private int TraOrden; //int
		/// <summary>
		/// Second key part. The container's getTelefonoTrabajadorSec computes its next value as the
		/// current maximum plus one.
		/// </summary>
		private int TraTelTip; //int
		
		
		// fields
		private String TraTelNro; //char(14)

		// constructor
		public Net07TrabajadorTelefonosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{

		}

		public bool read()
		{
			String query = "select * from NET07TRABAJADORTELEFONOS where " + getWhereCondition();
			return read(query);
		}

		public bool exists()
		{
			String query = "select * from NET07TRABAJADORTELEFONOS where " + getWhereCondition();
			return exists(query);
		}

        internal override void load(NotNullDataReader reader)
        {
            TraOrden = reader.GetInt32("TraOrden");
            TraTelTip = reader.GetInt32("TraTelTip");
            TraTelNro = reader.GetString("TraTelNro");
        }

		public override void write()
		{
			// The two integers go in bare and TraTelNro goes in quoted through
			// Converter.fixString, in the order of the column list.
			String query =
							"insert into NET07TRABAJADORTELEFONOS(TraOrden,TraTelTip,TraTelNro) values (" 
												+ NumberUtil.toString(TraOrden) + "," 
												+ NumberUtil.toString(TraTelTip) + ",'" + Converter.fixString(TraTelNro) + "')";
			write(query);
		}

		public override void update()
		{
			// SET repeats the key values that the WHERE filters on, so only TraTelNro actually
			// changes. A row cannot be moved to new keys this way.
			String query =
							"update NET07TRABAJADORTELEFONOS set "

                            + "TraOrden = " + NumberUtil.toString(TraOrden)
                            + ", TraTelTip = " + NumberUtil.toString(TraTelTip)
                            + ", TraTelNro = '" + Converter.fixString(TraTelNro) + "'"
							+ " where "
							+ getWhereCondition();
			
			update(query, false); // Para que no haga el checkversionwhere
		}

		public override void delete()
		{
			String query =
                "delete from NET07TRABAJADORTELEFONOS where TraOrden = " + NumberUtil.toString(TraOrden);
            
            // A TraTelTip of zero or less leaves only TraOrden in the filter. For example,
            // TraOrden 7 with TraTelTip 0 deletes every phone row for 7.
            if (TraTelTip > 0)
            {
                 query = query + " and TraTelTip = " + NumberUtil.toString(TraTelTip);
            }

			delete(query);
		}

		public bool Lock()
		{
			String query = "select * from NET07TRABAJADORTELEFONOS where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		public String getWhereCondition()
		{
			// Both key parts are always included, so read, exists, Lock and update need TraTelTip
			// set even though delete does not.
			String query =
				"TraOrden = " + NumberUtil.toString(TraOrden)
				+ " and TraTelTip = " + NumberUtil.toString(TraTelTip);
			return query;
		}

        public void setTraOrden(int TraOrden)
		{
			this.TraOrden = TraOrden;
		}
		
		public void setTraTelTip(int TraTelTip)
		{
			this.TraTelTip = TraTelTip;
		}
		
		public void setTraTelNro(String TraTelNro)
		{
			this.TraTelNro = TraTelNro;
		}
		
        public int getTraOrden()
		{
			return TraOrden;
		}
		
		public int getTraTelTip()
		{
			return TraTelTip;
		}
		
		public String getTraTelNro()
		{
			return TraTelNro;
		}
		
		
	}
}
