namespace VelvoRia.Persistence.Gestion
{
	using System;
    using VelvoRia.Persistence.Util;
    using VelvoRia.Persistence.Access;

	/// <summary>Data base access class for a data base table</summary>
	public class Net10BasculasSDDataBase : GenericDataBaseElement
	{
		// attributes
        private String BASCODIGO;
        private String BASSDCOD;
        private String BASSDDESC;
        private String BASSDTIPO;
        private String BASSDCC;
        private String BASSDCLIENTE;
        private String BASSDFACB;
        private String BASCODIGOORIGEN;
        private String BASSDCODORIGEN;
        private String BASSDEMPB;

		/// <summary>
		///     Constructor
		/// </summary>
		/// <param name="dataBaseAccess">The data base access</param>
		public Net10BasculasSDDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary>Read the record through the key</summary>
		/// <returns>true if there's a record a false in other case</returns>
		public bool read()
		{
            // Both BASCODIGO and BASSDCOD must be set before reading, or the condition uses
            // whatever values the fields still hold.
            String sqlText = "select * from net10basculassd where " + getWhereCondition();
			return read(sqlText);
		}

		/// <summary>Checks if the record exists</summary>
		/// <returns>true if there's a record, false in other case</returns>
		public bool exists()
		{
            // This uses the same two-part key as read. It only tells whether the row exists and
            // does not load its values into the fields.
            String sqlText = "select * from net10basculassd where " + getWhereCondition();
			return exists(sqlText);
		}

		/// <summary>Loads the result of the reading operation</summary>
		internal override void load(NotNullDataReader reader)
		{
            // The column names must match the table. Every column is read as a string, including
            // the origin codes.
            this.BASCODIGO = reader.GetString("BASCODIGO");
            this.BASSDCOD = reader.GetString("BASSDCOD");
            this.BASSDDESC = reader.GetString("BASSDDESC");
            this.BASSDTIPO = reader.GetString("BASSDTIPO");
            this.BASSDCC = reader.GetString("BASSDCC");
            this.BASSDCLIENTE = reader.GetString("BASSDCLIENTE");
            this.BASSDFACB = reader.GetString("BASSDFACB");
            this.BASCODIGOORIGEN = reader.GetString("BASCODIGOORIGEN");
            this.BASSDCODORIGEN = reader.GetString("BASSDCODORIGEN");
            this.BASSDEMPB = reader.GetString("BASSDEMPB");
		}

		/// <summary>Inserts the record in the table</summary>
		public override void write()
		{
			// All ten columns are passed through Converter.fixString and written as quoted text.
			// The order of the values must follow the order of the column list.
			String sqlText = "insert into net10basculassd(BASCODIGO,BASSDCOD,BASSDDESC,BASSDTIPO,BASSDCC,BASSDCLIENTE,BASSDFACB,BASCODIGOORIGEN,BASSDCODORIGEN,BASSDEMPB) values ('"
                                                          + Converter.fixString(BASCODIGO) + "','" 
                                                          + Converter.fixString(BASSDCOD) + "','"
                                                          + Converter.fixString(BASSDDESC) + "','"
                                                          + Converter.fixString(BASSDTIPO) + "','"
                                                          + Converter.fixString(BASSDCC) + "','"
                                                          + Converter.fixString(BASSDCLIENTE) + "','"
                                                          + Converter.fixString(BASSDFACB) + "','"
                                                          + Converter.fixString(BASCODIGOORIGEN) + "','"
                                                          + Converter.fixString(BASSDCODORIGEN) + "','"
                                                          + Converter.fixString(BASSDEMPB) + "')";			
			write(sqlText);
		}

		/// <summary>Updates the record in the data base</summary>
		public override void update()
		{
			// The set list also rewrites the two key columns, while the where clause is built from
			// the same two fields. The key values held at the time of the call therefore both
			// select the row and are written back unchanged. A key change needs a delete and a
			// write instead.
			String sqlText = "update net10basculassd set BASCODIGO = '" + Converter.fixString(BASCODIGO) + 
            "', BASSDCOD = '" + Converter.fixString(BASSDCOD) +
            "', BASSDDESC = '" + Converter.fixString(BASSDDESC) +
            "', BASSDTIPO = '" + Converter.fixString(BASSDTIPO) +
            "', BASSDCC = '" + Converter.fixString(BASSDCC) +
            "', BASSDCLIENTE = '" + Converter.fixString(BASSDCLIENTE) +
            "', BASSDFACB = '" + Converter.fixString(BASSDFACB) +
            "', BASCODIGOORIGEN = '" + Converter.fixString(BASCODIGOORIGEN) +
            "', BASSDCODORIGEN = '" + Converter.fixString(BASSDCODORIGEN) +
            "', BASSDEMPB = '" + Converter.fixString(BASSDEMPB) +
            "' where " + getWhereCondition();
			update(sqlText);
		}

		/// <summary>Delete the record in the data base</summary>
		public override void delete()
		{
            String sqlText = "delete from net10basculassd where " + getWhereCondition();
			delete(sqlText);
		}

        /// <summary>
        /// Lock
        /// </summary>
        /// <returns>is locked</returns>
        public bool Lock()
        {
            // "for update nowait" locks the row until the transaction ends. It fails at once
            // instead of waiting if another session already holds the lock. The return value tells
            // whether the row was found.
            String sqlText = "select * from net10basculassd where " + getWhereCondition() + " for update nowait";
            return read(sqlText);
        }

