/*
 * Maps one row of the plandescomp table onto fields and builds the SQL to read, test, insert,
 * update, delete and row-lock it. Each statement goes to the inherited GenericDataBaseElement
 * method of the same kind. The row is identified by six key fields, which getWhereCondition
 * combines, so callers set those through the setters before read, exists, update, delete or Lock.
 * load fills all 22 fields from a reader row, and write or update sends them all back. Text values
 * pass through Converter.fixString inside single quotes, numbers through NumberUtil.toString, and
 * dates through DateUtil.getCompleteDateRepresentation.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	public class PLANDESCOMPDataBase : GenericDataBaseElement
	{
		#region Properties
		/// <summary>
		/// CodObra through CodCotrato are the six key fields that getWhereCondition joins with and.
		/// Every keyed statement targets the row they name, so they must be set first; the other
		/// fields are data only.
		/// </summary>
		private string CodObra;
		private string CodPresupuesto;
		private int IdVersion;
		private string CodCapitulo;
		private string CodDescomp;
		private int CodCotrato;
		private string DescDescomp;
		private DateTime FechaIniPrevista;
		private DateTime FechaFinPrevista;
		private int Duracion;
		private string Predecesora;
		private int TipoRelacionPred;
		private string Demora;
		private decimal Unidades;
		private string Medida;
		private decimal Porcentaje;
		private decimal Costo;
		private decimal Trabajo;
		private DateTime FechaDelim;
		private DateTime FechaLimite;
		private int TipoDelim;
		private int TipoFechas;
		#endregion
		/// <summary>
		/// Passes the access object to the base class; each statement built below runs through the
		/// inherited overloads that take SQL text.
		/// </summary>
		public PLANDESCOMPDataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Selects the row whose six key columns equal the current key fields and returns the
		/// result of the inherited read.
		/// </summary>
		public bool read()
		{
			string sSQL = "select * from plandescomp where " + getWhereCondition();
			return read(sSQL);
		}
		
		public bool exists()
		{
			// Runs the same statement as read, but hands it to the inherited exists to test
			// whether the keyed row is present.
			string sSQL = "select * from plandescomp where " + getWhereCondition();
			return exists(sSQL);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Each field is taken by column name from the reader's current row, so the reader must
			// already be on a row; the container's loop calls reader.Read before each call.
			CodObra = reader.GetString("CodObra");
			CodPresupuesto = reader.GetString("CodPresupuesto");
			IdVersion = reader.GetInt32("IdVersion");
			CodCapitulo = reader.GetString("CodCapitulo");
			CodDescomp = reader.GetString("CodDescomp");
			CodCotrato = reader.GetInt32("CodCotrato");
			DescDescomp = reader.GetString("DescDescomp");
			FechaIniPrevista = reader.GetDateTime("FechaIniPrevista");
			FechaFinPrevista = reader.GetDateTime("FechaFinPrevista");
			Duracion = reader.GetInt32("Duracion");
			Predecesora = reader.GetString("Predecesora");
			TipoRelacionPred = reader.GetInt32("TipoRelacionPred");
			Demora = reader.GetString("Demora");
			Unidades = reader.GetDecimal("Unidades");
			Medida = reader.GetString("Medida");
			Porcentaje = reader.GetDecimal("Porcentaje");
			Costo = reader.GetDecimal("Costo");
			Trabajo = reader.GetDecimal("Trabajo");
			FechaDelim = reader.GetDateTime("FechaDelim");
			FechaLimite = reader.GetDateTime("FechaLimite");
			TipoDelim = reader.GetInt32("TipoDelim");
			TipoFechas = reader.GetInt32("TipoFechas");
		}

		public override void write()
		{
			// The column list and the value list run in the same order, 22 entries each, so a new
			// column goes at the same position in both. Only the fixString text values are quoted.
			// Dates go in bare, so getCompleteDateRepresentation must return a whole SQL literal.
			string sSQL = "insert into plandescomp(CodObra,CodPresupuesto,IdVersion,CodCapitulo,CodDescomp,CodCotrato,DescDescomp,FechaIniPrevista,FechaFinPrevista,Duracion,Predecesora,TipoRelacionPred,Demora,Unidades,Medida,Porcentaje,Costo,Trabajo,FechaDelim,FechaLimite,TipoDelim,TipoFechas) "
			+ "values ('" + Converter.fixString(CodObra) + "','" + Converter.fixString(CodPresupuesto) + "'," + NumberUtil.toString(IdVersion) + ",'" + Converter.fixString(CodCapitulo) + "','" + Converter.fixString(CodDescomp) + "'," + NumberUtil.toString(CodCotrato) + ",'" + Converter.fixString(DescDescomp) 
			+ "'," + DateUtil.getCompleteDateRepresentation(FechaIniPrevista) + "," + DateUtil.getCompleteDateRepresentation(FechaFinPrevista) + "," + NumberUtil.toString(Duracion) + ",'" + Converter.fixString(Predecesora) 
			+ "'," + NumberUtil.toString(TipoRelacionPred) + ",'" + Converter.fixString(Demora) + "'," + NumberUtil.toString(Unidades) + ",'" + Converter.fixString(Medida) + "'," + NumberUtil.toString(Porcentaje) + "," + NumberUtil.toString(Costo) 
			+ "," + NumberUtil.toString(Trabajo) + "," + DateUtil.getCompleteDateRepresentation(FechaDelim) + "," + DateUtil.getCompleteDateRepresentation(FechaLimite) + "," + NumberUtil.toString(TipoDelim) + "," + NumberUtil.toString(TipoFechas) + ")";
			write(sSQL);
		}

		public override void update()
		{
			// Rewrites every column of the keyed row. The key columns get the same current values
			// that the where clause matches on, so they are written back unchanged and a row can't
			// move to another key through this method.
			string sSQL = "update plandescomp set CodObra = '" + Converter.fixString(CodObra) + "', CodPresupuesto = '" + Converter.fixString(CodPresupuesto) + "', IdVersion = " + NumberUtil.toString(IdVersion) + ", CodCapitulo = '" + Converter.fixString(CodCapitulo) + "', CodDescomp = '" + Converter.fixString(CodDescomp) 
			+ "', CodCotrato = " + NumberUtil.toString(CodCotrato) + ", DescDescomp = '" + Converter.fixString(DescDescomp) + "', FechaIniPrevista = " + DateUtil.getCompleteDateRepresentation(FechaIniPrevista) + ", FechaFinPrevista = " + DateUtil.getCompleteDateRepresentation(FechaFinPrevista) + ", Duracion = " + NumberUtil.toString(Duracion) + ", Predecesora = '" + Converter.fixString(Predecesora) + "', TipoRelacionPred = " + NumberUtil.toString(TipoRelacionPred) + ", Demora = '" + Converter.fixString(Demora) 
			+ "', Unidades = " + NumberUtil.toString(Unidades) + ", Medida = '" + Converter.fixString(Medida) + "', Porcentaje = " + NumberUtil.toString(Porcentaje) + ", Costo = " + NumberUtil.toString(Costo) + ", Trabajo = " + NumberUtil.toString(Trabajo) + ", FechaDelim = " + DateUtil.getCompleteDateRepresentation(FechaDelim) + ", FechaLimite = " + DateUtil.getCompleteDateRepresentation(FechaLimite) + ", TipoDelim = " + NumberUtil.toString(TipoDelim) + ", TipoFechas = " + NumberUtil.toString(TipoFechas) + " where " + getWhereCondition();
			update(sSQL);
		}

		public override void delete()
		{
			// Removes the rows matching the current six key fields.
			string sSQL = "delete from plandescomp where " + getWhereCondition();
			delete(sSQL);
		}

		public bool Lock()
		{
			// The for update nowait clause asks the database to lock the keyed row for the current
			// transaction and to fail at once, rather than wait, if another transaction holds it.
			// The method returns the inherited read's result.
			string sSQL = "select * from plandescomp where " + getWhereCondition() + " for update nowait";
			return read(sSQL);
		}

		public string getWhereCondition()
		{
			// Example: take CodObra A1, CodPresupuesto P, IdVersion 2, CodCapitulo C1, CodDescomp
			// D and CodCotrato 7, and suppose fixString and NumberUtil.toString keep them as
			// written. The result is CodObra = 'A1' and CodPresupuesto = 'P' and IdVersion = 2 and
			// CodCapitulo = 'C1' and CodDescomp = 'D' and CodCotrato = 7.
			string sSqlWhereCondition = "CodObra = '" + Converter.fixString(CodObra) + "' and CodPresupuesto = '" + Converter.fixString(CodPresupuesto) + "' and IdVersion = " + NumberUtil.toString(IdVersion) + " and CodCapitulo = '" + Converter.fixString(CodCapitulo) + "' and CodDescomp = '" + Converter.fixString(CodDescomp) + "' and CodCotrato = " + NumberUtil.toString(CodCotrato);
			return sSqlWhereCondition;
		}

		/// <summary>
		/// Setters only store the value; nothing reaches the database until write, update or delete
		/// runs.
		/// </summary>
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

		public void setCodCotrato(int CodCotrato)
		{
			this.CodCotrato = CodCotrato;
		}

		public void setDescDescomp(string DescDescomp)
		{
			this.DescDescomp = DescDescomp;
		}

		public void setFechaIniPrevista(DateTime FechaIniPrevista)
		{
			this.FechaIniPrevista = FechaIniPrevista;
		}

		public void setFechaFinPrevista(DateTime FechaFinPrevista)
		{
			this.FechaFinPrevista = FechaFinPrevista;
		}

		public void setDuracion(int Duracion)
		{
			this.Duracion = Duracion;
		}

		public void setPredecesora(string Predecesora)
		{
			this.Predecesora = Predecesora;
		}

		public void setTipoRelacionPred(int TipoRelacionPred)
		{
			this.TipoRelacionPred = TipoRelacionPred;
		}

		public void setDemora(string Demora)
		{
			this.Demora = Demora;
		}

		public void setUnidades(decimal Unidades)
		{
			this.Unidades = Unidades;
		}

		public void setMedida(string Medida)
		{
			this.Medida = Medida;
		}

		public void setPorcentaje(decimal Porcentaje)
		{
			this.Porcentaje = Porcentaje;
		}

		public void setCosto(decimal Costo)
		{
			this.Costo = Costo;
		}

		public void setTrabajo(decimal Trabajo)
		{
			this.Trabajo = Trabajo;
		}

		public void setFechaDelim(DateTime FechaDelim)
		{
			this.FechaDelim = FechaDelim;
		}

		public void setFechaLimite(DateTime FechaLimite)
		{
			this.FechaLimite = FechaLimite;
		}

		public void setTipoDelim(int TipoDelim)
		{
			this.TipoDelim = TipoDelim;
		}

		public void setTipoFechas(int TipoFechas)
		{
			this.TipoFechas = TipoFechas;
		}


		/// <summary>
		/// Getters return what load or the setters last stored. On a fresh instance the strings are
		/// null, the numbers zero and the dates DateTime.MinValue, since the constructor assigns
		/// none of them.
		/// </summary>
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

		public int getCodCotrato()
		{
			return CodCotrato;
		}

		public string getDescDescomp()
		{
			return DescDescomp;
		}

		public DateTime getFechaIniPrevista()
		{
			return FechaIniPrevista;
		}

		public DateTime getFechaFinPrevista()
		{
			return FechaFinPrevista;
		}

		public int getDuracion()
		{
			return Duracion;
		}

		public string getPredecesora()
		{
			return Predecesora;
		}

		public int getTipoRelacionPred()
		{
			return TipoRelacionPred;
		}

		public string getDemora()
		{
			return Demora;
		}

		public decimal getUnidades()
		{
			return Unidades;
		}

		public string getMedida()
		{
			return Medida;
		}

		public decimal getPorcentaje()
		{
			return Porcentaje;
		}

		public decimal getCosto()
		{
			return Costo;
		}

		public decimal getTrabajo()
		{
			return Trabajo;
		}

		public DateTime getFechaDelim()
		{
			return FechaDelim;
		}

		public DateTime getFechaLimite()
		{
			return FechaLimite;
		}

		public int getTipoDelim()
		{
			return TipoDelim;
		}

		public int getTipoFechas()
		{
			return TipoFechas;
		}
	}

}
