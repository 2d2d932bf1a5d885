/*
 * Loads sets of NET03PROVEEDORESARCHIVOS rows into a collection holding one
 * Net03ProveedoresArchivosDataBase element per row. Each query method only builds the select text
 * and passes it to the inherited read, which is followed by load walking the reader.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros {
	
//------------------------------------------------------------------

public class Net03ProveedoresArchivosDataBaseContainer : GenericDataBaseContainer {

	// CONSTRUCTOR ---------------------------------------------------

	public Net03ProveedoresArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) 
		: base(dataBaseAccess) { }

  // READ FROM DATABASE  -------------------------------------------

	public override void read() {
		String sql = "select * from NET03PROVEEDORESARCHIVOS";
		read(sql);
	}
	
	/// <summary>
	/// Matches searchText as a substring of TIPO, NOMBRE, DESCRIPCION or PORDEFECTO, ignoring case
	/// and the accented letters listed in translate, so "nandu" finds "Ñandú". An empty searchText
	/// returns all rows, and searchText must not be null because its Length is read first. A rows
	/// value above zero caps the result through DBFormatter.selectTopRows; zero or less returns
	/// everything.
	/// </summary>
	public void readByDesc(String searchText, int rows) {
		String sql = "select * from NET03PROVEEDORESARCHIVOS";

		if (searchText.Length>0) {
			sql += " where " +
				"translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}

		if (rows>0) {
			sql = DBFormatter.selectTopRows(sql, rows);
		}

		read(sql);
	}

	public void readByCodProveedor(int codProveedor) {
		String sql = "select * from NET03PROVEEDORESARCHIVOS where prrcod = " + NumberUtil.toString(codProveedor);
		read(sql);
	}


	/// <summary>
	/// Each element shares this container's dataBaseAccess and fills itself from the current row,
	/// so the loop moves the reader forward once per element.
	/// </summary>
	internal override void load(NotNullDataReader reader) {
		// Cargamos cada uno de los registros en el container
		while (reader.Read()) {
			Net03ProveedoresArchivosDataBase database = new Net03ProveedoresArchivosDataBase(
				dataBaseAccess);
			database.load(reader);
			Add(database);
		}
	}



	// WRITE IN DATABASE  -------------------------------------------

	public override void truncate() {
		// Empties the whole table, not only the rows this container has loaded.
		String sql = "truncate table NET03PROVEEDORESARCHIVOS";
		truncate(sql);
	}
	
	
	public void readByCodProveedorAndTipo(int codigo, String tipo) {
		// ARCHIVO is left out of the column list, so the loaded elements carry no file bytes; the
		// element's load tolerates the missing column.
		String sql = "select PRRCOD,IDARCHIVO,TIPO,NOMBRE,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO,SIZE_KB " +
			"from NET03PROVEEDORESARCHIVOS where prrcod = " + NumberUtil.toString(codigo) + " and tipo='" + Converter.fixString(tipo) + "'";
		read(sql);
	}
}//Net03ProveedoresArchivosDataBaseContainer 
//------------------------------------------------------------------
}
