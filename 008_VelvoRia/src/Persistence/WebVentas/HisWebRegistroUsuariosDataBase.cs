/*
 * Maps one row of hiswebregistrousuarios, an email, a numeric id and a password, to an object, and
 * builds the SQL text that the GenericDataBaseElement base runs through the shared DataBaseAccess.
 * Callers set fields through the setters and then call a read, exists, write, update or delete
 * method, while load copies a fetched row back into the fields. read, exists, update and delete
 * key on HisRegId through getWhereCondition, and readLatest also filters on it, so it must be set
 * first; readLatestByEmail needs only the email.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
	public class HisWebRegistroUsuariosDataBase : GenericDataBaseElement
	{
		private string HisUsrEmail;
		private long HisRegId;
		private string HisUsrPassword;
		
		public HisWebRegistroUsuariosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
			
		}

		public bool read()
		{
			string sql = "select * from hiswebregistrousuarios where " + getWhereCondition();

		  	return read(sql);
		}

		public bool readLatest()
		{
			string sql = "select * from HISWEBREGISTROUSUARIOS where HisRegId = " + NumberUtil.toString(HisRegId) + " order by HisRegId desc";

		  	return read(sql, false);
		}

		/// <summary>
		/// Matches on the email instead of the id; sorting by HisRegId descending puts the highest
		/// id for that email first, so rows with ids 4 and 9 come back as 9, then 4.
		/// </summary>
		public bool readLatestByEmail()
		{
			string sql = "select * from HISWEBREGISTROUSUARIOS where HisUsrEmail = '" + Converter.fixString(HisUsrEmail) + "' order by HisRegId desc";

		  	return read(sql, false);
		}


		public bool exists()
		{
			string sql = "select * from hiswebregistrousuarios where " + getWhereCondition();

		  	return exists(sql);
		}

		/// <summary>
		/// Copies the columns of the reader's current row into the fields without calling Read, so
		/// the caller must already have positioned the reader; the container calls this once after
		/// each successful Read().
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
				HisUsrEmail = reader.GetString("HisUsrEmail");
				HisRegId = reader.GetInt64("HisRegId");
				HisUsrPassword = reader.GetString("HisUsrPassword");
		}

		public override void write()
		{
			string sql = "insert into hiswebregistrousuarios(HisUsrEmail,HisRegId,HisUsrPassword) values ('" + Converter.fixString(HisUsrEmail) + "'," + NumberUtil.toString(HisRegId) + ",'" + Converter.fixString(HisUsrPassword) + "')";
			write(sql);
		}

		public override void update()
		{
			// The HisRegId written in the set clause and the one in the where clause come from the
			// same field, so this update can change a row's email and password but never move it
			// to another id.
			string sql = "update hiswebregistrousuarios set " + "HisUsrEmail = '" + Converter.fixString(HisUsrEmail) + "', " + "HisRegId = " + NumberUtil.toString(HisRegId) + ", " + "HisUsrPassword = '" + Converter.fixString(HisUsrPassword) + "' where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql = "delete from hiswebregistrousuarios where " + getWhereCondition();
		  	delete(sql);
		}

		public string getWhereCondition()
		{
			string condition = "HisRegId = " + NumberUtil.toString(HisRegId);
		   	return condition;
		}
		public void setHisUsrEmail(string HisUsrEmail)
		{
			this.HisUsrEmail = HisUsrEmail;
		}

		public void setHisRegId(long HisRegId)
		{
			this.HisRegId = HisRegId;
		}

		public void setHisUsrPassword(string HisUsrPassword)
		{
			this.HisUsrPassword = HisUsrPassword;
		}

		public string getHisUsrEmail()
		{
			return HisUsrEmail;
		}

		public long getHisRegId()
		{
			return HisRegId;
		}

		public string getHisUsrPassword()
		{
			return HisUsrPassword;
		}
	}
}
