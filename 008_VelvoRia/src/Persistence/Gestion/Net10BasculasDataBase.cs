namespace VelvoRia.Persistence.Gestion
{
    using System;
    using VelvoRia.Persistence.Util;
    using VelvoRia.Persistence.Access;

    /// <summary>Data base access class for a data base table</summary>
    public class Net10BasculasDataBase:GenericDataBaseElement
    {
        // attributes
        private String BasCodigo;
        private String BasNombre;
        private String BasTipo;
        private String BasEmpresa;
        private String BasRuta;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="dataBaseAccess">The data base access</param>
        public Net10BasculasDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        {
        }

        /// <summary>Read the record through the key</summary>
        /// <returns>true if there's a record a false in other case</returns>
        public bool read()
        {
            // Set BasCodigo with setBasCodigo before calling, because the query matches on
            // whatever value the field holds.
            String sqlText = "select * from net10basculas where " + getWhereCondition();
            return read(sqlText);
        }

        /// <summary>
        /// Lock
        /// </summary>
        /// <returns>is locked</returns>
        public bool Lock()
        {
            // "for update nowait" locks the matching row until the transaction ends. It fails at
            // once instead of waiting if another session already holds the lock. The return value
            // tells whether the row was found.
            String sqlText = "select * from net10basculas where " + getWhereCondition() + " for update nowait";
            return read(sqlText);
        }

        /// <summary>Checks if the record exists</summary>
        /// <returns>true if there's a record, false in other case</returns>
        public bool exists()
        {
            String sqlText = "select * from net10basculas where " + getWhereCondition();
            return exists(sqlText);
        }

        /// <summary>
        /// COunts the amount of records verifying the search filter
        /// </summary>
        /// <param name="searchText">The search text</param>
        /// <returns>The amount of records</returns>
        public int count(String searchText)
        {
            String sqlText = "select count(*) as total from net10basculas ";
            // An empty search text counts every row, and a null one throws on Length.
            if (searchText.Length > 0)
            {
                // Only BasCodigo and BasNombre are searched. The outer parentheses keep the two
                // conditions together as a single group.
                sqlText += " where (translate(upper(BasCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BasNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            return readInt(sqlText, "total");
        }

        /// <summary>Loads the result of the reading operation</summary>
        internal override void load(NotNullDataReader reader)
        {
            // The column names must match the table. Each value is read as a string.
            BasCodigo = reader.GetString("BasCodigo");
            BasNombre = reader.GetString("BasNombre");
            BasTipo = reader.GetString("BasTipo");
            BasEmpresa = reader.GetString("BasEmpresa");
            BasRuta = reader.GetString("BasRuta");
        }

        /// <summary>Inserts the record in the table</summary>
        public override void write()
        {
            // Every value goes through Converter.fixString and is quoted, so all five columns are
            // written as text in the listed order.
            String sqlText = "insert into net10basculas(BasCodigo,BasNombre,BasTipo,BasEmpresa,BasRuta) values ('" + Converter.fixString(BasCodigo) + "','" + Converter.fixString(BasNombre) + "','" + Converter.fixString(BasTipo) + "','" + Converter.fixString(BasEmpresa) + "','" + Converter.fixString(BasRuta) + "')";
            write(sqlText);
        }

        /// <summary>Updates the record in the data base</summary>
        public override void update()
        {
            // The set list also rewrites BasCodigo, and the where clause is built from the same
            // field. The code held at the time of the call therefore both selects the row and is
            // written back to it.
            String sqlText = "update net10basculas set BasCodigo = '" + Converter.fixString(BasCodigo) + "', BasNombre = '" + Converter.fixString(BasNombre) + "', BasTipo = '" + Converter.fixString(BasTipo) + "', BasEmpresa = '" + Converter.fixString(BasEmpresa) + "', BasRuta = '" + Converter.fixString(BasRuta) + "' where " + getWhereCondition();
            update(sqlText);
        }

        /// <summary>Delete the record in the data base</summary>
        public override void delete()
        {
            String sqlText = "delete from net10basculas where " + getWhereCondition();
            delete(sqlText);
        }

        /// <summary>The where condition for reading operations</summary>
        /// <returns>The where condition</returns>
        public String getWhereCondition()
        {
            // The key is BasCodigo alone. read, Lock, exists, update and delete all use this
            // condition, so changing the key here changes all of them.
            String whereCondition = "BasCodigo = '" + Converter.fixString(BasCodigo) + "' ";
            return whereCondition;
        }

        /// <summary>Sets the value of the BasCodigo attribute</summary>
        /// <param name="codigo">The value</param>
        public void setBasCodigo(String codigo)
        {
            this.BasCodigo = codigo;
        }

        /// <summary>Sets the value of the BasNombre attribute</summary>
        /// <param name="nombre">The value</param>
        public void setBasNombre(String nombre)
        {
            this.BasNombre = nombre;
        }

        /// <summary>Sets the value of the BasTipo attribute</summary>
        /// <param name="tipo">The value</param>
        public void setBasTipo(String tipo)
        {
            this.BasTipo = tipo;
        }
	  
        /// <summary>Sets the value of the BasEmpresa attribute</summary>
        /// <param name="empresa">The value</param>
        public void setBasEmpresa(String empresa)
        {
            this.BasEmpresa = empresa;
        }

        /// <summary>Sets the value of the BasRuta attribute</summary>
        /// <param name="ruta">The value</param>
        public void setBasRuta(String ruta)
        {
            this.BasRuta = ruta;
        }

        /// <summary>Gets the value of the BasCodigo attribute</summary>
        /// <returns>The value</returns>
        public String getBasCodigo()
        {
            return this.BasCodigo;
        }

        /// <summary>Gets the value of the BasNombre attribute</summary>
        /// <returns>The value</returns>
        public String getBasNombre()
        {
            return this.BasNombre;
        }

        /// <summary>Gets the value of the BasTipo attribute</summary>
        /// <returns>The value</returns>
        public String getBasTipo()
        {
            return this.BasTipo;
        }

        /// <summary>Gets the value of the BasEmpresa attribute</summary>
        /// <returns>The value</returns>
        public String getBasEmpresa()
        {
            return this.BasEmpresa;
        }

        /// <summary>Gets the value of the BasRuta attribute</summary>
        /// <returns>The value</returns>
        public String getBasRuta()
        {
            return this.BasRuta;
        }
    }
}
