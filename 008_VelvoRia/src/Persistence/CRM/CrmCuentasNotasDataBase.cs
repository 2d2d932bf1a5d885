/*
 * Maps one row of the CRMCUENTASNOTAS table, a note on an account, onto fields and builds the SQL
 * text to read, insert, update, delete and lock it. Callers fill the fields through the setters.
 * The key pair idcuenta and idnota feeds getWhereCondition, which read, exists, update, delete and
 * Lock all append. load copies a fetched row's columns back into the fields. write derives the
 * next note number from readMaxId, so idcuenta must be set before it runs.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	/// <summary>Nota de una cuenta de crm</summary>
	/// <remarks>Esta clase permite el manejo de notas dentro de la hoja del cliente</remarks>
	public class CrmCuentasNotasDataBase : Access.GenericDataBaseElement
	{
		/// <summary>
		/// Together with idnota this forms the row key; deleteByCuenta filters on it alone to
		/// remove all notes of the account.
		/// </summary>
		private Int64 idcuenta;
		private Int64 idnota;
		private DateTime fecha;
		private String usuario;
		private String nota;
		
		public CrmCuentasNotasDataBase(Access.DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}
		
		public Boolean read()
		{
			String query = "select * from CRMCUENTASNOTAS where " + getWhereCondition();
			return read(query);
		}
		
		public Boolean exists()
		{
			String query = "select * from CRMCUENTASNOTAS where " + getWhereCondition();
			return exists(query);
		}
		
		internal override void load(Access.NotNullDataReader reader)
		{
			idcuenta = reader.GetInt64("IDCUENTA");
			idnota = reader.GetInt64("IDNOTA");
			fecha = reader.GetDateTime("FECHA");
			usuario = reader.GetString("USUARIO");
			nota = reader.GetString("NOTA");
		}
		
		/// <summary>
		/// Only rows of the current idcuenta are scanned, so note numbers are counted per account,
		/// not across the table.
		/// </summary>
		public Int64 readMaxId()
		{
			String query = "select MAX(IDNOTA) AS ID from CRMCUENTASNOTAS where IDCUENTA = "+ idcuenta.ToString();
			
			return readLong(query, "ID");
		}
		
		public override void write()
		{
			// The new number is one above the account's current maximum; if that account's highest
			// note is 4, the inserted note gets 5.
			Int64 idNota = readMaxId() + 1;
			
			String query = "insert into CRMCUENTASNOTAS" +
							"(IDCUENTA,IDNOTA," +
							"FECHA," +
							"USUARIO," +
							"NOTA) " +
							"values " +
							" (" + NumberUtil.toString(idcuenta) + "," + NumberUtil.toString(idNota) + 
							"," + DateUtil.getCompleteDateRepresentation(fecha) + 
							",'" + Converter.fixString(usuario) +  
							"','" + Converter.fixString(nota) + "')";
			write(query);
			// The field takes the new number only after the insert is issued, so later update,
			// delete or Lock calls address the inserted row.
			idnota = idNota;
		}
		
		public override void update()
		{
			// Only FECHA, USUARIO and NOTA are changed; the key columns stay fixed and select the
			// row through the where condition.
			String query = "update CRMCUENTASNOTAS set" +
				"  FECHA = "		+	DateUtil.getCompleteDateRepresentation(fecha) +
				", USUARIO = '" 	+	Converter.fixString(usuario) +
				"', NOTA = '" 	+	Converter.fixString(nota) + "'" +
				" where " + getWhereCondition();
			update(query);
		}
		
		public override void delete()
		{
			String query = "delete from CRMCUENTASNOTAS where " + getWhereCondition();
			delete(query);
		}
		
		public void deleteByCuenta()
		{
			String query = "delete from CRMCUENTASNOTAS where IDCUENTA = "+ NumberUtil.toString(idcuenta);
			delete(query);
		}
		
		public Boolean Lock()
		{
			// The "for update nowait" clause asks the database to lock the matching row and fail
			// at once, instead of waiting, if another session holds it.
			String query = "select * from CRMCUENTASNOTAS where " + getWhereCondition() + " for update nowait";
			return read(query);
		}
	
		public String getWhereCondition()
		{
			// Both key columns are required, so a single note is matched and not every note of the
			// account.
			String condition = "IDCUENTA = " + NumberUtil.toString(idcuenta) + " AND IDNOTA = " + NumberUtil.toString(idnota);
			return condition;
		}
		
		public void setidcuenta(Int64 idcuenta)
		{
			this.idcuenta = idcuenta;
		}
		public void setidnota(Int64 idnota)
		{
			this.idnota = idnota;
		}
		public void setfecha(DateTime fecha)
		{
			this.fecha = fecha;
		}
		public void setusuario(String usuario)
		{
			this.usuario = usuario;
		}
		public void setnota(String nota)
		{
			this.nota = nota;
		}
		public Int64 getidcuenta()
		{
			return this.idcuenta;
		}
		public Int64 getidnota()
		{
			return this.idnota;
		}
		public DateTime getfecha()
		{
			return this.fecha;
		}
		public String getusuario()
		{
			return this.usuario;
		}
		public String getnota()
		{
			return this.nota;
		}
	}
}
