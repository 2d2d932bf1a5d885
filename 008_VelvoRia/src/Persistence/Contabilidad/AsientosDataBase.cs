/*
 * Maps one row of the asientos table to fields and back. load copies the columns from the current
 * reader row, and write, update and delete build SQL from the fields and pass it to the inherited
 * methods of the same name. read and exists look the row up. Every statement except the insert
 * locates the row through getWhereCondition, so AsiEmp, AsiEje and AsiNro must be set before read,
 * exists, update or delete.
 */
using System;
using System.Text;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad
{
	public class AsientosDataBase: GenericDataBaseElement
	{
		/// <summary>
		/// AsiEmp, AsiEje and AsiNro together identify the row; the other six fields are plain
		/// data.
		/// </summary>
		private String AsiEmp;
		private String AsiEje;
		private int AsiNro;
		private DateTime AsiFec;
		private String AsiAut;
		private int AsiNroAux;
		private String AsiDiPer;
		private String AsiDiTip;
		private String AsiDiEje;
		
		public AsientosDataBase(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Selects by the three key fields and returns the inherited read's result.
		/// </summary>
		public bool read()
		{	
			String sql = "select * from asientos where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			String sql = "select * from asientos where " + getWhereCondition();
			return exists(sql);		
		}

		internal override void load(NotNullDataReader reader)
		{
			AsiEmp = reader.GetString("AsiEmp");
			AsiEje = reader.GetString("AsiEje");
			AsiNro = reader.GetInt32("AsiNro");
			AsiFec = reader.GetDateTime("AsiFec");
			AsiAut = reader.GetString("AsiAut");
			AsiNroAux = reader.GetInt32("AsiNroAux");
			AsiDiPer = reader.GetString("AsiDiPer");
			AsiDiTip = reader.GetString("AsiDiTip");
			AsiDiEje = reader.GetString("AsiDiEje");
		}
		
		public override void write()
		{
			// Strings pass through Converter.fixString and are quoted, and the integers pass
			// through NumberUtil.toString. The date goes through DateUtil.getDateRepresentation
			// with no quotes added here, so that helper's output stands as the literal.
			String query = "insert into asientos(AsiEmp,AsiEje,AsiNro,AsiFec,AsiAut,AsiNroAux,AsiDiPer,AsiDiTip,AsiDiEje) values ('" + Converter.fixString(AsiEmp) + "','" + Converter.fixString(AsiEje) + "'," + NumberUtil.toString(AsiNro) + "," + DateUtil.getDateRepresentation(AsiFec) + ",'" + Converter.fixString(AsiAut) + "'," + NumberUtil.toString(AsiNroAux) + ",'" + Converter.fixString(AsiDiPer) + "','" + Converter.fixString(AsiDiTip) + "','" + Converter.fixString(AsiDiEje) + "')";
			write(query);
		}
		
		public override void update()
		{
			// The WHERE is built from the current field values, so changing AsiEmp, AsiEje or
			// AsiNro before update targets the row with the new key, not the one that was loaded.
			String query = "update asientos set AsiEmp = '" + Converter.fixString(AsiEmp) + "', AsiEje = '" + Converter.fixString(AsiEje) + "', AsiNro = " + NumberUtil.toString(AsiNro) + ", AsiFec = " + DateUtil.getDateRepresentation(AsiFec) + ", AsiAut = '" + Converter.fixString(AsiAut) + "', AsiNroAux = " + NumberUtil.toString(AsiNroAux) + ", AsiDiPer = '" + Converter.fixString(AsiDiPer) + "', AsiDiTip = '" + Converter.fixString(AsiDiTip) + "', AsiDiEje = '" + Converter.fixString(AsiDiEje) + "' where " + getWhereCondition();
			update(query);
		}

		public override void delete()
		{	
			String query = "delete from asientos where " + getWhereCondition();
			delete(query);
		}

		public String getWhereCondition()
		{
			// The two strings are quoted and the number is written unquoted, joined with and so
			// all three must match.
			String where = "AsiEmp = '" + Converter.fixString(AsiEmp) + "' and AsiEje = '" + Converter.fixString(AsiEje) + "' and AsiNro = " + NumberUtil.toString(AsiNro);
			return where;
		}

		
		/*
		 * Métodos set
		 */

		public void setAsiEmp(String AsiEmp)
		{
			// Setters only change this object; nothing reaches the database until write or update
			// is called.
			this.AsiEmp = AsiEmp;
		}

		public void setAsiEje(String AsiEje)
		{
			this.AsiEje = AsiEje;
		}
		
		public void setAsiNro(int AsiNro)
		{
			this.AsiNro = AsiNro;
		}
		
		public void setAsiFec(DateTime AsiFec)
		{
			this.AsiFec = AsiFec;
		}
		
		public void setAsiAut(String AsiAut)
		{
			this.AsiAut = AsiAut;
		}
		
		public void setAsiNroAux(int AsiNroAux)
		{
			this.AsiNroAux = AsiNroAux;
		}
		
		public void setAsiDiPer(String AsiDiPer)
		{
			this.AsiDiPer = AsiDiPer;
		}
		
		public void setAsiDiTip(String AsiDiTip)
		{
			this.AsiDiTip = AsiDiTip;
		}
		
		public void setAsiDiEje(String AsiDiEje)
		{
			this.AsiDiEje = AsiDiEje;
		}


		/*
		 * Métodos get
		 */

		public String getAsiEmp()
		{
			// Getters return what load or a setter last stored. Before either, strings are null,
			// the integers are zero and AsiFec is DateTime.MinValue.
			return AsiEmp;
		}
		
		public String getAsiEje()
		{
			return AsiEje;
		}
		
		public int getAsiNro()
		{
			return AsiNro;
		}
		
		public DateTime getAsiFec()
		{
			return AsiFec;
		}
		
		public String getAsiAut()
		{
			return AsiAut;
		}
		
		public int getAsiNroAux()
		{
			return AsiNroAux;
		}
		
		public String getAsiDiPer()
		{
			return AsiDiPer;
		}
		
		public String getAsiDiTip()
		{
			return AsiDiTip;
		}
		
		public String getAsiDiEje()
		{
			return AsiDiEje;
		}
		
	}
}
