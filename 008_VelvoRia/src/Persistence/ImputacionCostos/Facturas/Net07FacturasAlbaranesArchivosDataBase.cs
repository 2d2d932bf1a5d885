/*
 * Maps one row of net07facturasalbaranesarchivos to an object. The setters or load fill the
 * fields, and read, exists, write, update, delete and Lock build SQL text around the six-column
 * key from getWhereCondition. getWhereCondition2 drops FALBARCHNRO from that key, so write can
 * number a new file within its parent record. The binary FALBARCHIVO column is never in the insert
 * or the main update text: it is sent afterwards in a separate parameterised update, once the row
 * exists. The key fields must be set before any key-based call.
 */
#pragma warning disable 1591
namespace VelvoRia.Persistence.ImputacionCostos.Facturas
{

	using System;
	using System.Collections.Generic;
	using GenericDataBaseElement = VelvoRia.Persistence.Access.GenericDataBaseElement;
	using DataBaseAccess = VelvoRia.Persistence.Access.DataBaseAccess;
	using NotNullDataReader = VelvoRia.Persistence.Access.NotNullDataReader;
	using Converter = VelvoRia.Persistence.Util.Converter;
	using DateUtil = VelvoRia.Persistence.Util.DateUtil;
	using NumberUtil = VelvoRia.Utils.NumberUtil;

	/// <summary>
	/// <b>Description:</b><p> Clase que representa un objeto de la base de datos </p>
	/// </summary>

	public class Net07FacturasAlbaranesArchivosDataBase: GenericDataBaseElement
	{
	/// <summary>
	/// Constructor: </summary>
	/// <param name="dataBaseAccess"> </param>
		public Net07FacturasAlbaranesArchivosDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
		{
		}

	/// <summary>
	/// Accessor reader   </summary>
	/// <returns> </returns>
		public bool read()
		{
			string query = "select * from net07facturasalbaranesarchivos where " +getWhereCondition();
			return this.read(query);
		}

		public bool exists()
		{
			string query = "select * from net07facturasalbaranesarchivos where " +getWhereCondition();
			return this.exists(query);
		}
		public bool existsTipoArchivo()
		{
			// Unlike the other queries, this one filters only on IDTIPOARCHIVO and ignores the
			// key, so it reports whether any row in the table uses that file type.
			string query = "select * from net07facturasalbaranesarchivos where IDTIPOARCHIVO =" + this.IDTIPOARCHIVO;
			return this.exists(query);
		}

		internal override void load(NotNullDataReader reader)
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			FCALBFAC = reader.GetString("FCALBFAC");
			PRRCOD = reader.GetInt32("PRRCOD");
			FNRO = reader.GetString("FNRO");
			FFEC = (DateTime)reader.GetDateTime("FFEC");
			FALBARCHNRO = reader.GetInt64("FALBARCHNRO");
			TIPOFICHERO = reader.GetString("TIPOFICHERO");
			FALBARCHNOM = reader.GetString("FALBARCHNOM");
			FALBARCHDES = reader.GetString("FALBARCHDES");
			FALBARCHIVO = (byte[]) reader.GetBLOB("FALBARCHIVO");
			IDTIPOARCHIVO = reader.GetInt32("IDTIPOARCHIVO");
			FECHAVENCIMIENTO = (DateTime)reader.GetDateTime("FECHAVENCIMIENTO");
			PORDEFECTO = reader.GetString("PORDEFECTO");
		}
	/// <summary>
	/// Accessor writer
	/// </summary>
		public override void write()
		{
            // This must run before the query text is built. It overwrites FALBARCHNRO, so any
            // number the caller set is discarded, and both the insert and the key in sqlInvoice
            // use the new one.
            getSecuenceIdArchivo();
			string query = "insert into net07facturasalbaranesarchivos(EMIBCOD,FCALBFAC,PRRCOD,FNRO,FFEC,FALBARCHNRO,TIPOFICHERO,FALBARCHNOM,FALBARCHDES,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO) values (" + "'" +Converter.fixString(EMIBCOD)+ "'" +"," + "'" +Converter.fixString(FCALBFAC)+ "'" +"," + NumberUtil.toString(PRRCOD) +"," + "'" +Converter.fixString(FNRO)+ "'" +"," + DateUtil.getCompleteDateRepresentation(FFEC) +"," + NumberUtil.toString(FALBARCHNRO) +"," + "'" +Converter.fixString(TIPOFICHERO)+ "'" +"," + "'" +Converter.fixString(FALBARCHNOM)+ "'" +"," + "'" +Converter.fixString(FALBARCHDES)+ "'" +",";
			// Zero stands for "no file type" and is stored as SQL null rather than as 0.
			if (IDTIPOARCHIVO == 0)
			{
				query = query + "null,";
			}
			else
			{
				query = query + NumberUtil.toString(IDTIPOARCHIVO) + ",";
			}
			query = query + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) +"," + "'" +Converter.fixString(PORDEFECTO)+ "'" +")";

