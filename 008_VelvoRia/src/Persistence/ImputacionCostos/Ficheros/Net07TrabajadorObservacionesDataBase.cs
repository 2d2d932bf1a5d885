/*
 * Maps one observation row of net07trabajadorobservaciones: the keys TraOrden and the sequence
 * TraObsNro, plus the text TraObsTex and the date TraObsFec. Statements are built as SQL strings
 * from the fields and passed to the inherited calls. read, exists, Lock and update filter on both
 * keys through getWhereCondition. delete is the exception: depending on TraObsNro, it removes
 * either one observation or all observations of a TraOrden.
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
	/// Description resumed for Net07TrabajadorObservaciones.
	/// </summary>
	public class Net07TrabajadorObservacionesDataBase : GenericDataBaseElement 
	{
		// primarykeys
		private int TraOrden; //int
		/// <summary>
		/// Second key part, numbered within each TraOrden. The container's
		/// getObservacionTrabajadorSec computes the next value as the current maximum plus one.
		/// </summary>
		private int TraObsNro; //int
		
		
		// fields
		private String TraObsTex; //char(500)
		private DateTime TraObsFec; //datetime


		public Net07TrabajadorObservacionesDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{

		}

		public bool read()
		{
			String query = "select * from net07trabajadorobservaciones where " + getWhereCondition();
			return read(query);
		}

		public bool exists()
		{
			String query = "select * from net07trabajadorobservaciones where " + getWhereCondition();
			return exists(query);
		}

        internal override void load(NotNullDataReader reader)
        {
            TraOrden = reader.GetInt32("TraOrden");
            TraObsNro = reader.GetInt32("TraObsNro");
            TraObsTex = reader.GetString("TraObsTex");
            TraObsFec = reader.GetDateTime("TraObsFec");
        }

		public override void write()
		{
			// The date goes in unquoted exactly as DateUtil.getCompleteDateRepresentation returns
			// it, so the form of the date literal comes entirely from that helper. The values
			// follow the order of the four listed columns.
			String query =
							"insert into net07trabajadorobservaciones(TraOrden,TraObsNro,TraObsTex,TraObsFec) values (" 
												+ NumberUtil.toString(TraOrden) 
                                                +"," + NumberUtil.toString(TraObsNro) 
                                                +",'" + Converter.fixString(TraObsTex)
                                                + "'," + DateUtil.getCompleteDateRepresentation(TraObsFec) 
                                                +")";
			write(query);
		}

		public override void update()
		{
			// SET and WHERE use the same key values, so only TraObsTex and TraObsFec really
			// change. Moving an observation to other keys needs a delete and a write.
			String query =
							"update net07trabajadorobservaciones set "

                            + "TraOrden = " + NumberUtil.toString(TraOrden)
                            + ", TraObsNro = " + NumberUtil.toString(TraObsNro)
                            + ", TraObsTex = '" + Converter.fixString(TraObsTex) + "'"
                            + ", TraObsFec = " + DateUtil.getCompleteDateRepresentation(TraObsFec) 
							+ " where "
							+ getWhereCondition();
			
			update(query);
		}

		public override void delete()
		{
			String query =
                "delete from net07trabajadorobservaciones where TraOrden = " + NumberUtil.toString(TraOrden);
            
            // A TraObsNro of zero or less drops the second condition. For example, TraOrden 12
            // with TraObsNro 0 produces "delete ... where TraOrden = 12", which removes every
            // observation of that TraOrden.
            if (TraObsNro > 0)
            {
                 query = query + " and TraObsNro = " + NumberUtil.toString(TraObsNro);
            }

			delete(query);
		}

		public bool Lock()
		{
			// The nowait lock fails immediately instead of blocking when another session already
			// holds the row.
			String query = "select * from net07trabajadorobservaciones where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		public String getWhereCondition()
		{
			// Both key parts are always included here, even when TraObsNro is zero.
			String query =
				"TraOrden = " + NumberUtil.toString(TraOrden)
				+ " and TraObsNro = " + NumberUtil.toString(TraObsNro);
			return query;
		}

        public void setTraOrden(int TraOrden)
		{
			this.TraOrden = TraOrden;
		}
		
		public void setTraObsNro(int TraObsNro)
		{
			this.TraObsNro = TraObsNro;
		}
		
		public void setTraObsTex(String TraObsTex)
		{
			this.TraObsTex = TraObsTex;
		}
		
		public void setTraObsFec(DateTime TraObsFec)
		{
			this.TraObsFec = TraObsFec;
		}
		
        public int getTraOrden()
		{
			return TraOrden;
		}
		
		public int getTraObsNro()
		{
			return TraObsNro;
		}
		
		public String getTraObsTex()
		{
			return TraObsTex;
		}
		
		public DateTime getTraObsFec()
		{
			return TraObsFec;
		}
		
		
	}
}
