/*
 * Maps one row of NET03PROVEEDORESARCHIVOS, a file attached to a supplier code, onto fields. The
 * read methods fill these fields through load, and the write methods turn them back into SQL text.
 * Every keyed operation builds its where clause from PRRCOD and IDARCHIVO through
 * getWhereCondition, so both fields must be set before read, exists, update, delete or Lock. An
 * insert first takes a new IDARCHIVO from the table's current maximum and inserts the scalar
 * columns. Only after that does it store the ARCHIVO bytes, through a separate parameterised
 * update on the same key.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros {

	//------------------------------------------------------------------

	public class Net03ProveedoresArchivosDataBase : GenericDataBaseElement {

		// Campos de la tabla

		private int      PRRCOD;
		private long      IDARCHIVO;
		private string  TIPO;
		private string  NOMBRE;
		private string  DESCRIPCION;
		/// <summary>
		/// A value of zero is written as SQL null by write, writeBCtl, update and updateBCtl, not
		/// as the number 0.
		/// </summary>
		private int      IDTIPOARCHIVO;
		/// <summary>
		/// Goes into the SQL text through DateUtil.getCompleteDateRepresentation on every insert
		/// and update, so it is always written, never left null by these methods.
		/// </summary>
		private DateTime FECHAVENCIMIENTO;
		private string  PORDEFECTO;
		/// <summary>
		/// Never part of the insert or main update text; it travels only as the :ARCHIVO parameter,
		/// and when it is null the stored column is left as it was.
		/// </summary>
		private byte[] ARCHIVO;
		private int SIZE_KB;


		// Constructor de la clase

		public Net03ProveedoresArchivosDataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess) {}



		// LECTURA --------------------------------------------------

		public Boolean read() {
			// Both key fields must be set first; the Boolean is whatever the inherited read
			// reports for this query.
			String sql = "select * from NET03PROVEEDORESARCHIVOS where " + getWhereCondition();
			return read(sql);
		}

		public bool exists() {
			String sql = "select * from NET03PROVEEDORESARCHIVOS where " + getWhereCondition();
			return exists(sql);
		}

		internal Boolean readImagenProveedorPorDefecto() {
			// Only PRRCOD needs to be set beforehand; the query selects that supplier's row with
			// TIPO 'Imagen' and PORDEFECTO 'S'.
			String sql = "select * from NET03PROVEEDORESARCHIVOS where TIPO='Imagen' and PORDEFECTO='S' AND PRRCOD = " + NumberUtil.toString(PRRCOD);
			return read(sql);
		}

		internal override void load(NotNullDataReader reader) {
			PRRCOD = reader.GetInt32("PRRCOD");
			IDARCHIVO = reader.GetInt64("IDARCHIVO");
			TIPO = reader.GetString("TIPO");
			NOMBRE = reader.GetString("NOMBRE");
			DESCRIPCION = reader.GetString("DESCRIPCION");
			IDTIPOARCHIVO = reader.GetInt32("IDTIPOARCHIVO");
			FECHAVENCIMIENTO = reader.GetDateTime("FECHAVENCIMIENTO");
			PORDEFECTO = reader.GetString("PORDEFECTO");
			SIZE_KB = reader.GetInt32("SIZE_KB");
			// The BLOB read is wrapped so that a query which does not select ARCHIVO, such as the
			// container's readByCodProveedorAndTipo, still loads the other columns. ARCHIVO then
			// keeps its previous value, which is null on a freshly built object.
			try {
				ARCHIVO = reader.GetBLOB("ARCHIVO");
			} catch {
				// ignore
			}
		}



		// ESCRITURA ------------------------------------------------

		public override void write() {
			// Must run before the SQL is built, because both the insert values and the where
			// clause of the BLOB update use the IDARCHIVO it assigns.
			getSecuenceIdArchivo();

			String sql = "insert into NET03PROVEEDORESARCHIVOS(PRRCOD,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO ) values (" +
				NumberUtil.toString(PRRCOD) + "," +
				NumberUtil.toString(IDARCHIVO) + ",'" +
				Converter.fixString(TIPO) + "','" +
				Converter.fixString(NOMBRE) + "','" +
				NumberUtil.toString(SIZE_KB) + "','" +
				Converter.fixString(DESCRIPCION) + "',";
			if (IDTIPOARCHIVO == 0)
				sql += "null,";
			else
				sql += NumberUtil.toString(IDTIPOARCHIVO) + ",";
			sql += DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ",'" +
				Converter.fixString(PORDEFECTO) + "') ";

			String sql2 = "update NET03PROVEEDORESARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
			Dictionary<string, byte[]> paramsLOB2 = new Dictionary<string, byte[]>();
			paramsLOB2.Add(":ARCHIVO", ARCHIVO);

			// The row is inserted before the BLOB update because that update finds the row by its
			// key; when ARCHIVO is null the second statement is skipped.
			write(sql);
			if (ARCHIVO!=null) {
				update(sql2, paramsLOB2);
			}
		}

		/// <summary>
		/// Follows the same steps as write: it assigns a new IDARCHIVO, inserts the scalar columns,
		/// then runs the BLOB update only if ARCHIVO is not null.
		/// </summary>
		public void writeBCtl() {
			getSecuenceIdArchivo();
			
			String sql = "insert into NET03PROVEEDORESARCHIVOS(PRRCOD,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO ) values (" +
				NumberUtil.toString(PRRCOD) + "," +
				NumberUtil.toString(IDARCHIVO) + ",'" +
				Converter.fixString(TIPO) + "','" +
				Converter.fixString(NOMBRE) + "','" +
				NumberUtil.toString(SIZE_KB) + "','" +
				Converter.fixString(DESCRIPCION) + "',";
			if (IDTIPOARCHIVO == 0)
				sql += "null,";
			else
				sql += NumberUtil.toString(IDTIPOARCHIVO) + ",";
			sql += DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ",'" +
				Converter.fixString(PORDEFECTO) + "') ";

			// Same sequence as write, with the same ":" parameter style.
			String sql2 = "update NET03PROVEEDORESARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();

			Dictionary<string, byte[]> paramsLOB2 = new Dictionary<string, byte[]>();
			paramsLOB2.Add(":ARCHIVO", ARCHIVO);

			write(sql);
			if (ARCHIVO!=null) {
				update(sql2, paramsLOB2);
			}
		}

		/// <summary>
		/// Sets IDARCHIVO to the current maximum plus one, so a highest IDARCHIVO of 41 gives 42.
		/// The first query locks the row holding the maximum with for update. Only if that row
		/// exists is the maximum read a second time, so on an empty table id stays 1. Any error is
		/// rethrown as a PersistenceException naming the class and this method, and finally closes
		/// whichever reader is open.
		/// </summary>
		private void getSecuenceIdArchivo() {
			NotNullDataReader reader = null;
			int id = 1;
			try {
				String sql = "select idarchivo from NET03PROVEEDORESARCHIVOS where idarchivo = (select max(idarchivo) from NET03PROVEEDORESARCHIVOS) for update";
				reader = dataBaseAccess.executeQuery(sql);
				if (reader.Read()) {
					// Closed before the variable is reused, so the first reader is not left open
					// when the second query replaces it.
					reader.Close();
					sql = "select max(idarchivo) as MaxCod from NET03PROVEEDORESARCHIVOS";
					reader = dataBaseAccess.executeQuery(sql);
					if (reader.Read()) {
						id = reader.GetInt32("MaxCod") + 1;
					}
				}
			}
			catch (Exception ex) {
				throw new PersistenceException("Error in class " + this.GetType().Name + "<getSecuenceIdArchivo> : " + ex.Message, ex);
			} finally {
				if (reader!=null) reader.Close();
			}
			IDARCHIVO = id;
		}

		/// <summary>
		/// Rewrites every scalar column of the row matched by the current PRRCOD and IDARCHIVO,
		/// including the two key columns with the values the where clause uses.
		/// </summary>
		public override void update() {

			String sql = "update NET03PROVEEDORESARCHIVOS set " +
				"PRRCOD = " + NumberUtil.toString(PRRCOD) + ", " +
				"IDARCHIVO = " + NumberUtil.toString(IDARCHIVO) + ", " +
				"TIPO = '" + Converter.fixString(TIPO) + "', " +
				"NOMBRE = '" + Converter.fixString(NOMBRE) + "', " +
				"SIZE_KB = " + NumberUtil.toString(SIZE_KB) + ", " +
				"DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', ";
			if (IDTIPOARCHIVO == 0)
				sql += "IDTIPOARCHIVO = null,";
			else
				sql += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";

			sql += "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ", " +
				"PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "' where " + getWhereCondition();


			Dictionary<string, byte[]> paramsLOB = new Dictionary<string, byte[]>();
			String sql2 = "update NET03PROVEEDORESARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
			paramsLOB.Add(":ARCHIVO", ARCHIVO);
			// The scalar update runs first; the BLOB update is skipped when ARCHIVO is null, which
			// keeps the stored file.
			update(sql);
			if (ARCHIVO!=null) {
				update(sql2, paramsLOB);
			}
		}

		/// <summary>
		/// Builds the same scalar statement as update but never sends ARCHIVO, so the stored file
		/// stays even when this object holds new bytes.
		/// </summary>
		public void updateBCtl() {

			String sql = "update NET03PROVEEDORESARCHIVOS set " +
				"PRRCOD = " + NumberUtil.toString(PRRCOD) + ", " +
				"IDARCHIVO = " + NumberUtil.toString(IDARCHIVO) + ", " +
				"TIPO = '" + Converter.fixString(TIPO) + "', " +
				"NOMBRE = '" + Converter.fixString(NOMBRE) + "', " +
				"SIZE_KB = " + NumberUtil.toString(SIZE_KB) + ", " +
				"DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', ";
			if (IDTIPOARCHIVO == 0)
				sql += "IDTIPOARCHIVO = null,";
			else
				sql += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";

			sql += "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ", " +
				"PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "' where " + getWhereCondition();

			update(sql);
		}


		public override void delete() {
			String sql = "delete from NET03PROVEEDORESARCHIVOS where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Locks the row for the current key; nowait makes the statement fail at once instead of
		/// waiting when another session already holds the lock.
		/// </summary>
		public bool Lock() {
			String sql = "select * from NET03PROVEEDORESARCHIVOS where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// For PRRCOD 7 and IDARCHIVO 42, the result compares PRRCOD with 7 and IDARCHIVO with 42,
		/// joined by and.
		/// </summary>
		public String getWhereCondition() {
			String where = "PRRCOD = " + NumberUtil.toString(PRRCOD) +
				" and IDARCHIVO = " + NumberUtil.toString(IDARCHIVO);
			return where;
		}

		// Access Methods  ------------------------------------------

		public void setPRRCOD(int PRRCOD) {
			this.PRRCOD = PRRCOD;
		}

		/// <summary>
		/// Whatever is set here is replaced by getSecuenceIdArchivo when write or writeBCtl runs;
		/// it only matters for read, exists, update, updateBCtl, delete and Lock.
		/// </summary>
		public void setIDARCHIVO(long IDARCHIVO) {
			this.IDARCHIVO = IDARCHIVO;
		}

		public void setTIPO(String TIPO) {
			this.TIPO = TIPO;
		}

		public void setNOMBRE(String NOMBRE) {
			this.NOMBRE = NOMBRE;
		}

		public void setDESCRIPCION(String DESCRIPCION) {
			this.DESCRIPCION = DESCRIPCION;
		}

		public void setIDTIPOARCHIVO(int IDTIPOARCHIVO) {
			this.IDTIPOARCHIVO = IDTIPOARCHIVO;
		}

		public void setFECHAVENCIMIENTO(DateTime FECHAVENCIMIENTO) {
			this.FECHAVENCIMIENTO = FECHAVENCIMIENTO;
		}

		public void setPORDEFECTO(String PORDEFECTO) {
			this.PORDEFECTO = PORDEFECTO;
		}

		/// <summary>
		/// Keeps the caller's array reference itself, so later changes to that array show up in the
		/// next write or update.
		/// </summary>
		public void setARCHIVO(byte[] ARCHIVO) {
			this.ARCHIVO = ARCHIVO;
		}

		public void setSIZE_KB(int SIZE_KB) {
			this.SIZE_KB = SIZE_KB;
		}

		public int getPRRCOD() {
			return PRRCOD;
		}

		public long getIDARCHIVO() {
			return IDARCHIVO;
		}

		public String getTIPO() {
			return TIPO;
		}

		public String getNOMBRE() {
			return NOMBRE;
		}

		public String getDESCRIPCION() {
			return DESCRIPCION;
		}

		public int getIDTIPOARCHIVO() {
			return IDTIPOARCHIVO;
		}

		public DateTime getFECHAVENCIMIENTO() {
			return FECHAVENCIMIENTO;
		}

		public String getPORDEFECTO() {
			return PORDEFECTO;
		}

		public byte[] getARCHIVO() {
			return ARCHIVO;
		}

		public int getSIZE_KB() {
			return SIZE_KB;
		}


	} // End of class

	//------------------------------------------------------------------

}
