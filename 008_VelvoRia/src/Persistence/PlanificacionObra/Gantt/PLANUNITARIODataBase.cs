/*
 * Maps one row of the planunitario table and builds the SQL to read, test, insert, update, delete
 * and row-lock it through the inherited GenericDataBaseElement methods. Seven key fields identify
 * the row: the five named as in plandescomp, CodObra through CodDescomp, plus CodContrato and
 * IdUnitario. Their setters must run before any keyed statement. load fills all twelve fields from
 * a reader row, and write and update send them back. Text goes through fixString in single quotes;
 * numbers go bare through NumberUtil.toString.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	public class PLANUNITARIODataBase : GenericDataBaseElement
	{
		#region Properties
		/// <summary>
		/// CodObra through IdUnitario are the key fields joined in getWhereCondition; CodUnitario,
		/// DescUnitario and the three decimals are data only.
		/// </summary>
		private string CodObra;
		private string CodPresupuesto;
		private int IdVersion;
		private string CodCapitulo;
		private string CodDescomp;
		private int CodContrato;
		private int IdUnitario;
		private string CodUnitario;
		private string DescUnitario;
		private decimal Unidades;
		private decimal Trabajo;
		private decimal Costo;
		#endregion
		public PLANUNITARIODataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Selects the row matching all seven current key fields and returns the inherited read's
		/// result.
		/// </summary>
		public bool read()
		{
			string sSQL = "select * from planunitario where " + getWhereCondition();
			return read(sSQL);
		}
		
		public bool exists()
		{
			// Same statement as read, handed to the inherited exists to test presence.
			string sSQL = "select * from planunitario where " + getWhereCondition();
			return exists(sSQL);
		}

		internal override void load(NotNullDataReader reader)
		{
			// The reader must already be on a row; values are taken by column name, so these
			// strings must match the table's columns.
			CodObra = reader.GetString("CodObra");
			CodPresupuesto = reader.GetString("CodPresupuesto");
			IdVersion = reader.GetInt32("IdVersion");
			CodCapitulo = reader.GetString("CodCapitulo");
			CodDescomp = reader.GetString("CodDescomp");
			CodContrato = reader.GetInt32("CodContrato");
			IdUnitario = reader.GetInt32("IdUnitario");
			CodUnitario = reader.GetString("CodUnitario");
			DescUnitario = reader.GetString("DescUnitario");
			Unidades = reader.GetDecimal("Unidades");
            Trabajo = reader.GetDecimal("Trabajo");
            Costo = reader.GetDecimal("Costo");
		}

		public override void write()
		{
			// Twelve columns and twelve values in matching order, with Unidades, Trabajo and Costo
			// last in both lists.
			string sSQL = "insert into planunitario(CodObra,CodPresupuesto,IdVersion,CodCapitulo,CodDescomp,CodContrato,IdUnitario,CodUnitario,DescUnitario,Unidades,Trabajo,Costo) "
			+ "values ('" + Converter.fixString(CodObra) + "','" + Converter.fixString(CodPresupuesto) + "'," + NumberUtil.toString(IdVersion) + ",'" + Converter.fixString(CodCapitulo) + "','" + Converter.fixString(CodDescomp) + "'," + NumberUtil.toString(CodContrato) + "," + NumberUtil.toString(IdUnitario) + ",'" + Converter.fixString(CodUnitario) + "','" + Converter.fixString(DescUnitario) + "'," + NumberUtil.toString(Unidades) + "," + NumberUtil.toString(Trabajo) + "," + NumberUtil.toString(Costo) + ")";
			write(sSQL);
		}

		public override void update()
		{
			// The key columns get the same current values the where clause matches on, so only the
			// non-key columns actually change.
			string sSQL = "update planunitario set CodObra = '" + Converter.fixString(CodObra) + "', CodPresupuesto = '" + Converter.fixString(CodPresupuesto) + "', IdVersion = " + NumberUtil.toString(IdVersion) + ", CodCapitulo = '" + Converter.fixString(CodCapitulo) + "', CodDescomp = '" + Converter.fixString(CodDescomp) + "', CodContrato = " + NumberUtil.toString(CodContrato) + ", IdUnitario = " + NumberUtil.toString(IdUnitario) + ", CodUnitario = '" + Converter.fixString(CodUnitario) + "', DescUnitario = '" + Converter.fixString(DescUnitario) + "', Unidades = " + NumberUtil.toString(Unidades)
                + ", Trabajo = " + NumberUtil.toString(Trabajo)
                + ", Costo = " + NumberUtil.toString(Costo)
                + " where " + getWhereCondition();
			update(sSQL);
		}

		public override void delete()
		{
			string sSQL = "delete from planunitario where " + getWhereCondition();
			delete(sSQL);
		}

		public bool Lock()
		{
			// With for update nowait, the database fails at once rather than waiting when the row
			// is already locked.
			string sSQL = "select * from planunitario where " + getWhereCondition() + " for update nowait";
			return read(sSQL);
		}

		public string getWhereCondition()
		{
			// Example: CodContrato 3 and IdUnitario 12 end the condition as and CodContrato = 3
			// and IdUnitario = 12, unquoted, after the terms for CodObra through CodDescomp.
			string sSqlWhereCondition = "CodObra = '" + Converter.fixString(CodObra) + "' and CodPresupuesto = '" + Converter.fixString(CodPresupuesto) + "' and IdVersion = " + NumberUtil.toString(IdVersion) + " and CodCapitulo = '" + Converter.fixString(CodCapitulo) + "' and CodDescomp = '" + Converter.fixString(CodDescomp) + "' and CodContrato = " + NumberUtil.toString(CodContrato) + " and IdUnitario = " + NumberUtil.toString(IdUnitario);
			return sSqlWhereCondition;
		}

		public void setCodObra(string CodObra)
		{
			this.CodObra = CodObra;
		}

		public void setCodPresupuesto(string CodPresupuesto)
		{
			this.CodPresupuesto = CodPresupuesto;
		}

		public void setIdVersion(int IdVersion)
		{
			this.IdVersion = IdVersion;
		}

		public void setCodCapitulo(string CodCapitulo)
		{
			this.CodCapitulo = CodCapitulo;
		}

		public void setCodDescomp(string CodDescomp)
		{
			this.CodDescomp = CodDescomp;
		}

		public void setCodContrato(int CodContrato)
		{
			this.CodContrato = CodContrato;
		}

		public void setIdUnitario(int IdUnitario)
		{
			this.IdUnitario = IdUnitario;
		}

		public void setCodUnitario(string CodUnitario)
		{
			this.CodUnitario = CodUnitario;
		}

		public void setDescUnitario(string DescUnitario)
		{
			this.DescUnitario = DescUnitario;
		}

		public void setUnidades(decimal Unidades)
		{
			this.Unidades = Unidades;
		}
        #region Set methods
        public void setTrabajo(decimal trabajo)
        {
            Trabajo = trabajo;
        }

        public void setCosto(decimal costo)
        {
            Costo = costo;
        }
	    #endregion

		public string getCodObra()
		{
			return CodObra;
		}

		public string getCodPresupuesto()
		{
			return CodPresupuesto;
		}

		public int getIdVersion()
		{
			return IdVersion;
		}

		public string getCodCapitulo()
		{
			return CodCapitulo;
		}

		public string getCodDescomp()
		{
			return CodDescomp;
		}

		public int getCodContrato()
		{
			return CodContrato;
		}

		public int getIdUnitario()
		{
			return IdUnitario;
		}

		public string getCodUnitario()
		{
			return CodUnitario;
		}

		public string getDescUnitario()
		{
			return DescUnitario;
		}

		/// <summary>
		/// Before load or a setter runs, the strings are null and the numbers zero, since the
		/// constructor assigns nothing.
		/// </summary>
		public decimal getUnidades()
		{
			return Unidades;
		}

        #region Get methods
        public decimal getTrabajo()
        {
            return Trabajo;
        }

        public decimal getCosto()
        {
            return Costo;
        }

	    #endregion
	}
}
