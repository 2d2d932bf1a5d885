/*
 * Maps one row of the planningversiones table, identified by OBRCOD, TPRECOD and IDVERSION, onto
 * private fields, and builds the SQL text to read, lock, count, insert, update and delete such
 * rows. Callers set the key fields through the setters first, since every query except getNextId
 * is built from the current field values. The inherited read, exists, write, update and delete
 * helpers run the text, and load is the override that copies a fetched row back into the fields.
 * Strings go through Converter.fixString inside single quotes, while numbers and dates are
 * formatted by NumberUtil and DateUtil.
 */
namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
    using System; 
	
	using VelvoRia.Persistence.Access;
	using VelvoRia.Persistence.Util; 
	using NumberUtil = VelvoRia.Utils.NumberUtil;

	public class PlanningVersionesDataBase : GenericDataBaseElement
	{
	
		/// <summary>
		/// OBRCOD, TPRECOD and IDVERSION together form the row key used by getWhereCondition.
		/// </summary>
		private string OBRCOD;
		private string TPRECOD;
		private long IDVERSION;
		private long IDCALENDARIO;
		private DateTime FECHAINICIO;
		private DateTime FECHAFIN;
		private string LINEABASE;
		private string BLOQUEADA;
		/// <summary>
		/// readVersionActiva selects rows whose ACTIVA column equals 'S'.
		/// </summary>
		private string ACTIVA;
		private string ACTUALIZARAVANCE;
		private string ACTUALIZARFECHAINICIO;
		private DateTime FECHAALTA;
		private string USUARIOALTA;
		private DateTime FECHAMODIFICACION;
		private string USUARIOMODIFICACION;

		public PlanningVersionesDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
		{
		}

		public bool read() 
		{
			// Needs all three key fields set, because getWhereCondition reads them as they stand.
			string sql = "select * from planningversiones where " + getWhereCondition();
            return this.read(sql);
        }

        public bool readVersionActiva()
        {
            // Filters only on OBRCOD and TPRECOD plus ACTIVA = 'S', so IDVERSION does not need to
            // be set.
            string sql = "select * from planningversiones where OBRCOD = '" + Converter.fixString(this.OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(this.TPRECOD) + "' AND ACTIVA = 'S'";
            return this.read(sql);
        }

        public bool readUltimaVersion()
        {
            // Loads the row holding the highest IDVERSION for this obra and presupuesto, leaving
            // out the current IDVERSION. For example, with versions 1, 2 and 3 and IDVERSION set
            // to 3, version 2 is loaded. With IDVERSION left at 0, version 3 is loaded. If only
            // the current version exists, MAX yields NULL and no row matches.
            string sql = "SELECT * FROM PLANNINGVERSIONES WHERE OBRCOD = '" + Converter.fixString(this.OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(this.TPRECOD) + "' AND IDVERSION = (SELECT MAX(IDVERSION) FROM PLANNINGVERSIONES WHERE OBRCOD = '" + Converter.fixString(this.OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(this.TPRECOD) + "' AND IDVERSION <> " + NumberUtil.toString(this.IDVERSION) + ")";
            return this.read(sql, false);
        }

		public bool exists() 
		{
			string sql = "select * from planningversiones where "   + getWhereCondition();
			return this.exists(sql);
		}

        public int getCantidadVersiones()
        {
			string sql = "select count(*) as cantidad from planningversiones where OBRCOD = '" + Converter.fixString(this.OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(this.TPRECOD) + "'";
            // Counts every version of the obra and presupuesto, whatever IDVERSION holds.
            return readInt(sql, "cantidad");
        }

        /// <summary>
        /// Reads the codes from its parameters, not from the fields, so it can be called before any
        /// setter. With stored versions 1 to 4 it returns 5. If the reader yields no row, the
        /// starting value of 1 is returned.
        /// </summary>
        public long getNextId(string codObra, string codPresupuesto)
        {
            NotNullDataReader reader = null;
            long maxID = 1;

            try
            {
                string sql = "select max(IdVersion) as MaxIdVersion from PLANNINGVERSIONES where OBRCOD = '" + Converter.fixString(codObra) + "' AND TPRECOD = '" + Converter.fixString(codPresupuesto) + "'";
				reader = dataBaseAccess.executeQuery(sql, false);
            
				if (reader.Read()) 
				{
					maxID = reader.GetInt64("MaxIdVersion") + 1;
				}
            }
            catch (Exception e)
            {
                // Any failure in the query or the read is rethrown as PersistenceException, with
                // the class and method name in the message and the original exception kept as the
                // inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextId> : " + e.Message, e);
            }
            finally
            {
                // The reader is closed on both success and failure. The null check covers a
                // failure inside executeQuery, before any reader exists.
                if (reader != null) reader.Close();
            }

            return maxID;
        }

        /// <summary>
        /// Copies all fifteen columns by name into the fields, overwriting whatever the setters had
        /// stored.
        /// </summary>
        internal override void load(NotNullDataReader reader) 
		{
			this.OBRCOD = reader.GetString("OBRCOD");
			this.TPRECOD = reader.GetString("TPRECOD");
			this.IDVERSION = reader.GetInt64("IDVERSION");
			this.IDCALENDARIO = reader.GetInt64("IDCALENDARIO");
			this.FECHAINICIO = reader.GetDateTime("FECHAINICIO");
			this.FECHAFIN = reader.GetDateTime("FECHAFIN");
			this.LINEABASE = reader.GetString("LINEABASE");
			this.BLOQUEADA = reader.GetString("BLOQUEADA");
			this.ACTIVA = reader.GetString("ACTIVA");
			this.ACTUALIZARAVANCE = reader.GetString("ACTUALIZARAVANCE");
			this.ACTUALIZARFECHAINICIO = reader.GetString("ACTUALIZARFECHAINICIO");
			this.FECHAALTA = reader.GetDateTime("FECHAALTA");
			this.USUARIOALTA = reader.GetString("USUARIOALTA");
			this.FECHAMODIFICACION = reader.GetDateTime("FECHAMODIFICACION");
			this.USUARIOMODIFICACION = reader.GetString("USUARIOMODIFICACION");
		}

        /// <summary>
        /// Inserts all fifteen fields, key included, so IDVERSION must already be set, for example
        /// from getNextId. Unset DateTime fields are written as DateTime's default value.
        /// </summary>
        public override void write() 
		{
			string sql = "insert into planningversiones(" +
				"OBRCOD," +
				"TPRECOD," +
				"IDVERSION," +
				"IDCALENDARIO," +
				"FECHAINICIO," +
				"FECHAFIN," +
				"LINEABASE," +
				"BLOQUEADA," +
				"ACTIVA," +
				"ACTUALIZARAVANCE," +
				"ACTUALIZARFECHAINICIO," +
				"FECHAALTA," +
				"USUARIOALTA," +
				"FECHAMODIFICACION," +
				"USUARIOMODIFICACION" +
 				") values (" + 
				"'" + Converter.fixString(this.OBRCOD) + "'," +
				"'" + Converter.fixString(this.TPRECOD) + "'," +
				NumberUtil.toString(this.IDVERSION) + "," +
				NumberUtil.toString(this.IDCALENDARIO) + "," +
				DateUtil.getCompleteDateRepresentation(this.FECHAINICIO) + "," +
				DateUtil.getCompleteDateRepresentation(this.FECHAFIN) + "," +
				"'" + Converter.fixString(this.LINEABASE) + "'," +
				"'" + Converter.fixString(this.BLOQUEADA) + "'," +
				"'" + Converter.fixString(this.ACTIVA) + "'," +
				"'" + Converter.fixString(this.ACTUALIZARAVANCE) + "'," +
				"'" + Converter.fixString(this.ACTUALIZARFECHAINICIO) + "'," +
				DateUtil.getCompleteDateRepresentation(this.FECHAALTA) + "," +
				"'" + Converter.fixString(this.USUARIOALTA) + "'," +
				DateUtil.getCompleteDateRepresentation(this.FECHAMODIFICACION) + "," +
				"'" + Converter.fixString(this.USUARIOMODIFICACION) + "'" +
				")";
			this.write(sql);
		}

        /// <summary>
        /// Rewrites every column except the three key columns and FECHAALTA and USUARIOALTA, so the
        /// creation data stays as first written. The row is chosen by the current key fields.
        /// </summary>
        public override void update() 
		{
			string sql = "update planningversiones set " +
				"IDCALENDARIO = " + NumberUtil.toString (this.IDCALENDARIO) + ", " +
				"FECHAINICIO = " + DateUtil.getCompleteDateRepresentation(this.FECHAINICIO) + ", " +
				"FECHAFIN = " + DateUtil.getCompleteDateRepresentation(this.FECHAFIN) + ", " +
				"LINEABASE = '" + Converter.fixString(this.LINEABASE) + "', " +
				"BLOQUEADA = '" + Converter.fixString(this.BLOQUEADA) + "', " +
				"ACTIVA = '" + Converter.fixString(this.ACTIVA) + "', " +
				"ACTUALIZARAVANCE = '" + Converter.fixString(this.ACTUALIZARAVANCE) + "', " +
				"ACTUALIZARFECHAINICIO = '" + Converter.fixString(this.ACTUALIZARFECHAINICIO) + "', " +
				"FECHAMODIFICACION = " + DateUtil.getCompleteDateRepresentation(this.FECHAMODIFICACION) + ", " +
				"USUARIOMODIFICACION = '" + Converter.fixString(this.USUARIOMODIFICACION) + "'" +
				" where " + getWhereCondition();
			this.update(sql);
		}

        public override void delete()
		{
			string sql = "delete from planningversiones where " + getWhereCondition();
            this.delete(sql);
		}

		/// <summary>
		/// FOR UPDATE NOWAIT locks the matched row for the current transaction. If another session
		/// already holds that lock, the database raises an error at once instead of waiting. The
		/// result is reported the same way as read.
		/// </summary>
		public bool Lock() 
		{
			string sql = "select * from planningversiones where "   + getWhereCondition() + " for update nowait";
			return this.read(sql);
        }

        /// <summary>
        /// Returns the condition without the WHERE keyword, for example OBRCOD = 'A1' and TPRECOD =
        /// 'P' and IDVERSION = 3. It is shared by read, exists, update, delete and Lock, so all
        /// five act on the same single row.
        /// </summary>
        public string getWhereCondition()
		{
			string query =  
				"OBRCOD = '" + Converter.fixString(this.OBRCOD) + "' and " + 
				"TPRECOD = '" + Converter.fixString(this.TPRECOD) + "' and " + 
				"IDVERSION = " + NumberUtil.toString(this.IDVERSION) + "";
			return query;
		}

		/// <summary>
		/// Setters only assign values. Nothing reaches the database until one of the query methods
		/// is called.
		/// </summary>
		public void setOBRCOD ( string OBRCOD )
		{
			this.OBRCOD = OBRCOD; 
		}
		public void setTPRECOD ( string TPRECOD )
		{
			this.TPRECOD = TPRECOD; 
		}
		public void setIDVERSION ( long IDVERSION )
		{
			this.IDVERSION = IDVERSION; 
		}
		public void setIDCALENDARIO ( long IDCALENDARIO )
		{
			this.IDCALENDARIO = IDCALENDARIO; 
		}
		public void setFECHAINICIO ( DateTime FECHAINICIO )
		{
			this.FECHAINICIO = FECHAINICIO; 
		}
		public void setFECHAFIN ( DateTime FECHAFIN )
		{
			this.FECHAFIN = FECHAFIN; 
		}
		public void setLINEABASE ( string LINEABASE )
		{
			this.LINEABASE = LINEABASE; 
		}
		public void setBLOQUEADA ( string BLOQUEADA )
		{
			this.BLOQUEADA = BLOQUEADA; 
		}
		public void setACTIVA ( string ACTIVA )
		{
			this.ACTIVA = ACTIVA; 
		}
		public void setACTUALIZARAVANCE ( string ACTUALIZARAVANCE )
		{
			this.ACTUALIZARAVANCE = ACTUALIZARAVANCE; 
		}
		public void setACTUALIZARFECHAINICIO ( string ACTUALIZARFECHAINICIO )
		{
			this.ACTUALIZARFECHAINICIO = ACTUALIZARFECHAINICIO; 
		}
		public void setFECHAALTA ( DateTime FECHAALTA )
		{
			this.FECHAALTA = FECHAALTA; 
		}
		public void setUSUARIOALTA ( string USUARIOALTA )
		{
			this.USUARIOALTA = USUARIOALTA; 
		}
		public void setFECHAMODIFICACION ( DateTime FECHAMODIFICACION )
		{
			this.FECHAMODIFICACION = FECHAMODIFICACION; 
		}
		public void setUSUARIOMODIFICACION ( string USUARIOMODIFICACION )
		{
			this.USUARIOMODIFICACION = USUARIOMODIFICACION; 
		}

		/// <summary>
		/// Getters return each value as last set, or as last filled by load.
		/// </summary>
		public string getOBRCOD () 
		{
			return this.OBRCOD;
		}
		public string getTPRECOD () 
		{
			return this.TPRECOD;
		}
		public long getIDVERSION () 
		{
			return this.IDVERSION;
		}
		public long getIDCALENDARIO () 
		{
			return this.IDCALENDARIO;
		}
		public DateTime getFECHAINICIO () 
		{
			return this.FECHAINICIO;
		}
		public DateTime getFECHAFIN () 
		{
			return this.FECHAFIN;
		}
		public string getLINEABASE () 
		{
			return this.LINEABASE;
		}
		public string getBLOQUEADA () 
		{
			return this.BLOQUEADA;
		}
		public string getACTIVA () 
		{
			return this.ACTIVA;
		}
		public string getACTUALIZARAVANCE () 
		{
			return this.ACTUALIZARAVANCE;
		}
		public string getACTUALIZARFECHAINICIO () 
		{
			return this.ACTUALIZARFECHAINICIO;
		}
		public DateTime getFECHAALTA () 
		{
			return this.FECHAALTA;
		}
		public string getUSUARIOALTA () 
		{
			return this.USUARIOALTA;
		}
		public DateTime getFECHAMODIFICACION () 
		{
			return this.FECHAMODIFICACION;
		}
		public string getUSUARIOMODIFICACION () 
		{
			return this.USUARIOMODIFICACION;
		}
		
	}
}
