/*
 * Represents one row of NET04EMPRESASARCHIVOS, keyed by EMIBCOD plus IDARCHIVO, and reads, locks,
 * inserts, updates and deletes that row with SQL built from its fields. Every key-based statement
 * reuses getWhereCondition, so both key fields must be set before read, exists, update,
 * updateBCtl, delete or Lock. An insert first assigns IDARCHIVO from a max-plus-one query and then
 * inserts every column except ARCHIVO. When ARCHIVO is non-null, a second update stores the bytes
 * as the bound :ARCHIVO parameter. TIPODOCUMENTO is filled only by loadExternal or its setter and
 * is never written.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
	/***************************************************************
	 * Data Base class: represent a net04empresasarchivos
	 * 
	 * Date: 04-feb-2011 9:21:43
	***************************************************************/
	
	public class Net04EmpresaArchivosDataBase:GenericDataBaseElement
	{	
		//Declaracion de variables
		string EMIBCOD;
		/// <summary>
		/// Second half of the key. write and writeBCtl overwrite it before inserting, so any value
		/// set beforehand is ignored there.
		/// </summary>
		long IDARCHIVO;
		string TIPO;
		string NOMBRE;
		string DESCRIPCION;
		/// <summary>
		/// File contents. They are stored through a bound parameter, separately from the other
		/// columns.
		/// </summary>
		byte[] ARCHIVO;
		/// <summary>
		/// Zero stands for "no file type" and is written as SQL null.
		/// </summary>
		int IDTIPOARCHIVO;
		DateTime FECHAVENCIMIENTO;
		string PORDEFECTO;
		int SIZE_KB;

		string TIPODOCUMENTO;
		
	    
		/**
		 * [constructor]
		 */
		public Net04EmpresaArchivosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
	
		public bool read()
		{
			string query = "select * from NET04EMPRESASARCHIVOS where " + getWhereCondition();
			
			return read(query);
		}

		/// <summary>
		/// Matches on EMIBCOD alone, not IDARCHIVO, and also requires TIPO 'Imagen' and PORDEFECTO
		/// 'S'. The result is whatever the inherited read returns for that query.
		/// </summary>
		public bool ReadImagenEmpresaPorDefecto()
		{
		    string query = "select * from NET04EMPRESASARCHIVOS where TIPO='Imagen' and PORDEFECTO='S' AND EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'";

			return read(query);
		}
		
		public bool exists()
		{
			string query = "select * from NET04EMPRESASARCHIVOS where " + getWhereCondition();
			
			return exists(query);			
		}	

		internal override void load(NotNullDataReader reader)
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			IDARCHIVO = reader.GetInt64("IDARCHIVO");
			TIPO = reader.GetString("TIPO");
			NOMBRE = reader.GetString("NOMBRE");
			DESCRIPCION = reader.GetString("DESCRIPCION");
			IDTIPOARCHIVO = reader.GetInt32("IDTIPOARCHIVO");
			FECHAVENCIMIENTO = reader.GetDateTime("FECHAVENCIMIENTO");
			PORDEFECTO = reader.GetString("PORDEFECTO");
			SIZE_KB = reader.GetInt32("SIZE_KB");
			// Any exception while reading the blob is swallowed. ARCHIVO then keeps its previous
			// value (null on a new object), and the fields above stay loaded.
			try{
			ARCHIVO = reader.GetBLOB("ARCHIVO");
			}catch(Exception) {}
		}
		
		//Carga de campos externos para leer algunos necesarios en la ordenación
		internal void loadExternal(NotNullDataReader reader)
		{
		    // Reads a column that only a joined query supplies. load does not call this, so the
		    // caller must invoke it on the same reader.
		    TIPODOCUMENTO = reader.GetString("TIPODOCUMENTO");		    
		}

		public override void write()
		{
			// Must run before the SQL strings are built, because both the insert values and the
			// blob update's where clause use the new IDARCHIVO.
			getSecuenceIdArchivo();

			string query = "insert into NET04EMPRESASARCHIVOS" +		           
		           "(" +
				  "EMIBCOD," +		           
				  "IDARCHIVO," +		           
				  "TIPO," +		           
				  "NOMBRE," +
				  "SIZE_KB," +
				  "DESCRIPCION," +		           
				  "IDTIPOARCHIVO," +		           
				  "FECHAVENCIMIENTO," +		           
				  "PORDEFECTO" +
				  ") values (" +
				  "'" + Converter.fixString(EMIBCOD) + "'," +		           
				  "" + NumberUtil.toString(IDARCHIVO) + "," +		           
				  "'" + Converter.fixString(TIPO) + "'," +		           
				  "'" + Converter.fixString(NOMBRE) + "'," +
				  "'" + NumberUtil.toString(SIZE_KB) + "'," +
				  "'" + Converter.fixString(DESCRIPCION) + "'," ;

			// Zero is turned into null rather than stored as 0.
			if(IDTIPOARCHIVO == 0){
				query+= "null,";
			}else{
				query+="" + NumberUtil.toString(IDTIPOARCHIVO) + ",";
			}

			query+=DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO)  + "," +		           
				  "'" + Converter.fixString(PORDEFECTO) + "')";

			// ARCHIVO is excluded from the insert and written here instead. The dictionary key
			// must equal the :ARCHIVO placeholder.
			String queryUpdateBlob = 
				  "update NET04EMPRESASARCHIVOS set " +
				  "ARCHIVO=:ARCHIVO" +
				  " where " + getWhereCondition();

			Dictionary<string,byte[]> blobs = new Dictionary<string,byte[]>();
			blobs.Add(":ARCHIVO",ARCHIVO);
			
		    write(query);
			
			// When ARCHIVO is null the blob update is skipped, and the column stays as the insert
			// left it.
			if(ARCHIVO!=null)
				update(queryUpdateBlob,blobs);
		}
		
		/// <summary>
		/// Performs the same insert and blob steps as write. The only difference is that IDARCHIVO
		/// is numbered across the whole table rather than per EMIBCOD.
		/// </summary>
		public void writeBCtl()
		{
			getSecuenceIdArchivoBCtl();

			string query = "insert into NET04EMPRESASARCHIVOS" +		           
		           "(" +
				  "EMIBCOD," +		           
				  "IDARCHIVO," +		           
				  "TIPO," +		           
				  "NOMBRE," +
				  "SIZE_KB," +
				  "DESCRIPCION," +		           
				  "IDTIPOARCHIVO," +		           
				  "FECHAVENCIMIENTO," +		           
				  "PORDEFECTO" +
				  ") values (" +
				  "'" + Converter.fixString(EMIBCOD) + "'," +		           
				  "" + NumberUtil.toString(IDARCHIVO) + "," +		           
				  "'" + Converter.fixString(TIPO) + "'," +		           
				  "'" + Converter.fixString(NOMBRE) + "'," +
				  "'" + NumberUtil.toString(SIZE_KB) + "'," +
				  "'" + Converter.fixString(DESCRIPCION) + "'," ;
				  

			if(IDTIPOARCHIVO == 0){
				query+= "null,";
			}else{
				query+="" + NumberUtil.toString(IDTIPOARCHIVO) + ",";
			}

			query+=DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO)  + "," +		           
				  "'" + Converter.fixString(PORDEFECTO) + "') ";

			String queryUpdateBlob = 
				  "update NET04EMPRESASARCHIVOS set " +
				  "ARCHIVO=:ARCHIVO" +
				  " where " + getWhereCondition();

			Dictionary<string,byte[]> blobs = new Dictionary<string,byte[]>();
			blobs.Add(":ARCHIVO",ARCHIVO);
			
		    write(query);
			
			if(ARCHIVO!=null)
				update(queryUpdateBlob,blobs);		
		}
		

		private void getSecuenceIdArchivoBCtl()
		{
			NotNullDataReader reader = null;
			int contador = 1;
			
			try{
				// The for update clause locks the row that holds the current maximum idarchivo
				// until the transaction ends.
				string queryIdArchivo = "select idarchivo " +
								 "from NET04EMPRESASARCHIVOS where idarchivo = (select max(idarchivo) from NET04EMPRESASARCHIVOS) for update";
				
				reader = dataBaseAccess.executeQuery(queryIdArchivo);
			
				// On an empty table no row is read and contador stays 1. Otherwise a second query
				// fetches the maximum plus one; for example, a maximum of 41 gives 42.
				if(reader.Read()){
					reader.Close();
					queryIdArchivo = "select max(idarchivo) " +
									 "as MaxCod from NET04EMPRESASARCHIVOS";
					reader = dataBaseAccess.executeQuery(queryIdArchivo);
					if(reader.Read()){
						contador = reader.GetInt32("MaxCod") + 1;
					}
				}
			}catch(Exception exception) {
				// Any failure is rethrown as PersistenceException, including a failure to take the
				// lock. The message names this class and method, and the original exception is
				// kept as the inner exception.
				throw new PersistenceException(
					string.Format("Error in class {0}<getSecuenceIdArchivoBCtl> : {1}",GetType().Name,exception.Message),exception);
			}finally{
				// Runs on every path. Because reader is reassigned, this closes whichever of the
				// two queries was opened last.
				if(reader!=null)
					reader.Close();
			}
			IDARCHIVO = contador;
		}
		
		private void getSecuenceIdArchivo()
		{
			// decode yields 1 when this EMIBCOD has no rows yet and max+1 otherwise, so ids count
			// per company; a company holding ids 1 to 5 gets 6.
			string query = "select decode(max(idarchivo), null, 1, (max(idarchivo) + 1)) as ID from NET04EMPRESASARCHIVOS " +
					   "where EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'";
			
			IDARCHIVO = readLong(query, "ID");
		}

		/// <summary>
		/// The key columns are set to their current values, which also form the where clause, so
		/// this never moves a row to another key.
		/// </summary>
		public override void update()
		{
			string query = "update NET04EMPRESASARCHIVOS set " +
						   "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'," +
						   "IDARCHIVO = " + NumberUtil.toString(IDARCHIVO) + "," +
						   "TIPO = '" + Converter.fixString(TIPO) + "'," +
						   "NOMBRE = '" + Converter.fixString(NOMBRE) + "'," +
						   "SIZE_KB = " + NumberUtil.toString(SIZE_KB) + "," +
						   "DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "'," ;

			if(IDTIPOARCHIVO == 0){
				query+= "IDTIPOARCHIVO = null,";
			}else{
				query+="IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ",";
			}


			query+= "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + "," +
					"PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "'" +
					" where " + getWhereCondition();

			String queryUpdateBlob = 
				  "update NET04EMPRESASARCHIVOS set " +
				  "ARCHIVO=:ARCHIVO" +
				  " where " + getWhereCondition();

			Dictionary<string,byte[]> blobs = new Dictionary<string,byte[]>();
			blobs.Add(":ARCHIVO",ARCHIVO);
			
			update(query);
			// A null ARCHIVO leaves the stored file untouched, so this method cannot clear the
			// file.
			if(ARCHIVO!=null)	
				update(queryUpdateBlob,blobs);
		}
		
		/// <summary>
		/// Updates the same columns as update but never touches ARCHIVO.
		/// </summary>
		public void updateBCtl()
		{
			string query = "update NET04EMPRESASARCHIVOS set " +
						   "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'," +
						   "IDARCHIVO = " + NumberUtil.toString(IDARCHIVO) + "," +
						   "TIPO = '" + Converter.fixString(TIPO) + "'," +
						   "NOMBRE = '" + Converter.fixString(NOMBRE) + "'," +
						   "SIZE_KB = " + NumberUtil.toString(SIZE_KB) + "," +
						   "DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "'," ;
						   
			if(IDTIPOARCHIVO == 0){
				query+= "IDTIPOARCHIVO = null,";
			}else{
				query+="IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ",";
			}

			query+= "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + "," +
					"PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "'" +
					" where " + getWhereCondition();

						
			update(query);
		}
		
		public override void delete()
		{
			string query = "delete from NET04EMPRESASARCHIVOS where " + getWhereCondition();
		
			delete(query);
		}
		
		public bool Lock()
		{
			// With nowait the select fails at once, instead of waiting, if another session holds
			// the row lock.
			string query = "select * from NET04EMPRESASARCHIVOS where " + getWhereCondition() + " for update nowait";
			
			return read(query);
		}
		
		public string getWhereCondition()
		{
			// The key predicate shared by every single-row statement in this class.
			string query = 	"EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and " +
							"IDARCHIVO = " + NumberUtil.toString(IDARCHIVO);
			
			return query;
		}
		
		/***************************************************************
		 * Getters and setters methods
		 **************************************************************/
		
		public void setEMIBCOD(string EMIBCOD)
		{
			this.EMIBCOD = EMIBCOD;
		}

		public void setIDARCHIVO(long IDARCHIVO)
		{
			this.IDARCHIVO = IDARCHIVO;
		}

		public void setTIPO(string TIPO)
		{
			this.TIPO = TIPO;
		}

		public void setNOMBRE(string NOMBRE)
		{
			this.NOMBRE = NOMBRE;
		}

		public void setDESCRIPCION(string DESCRIPCION)
		{
			this.DESCRIPCION = DESCRIPCION;
		}

		public void setARCHIVO(byte[] ARCHIVO)
		{
			this.ARCHIVO = ARCHIVO;
		}

		public void setIDTIPOARCHIVO(Int32 IDTIPOARCHIVO)
		{
			this.IDTIPOARCHIVO = IDTIPOARCHIVO;
		}

		public void setFECHAVENCIMIENTO(DateTime FECHAVENCIMIENTO)
		{
			this.FECHAVENCIMIENTO = FECHAVENCIMIENTO;
		}

		public void setPORDEFECTO(string PORDEFECTO)
		{
			this.PORDEFECTO = PORDEFECTO;
		}

		public void setTIPODOCUMENTO(string TIPODOCUMENTO)
		{
			this.TIPODOCUMENTO = TIPODOCUMENTO;
		}

		public void setSIZE_KB(int SIZE_KB)
		{
			this.SIZE_KB = SIZE_KB;
		}

		

		public string getEMIBCOD()
		{
			return EMIBCOD;
		}

		public long getIDARCHIVO()
		{
			return IDARCHIVO;
		}

		public string getTIPO()
		{
			return TIPO;
		}

		public string getNOMBRE()
		{
			return NOMBRE;
		}

		public string getDESCRIPCION()
		{
			return DESCRIPCION;
		}

		public byte[] getARCHIVO()
		{
			return ARCHIVO;
		}

		public Int32 getIDTIPOARCHIVO()
		{
			return IDTIPOARCHIVO;
		}

		public DateTime getFECHAVENCIMIENTO()
		{
			return FECHAVENCIMIENTO;
		}

		public string getPORDEFECTO()
		{
			return PORDEFECTO;
		}

		public string getTIPODOCUMENTO()
		{
			return TIPODOCUMENTO;
		}

		public int getSIZE_KB()
		{
			return SIZE_KB;
		}

		
	}
}