			// The update is built here so its key holds the new FALBARCHNRO. It runs after the
			// insert because it fills in the row the insert just created.
			string sqlInvoice = "update net07facturasalbaranesarchivos set FALBARCHIVO=:FALBARCHIVO where " + getWhereCondition();
			Dictionary<string,byte[]> binaryParams = new Dictionary<string,byte[]>();
			binaryParams.Add(":FALBARCHIVO",this.FALBARCHIVO);

			write(query);

			// With no bytes, the insert leaves the FALBARCHIVO column unset.
			if (FALBARCHIVO != null)
			{
				update(sqlInvoice, binaryParams);
			}
		}


        private void getSecuenceIdArchivo()
        {
            // DECODE returns 1 when the parent has no files yet, because max is then null.
            // Otherwise it returns max plus one: with files 1, 2 and 5 stored, the next number is
            // 6.
            string query = "select decode(max(FALBARCHNRO), null, 1, (max(FALBARCHNRO) + 1)) as ID from net07facturasalbaranesarchivos where " + getWhereCondition2();
            FALBARCHNRO = readLong(query, "ID");
        }



		/// <summary>
		/// Accessor updater
		/// </summary>
		public override void update()
		{
			// Every column, including the key columns, is rewritten. The where clause is built
			// from the current field values, though, so changing a key field through a setter
			// before calling update makes it target the row with the new key, not the one first
			// read.
			string query = "update net07facturasalbaranesarchivos set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', FCALBFAC = '" + Converter.fixString(FCALBFAC) + "', PRRCOD = " + NumberUtil.toString(PRRCOD) + ", FNRO = '" + Converter.fixString(FNRO) + "', FFEC = " + DateUtil.getCompleteDateRepresentation(FFEC) + ", FALBARCHNRO = " + NumberUtil.toString(FALBARCHNRO) + ", TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "', FALBARCHNOM = '" + Converter.fixString(FALBARCHNOM) + "', FALBARCHDES = '" + Converter.fixString(FALBARCHDES) + "', ";
			if (IDTIPOARCHIVO == 0)
			{
				query = query + "IDTIPOARCHIVO = null,";
			}
			else
			{
				query = query + "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
			}
			query = query + "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "' where " + getWhereCondition();

			Dictionary<string,byte[]> binaryParams = new Dictionary<string,byte[]>();
			string sqlInvoice = "update net07facturasalbaranesarchivos set FALBARCHIVO=:FALBARCHIVO where " + getWhereCondition();
			binaryParams.Add(":FALBARCHIVO",this.FALBARCHIVO);



			// The text columns are updated first. A null FALBARCHIVO skips the second update, so
			// the file already stored stays as it was.
			update(query);

			if (FALBARCHIVO != null)
			{
				update(sqlInvoice, binaryParams);
			}
		}

	/// <summary>
	/// Accessor deleter   </summary>
		public override void delete()
		{
			string query = "delete from net07facturasalbaranesarchivos where " +getWhereCondition();
			delete(query);
		}

	/// <summary>
	/// Accessor locker </summary>
	/// <returns> </returns>
		public bool Lock()
		{
			// In Oracle, FOR UPDATE NOWAIT locks the matching row for the current transaction and
			// fails at once, without waiting, if another session already holds the lock.
			string query = "select * from net07facturasalbaranesarchivos where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		public string getWhereCondition()
		{
			// FFEC is compared through its full date representation, so its time part must equal
			// the stored value exactly for a row to match.
			string condition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and FCALBFAC = '" + Converter.fixString(FCALBFAC) + "' and PRRCOD = " + NumberUtil.toString(PRRCOD) + " and FNRO = '" + Converter.fixString(FNRO) + "' and FFEC = " + DateUtil.getCompleteDateRepresentation(FFEC) + " and FALBARCHNRO = " + NumberUtil.toString(FALBARCHNRO);
			return condition;
		}


		public string getWhereCondition2()
		{
			// This is the same condition without FALBARCHNRO, so it matches every file row of one
			// parent record. getSecuenceIdArchivo uses it to find the highest file number.
			string condition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and FCALBFAC = '" + Converter.fixString(FCALBFAC) + "' and PRRCOD = " + NumberUtil.toString(PRRCOD) + " and FNRO = '" + Converter.fixString(FNRO) + "' and FFEC = " + DateUtil.getCompleteDateRepresentation(FFEC) + " ";
			return condition;
		}

		/// <summary>
		/// Accessor methods
		/// </summary>
		public void setEMIBCOD(string EMIBCOD)
		{
			this.EMIBCOD = EMIBCOD;
		}
		public void setFCALBFAC(string FCALBFAC)
		{
			this.FCALBFAC = FCALBFAC;
		}
		public void setPRRCOD(int PRRCOD)
		{
			this.PRRCOD = PRRCOD;
		}
		public void setFNRO(string FNRO)
		{
			this.FNRO = FNRO;
		}
		public void setFFEC(DateTime FFEC)
		{
			this.FFEC = FFEC;
		}
		public void setFALBARCHNRO(long FALBARCHNRO)
		{
			this.FALBARCHNRO = FALBARCHNRO;
		}
		public void setTIPOFICHERO(string TIPOFICHERO)
		{
			this.TIPOFICHERO = TIPOFICHERO;
		}
		public void setFALBARCHNOM(string FALBARCHNOM)
		{
			this.FALBARCHNOM = FALBARCHNOM;
		}
		public void setFALBARCHDES(string FALBARCHDES)
		{
			this.FALBARCHDES = FALBARCHDES;
		}
		public void setFALBARCHIVO(byte[] FALBARCHIVO)
		{
			this.FALBARCHIVO = FALBARCHIVO;
		}
		public void setIDTIPOARCHIVO(int IDTIPOARCHIVO)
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
		public string getEMIBCOD()
		{
			return EMIBCOD;
		}
		public string getFCALBFAC()
		{
			return FCALBFAC;
		}
		public int getPRRCOD()
		{
			return PRRCOD;
		}
		public string getFNRO()
		{
			return FNRO;
		}
		public DateTime getFFEC()
		{
			return FFEC;
		}
		public long getFALBARCHNRO()
		{
			return FALBARCHNRO;
		}
		public string getTIPOFICHERO()
		{
			return TIPOFICHERO;
		}
		public string getFALBARCHNOM()
		{
			return FALBARCHNOM;
		}
		public string getFALBARCHDES()
		{
			return FALBARCHDES;
		}
		public byte[] getFALBARCHIVO()
		{
			return FALBARCHIVO;
		}
		public int getIDTIPOARCHIVO()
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

		private string EMIBCOD;
		private string FCALBFAC;
		private int PRRCOD;
		private string FNRO;
		private DateTime FFEC;
		private long FALBARCHNRO;
		private string TIPOFICHERO;
		private string FALBARCHNOM;
		private string FALBARCHDES;
		/// <summary>
		/// The file bytes. They are loaded by load, and write and update only send them when they
		/// are not null.
		/// </summary>
		private byte[] FALBARCHIVO;
		/// <summary>
		/// Zero means no file type. Both write and update store it as null.
		/// </summary>
		private int IDTIPOARCHIVO;
		private DateTime FECHAVENCIMIENTO;
		private string PORDEFECTO;
	}
}
#pragma warning restore 1591
