/*
 * Holds one row of planningtareasdivision in ten private fields and maps it to SQL: load copies a
 * reader row in, and write, update, delete, read, exists and Lock build statements from the
 * fields. OBRCOD, TPRECOD, IDVERSION, IDTAREA and IDTAREADIVISION form the key that
 * getWhereCondition turns into the where clause of every keyed statement, so they must be set,
 * through the setters or load, before any of those calls.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;



namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
    public class PlanningTareasDivisionDataBase : GenericDataBaseElement
    {
        private string OBRCOD;
        private string TPRECOD;
        private long IDVERSION;
        private long IDTAREA;
        private long IDTAREADIVISION;
        private DateTime FECHAINICIO;
        private DateTime FECHAFIN;
        private decimal DURACION;
        private string DURACIONTIPO;
        private string ESTIMADA;


        public PlanningTareasDivisionDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        /// <summary>
        /// Selects the row whose key matches the current fields and returns the bool from the
        /// inherited read.
        /// </summary>
        public bool read()
        {            
			string sentence = "select * from planningtareasdivision where " + getWhereCondition();
            return read(sentence);
		}

        public bool exists()
        {
            string sentence = "select * from planningtareasdivision where " + getWhereCondition();
            return exists(sentence);
        }

     	/// <summary>
     	/// Columns are fetched by name, so their order in the result set does not matter; only each
     	/// of the ten names must be present.
     	/// </summary>
     	internal override void load(NotNullDataReader reader) {
				OBRCOD = reader.GetString("OBRCOD");
				TPRECOD = reader.GetString("TPRECOD");
				IDVERSION = reader.GetInt64("IDVERSION");
				IDTAREA = reader.GetInt64("IDTAREA");
				IDTAREADIVISION = reader.GetInt64("IDTAREADIVISION");
				FECHAINICIO = reader.GetDateTime("FECHAINICIO");
				FECHAFIN = reader.GetDateTime("FECHAFIN");
				DURACION = reader.GetDecimal("DURACION");
				DURACIONTIPO = reader.GetString("DURACIONTIPO");
				ESTIMADA = reader.GetString("ESTIMADA");
		}

		public override void write()
		{
			// String values are quoted and passed through Converter.fixString, while the numbers
			// and the two dates are written without quotes, so their formatted text must stand
			// alone as SQL values.
			string sentence = "insert into planningtareasdivision(OBRCOD,TPRECOD,IDVERSION,IDTAREA,IDTAREADIVISION,FECHAINICIO,FECHAFIN,DURACION,DURACIONTIPO,ESTIMADA) values ('" +
				Converter.fixString(OBRCOD) + "','" +
				Converter.fixString(TPRECOD) + "'," +
				NumberUtil.toString(IDVERSION) + "," +
				NumberUtil.toString(IDTAREA) + "," +
				NumberUtil.toString(IDTAREADIVISION) + "," +
				DateUtil.getCompleteDateRepresentation(FECHAINICIO) + "," +
				DateUtil.getCompleteDateRepresentation(FECHAFIN) + "," +
				NumberUtil.toString(DURACION) + ",'" +
				Converter.fixString(DURACIONTIPO) + "','" +
				Converter.fixString(ESTIMADA) + "')";
			write(sentence);
		}

		/// <summary>
		/// Every column is rewritten, the key columns included, and the where clause is built from
		/// those same fields. If a setter has changed a key field, the statement targets the row
		/// with the new key, not the one first read.
		/// </summary>
		public override void update()
		{
			string sentence = "update planningtareasdivision set " +
				"OBRCOD = '" + Converter.fixString(OBRCOD) + "'," +
				" TPRECOD = '" + Converter.fixString(TPRECOD) + "'," +
				" IDVERSION = " + NumberUtil.toString(IDVERSION) + "," +
				" IDTAREA = " + NumberUtil.toString(IDTAREA) + "," +
				" IDTAREADIVISION = " + NumberUtil.toString(IDTAREADIVISION) + "," +
				" FECHAINICIO = " + DateUtil.getCompleteDateRepresentation(FECHAINICIO) + "," +
				" FECHAFIN = " + DateUtil.getCompleteDateRepresentation(FECHAFIN) + "," +
				" DURACION = " + NumberUtil.toString(DURACION) + "," +
				" DURACIONTIPO = '" + Converter.fixString(DURACIONTIPO) + "'," +
				" ESTIMADA = '" + Converter.fixString(ESTIMADA) + "'" + 
				" where " + getWhereCondition();
			update(sentence);
		}

		public override void delete()
		{
			string sentence = "delete from planningtareasdivision where " + getWhereCondition();
			delete(sentence);
		}

        /// <summary>
        /// for update nowait asks the database to lock the matching row and to fail at once, rather
        /// than wait, if another session holds it; the method returns the same bool as read.
        /// </summary>
        public bool Lock()
        {
            string sentence = "select * from planningtareasdivision where " + getWhereCondition() + " for update nowait";
            return read(sentence);
        }

        /// <summary>
        /// The parts are joined with and, so the clause matches only rows that agree on all five
        /// key fields; the two string keys are quoted and the three numbers are not.
        /// </summary>
        public string getWhereCondition()
        {
			string whereCondition =
				"OBRCOD = '" + Converter.fixString(OBRCOD) + "' and" +
				" TPRECOD = '" + Converter.fixString(TPRECOD) + "' and" +
				" IDVERSION = " + NumberUtil.toString(IDVERSION) + " and" +
				" IDTAREA = " + NumberUtil.toString(IDTAREA) + " and" +
				" IDTAREADIVISION = " + NumberUtil.toString(IDTAREADIVISION) ;
			return whereCondition;
		}



		/// <summary>
		/// The setters only store values; nothing reaches the database until write, update or
		/// delete runs.
		/// </summary>
		public void setOBRCOD(string OBRCOD)
		{
			this.OBRCOD = OBRCOD;
		}

		public void setTPRECOD(string TPRECOD)
		{
			this.TPRECOD = TPRECOD;
		}

		public void setIDVERSION(long IDVERSION)
		{
			this.IDVERSION = IDVERSION;
		}

		public void setIDTAREA(long IDTAREA)
		{
			this.IDTAREA = IDTAREA;
		}

		public void setIDTAREADIVISION(long IDTAREADIVISION)
		{
			this.IDTAREADIVISION = IDTAREADIVISION;
		}

		public void setFECHAINICIO(DateTime FECHAINICIO)
		{
			this.FECHAINICIO = FECHAINICIO;
		}

		public void setFECHAFIN(DateTime FECHAFIN)
		{
			this.FECHAFIN = FECHAFIN;
		}

		public void setDURACION(decimal DURACION)
		{
			this.DURACION = DURACION;
		}

		public void setDURACIONTIPO(string DURACIONTIPO)
		{
			this.DURACIONTIPO = DURACIONTIPO;
		}

		public void setESTIMADA(string ESTIMADA)
		{
			this.ESTIMADA = ESTIMADA;
		}

		/// <summary>
		/// Before load or a setter runs, the getters return the field defaults: null for strings,
		/// zero for numbers and DateTime.MinValue for dates.
		/// </summary>
		public string getOBRCOD()
		{
			return OBRCOD;
		}

		public string getTPRECOD()
		{
			return TPRECOD;
		}

		public long getIDVERSION()
		{
			return IDVERSION;
		}

		public long getIDTAREA()
		{
			return IDTAREA;
		}

		public long getIDTAREADIVISION()
		{
			return IDTAREADIVISION;
		}

		public DateTime getFECHAINICIO()
		{
			return FECHAINICIO;
		}

		public DateTime getFECHAFIN()
		{
			return FECHAFIN;
		}

		public decimal getDURACION()
		{
			return DURACION;
		}

		public string getDURACIONTIPO()
		{
			return DURACIONTIPO;
		}

		public string getESTIMADA()
		{
			return ESTIMADA;
		}

	}
}