		/// <summary>The where condition for reading operations</summary>
		/// <returns>The where condition</returns>
		public String getWhereCondition()
		{
			// The key has two parts: a row matches only when both BASCODIGO and BASSDCOD are
			// equal. read, exists, Lock, update and delete all share this condition, so both codes
			// must be set before any of them is called.
			String whereCondition = "BASCODIGO = '" + Converter.fixString(BASCODIGO) + "' and " + "BASSDCOD = '" + Converter.fixString(BASSDCOD) + "'";
			return whereCondition;
		}

        /// <summary>Sets the value of the BASCODIGO attribute</summary>
        /// <param name="BASCODIGO">The value</param>
        public void setBASCODIGO(String BASCODIGO)
        {
            this.BASCODIGO = BASCODIGO;
        }
        /// <summary>Sets the value of the BASSDCOD attribute</summary>
        /// <param name="BASSDCOD">The value</param>
        public void setBASSDCOD(String BASSDCOD)
        {
            this.BASSDCOD = BASSDCOD;
        }
        /// <summary>Sets the value of the BASSDDESC attribute</summary>
        /// <param name="BASSDDESC">The value</param>
        public void setBASSDDESC(String BASSDDESC)
        {
            this.BASSDDESC = BASSDDESC;
        }
        /// <summary>Sets the value of the BASSDTIPO attribute</summary>
        /// <param name="BASSDTIPO">The value</param>
        public void setBASSDTIPO(String BASSDTIPO)
        {
            this.BASSDTIPO = BASSDTIPO;
        }
        /// <summary>Sets the value of the BASSDCC attribute</summary>
        /// <param name="BASSDCC">The value</param>
        public void setBASSDCC(String BASSDCC)
        {
            this.BASSDCC = BASSDCC;
        }
        /// <summary>Sets the value of the BASSDCLIENTE attribute</summary>
        /// <param name="BASSDCLIENTE">The value</param>
        public void setBASSDCLIENTE(String BASSDCLIENTE)
        {
            this.BASSDCLIENTE = BASSDCLIENTE;
        }
        /// <summary>Sets the value of the BASSDFACB attribute</summary>
        /// <param name="BASSDFACB">The value</param>
        public void setBASSDFACB(String BASSDFACB)
        {
            this.BASSDFACB = BASSDFACB;
        }
        /// <summary>Sets the value of the BASCODIGOORIGEN attribute</summary>
        /// <param name="BASCODIGOORIGEN">The value</param>
        public void setBASCODIGOORIGEN(String BASCODIGOORIGEN)
        {
            this.BASCODIGOORIGEN = BASCODIGOORIGEN;
        }
        /// <summary>Sets the value of the BASSDCODORIGEN attribute</summary>
        /// <param name="BASSDCODORIGEN">The value</param>
        public void setBASSDCODORIGEN(String BASSDCODORIGEN)
        {
            this.BASSDCODORIGEN = BASSDCODORIGEN;
        }
        /// <summary>Sets the value of the BASSDEMPB attribute</summary>
        /// <param name="BASSDEMPB">The value</param>
        public void setBASSDEMPB(String BASSDEMPB)
        {
            this.BASSDEMPB = BASSDEMPB;
        }
        /// <summary>Gets the value of the BASCODIGO attribute</summary>
        /// <returns>The value</returns>
        public String getBASCODIGO()
        {
            return this.BASCODIGO;
        }
        /// <summary>Gets the value of the BASSDCOD attribute</summary>
        /// <returns>The value</returns>
        public String getBASSDCOD()
        {
            return this.BASSDCOD;
        }
        /// <summary>Gets the value of the BASSDDESC attribute</summary>
        /// <returns>The value</returns>
        public String getBASSDDESC()
        {
            return this.BASSDDESC;
        }
        /// <summary>Gets the value of the BASSDTIPO attribute</summary>
        /// <returns>The value</returns>
        public String getBASSDTIPO()
        {
            return this.BASSDTIPO;
        }
        /// <summary>Gets the value of the BASSDCC attribute</summary>
        /// <returns>The value</returns>
        public String getBASSDCC()
        {
            return this.BASSDCC;
        }
        /// <summary>Gets the value of the BASSDCLIENTE attribute</summary>
        /// <returns>The value</returns>
        public String getBASSDCLIENTE()
        {
            return this.BASSDCLIENTE;
        }
        /// <summary>Gets the value of the BASSDFACB attribute</summary>
        /// <returns>The value</returns>
        public String getBASSDFACB()
        {
            return this.BASSDFACB;
        }
        /// <summary>Gets the value of the BASCODIGOORIGEN attribute</summary>
        /// <returns>The value</returns>
        public String getBASCODIGOORIGEN()
        {
            return this.BASCODIGOORIGEN;
        }
        /// <summary>Gets the value of the BASSDCODORIGEN attribute</summary>
        /// <returns>The value</returns>
        public String getBASSDCODORIGEN()
        {
            return this.BASSDCODORIGEN;
        }
        /// <summary>Gets the value of the BASSDEMPB attribute</summary>
        /// <returns>The value</returns>
        public String getBASSDEMPB()
        {
            return this.BASSDEMPB;
        }
    }
}
