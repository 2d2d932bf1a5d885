/*
 * Holds one row of tiposdocumentoscartera with a numeric key IDTIPODOCUMENTO and two text columns,
 * DESCRIPCION and TIPOFIJO. It builds SQL text for keyed read, exists, insert, update, delete and
 * Lock, each taking its WHERE from getWhereCondition, so the key must be set first. The key is
 * formatted with NumberUtil and strings are quoted after Converter.fixString. count uses the same
 * filter as the container's readPagination, so the two can be paired to size a paged list.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Gestiona
{

	public class TiposDocumentosCarteraDataBase : GenericDataBaseElement
    {
		/// <summary>
		/// Stored as long and read with GetInt64, so keys beyond the int range are kept intact.
		/// </summary>
		private long IDTIPODOCUMENTO;
		private string DESCRIPCION;
		private string TIPOFIJO;

		public TiposDocumentosCarteraDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string statement = "select * from tiposdocumentoscartera where " + getWhereCondition();
			return read(statement);
		}
		public bool exists()
		{
			string statement = "select * from tiposdocumentoscartera where " + getWhereCondition();
			return exists(statement);
		}


		internal override void load(NotNullDataReader reader)
		{
			IDTIPODOCUMENTO = reader.GetInt64("IDTIPODOCUMENTO");
			DESCRIPCION = reader.GetString("DESCRIPCION");
			TIPOFIJO = reader.GetString("TIPOFIJO");
		}

		public override void write()
		{
			// The key goes in unquoted as a number, the two texts quoted after fixString.
			string statement = "insert into tiposdocumentoscartera(IDTIPODOCUMENTO,DESCRIPCION,TIPOFIJO) values (" + NumberUtil.toString(IDTIPODOCUMENTO) + ",'" + Converter.fixString(DESCRIPCION) + "','" + Converter.fixString(TIPOFIJO) + "')";
			write(statement);
		}

		public override void update()
		{
			// SET and WHERE share the current key, so update only changes DESCRIPCION and
			// TIPOFIJO.
			string statement = "update tiposdocumentoscartera set IDTIPODOCUMENTO = " + NumberUtil.toString(IDTIPODOCUMENTO) + ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', TIPOFIJO = '" + Converter.fixString(TIPOFIJO) + "' where " + getWhereCondition();
			update(statement);
		}

		public override void delete()
		{
			string statement = "delete from tiposdocumentoscartera where " + getWhereCondition();
			delete(statement);
		}

		public bool Lock()
		{
			// for update nowait locks the row and fails at once if another session already holds
			// it.
			string statement = "select * from tiposdocumentoscartera where " + getWhereCondition() + " for update nowait";
			return read(statement);
		}

		public string getWhereCondition()
		{
			string keym = "";
			keym += "IDTIPODOCUMENTO = " + NumberUtil.toString(IDTIPODOCUMENTO);
			return keym;
		}

		public void setIDTIPODOCUMENTO(long IDTIPODOCUMENTO)
		{
			this.IDTIPODOCUMENTO = IDTIPODOCUMENTO;
		}
		public void setDESCRIPCION(string DESCRIPCION)
		{
			this.DESCRIPCION = DESCRIPCION;
		}
		public void setTIPOFIJO(string TIPOFIJO)
		{
			this.TIPOFIJO = TIPOFIJO;
		}
		public long getIDTIPODOCUMENTO()
		{
			return IDTIPODOCUMENTO;
		}
		public string getDESCRIPCION()
		{
			return DESCRIPCION;
		}
		public string getTIPOFIJO()
		{
			return TIPOFIJO;
		}

		public int count(string searchText)
		{
            string statement = "select count(*) as total from tiposdocumentoscartera ";
            if (searchText.Length > 0)
            {
                // Both sides pass through upper and translate, so "credito" matches "CRÉDITO"; the
                // parentheses keep the OR as a single condition, and an empty searchText counts
                // all rows.
                statement = statement + " where (translate(upper(TIPOFIJO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                statement = statement + " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
			return readInt(statement,"total");
		}
	}
}
