/*
 * Maps one row of bdnivelesunitarios, identified by IdBaseDatos, IdNivel and IdUnitario together.
 * The class can read, check, insert, update, delete or lock that row. Every statement except the
 * insert filters on getWhereCondition, which is built from the current field values, so the
 * setters must be called first to pick the row.
 */
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using NumberUtil = VelvoRia.Utils.NumberUtil;

//Este BDNivelesUnitariosDataBase fue generado por código 
//Si usted lo modifica las actualizaciones no se verán reflejadas
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{	
	internal class BDNivelesUnitariosDataBase : GenericDataBaseElement 
    {	
  		/// <summary>
  		/// These three fields are the only columns load reads, and all three form the row's key.
  		/// </summary>
  		private string	IdBaseDatos;
  		private long	IdNivel;
        private long    IdUnitario;

        public BDNivelesUnitariosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { 
        }
				
		public bool read()
		{
			string queryString="select * from bdnivelesunitarios where " + getWhereCondition();		
			return read(queryString);
		}
		
		public bool exists()
		{
			string queryString="select * from bdnivelesunitarios where " + getWhereCondition();		
			return exists(queryString);
		}

        /// <summary>
        /// Reads the three key columns from the reader's current row. Positioning the reader is up
        /// to the caller, as the container's load does with Read.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            IdBaseDatos = reader.GetString("IdBaseDatos");
            IdNivel = reader.GetInt64("IdNivel");
            IdUnitario = reader.GetInt64("IdUnitario");
        }
		
		public override void write()
		{
			string queryString;
            queryString = "insert into BDNIVELESUNITARIOS (IdBaseDatos,IdNivel,IdUnitario) values ('" + Converter.fixString(IdBaseDatos) + "'," + NumberUtil.toString(IdNivel) + "," + NumberUtil.toString(IdUnitario) + ")";
            write(queryString, false);
		}
		public override void update()
		{
			string queryString;
            // Writes all three columns but finds the row by the current field values, so the set
            // clause and the where clause carry the same values. Changing a field with a setter
            // before calling this targets the row that already has the new values.
            queryString = "update BDNIVELESUNITARIOS set IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "', IdNivel = " + NumberUtil.toString(IdNivel) + ", IdUnitario = " + NumberUtil.toString(IdUnitario) + " where " + getWhereCondition(); 
            update(queryString, false);

		}

		public override void delete()
		{
			string queryString;
            queryString = "delete from BDNIVELESUNITARIOS where " + getWhereCondition();
            delete(queryString, false);
		}

		public bool Lock()
		{
			// The for update nowait clause locks the matching row for the current transaction and
			// fails at once instead of waiting if another session holds it. The result is whatever
			// read reports for the row.
			string queryString="select * from bdnivelesunitarios where " + getWhereCondition() + " for update nowait";
			return read(queryString);
		}

		public string getWhereCondition()
		{
			string sWhereCondition;
            // The text key is quoted after Converter.fixString, while the two numbers are written
            // unquoted through NumberUtil.toString, all joined with and.
            sWhereCondition = "IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "' and IdNivel = " + NumberUtil.toString(IdNivel) + " and IdUnitario = " + NumberUtil.toString(IdUnitario);
            return sWhereCondition;
		}

        public void setIdBaseDatos(string IdBaseDatos)
        {
            this.IdBaseDatos = IdBaseDatos;
        }

        public void setIdNivel(long IdNivel)
        {
            this.IdNivel = IdNivel;
        }

        public void setIdUnitario(long IdUnitario)
        {
            this.IdUnitario = IdUnitario;
        }
     
        public string getIdBaseDatos()
        {
            return IdBaseDatos;
        }

        public long getIdNivel()
        {
            return IdNivel;
        }

        public long getIdUnitario()
        {
            return IdUnitario;
        }
	}
}
