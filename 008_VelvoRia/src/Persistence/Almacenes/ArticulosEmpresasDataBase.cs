/*
 * Maps one row of the articulosempresas table to an object with one field per column. A row is
 * identified by the pair IdArticulo and EmibCod. Callers set that pair through the setters and
 * then call read, exists, update or delete. Each of those builds its where clause from
 * getWhereCondition. load copies a reader row into the fields, and write, update and delete turn
 * the fields into SQL text for the inherited helpers.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
	public class ArticulosEmpresasDataBase : GenericDataBaseElement
	{   
		private Int64 IdArticulo ;
		private String EmibCod ;
		private String IvasCod ;

		public ArticulosEmpresasDataBase(DataBaseAccess dataBaseAccess) : 
			base(dataBaseAccess)
		{						
		}

		/// <summary>
		/// Returns the inherited read result for the row matching both key fields, so IdArticulo
		/// and EmibCod must be set first.
		/// </summary>
		public bool read()
		{ 

			String query = "select * from articulosempresas where " + this.getWhereCondition();
			return read(query);
		}

		public bool exists()
		{ 
			String query = "select * from articulosempresas where " + this.getWhereCondition();
			return exists(query);
		}

		/// <summary>
		/// Copies the columns of the reader's current row without advancing it, so the caller must
		/// position the reader first, as the container's loop does.
		/// </summary>
		internal override void load (NotNullDataReader reader)
		{ 					
		 	IdArticulo = reader.GetInt64("IdArticulo");
			EmibCod = reader.GetString("EmibCod");
			IvasCod = reader.GetString("IvasCod");
		}

		public override void write()
		{ 
			String query = "insert into articulosempresas" + "(IdArticulo,EmibCod,"
            + "IvasCod) values (" + NumberUtil.toString(IdArticulo) + ",'" + Converter.fixString(EmibCod) + "','" + Converter.fixString(IvasCod) + "')"; 
			write(query);
		}

		public override void update()
		{ 
			// The set clause and the where clause use the same key fields, so the key columns are
			// written back with their current values and only IvasCod changes in effect.
			String query = "update articulosempresas set IdArticulo = " + NumberUtil.toString(IdArticulo) + ", EmibCod = '" + Converter.fixString(EmibCod) + "', IvasCod = '" + Converter.fixString(IvasCod) + "' where " + this.getWhereCondition();
			update(query); 
		}

		public override void delete()
		{ 
			String query = "delete from articulosempresas where " + this.getWhereCondition();
			delete(query); 
		}

		public String getWhereCondition()
		{ 
			// Both key parts are needed, because one article can have several EmibCod rows.
			String whereCondition = "IdArticulo = " + NumberUtil.toString(IdArticulo) + " and EmibCod = '" + Converter.fixString(EmibCod) + "'";
			return whereCondition;
		}

		public void setIdArticulo(Int64 IdArticulo)
		{
			this.IdArticulo=IdArticulo;
		}

		public void setEmibCod(String EmibCod)
		{
			this.EmibCod=EmibCod;
		}

		public void setIvasCod(String IvasCod)
		{
			this.IvasCod=IvasCod;
		}

		public Int64 getIdArticulo()
		{
			return IdArticulo;
		}

		public String getEmibCod()
		{
			return EmibCod;
		}

		public String getIvasCod()
		{
			return IvasCod;
		}		
	}
}
