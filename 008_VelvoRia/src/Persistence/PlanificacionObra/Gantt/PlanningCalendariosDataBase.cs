/*
 * Maps one row of the planningcalendarios table, keyed by IDCALENDARIO, onto private fields: three
 * header strings, then for each of the seven day columns LUNES to DOMINGO one string plus four
 * TimeSpan values (DESDET1, HASTAT1, DESDET2, HASTAT2). A caller sets the key with setIDCALENDARIO
 * before calling read, exists, Lock, update or delete, because each of those builds its SQL from
 * getWhereCondition, which filters on that key alone. load copies a result row into the fields.
 * write and update turn every field back into literal SQL text, using Converter.fixString for
 * strings and DateUtil.getLongTimeRepresentation for times. Setters and getters only touch memory;
 * nothing reaches the database until write or update runs.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
    /// <summary>
    /// Persistence object for table PLANNINGCALENDARIOS
    /// </summary>
    public class PlanningCalendariosDataBase : GenericDataBaseElement
    {

        #region Properties
        /// <summary>
        /// Key for every statement this class builds. As a long it holds 0 until a setter or load
        /// assigns it, so a where clause built before that filters on 0.
        /// </summary>
        long IDCALENDARIO;
        /// <summary>
        /// Like the other string fields, this is null until it is set or loaded, and write and
        /// update wrap it in single quotes.
        /// </summary>
        string NOMBRE;
        string DESCRIPCIÓN;
        /// <summary>
        /// PRINCIPAL is held as a string, not a bool, and is written quoted, so whatever text the
        /// column expects must be set here exactly.
        /// </summary>
        string PRINCIPAL;
        /// <summary>
        /// Starts the first of seven identical groups: a string day column followed by four
        /// TimeSpan columns. The same five-field shape repeats for MARTES through DOMINGO, and
        /// load, write and update all list the groups in this order.
        /// </summary>
        string LUNES;
        /// <summary>
        /// TimeSpan fields default to TimeSpan.Zero, so a time never set is written as whatever
        /// getLongTimeRepresentation produces for zero.
        /// </summary>
        TimeSpan LUNESDESDET1;
        TimeSpan LUNESHASTAT1;
        TimeSpan LUNESDESDET2;
        TimeSpan LUNESHASTAT2;
        string MARTES;
        TimeSpan MARTESDESDET1;
        TimeSpan MARTESHASTAT1;
        TimeSpan MARTESDESDET2;
        TimeSpan MARTESHASTAT2;
        string MIERCOLES;
        TimeSpan MIERCOLESDESDET1;
        TimeSpan MIERCOLESHASTAT1;
        TimeSpan MIERCOLESDESDET2;
        TimeSpan MIERCOLESHASTAT2;
        string JUEVES;
        TimeSpan JUEVESDESDET1;
        TimeSpan JUEVESHASTAT1;
        TimeSpan JUEVESDESDET2;
        TimeSpan JUEVESHASTAT2;
        string VIERNES;
        TimeSpan VIERNESDESDET1;
        TimeSpan VIERNESHASTAT1;
        TimeSpan VIERNESDESDET2;
        TimeSpan VIERNESHASTAT2;
        string SABADO;
        TimeSpan SABADODESDET1;
        TimeSpan SABADOHASTAT1;
        TimeSpan SABADODESDET2;
        TimeSpan SABADOHASTAT2;
        string DOMINGO;
        TimeSpan DOMINGODESDET1;
        TimeSpan DOMINGOHASTAT1;
        TimeSpan DOMINGODESDET2;
        TimeSpan DOMINGOHASTAT2;
        #endregion
		#region Constants
        #endregion

        #region Constructors
        /// <summary>
        /// Only passes the access object to the base class and sets no field, so the key is 0,
        /// every string null and every time zero until setters or load fill them.
        /// </summary>
        public PlanningCalendariosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
        #endregion
		
        #region Public  Methods

        /// <summary>
		/// Selecciona el PlanningCalendarios
		/// </summary>
		public bool read()
		{
			// The where clause is read from IDCALENDARIO at call time, so setIDCALENDARIO must run
			// first. The inherited read(string) result is returned unchanged.
			string sentence="select * from planningcalendarios where "+getWhereCondition();		
			return read(sentence);
		}
				
		/// <summary>
		/// Comprueba si el PlanningCalendarios existe
		/// </summary>
		public bool exists()
		{
			// Uses the same select as read, so both agree on which row counts as this calendar;
			// the boolean comes only from the inherited exists(string).
			string sentence = "select * from planningcalendarios where " + getWhereCondition();
			return exists(sentence);
		}
		#endregion

        #region Private or Protected Methods

        /// <summary>
        /// Reads each column by name, so these names must match the table and the names used in
        /// write and update; a mismatch only shows up at run time. IDCALENDARIO is read as Int64 to
        /// fit the long field, the day columns as strings, and all twenty-eight time columns as
        /// TimeSpan.
        /// </summary>
        internal override void load(NotNullDataReader reader)
		{
			this.IDCALENDARIO=reader.GetInt64("IDCALENDARIO");
			this.NOMBRE=reader.GetString("NOMBRE");
			this.DESCRIPCIÓN=reader.GetString("DESCRIPCIÓN");
			this.PRINCIPAL=reader.GetString("PRINCIPAL");
			// Day columns interleave with their times: the day string, then DESDET1, HASTAT1,
			// DESDET2 and HASTAT2, repeated in the same order through DOMINGO.
			this.LUNES=reader.GetString("LUNES");
			this.LUNESDESDET1=reader.GetTimeSpan("LUNESDESDET1");
			this.LUNESHASTAT1=reader.GetTimeSpan("LUNESHASTAT1");
			this.LUNESDESDET2=reader.GetTimeSpan("LUNESDESDET2");
			this.LUNESHASTAT2=reader.GetTimeSpan("LUNESHASTAT2");
			this.MARTES=reader.GetString("MARTES");
			this.MARTESDESDET1=reader.GetTimeSpan("MARTESDESDET1");
			this.MARTESHASTAT1=reader.GetTimeSpan("MARTESHASTAT1");
			this.MARTESDESDET2=reader.GetTimeSpan("MARTESDESDET2");
			this.MARTESHASTAT2=reader.GetTimeSpan("MARTESHASTAT2");
			this.MIERCOLES=reader.GetString("MIERCOLES");
			this.MIERCOLESDESDET1=reader.GetTimeSpan("MIERCOLESDESDET1");
			this.MIERCOLESHASTAT1=reader.GetTimeSpan("MIERCOLESHASTAT1");
			this.MIERCOLESDESDET2=reader.GetTimeSpan("MIERCOLESDESDET2");
			this.MIERCOLESHASTAT2=reader.GetTimeSpan("MIERCOLESHASTAT2");
			this.JUEVES=reader.GetString("JUEVES");
			this.JUEVESDESDET1=reader.GetTimeSpan("JUEVESDESDET1");
			this.JUEVESHASTAT1=reader.GetTimeSpan("JUEVESHASTAT1");
			this.JUEVESDESDET2=reader.GetTimeSpan("JUEVESDESDET2");
			this.JUEVESHASTAT2=reader.GetTimeSpan("JUEVESHASTAT2");
			this.VIERNES=reader.GetString("VIERNES");
			this.VIERNESDESDET1=reader.GetTimeSpan("VIERNESDESDET1");
			this.VIERNESHASTAT1=reader.GetTimeSpan("VIERNESHASTAT1");
			this.VIERNESDESDET2=reader.GetTimeSpan("VIERNESDESDET2");
			this.VIERNESHASTAT2=reader.GetTimeSpan("VIERNESHASTAT2");
			this.SABADO=reader.GetString("SABADO");
			this.SABADODESDET1=reader.GetTimeSpan("SABADODESDET1");
			this.SABADOHASTAT1=reader.GetTimeSpan("SABADOHASTAT1");
			this.SABADODESDET2=reader.GetTimeSpan("SABADODESDET2");
			this.SABADOHASTAT2=reader.GetTimeSpan("SABADOHASTAT2");
			this.DOMINGO=reader.GetString("DOMINGO");
			this.DOMINGODESDET1=reader.GetTimeSpan("DOMINGODESDET1");
			this.DOMINGOHASTAT1=reader.GetTimeSpan("DOMINGOHASTAT1");
			this.DOMINGODESDET2=reader.GetTimeSpan("DOMINGODESDET2");
			// This is the last column read. The reader is neither advanced nor closed here, so it
			// stays with whoever passed it in.
			this.DOMINGOHASTAT2=reader.GetTimeSpan("DOMINGOHASTAT2");
		}

		/// <summary>
		/// Writes a PlanningCalendarios
		/// </summary>
		public override void write()
		{ 
			// Builds an INSERT naming 39 columns: four header columns plus five for each of seven
			// days. SQL pairs values with columns by position, so the values list must follow the
			// same order; a new column has to go into both lists at the same index. Strings are
			// wrapped in single quotes around Converter.fixString output, while IDCALENDARIO and
			// the times go in unquoted, as NumberUtil.toString and
			// DateUtil.getLongTimeRepresentation produce them.
			string sentence ="insert into planningcalendarios(IDCALENDARIO,NOMBRE,DESCRIPCIÓN,PRINCIPAL,LUNES,LUNESDESDET1,LUNESHASTAT1,LUNESDESDET2,LUNESHASTAT2,MARTES,MARTESDESDET1,MARTESHASTAT1,MARTESDESDET2,MARTESHASTAT2,MIERCOLES,MIERCOLESDESDET1,MIERCOLESHASTAT1,MIERCOLESDESDET2,MIERCOLESHASTAT2,JUEVES,JUEVESDESDET1,JUEVESHASTAT1,JUEVESDESDET2,JUEVESHASTAT2,VIERNES,VIERNESDESDET1,VIERNESHASTAT1,VIERNESDESDET2,VIERNESHASTAT2,SABADO,SABADODESDET1,SABADOHASTAT1,SABADODESDET2,SABADOHASTAT2,DOMINGO,DOMINGODESDET1,DOMINGOHASTAT1,DOMINGODESDET2,DOMINGOHASTAT2) values (" +			
			NumberUtil.toString(IDCALENDARIO)+","+
			"'"+Converter.fixString(NOMBRE)+"',"+
			"'"+Converter.fixString(DESCRIPCIÓN)+"',"+
			"'"+Converter.fixString(PRINCIPAL)+"',"+
			"'"+Converter.fixString(LUNES)+"',"+
			DateUtil.getLongTimeRepresentation(LUNESDESDET1) +","+
			DateUtil.getLongTimeRepresentation(LUNESHASTAT1) +","+
			DateUtil.getLongTimeRepresentation(LUNESDESDET2) +","+
			DateUtil.getLongTimeRepresentation(LUNESHASTAT2) +","+
			"'"+Converter.fixString(MARTES)+"',"+
			DateUtil.getLongTimeRepresentation(MARTESDESDET1) +","+
			DateUtil.getLongTimeRepresentation(MARTESHASTAT1) +","+
			DateUtil.getLongTimeRepresentation(MARTESDESDET2) +","+
			DateUtil.getLongTimeRepresentation(MARTESHASTAT2) +","+
			"'"+Converter.fixString(MIERCOLES)+"',"+
			DateUtil.getLongTimeRepresentation(MIERCOLESDESDET1) +","+
			DateUtil.getLongTimeRepresentation(MIERCOLESHASTAT1) +","+
			DateUtil.getLongTimeRepresentation(MIERCOLESDESDET2) +","+
			DateUtil.getLongTimeRepresentation(MIERCOLESHASTAT2) +","+
			"'"+Converter.fixString(JUEVES)+"',"+
			DateUtil.getLongTimeRepresentation(JUEVESDESDET1) +","+
			DateUtil.getLongTimeRepresentation(JUEVESHASTAT1) +","+
			DateUtil.getLongTimeRepresentation(JUEVESDESDET2) +","+
			DateUtil.getLongTimeRepresentation(JUEVESHASTAT2) +","+
			"'"+Converter.fixString(VIERNES)+"',"+
			DateUtil.getLongTimeRepresentation(VIERNESDESDET1) +","+
			DateUtil.getLongTimeRepresentation(VIERNESHASTAT1) +","+
			DateUtil.getLongTimeRepresentation(VIERNESDESDET2) +","+
			DateUtil.getLongTimeRepresentation(VIERNESHASTAT2) +","+
			"'"+Converter.fixString(SABADO)+"',"+
			DateUtil.getLongTimeRepresentation(SABADODESDET1) +","+
			DateUtil.getLongTimeRepresentation(SABADOHASTAT1) +","+
			DateUtil.getLongTimeRepresentation(SABADODESDET2) +","+
			DateUtil.getLongTimeRepresentation(SABADOHASTAT2) +","+
			"'"+Converter.fixString(DOMINGO)+"',"+
			DateUtil.getLongTimeRepresentation(DOMINGODESDET1) +","+
			DateUtil.getLongTimeRepresentation(DOMINGOHASTAT1) +","+
			DateUtil.getLongTimeRepresentation(DOMINGODESDET2) +","+
			DateUtil.getLongTimeRepresentation(DOMINGOHASTAT2) +")";
			// The key is supplied by the caller, not generated, so whether a duplicate
			// IDCALENDARIO is rejected depends on the table's own constraints.
			write(sentence);
		}
		
		/// <summary>
		/// Updates the PlanningCalendarios
		/// </summary>
		public override void update()
		{	
			// Rewrites every column, including IDCALENDARIO set to its own value. The where clause
			// uses the same field, so this method cannot move a row to a new key. For example,
			// with IDCALENDARIO 7 the sentence sets IDCALENDARIO to the text for 7 and ends with a
			// where clause on that same text. Strings are quoted and passed through fixString as
			// in write, and times go in unquoted.
			string sentence = 
			"update planningcalendarios set IDCALENDARIO = "+NumberUtil.toString(IDCALENDARIO)+
			", NOMBRE = '"+Converter.fixString(NOMBRE)+"'"+
			", DESCRIPCIÓN = '"+Converter.fixString(DESCRIPCIÓN)+"'"+
			", PRINCIPAL = '"+Converter.fixString(PRINCIPAL)+"'"+
			", LUNES = '"+Converter.fixString(LUNES)+"'"+
			", LUNESDESDET1 = "+DateUtil.getLongTimeRepresentation(LUNESDESDET1) +""+
			", LUNESHASTAT1 = "+DateUtil.getLongTimeRepresentation(LUNESHASTAT1) +""+
			", LUNESDESDET2 = "+DateUtil.getLongTimeRepresentation(LUNESDESDET2) +""+
			", LUNESHASTAT2 = "+DateUtil.getLongTimeRepresentation(LUNESHASTAT2) +""+
			", MARTES = '"+Converter.fixString(MARTES)+"'"+
			", MARTESDESDET1 = "+DateUtil.getLongTimeRepresentation(MARTESDESDET1) +""+
			", MARTESHASTAT1 = "+DateUtil.getLongTimeRepresentation(MARTESHASTAT1) +""+
			", MARTESDESDET2 = "+DateUtil.getLongTimeRepresentation(MARTESDESDET2) +""+
			", MARTESHASTAT2 = "+DateUtil.getLongTimeRepresentation(MARTESHASTAT2) +""+
			", MIERCOLES = '"+Converter.fixString(MIERCOLES)+"'"+
			", MIERCOLESDESDET1 = "+DateUtil.getLongTimeRepresentation(MIERCOLESDESDET1) +""+
			", MIERCOLESHASTAT1 = "+DateUtil.getLongTimeRepresentation(MIERCOLESHASTAT1) +""+
			", MIERCOLESDESDET2 = "+DateUtil.getLongTimeRepresentation(MIERCOLESDESDET2) +""+
			", MIERCOLESHASTAT2 = "+DateUtil.getLongTimeRepresentation(MIERCOLESHASTAT2) +""+
			", JUEVES = '"+Converter.fixString(JUEVES)+"'"+
			", JUEVESDESDET1 = "+DateUtil.getLongTimeRepresentation(JUEVESDESDET1) +""+
			", JUEVESHASTAT1 = "+DateUtil.getLongTimeRepresentation(JUEVESHASTAT1) +""+
			", JUEVESDESDET2 = "+DateUtil.getLongTimeRepresentation(JUEVESDESDET2) +""+
			", JUEVESHASTAT2 = "+DateUtil.getLongTimeRepresentation(JUEVESHASTAT2) +""+
			", VIERNES = '"+Converter.fixString(VIERNES)+"'"+
			", VIERNESDESDET1 = "+DateUtil.getLongTimeRepresentation(VIERNESDESDET1) +""+
			", VIERNESHASTAT1 = "+DateUtil.getLongTimeRepresentation(VIERNESHASTAT1) +""+
			", VIERNESDESDET2 = "+DateUtil.getLongTimeRepresentation(VIERNESDESDET2) +""+
			", VIERNESHASTAT2 = "+DateUtil.getLongTimeRepresentation(VIERNESHASTAT2) +""+
			", SABADO = '"+Converter.fixString(SABADO)+"'"+
			", SABADODESDET1 = "+DateUtil.getLongTimeRepresentation(SABADODESDET1) +""+
			", SABADOHASTAT1 = "+DateUtil.getLongTimeRepresentation(SABADOHASTAT1) +""+
			", SABADODESDET2 = "+DateUtil.getLongTimeRepresentation(SABADODESDET2) +""+
			", SABADOHASTAT2 = "+DateUtil.getLongTimeRepresentation(SABADOHASTAT2) +""+
			", DOMINGO = '"+Converter.fixString(DOMINGO)+"'"+
			", DOMINGODESDET1 = "+DateUtil.getLongTimeRepresentation(DOMINGODESDET1) +""+
			", DOMINGOHASTAT1 = "+DateUtil.getLongTimeRepresentation(DOMINGOHASTAT1) +""+
			", DOMINGODESDET2 = "+DateUtil.getLongTimeRepresentation(DOMINGODESDET2) +""+
			", DOMINGOHASTAT2 = "+DateUtil.getLongTimeRepresentation(DOMINGOHASTAT2) +
			" where "+getWhereCondition();
			// If no row has this key, the statement affects zero rows; how that outcome is
			// reported is left to the inherited update(string).
			update(sentence);
		}
		
		/// <summary>
		/// Deletes the PlanningCalendarios
		/// </summary>
		public override void delete()
		{
			// Deletes by key alone, so only rows whose IDCALENDARIO matches are removed. If the
			// key was never set, the filter uses 0.
			string sentence="delete from planningcalendarios where "+getWhereCondition();
			delete(sentence);
		}
		
			
		/// <summary>
		/// Bloquea el objeto al que apunta para editarlo
		/// </summary>
		/// <returns>true si todo ha ido correctamente</returns>
		public bool Lock()
		{
			// Appending for update nowait makes the database lock the selected row for the current
			// transaction. If another session already holds that lock, the statement fails at once
			// instead of waiting. The lock lasts until that transaction ends, so any update or
			// delete that relies on it must run within the same transaction.
			string sentence="select * from planningcalendarios where "+getWhereCondition()+" for update nowait";		
			// The returned flag is just read's result for this sentence; the object keeps no
			// separate record of holding a lock.
			return read(sentence);
		}
		
		/// <summary>
		/// Where condition, based on table properties
		/// </summary>
		public string getWhereCondition()
		{
			// Only IDCALENDARIO takes part, so read, exists, Lock, update and delete all target
			// the same single key. For example, after setIDCALENDARIO(42) this yields IDCALENDARIO
			// = followed by NumberUtil.toString(42).
			string whereCondition="IDCALENDARIO = "+NumberUtil.toString(IDCALENDARIO);
			return whereCondition;
		}

		/// <summary>
		/// Sets the key that getWhereCondition uses, so call it before read, exists, Lock, update
		/// or delete.
		/// </summary>
		public void setIDCALENDARIO(long IDCALENDARIO)
		{
			this.IDCALENDARIO = IDCALENDARIO;
		}

		/// <summary>
		/// Setters store values in memory only; the database changes only when write or update runs
		/// afterwards.
		/// </summary>
		public void setNOMBRE(string NOMBRE)
		{
			this.NOMBRE = NOMBRE;
		}

		public void setDESCRIPCIÓN(string DESCRIPCIÓN)
		{
			this.DESCRIPCIÓN = DESCRIPCIÓN;
		}

		public void setPRINCIPAL(string PRINCIPAL)
		{
			this.PRINCIPAL = PRINCIPAL;
		}

		/// <summary>
		/// Each day has one string setter and four TimeSpan setters. update rewrites all five
		/// columns whether or not they were set, so a day left partly unset is saved with null
		/// strings or zero times.
		/// </summary>
		public void setLUNES(string LUNES)
		{
			this.LUNES = LUNES;
		}

		public void setLUNESDESDET1(TimeSpan LUNESDESDET1)
		{
			this.LUNESDESDET1 = LUNESDESDET1;
		}

		public void setLUNESHASTAT1(TimeSpan LUNESHASTAT1)
		{
			this.LUNESHASTAT1 = LUNESHASTAT1;
		}

		public void setLUNESDESDET2(TimeSpan LUNESDESDET2)
		{
			this.LUNESDESDET2 = LUNESDESDET2;
		}

		public void setLUNESHASTAT2(TimeSpan LUNESHASTAT2)
		{
			this.LUNESHASTAT2 = LUNESHASTAT2;
		}

		public void setMARTES(string MARTES)
		{
			this.MARTES = MARTES;
		}

		public void setMARTESDESDET1(TimeSpan MARTESDESDET1)
		{
			this.MARTESDESDET1 = MARTESDESDET1;
		}

		public void setMARTESHASTAT1(TimeSpan MARTESHASTAT1)
		{
			this.MARTESHASTAT1 = MARTESHASTAT1;
		}

		public void setMARTESDESDET2(TimeSpan MARTESDESDET2)
		{
			this.MARTESDESDET2 = MARTESDESDET2;
		}

		public void setMARTESHASTAT2(TimeSpan MARTESHASTAT2)
		{
			this.MARTESHASTAT2 = MARTESHASTAT2;
		}

		public void setMIERCOLES(string MIERCOLES)
		{
			this.MIERCOLES = MIERCOLES;
		}

		public void setMIERCOLESDESDET1(TimeSpan MIERCOLESDESDET1)
		{
			this.MIERCOLESDESDET1 = MIERCOLESDESDET1;
		}

		public void setMIERCOLESHASTAT1(TimeSpan MIERCOLESHASTAT1)
		{
			this.MIERCOLESHASTAT1 = MIERCOLESHASTAT1;
		}

		public void setMIERCOLESDESDET2(TimeSpan MIERCOLESDESDET2)
		{
			this.MIERCOLESDESDET2 = MIERCOLESDESDET2;
		}

		public void setMIERCOLESHASTAT2(TimeSpan MIERCOLESHASTAT2)
		{
			this.MIERCOLESHASTAT2 = MIERCOLESHASTAT2;
		}

		public void setJUEVES(string JUEVES)
		{
			this.JUEVES = JUEVES;
		}

		public void setJUEVESDESDET1(TimeSpan JUEVESDESDET1)
		{
			this.JUEVESDESDET1 = JUEVESDESDET1;
		}

		public void setJUEVESHASTAT1(TimeSpan JUEVESHASTAT1)
		{
			this.JUEVESHASTAT1 = JUEVESHASTAT1;
		}

		public void setJUEVESDESDET2(TimeSpan JUEVESDESDET2)
		{
			this.JUEVESDESDET2 = JUEVESDESDET2;
		}

		public void setJUEVESHASTAT2(TimeSpan JUEVESHASTAT2)
		{
			this.JUEVESHASTAT2 = JUEVESHASTAT2;
		}

		public void setVIERNES(string VIERNES)
		{
			this.VIERNES = VIERNES;
		}

		public void setVIERNESDESDET1(TimeSpan VIERNESDESDET1)
		{
			this.VIERNESDESDET1 = VIERNESDESDET1;
		}

		public void setVIERNESHASTAT1(TimeSpan VIERNESHASTAT1)
		{
			this.VIERNESHASTAT1 = VIERNESHASTAT1;
		}

		public void setVIERNESDESDET2(TimeSpan VIERNESDESDET2)
		{
			this.VIERNESDESDET2 = VIERNESDESDET2;
		}

		public void setVIERNESHASTAT2(TimeSpan VIERNESHASTAT2)
		{
			this.VIERNESHASTAT2 = VIERNESHASTAT2;
		}

		public void setSABADO(string SABADO)
		{
			this.SABADO = SABADO;
		}

		public void setSABADODESDET1(TimeSpan SABADODESDET1)
		{
			this.SABADODESDET1 = SABADODESDET1;
		}

		public void setSABADOHASTAT1(TimeSpan SABADOHASTAT1)
		{
			this.SABADOHASTAT1 = SABADOHASTAT1;
		}

		public void setSABADODESDET2(TimeSpan SABADODESDET2)
		{
			this.SABADODESDET2 = SABADODESDET2;
		}

		public void setSABADOHASTAT2(TimeSpan SABADOHASTAT2)
		{
			this.SABADOHASTAT2 = SABADOHASTAT2;
		}

		/// <summary>
		/// DOMINGO is the last day group; its four times are the final values in write, just before
		/// the closing parenthesis.
		/// </summary>
		public void setDOMINGO(string DOMINGO)
		{
			this.DOMINGO = DOMINGO;
		}

		public void setDOMINGODESDET1(TimeSpan DOMINGODESDET1)
		{
			this.DOMINGODESDET1 = DOMINGODESDET1;
		}

		public void setDOMINGOHASTAT1(TimeSpan DOMINGOHASTAT1)
		{
			this.DOMINGOHASTAT1 = DOMINGOHASTAT1;
		}

		public void setDOMINGODESDET2(TimeSpan DOMINGODESDET2)
		{
			this.DOMINGODESDET2 = DOMINGODESDET2;
		}

		public void setDOMINGOHASTAT2(TimeSpan DOMINGOHASTAT2)
		{
			this.DOMINGOHASTAT2 = DOMINGOHASTAT2;
		}

		/// <summary>
		/// Getters return whatever the fields hold now, from the latest setter call or load, and
		/// never query the database.
		/// </summary>
		public long getIDCALENDARIO() 
		{
			return IDCALENDARIO;
		}

		public string getNOMBRE() 
		{
			return NOMBRE;
		}

		/// <summary>
		/// String getters return null for a field that was never set or loaded.
		/// </summary>
		public string getDESCRIPCIÓN() 
		{
			return DESCRIPCIÓN;
		}

		public string getPRINCIPAL() 
		{
			return PRINCIPAL;
		}

		public string getLUNES() 
		{
			return LUNES;
		}

		/// <summary>
		/// TimeSpan getters return TimeSpan.Zero for a time that was never set or loaded.
		/// </summary>
		public TimeSpan getLUNESDESDET1() 
		{
			return LUNESDESDET1;
		}

		public TimeSpan getLUNESHASTAT1() 
		{
			return LUNESHASTAT1;
		}

		public TimeSpan getLUNESDESDET2() 
		{
			return LUNESDESDET2;
		}

		public TimeSpan getLUNESHASTAT2() 
		{
			return LUNESHASTAT2;
		}

		public string getMARTES() 
		{
			return MARTES;
		}

		public TimeSpan getMARTESDESDET1() 
		{
			return MARTESDESDET1;
		}

		public TimeSpan getMARTESHASTAT1() 
		{
			return MARTESHASTAT1;
		}

		public TimeSpan getMARTESDESDET2() 
		{
			return MARTESDESDET2;
		}

		public TimeSpan getMARTESHASTAT2() 
		{
			return MARTESHASTAT2;
		}

		public string getMIERCOLES() 
		{
			return MIERCOLES;
		}

		public TimeSpan getMIERCOLESDESDET1() 
		{
			return MIERCOLESDESDET1;
		}

		public TimeSpan getMIERCOLESHASTAT1() 
		{
			return MIERCOLESHASTAT1;
		}

		public TimeSpan getMIERCOLESDESDET2() 
		{
			return MIERCOLESDESDET2;
		}

		public TimeSpan getMIERCOLESHASTAT2() 
		{
			return MIERCOLESHASTAT2;
		}

		public string getJUEVES() 
		{
			return JUEVES;
		}

		public TimeSpan getJUEVESDESDET1() 
		{
			return JUEVESDESDET1;
		}

		public TimeSpan getJUEVESHASTAT1() 
		{
			return JUEVESHASTAT1;
		}

		public TimeSpan getJUEVESDESDET2() 
		{
			return JUEVESDESDET2;
		}

		public TimeSpan getJUEVESHASTAT2() 
		{
			return JUEVESHASTAT2;
		}

		public string getVIERNES() 
		{
			return VIERNES;
		}

		public TimeSpan getVIERNESDESDET1() 
		{
			return VIERNESDESDET1;
		}

		public TimeSpan getVIERNESHASTAT1() 
		{
			return VIERNESHASTAT1;
		}

		public TimeSpan getVIERNESDESDET2() 
		{
			return VIERNESDESDET2;
		}

		public TimeSpan getVIERNESHASTAT2() 
		{
			return VIERNESHASTAT2;
		}

		public string getSABADO() 
		{
			return SABADO;
		}

		public TimeSpan getSABADODESDET1() 
		{
			return SABADODESDET1;
		}

		public TimeSpan getSABADOHASTAT1() 
		{
			return SABADOHASTAT1;
		}

		public TimeSpan getSABADODESDET2() 
		{
			return SABADODESDET2;
		}

		public TimeSpan getSABADOHASTAT2() 
		{
			return SABADOHASTAT2;
		}

		public string getDOMINGO() 
		{
			return DOMINGO;
		}

		public TimeSpan getDOMINGODESDET1() 
		{
			return DOMINGODESDET1;
		}

		public TimeSpan getDOMINGOHASTAT1() 
		{
			return DOMINGOHASTAT1;
		}

		public TimeSpan getDOMINGODESDET2() 
		{
			return DOMINGODESDET2;
		}

		/// <summary>
		/// Returns the final time field of the DOMINGO group, which is also the last column in
		/// load, write and update.
		/// </summary>
		public TimeSpan getDOMINGOHASTAT2() 
		{
			return DOMINGOHASTAT2;
		}
        #endregion

    }

}
