/*
 * Maps one row of the CRMOPORTUNIDADES table onto private fields and builds the SQL text to read,
 * test, insert, update, delete and lock that row. A row is identified by the pair IDOPORTUNIDAD
 * and IDOPORTUNIDADVERSION. Several versions of one opportunity share IDOPORTUNIDAD, and the
 * column IDOPORTUNIDADVERSIONACTIVA marks with 'S' the version the queries treat as active.
 * Callers fill the key and other values through the setters, then call a read, exists, write,
 * update or delete method; each assembles a SQL string and hands it to the inherited helper of the
 * same name. load copies a result row back into the fields. Further helpers compute the next
 * opportunity id and the next or last version number, and move the 'S' flag between versions.
 */
using System;
using System.Text;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// CRMOPORTUNIDADES : CRM OPORTUNIDADES
    /// </summary>
    public class CrmOportunidadesDataBase : GenericDataBaseElement
    {
        //Auxiliar
        public long IdCuenta { get; set; }
        /// <summary>
        /// IdCuenta and these name properties are filled only by the first optional block in load,
        /// and only when the query returns IDCUENTA, NOMBRECUENTA, CODIGOCUENTA and NOMBREESTADO.
        /// write and update never send them back, so changing them here does not change the table.
        /// </summary>
        public string CodigoCuenta { get; set; }
        public string NombreCuenta { get; set; }
        public string NombreEstado { get; set; }
        //-----------------------------
        // DATOS DEL COMPETIDOR
        //-----------------------------
        // Cliente
        public long IdCuenta_Competidor { get; set; }
        //IMPORTE
        public string Moneda_Competidor { get; set; }
        /// <summary>
        /// The competitor amounts, like the currency above, are read in load from the _COMPETIDOR
        /// columns and appear in neither write nor update. A caller that needs them stored must
        /// persist them somewhere else.
        /// </summary>
        public decimal Importe_Competidor { get; set; }
        public decimal ImporteReal_Competidor { get; set; }
        //Seccion 1: Datos de Competitividad
        public decimal MargenTeorico_Competidor { get; set; }
        /// <summary>
        /// When the query lacks the competitor columns, these decimals keep their earlier value,
        /// which is 0 on a fresh object, because load swallows the failure for the whole group.
        /// </summary>
        public decimal CalculoBaja_Competidor { get; set; }
        public decimal BajaTemeraria_Competidor { get; set; }
        //Seccion 2: Otros Datos 
        public decimal Puntuacion1_Competidor { get; set; }
        /// <summary>
        /// Puntuacion3_Competidor is read from a column spelled PUNTUACION_COMPETIDOR3, with the
        /// number after the suffix, unlike its siblings. A query that aliases these columns must
        /// use that exact spelling.
        /// </summary>
        public decimal Puntuacion2_Competidor { get; set; }
        public decimal Puntuacion3_Competidor { get; set; }
        public decimal PuntuacionTotal_Competidor { get; set; }
        /// <summary>
        /// Adjudicado_Competidor is a string, not a bool: load copies whatever text the column
        /// holds, and no code here interprets it.
        /// </summary>
        public string Adjudicado_Competidor { get; set; }
        //Seccion 3: Observaciones de los Competidores
        public string Comentario_Competidor { get; set; }
        //-----------------------------
        // DATOS DE LA GARANTIA
        //-----------------------------
        public decimal Importe_Garantia { get; set; }
        /// <summary>
        /// The guarantee values come from load's last optional block, the _GARANTIA columns, and
        /// are not written by write or update.
        /// </summary>
        public string Moneda_Garantia { get; set; }
        /// <summary>
        /// If the guarantee columns were never loaded, these DateTime properties hold
        /// default(DateTime), 0001-01-01, not a null.
        /// </summary>
        public DateTime FechaInicio_Garantia { get; set; }
        public DateTime FechaFin_Garantia { get; set; }
        public string Recuperada_Garantia { get; set; }
        public string Referencia_Garantia { get; set; }
        public string Comentario_Garantia { get; set; }

        #region Fields

        /// <summary>
        /// These private fields mirror the CRMOPORTUNIDADES columns that write and update send.
        /// IDOPORTUNIDAD and IDOPORTUNIDADVERSION form the key used by getWhereCondition, so both
        /// must be set before read, exists, update, delete or Lock.
        /// </summary>
        private long IDOPORTUNIDAD;
        private long IDOPORTUNIDADVERSION;
        /// <summary>
        /// IDOPORTUNIDADASOCIADA links this opportunity to another one: existsOportunidadesHijas
        /// looks for rows pointing at this IDOPORTUNIDAD, and readOportunidadesRelacionadas follows
        /// this value the other way.
        /// </summary>
        private long IDOPORTUNIDADASOCIADA;
        private string NOMBRE;
        private DateTime FECHACREACION;
        private DateTime FECHAENTREGA;
        private DateTime FECHAESTIMADACIERRE;
        private decimal IMPORTEOFERTA;
        private string IDMONEDAOFERTA;
        private decimal COSTOREFERENCIA;
        private decimal CALCULOBAJA;
        /// <summary>
        /// PROBABILIDAD is an int, read with GetInt32 and written as a number. Nothing here limits
        /// its range.
        /// </summary>
        private int PROBABILIDAD;
        private long IDOPORTUNIDADESTADO;
        private string CLASIFICACION;
        private string RESPONSABLE;
        private string DESCRIPCION;
        private string REFERENCIA1;
        private string REFERENCIA2;
        private string REFERENCIA3;
        private string REFERENCIA4;
        private string PRODUCTO;
        /// <summary>
        /// IDCUENTATIPO, the class ids and IDORIGENDATO go through NumberUtil.nullableToString in
        /// write and update, while the key, amounts and state go through NumberUtil.toString.
        /// Moving a field between the two groups changes how its value is rendered into SQL.
        /// </summary>
        private long IDCUENTATIPO;
        private long IDOPORTUNIDADCLASE1;
        private long IDOPORTUNIDADCLASE1SUB;
        private long IDOPORTUNIDADCLASE2;
        private long IDOPORTUNIDADCLASE2SUB;
        private long IDOPORTUNIDADCLASE3;
        private long IDOPORTUNIDADCLASE3SUB;
        private long IDOPORTUNIDADCLASE4;
        private long IDOPORTUNIDADCLASE4SUB;
        private long IDOPORTUNIDADCLASE5;
        private long IDOPORTUNIDADCLASE5SUB;
        private long IDORIGENDATO;
        private string ASIGNADA;
        private string USUARIO;
        private string ACTIVO;
        /// <summary>
        /// IDOPORTUNIDADVERSIONACTIVA is held as text. The SQL here sets it to 'S' or 'N' and
        /// filters on 'S', so other values match none of the version-active queries.
        /// </summary>
        private string IDOPORTUNIDADVERSIONACTIVA;
        private DateTime FECHAALTA;
        #endregion Fields
        #region Constructors

        /// <summary>
        /// The access object is kept by the base class. existsOportunidadesHijas and the code
        /// helpers run their queries through the inherited dataBaseAccess field directly, rather
        /// than through the read or exists helpers.
        /// </summary>
        public CrmOportunidadesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        { }

        #endregion Constructors

        //Funciones que implementan las operaciones

        public bool read()
        {            //sin version
            // This matches on both key columns, so it addresses exactly one version, whatever its
            // active flag.
            string sql = "select * from CRMOPORTUNIDADES where "+getWhereCondition();
            return read(sql);
        }

     
        /// <summary>
        /// The version field is ignored here. The row chosen is the one of this IDOPORTUNIDAD whose
        /// flag is 'S', so the result depends on the 'S' flag being on a single version.
        /// </summary>
        public bool readVersionActiva()
        {
            string sql = "select * from crmoportunidades where IdOportunidad = "+NumberUtil.toString(IDOPORTUNIDAD)+ " and IdOportunidadVersionActiva = 'S'";
            return read(sql);
        }
        public bool readByCodeDesc()
        {     
            // Besides the id and the active flag, the stored NOMBRE must equal this object's
            // NOMBRE. A name that differs even slightly, such as different spacing, makes the
            // method return false. The name goes through Converter.fixString before being placed
            // between quotes.
            string sql = "select * from crmoportunidades where IdOportunidad = " + NumberUtil.toString(IDOPORTUNIDAD) + " AND Nombre = '" + Converter.fixString(NOMBRE) + "' AND IdOportunidadVersionActiva = 'S'";
            return read(sql);
        }
        
        /// <summary>
        /// This uses the same key condition as read, but through the inherited exists helper, which
        /// returns a bool.
        /// </summary>
        public bool exists(){
            //sin version
            string sql = "select * from CRMOPORTUNIDADES where "+getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// This is the existence test matching readVersionActiva: only IDOPORTUNIDAD and the 'S'
        /// flag count, not IDOPORTUNIDADVERSION.
        /// </summary>
        public bool existsVersionActiva()
        {   //select para la version activa
            string sql = "select * from crmoportunidades where IdOportunidad = " + NumberUtil.toString(IDOPORTUNIDAD) + " and IdOportunidadVersionActiva = 'S'";
            return exists(sql);
        }

        public bool existsOportunidadesHijas()
            {
                //sql que cuanta cuantas oportunidades hijas tiene esa oportunidad, con version activa
                //son hijas si tienen la id oportunidad activa
                string sql_OportunidadesHijas = "SELECT COUNT(*) AS CANT "+
                "FROM CRMOPORTUNIDADES "+
                "WHERE IDOPORTUNIDADASOCIADA  = " + NumberUtil.toString(IDOPORTUNIDAD) +
                " AND IDOPORTUNIDADVERSIONACTIVA  = 'S'";
                // cant stays 0 if the query returns no row, so a failed Read yields false rather
                // than an error.
                int cant = 0;
                //ejecutamos y comprobamos el resultado
                NotNullDataReader reader = null;
                try
                {
                    // Other rows count as children when their IDOPORTUNIDADASOCIADA equals this
                    // IDOPORTUNIDAD. Only active versions are counted, so inactive versions of a
                    // child do not inflate the count.
                    reader = dataBaseAccess.executeQuery(sql_OportunidadesHijas);
                    if (reader.Read())
                    {
                        cant = reader.GetInt32("CANT");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing CANT column, is rethrown as a
                    // PersistenceException carrying the class name and method tag, with the
                    // original exception kept as inner.
                    throw new PersistenceException("Error in class " + GetType().Name + "<existsOportunidadesHijas> : " + ex.Message, ex);
                }
                finally
                {
                    // The reader is closed in finally on both the success and the exception path,
                    // so an early throw does not leave it open.
                    if (reader != null)
                        reader.Close();
                }
                // Any positive count returns true. With three active children, for example, cant
                // is 3 and the result is true; the exact number is not exposed.
                if (cant > 0)
                { 
                    return true; 
                }
                return false;
            }
	public bool readOportunidadesRelacionadas()
            {
                // The key comes from IDOPORTUNIDADASOCIADA, so that field must be set, by load or
                // by its setter, before the call. When it is 0 or unset, the query looks for
                // IDOPORTUNIDAD 0 in its active version.
                string sql = "SELECT * FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDADASOCIADA) + " AND IDOPORTUNIDADVERSIONACTIVA  = 'S'";
                return read(sql);
            }
        /*
         * Carga los valores del recordser en los parametros
         */
        internal override void load(NotNullDataReader reader)
        {
            // These first ten reads sit outside any try. If one of these columns is missing from
            // the query, the exception leaves load, so every query used with read must return at
            // least these columns.
            IDOPORTUNIDAD = reader.GetInt64("IDOPORTUNIDAD");
            IDOPORTUNIDADVERSION = reader.GetInt64("IDOPORTUNIDADVERSION");
            NOMBRE = reader.GetString("NOMBRE");
            IMPORTEOFERTA = reader.GetDecimal("IMPORTEOFERTA");
            IDMONEDAOFERTA = reader.GetString("IDMONEDAOFERTA");
            IDOPORTUNIDADESTADO = reader.GetInt64("IDOPORTUNIDADESTADO");
            CLASIFICACION = reader.GetString("CLASIFICACION");
            PROBABILIDAD = reader.GetInt32("PROBABILIDAD");
            FECHAESTIMADACIERRE = reader.GetDateTime("FECHAESTIMADACIERRE");
            ASIGNADA = reader.GetString("ASIGNADA");
            //Extra
            try
            {
                // This optional group is filled only by queries that add account and state
                // columns. If any read inside fails, the empty catch skips the remaining lines of
                // the group: earlier lines keep their new values and later ones keep their old
                // values.
                IdCuenta = reader.GetInt64("IDCUENTA");
                NombreCuenta = reader.GetString("NOMBRECUENTA");
                CodigoCuenta = reader.GetString("CODIGOCUENTA");
                NombreEstado = reader.GetString("NOMBREESTADO");
            }
            catch { }

            //*** DATOS ***
	    try
            {
                // This group holds the remaining table columns. A query that returns only the ten
                // mandatory columns stops here silently, leaving fields such as FECHAALTA at their
                // previous values. A following update would then write those stale values back.
                IDOPORTUNIDADASOCIADA = reader.GetInt64("IDOPORTUNIDADASOCIADA");
                FECHACREACION = reader.GetDateTime("FECHACREACION");
                FECHAENTREGA = reader.GetDateTime("FECHAENTREGA");
                COSTOREFERENCIA = reader.GetDecimal("COSTOREFERENCIA");
                CALCULOBAJA = reader.GetDecimal("CALCULOBAJA");
                RESPONSABLE = reader.GetString("RESPONSABLE");
                DESCRIPCION = reader.GetString("DESCRIPCION");
                REFERENCIA1 = reader.GetString("REFERENCIA1");
                REFERENCIA2 = reader.GetString("REFERENCIA2");
                REFERENCIA3 = reader.GetString("REFERENCIA3");
                REFERENCIA4 = reader.GetString("REFERENCIA4");
                PRODUCTO = reader.GetString("PRODUCTO");
                IDCUENTATIPO = reader.GetInt64("IDCUENTATIPO");
                IDOPORTUNIDADCLASE1 = reader.GetInt64("IDOPORTUNIDADCLASE1");
                IDOPORTUNIDADCLASE1SUB = reader.GetInt64("IDOPORTUNIDADCLASE1SUB");
                IDOPORTUNIDADCLASE2 = reader.GetInt64("IDOPORTUNIDADCLASE2");
                IDOPORTUNIDADCLASE2SUB = reader.GetInt64("IDOPORTUNIDADCLASE2SUB");
                IDOPORTUNIDADCLASE3 = reader.GetInt64("IDOPORTUNIDADCLASE3");
                IDOPORTUNIDADCLASE3SUB = reader.GetInt64("IDOPORTUNIDADCLASE3SUB");
                IDOPORTUNIDADCLASE4 = reader.GetInt64("IDOPORTUNIDADCLASE4");
                IDOPORTUNIDADCLASE4SUB = reader.GetInt64("IDOPORTUNIDADCLASE4SUB");
                IDOPORTUNIDADCLASE5 = reader.GetInt64("IDOPORTUNIDADCLASE5");
                IDOPORTUNIDADCLASE5SUB = reader.GetInt64("IDOPORTUNIDADCLASE5SUB");
                IDORIGENDATO = reader.GetInt64("IDORIGENDATO");
                USUARIO = reader.GetString("USUARIO");
                ACTIVO = reader.GetString("ACTIVO");
                IDOPORTUNIDADVERSIONACTIVA = reader.GetString("IDOPORTUNIDADVERSIONACTIVA");
                FECHAALTA = reader.GetDateTime("FECHAALTA");
            }catch { }
            //*** COMPETIDOR ***
            try
            {
                // The competitor block is independent of the groups above, so a query may supply
                // competitor data without the account columns, and the other way round.
                IdCuenta_Competidor = reader.GetInt64("IDCUENTA_COMPETIDOR");
                Moneda_Competidor = reader.GetString("IDMONEDAOFERTA_COMPETIDOR");
                Importe_Competidor = reader.GetDecimal("IMPORTEOFERTA_COMPETIDOR");
                ImporteReal_Competidor = reader.GetDecimal("IMPORTEREAL_COMPETIDOR");
                MargenTeorico_Competidor = reader.GetDecimal("MARGENTEORICO_COMPETIDOR");
                CalculoBaja_Competidor = reader.GetDecimal("CALCULOBAJA_COMPETIDOR");
                BajaTemeraria_Competidor = reader.GetDecimal("BAJATEMERARIA_COMPETIDOR");
                Puntuacion1_Competidor = reader.GetDecimal("PUNTUACION1_COMPETIDOR");
                Puntuacion2_Competidor = reader.GetDecimal("PUNTUACION2_COMPETIDOR");
                Puntuacion3_Competidor = reader.GetDecimal("PUNTUACION_COMPETIDOR3");
                PuntuacionTotal_Competidor = reader.GetDecimal("PUNTUACIONTOTAL_COMPETIDOR");
                Adjudicado_Competidor = reader.GetString("ADJUDICADO_COMPETIDOR");
                Comentario_Competidor = reader.GetString("COMENTARIO_COMPETIDOR");
            }catch{}
            //*** GARANTIA ***
            try
            {
                // The guarantee block is the last one, and a failure in it stops at the first
                // missing column just like the others.
                Importe_Garantia = reader.GetDecimal("IMPORTEGARANTIA_GARANTIA");
                Moneda_Garantia = reader.GetString("IDMONEDAGARANTIA_GARANTIA");
                FechaInicio_Garantia = reader.GetDateTime("FECHAINICIO_GARANTIA");
                FechaFin_Garantia = reader.GetDateTime("FECHAFIN_GARANTIA");
                Recuperada_Garantia = reader.GetString("RECUPERADA_GARANTIA");
                Referencia_Garantia = reader.GetString("REFERENCIA_GARANTIA");
                Comentario_Garantia = reader.GetString("COMENTARIO_GARANTIA");
            }catch{}
           
        }

        public override void write()
        {
            // The column list and the values list are matched by position, not by name:
            // IDCUENTATIPO is fourth in both, for example. Any column added or moved must be
            // changed at the same index in both lists. Strings are passed through
            // Converter.fixString and wrapped in quotes, while dates from
            // DateUtil.getCompleteDateRepresentation are inserted without quotes, as complete SQL
            // values.
            String sql="insert into CRMOPORTUNIDADES("+
                "IDOPORTUNIDAD,"+
                "IDOPORTUNIDADVERSION,"+
                "IDOPORTUNIDADASOCIADA,"+
                "IDCUENTATIPO,"+
                "NOMBRE,"+
                "FECHACREACION,"+
                "FECHAENTREGA,"+
                "FECHAESTIMADACIERRE,"+
                "IMPORTEOFERTA,"+
                "IDMONEDAOFERTA,"+
                "COSTOREFERENCIA,"+
                "CALCULOBAJA,"+
                "PROBABILIDAD,"+
                "IDOPORTUNIDADESTADO,"+
                "CLASIFICACION,"+
                "RESPONSABLE,"+
                "DESCRIPCION,"+
                "REFERENCIA1,"+
                "REFERENCIA2,"+
                "REFERENCIA3,"+
                "REFERENCIA4,"+
                "PRODUCTO,"+
                "IDOPORTUNIDADCLASE1,"+
                "IDOPORTUNIDADCLASE1SUB,"+
                "IDOPORTUNIDADCLASE2,"+
                "IDOPORTUNIDADCLASE2SUB,"+
                "IDOPORTUNIDADCLASE3,"+
                "IDOPORTUNIDADCLASE3SUB,"+
                "IDOPORTUNIDADCLASE4,"+
                "IDOPORTUNIDADCLASE4SUB,"+
                "IDOPORTUNIDADCLASE5,"+
                "IDOPORTUNIDADCLASE5SUB,"+
                "IDORIGENDATO,"+
                "ASIGNADA,"+
                "USUARIO,"+
                "ACTIVO,"+
                "IDOPORTUNIDADVERSIONACTIVA,"+
                "FECHAALTA"+
                ") values (" + 
                 NumberUtil.toString(IDOPORTUNIDAD)+ ","+
                 NumberUtil.toString(IDOPORTUNIDADVERSION)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADASOCIADA)+ ","+
                 NumberUtil.nullableToString(IDCUENTATIPO)+ ","+
                 "'"+Converter.fixString(NOMBRE)+"',"+
                 DateUtil.getCompleteDateRepresentation(FECHACREACION)+ ","+
                 DateUtil.getCompleteDateRepresentation(FECHAENTREGA)+ ","+
                 DateUtil.getCompleteDateRepresentation(FECHAESTIMADACIERRE)+ ","+
                 NumberUtil.toString(IMPORTEOFERTA)+ ","+
                 "'"+Converter.fixString(IDMONEDAOFERTA)+"',"+
                 NumberUtil.toString(COSTOREFERENCIA)+ ","+
                 NumberUtil.toString(CALCULOBAJA)+ ","+
                 NumberUtil.toString(PROBABILIDAD)+ ","+
                 NumberUtil.toString(IDOPORTUNIDADESTADO)+ ","+
                 "'"+Converter.fixString(CLASIFICACION)+"',"+
                 "'"+Converter.fixString(RESPONSABLE)+"',"+
                 "'"+Converter.fixString(DESCRIPCION)+"',"+
                 "'"+Converter.fixString(REFERENCIA1)+"',"+
                 "'"+Converter.fixString(REFERENCIA2)+"',"+
                 "'"+Converter.fixString(REFERENCIA3)+"',"+
                 "'"+Converter.fixString(REFERENCIA4)+"',"+
                 "'"+Converter.fixString(PRODUCTO)+"',"+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE1)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE1SUB)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE2)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE2SUB)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE3)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE3SUB)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE4)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE4SUB)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE5)+ ","+
                 NumberUtil.nullableToString(IDOPORTUNIDADCLASE5SUB)+ ","+
                 NumberUtil.nullableToString(IDORIGENDATO)+ ","+
                 "'"+Converter.fixString(ASIGNADA)+"',"+
                 "'"+Converter.fixString(USUARIO)+"',"+
                 "'"+Converter.fixString(ACTIVO)+"',"+
                 "'"+Converter.fixString(IDOPORTUNIDADVERSIONACTIVA)+"',"+
                 DateUtil.getCompleteDateRepresentation(FECHAALTA)+
                 ")";

            // The inherited write helper runs the statement. The key must already be chosen by the
            // caller, for example from getNextCod and getNextVersionCod, because nothing here
            // generates it.
            write(sql);
        }


        public override void update()
        {
                // All mapped columns are rewritten, including the two key columns. Those are set
                // to the same field values used in the where clause, so a key can never be changed
                // through update. Fields never loaded, for example because load stopped in an
                // optional group, are written with whatever value they hold.
                String sql="update CRMOPORTUNIDADES set "+
                "IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) + ", " +
                "IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION) + ", " +
                "IDOPORTUNIDADASOCIADA = " + NumberUtil.nullableToString(IDOPORTUNIDADASOCIADA) + ", " +
                "NOMBRE = '" + Converter.fixString(NOMBRE)+"', "+
                "FECHACREACION = " + DateUtil.getCompleteDateRepresentation(FECHACREACION) + ", " +
                "FECHAENTREGA = " + DateUtil.getCompleteDateRepresentation(FECHAENTREGA) + ", " +
                "FECHAESTIMADACIERRE = " + DateUtil.getCompleteDateRepresentation(FECHAESTIMADACIERRE) + ", " +
                "IMPORTEOFERTA = " + NumberUtil.toString(IMPORTEOFERTA) + ", " +
                "IDMONEDAOFERTA = '" + Converter.fixString(IDMONEDAOFERTA) + "', " +
                "COSTOREFERENCIA = " + NumberUtil.toString(COSTOREFERENCIA) + ", " +
                "CALCULOBAJA = " + NumberUtil.toString(CALCULOBAJA) + ", " +
                "PROBABILIDAD = " + NumberUtil.toString(PROBABILIDAD) + ", " +
                "IDOPORTUNIDADESTADO = " + NumberUtil.toString(IDOPORTUNIDADESTADO) + ", " +
                "CLASIFICACION = '" + Converter.fixString(CLASIFICACION) + "', " +
                "RESPONSABLE = '" + Converter.fixString(RESPONSABLE) + "', " +
                "DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', " +
                "REFERENCIA1 = '" + Converter.fixString(REFERENCIA1) + "', " +
                "REFERENCIA2 = '" + Converter.fixString(REFERENCIA2) + "', " +
                "REFERENCIA3 = '" + Converter.fixString(REFERENCIA3) + "', " +
                "REFERENCIA4 = '" + Converter.fixString(REFERENCIA4) + "', " +
                "PRODUCTO = '" + Converter.fixString(PRODUCTO) + "', " +
                "IDCUENTATIPO = " + NumberUtil.nullableToString(IDCUENTATIPO) + ", " +
                "IDOPORTUNIDADCLASE1 = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE1) + ", " +
                "IDOPORTUNIDADCLASE1SUB = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE1SUB) + ", " +
                "IDOPORTUNIDADCLASE2 = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE2) + ", " +
                "IDOPORTUNIDADCLASE2SUB = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE2SUB) + ", " +
                "IDOPORTUNIDADCLASE3 = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE3) + ", " +
                "IDOPORTUNIDADCLASE3SUB = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE3SUB) + ", " +
                "IDOPORTUNIDADCLASE4 = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE4) + ", " +
                "IDOPORTUNIDADCLASE4SUB = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE4SUB) + ", " +
                "IDOPORTUNIDADCLASE5 = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE5) + ", " +
                "IDOPORTUNIDADCLASE5SUB = " + NumberUtil.nullableToString(IDOPORTUNIDADCLASE5SUB) + ", " +
                "IDORIGENDATO = " + NumberUtil.nullableToString(IDORIGENDATO) + ", " +
                "ASIGNADA = '" + Converter.fixString(ASIGNADA) + "', " +
                "USUARIO = '" + Converter.fixString(USUARIO) + "', " +
                "ACTIVO = '" + Converter.fixString(ACTIVO) + "', " +
                "IDOPORTUNIDADVERSIONACTIVA = '" + Converter.fixString(IDOPORTUNIDADVERSIONACTIVA) + "', " +
                "FECHAALTA = " + DateUtil.getCompleteDateRepresentation(FECHAALTA)+
                " where "+getWhereCondition();


                // The update affects the single version chosen by getWhereCondition. Other
                // versions of the same opportunity are left alone.
                update(sql);
        }
        
        public override void delete(){
            // Only the version named by both key fields is deleted. Removing every version of an
            // opportunity needs one call per version.
            String sql = "delete from CRMOPORTUNIDADES where "+getWhereCondition();
            delete(sql);
        }
        
        /*
         * Metodo usado para bloquear
         */
        public bool Lock()
        {
            // for update nowait asks the database to lock the selected row and to fail at once,
            // instead of waiting, if another session already holds the lock. The lock lasts until
            // the surrounding transaction ends, and the row is also loaded through read.
            String sql = "select * from CRMOPORTUNIDADES where "+getWhereCondition()+" for update nowait";
            return read(sql);
        }

        /*
         * Condicion de busqueda basada en la clave primaria
         */
        public String getWhereCondition(){
            // Every single-row operation here depends on this text, so it must name exactly the
            // primary key. The two key values are rendered through NumberUtil.toString and joined
            // with and.
            return   "IDOPORTUNIDAD = "+NumberUtil.toString(IDOPORTUNIDAD)+" and "+
                    "IDOPORTUNIDADVERSION = "+NumberUtil.toString(IDOPORTUNIDADVERSION);
        }
        #region Setters
        /// <summary>
        /// The setters only assign fields. Nothing is checked or persisted until one of the SQL
        /// methods runs.
        /// </summary>
        public void setIDOPORTUNIDAD(global::System.Int64 IDOPORTUNIDAD)
        {
            this.IDOPORTUNIDAD = IDOPORTUNIDAD;
        }
        public void setIDOPORTUNIDADVERSION(global::System.Int64 IDOPORTUNIDADVERSION)
        {
            this.IDOPORTUNIDADVERSION = IDOPORTUNIDADVERSION;
        }
        public void setIDOPORTUNIDADASOCIADA(global::System.Int64 IDOPORTUNIDADASOCIADA)
        {
            this.IDOPORTUNIDADASOCIADA = IDOPORTUNIDADASOCIADA;
        }
        public void setNOMBRE(global::System.String NOMBRE)
        {
            this.NOMBRE = NOMBRE;
        }
        public void setFECHACREACION(global::System.DateTime FECHACREACION)
        {
            this.FECHACREACION = FECHACREACION;
        }
        public void setFECHAENTREGA(global::System.DateTime FECHAENTREGA)
        {
            this.FECHAENTREGA = FECHAENTREGA;
        }
        public void setFECHAESTIMADACIERRE(global::System.DateTime FECHAESTIMADACIERRE)
        {
            this.FECHAESTIMADACIERRE = FECHAESTIMADACIERRE;
        }
        public void setIMPORTEOFERTA(global::System.Decimal IMPORTEOFERTA)
        {
            this.IMPORTEOFERTA = IMPORTEOFERTA;
        }
        public void setIDMONEDAOFERTA(global::System.String IDMONEDAOFERTA)
        {
            this.IDMONEDAOFERTA = IDMONEDAOFERTA;
        }
        public void setCOSTOREFERENCIA(global::System.Decimal COSTOREFERENCIA)
        {
            this.COSTOREFERENCIA = COSTOREFERENCIA;
        }
        public void setCALCULOBAJA(global::System.Decimal CALCULOBAJA)
        {
            this.CALCULOBAJA = CALCULOBAJA;
        }
        public void setPROBABILIDAD(global::System.Int32 PROBABILIDAD)
        {
            this.PROBABILIDAD = PROBABILIDAD;
        }
        public void setIDOPORTUNIDADESTADO(global::System.Int64 IDOPORTUNIDADESTADO)
        {
            this.IDOPORTUNIDADESTADO = IDOPORTUNIDADESTADO;
        }
        public void setCLASIFICACION(global::System.String CLASIFICACION)
        {
            this.CLASIFICACION = CLASIFICACION;
        }
        public void setRESPONSABLE(global::System.String RESPONSABLE)
        {
            this.RESPONSABLE = RESPONSABLE;
        }
        public void setDESCRIPCION(global::System.String DESCRIPCION)
        {
            this.DESCRIPCION = DESCRIPCION;
        }
        public void setREFERENCIA1(global::System.String REFERENCIA1)
        {
            this.REFERENCIA1 = REFERENCIA1;
        }
        public void setREFERENCIA2(global::System.String REFERENCIA2)
        {
            this.REFERENCIA2 = REFERENCIA2;
        }
        public void setREFERENCIA3(global::System.String REFERENCIA3)
        {
            this.REFERENCIA3 = REFERENCIA3;
        }
        public void setREFERENCIA4(global::System.String REFERENCIA4)
        {
            this.REFERENCIA4 = REFERENCIA4;
        }
        public void setPRODUCTO(global::System.String PRODUCTO)
        {
            this.PRODUCTO = PRODUCTO;
        }
        public void setIDCUENTATIPO(global::System.Int64 IDCUENTATIPO)
        {
            this.IDCUENTATIPO = IDCUENTATIPO;
        }
        public void setIDOPORTUNIDADCLASE1(global::System.Int64 IDOPORTUNIDADCLASE1)
        {
            this.IDOPORTUNIDADCLASE1 = IDOPORTUNIDADCLASE1;
        }
        public void setIDOPORTUNIDADCLASE1SUB(global::System.Int64 IDOPORTUNIDADCLASE1SUB)
        {
            this.IDOPORTUNIDADCLASE1SUB = IDOPORTUNIDADCLASE1SUB;
        }
        public void setIDOPORTUNIDADCLASE2(global::System.Int64 IDOPORTUNIDADCLASE2)
        {
            this.IDOPORTUNIDADCLASE2 = IDOPORTUNIDADCLASE2;
        }
        public void setIDOPORTUNIDADCLASE2SUB(global::System.Int64 IDOPORTUNIDADCLASE2SUB)
        {
            this.IDOPORTUNIDADCLASE2SUB = IDOPORTUNIDADCLASE2SUB;
        }
        public void setIDOPORTUNIDADCLASE3(global::System.Int64 IDOPORTUNIDADCLASE3)
        {
            this.IDOPORTUNIDADCLASE3 = IDOPORTUNIDADCLASE3;
        }
        public void setIDOPORTUNIDADCLASE3SUB(global::System.Int64 IDOPORTUNIDADCLASE3SUB)
        {
            this.IDOPORTUNIDADCLASE3SUB = IDOPORTUNIDADCLASE3SUB;
        }
        public void setIDOPORTUNIDADCLASE4(global::System.Int64 IDOPORTUNIDADCLASE4)
        {
            this.IDOPORTUNIDADCLASE4 = IDOPORTUNIDADCLASE4;
        }
        public void setIDOPORTUNIDADCLASE4SUB(global::System.Int64 IDOPORTUNIDADCLASE4SUB)
        {
            this.IDOPORTUNIDADCLASE4SUB = IDOPORTUNIDADCLASE4SUB;
        }
        public void setIDOPORTUNIDADCLASE5(global::System.Int64 IDOPORTUNIDADCLASE5)
        {
            this.IDOPORTUNIDADCLASE5 = IDOPORTUNIDADCLASE5;
        }
        public void setIDOPORTUNIDADCLASE5SUB(global::System.Int64 IDOPORTUNIDADCLASE5SUB)
        {
            this.IDOPORTUNIDADCLASE5SUB = IDOPORTUNIDADCLASE5SUB;
        }
        public void setIDORIGENDATO(global::System.Int64 IDORIGENDATO)
        {
            this.IDORIGENDATO = IDORIGENDATO;
        }
        public void setASIGNADA(global::System.String ASIGNADA)
        {
            this.ASIGNADA = ASIGNADA;
        }
        public void setUSUARIO(global::System.String USUARIO)
        {
            this.USUARIO = USUARIO;
        }
        public void setACTIVO(global::System.String ACTIVO)
        {
            this.ACTIVO = ACTIVO;
        }
        public void setIDOPORTUNIDADVERSIONACTIVA(global::System.String IDOPORTUNIDADVERSIONACTIVA)
        {
            this.IDOPORTUNIDADVERSIONACTIVA = IDOPORTUNIDADVERSIONACTIVA;
        }
        public void setFECHAALTA(global::System.DateTime FECHAALTA)
        {
            this.FECHAALTA = FECHAALTA;
        }
        #endregion Setters
        #region Getters
        /// <summary>
        /// The getters return the current field values, which after load come from the last row
        /// read, or keep their old value for columns load skipped.
        /// </summary>
        public System.Int64 getIDOPORTUNIDAD()
        {
            return IDOPORTUNIDAD;
        }
        public System.Int64 getIDOPORTUNIDADVERSION()
        {
            return IDOPORTUNIDADVERSION;
        }
        public System.Int64 getIDOPORTUNIDADASOCIADA()
        {
            return IDOPORTUNIDADASOCIADA;
        }
        public System.String getNOMBRE()
        {
            return NOMBRE;
        }
        public System.DateTime getFECHACREACION()
        {
            return FECHACREACION;
        }
        public System.DateTime getFECHAENTREGA()
        {
            return FECHAENTREGA;
        }
        public System.DateTime getFECHAESTIMADACIERRE()
        {
            return FECHAESTIMADACIERRE;
        }
        public System.Decimal getIMPORTEOFERTA()
        {
            return IMPORTEOFERTA;
        }
        public System.String getIDMONEDAOFERTA()
        {
            return IDMONEDAOFERTA;
        }
        public System.Decimal getCOSTOREFERENCIA()
        {
            return COSTOREFERENCIA;
        }
        public System.Decimal getCALCULOBAJA()
        {
            return CALCULOBAJA;
        }
        public System.Int32 getPROBABILIDAD()
        {
            return PROBABILIDAD;
        }
        public System.Int64 getIDOPORTUNIDADESTADO()
        {
            return IDOPORTUNIDADESTADO;
        }
        public System.String getCLASIFICACION()
        {
            return CLASIFICACION;
        }
        public System.String getRESPONSABLE()
        {
            return RESPONSABLE;
        }
        public System.String getDESCRIPCION()
        {
            return DESCRIPCION;
        }
        public System.String getREFERENCIA1()
        {
            return REFERENCIA1;
        }
        public System.String getREFERENCIA2()
        {
            return REFERENCIA2;
        }
        public System.String getREFERENCIA3()
        {
            return REFERENCIA3;
        }
        public System.String getREFERENCIA4()
        {
            return REFERENCIA4;
        }
        public System.String getPRODUCTO()
        {
            return PRODUCTO;
        }
        /// <summary>
        /// This getter is internal, so only code in the same assembly can read IDCUENTATIPO. Its
        /// name also lacks the ID prefix used by the matching setter.
        /// </summary>
        internal System.Int64 getCUENTATIPO()
        {
            return IDCUENTATIPO;
        }
        public System.Int64 getIDOPORTUNIDADCLASE1()
        {
            return IDOPORTUNIDADCLASE1;
        }
        public System.Int64 getIDOPORTUNIDADCLASE1SUB()
        {
            return IDOPORTUNIDADCLASE1SUB;
        }
        public System.Int64 getIDOPORTUNIDADCLASE2()
        {
            return IDOPORTUNIDADCLASE2;
        }
        public System.Int64 getIDOPORTUNIDADCLASE2SUB()
        {
            return IDOPORTUNIDADCLASE2SUB;
        }
        public System.Int64 getIDOPORTUNIDADCLASE3()
        {
            return IDOPORTUNIDADCLASE3;
        }
        public System.Int64 getIDOPORTUNIDADCLASE3SUB()
        {
            return IDOPORTUNIDADCLASE3SUB;
        }
        public System.Int64 getIDOPORTUNIDADCLASE4()
        {
            return IDOPORTUNIDADCLASE4;
        }
        public System.Int64 getIDOPORTUNIDADCLASE4SUB()
        {
            return IDOPORTUNIDADCLASE4SUB;
        }
        public System.Int64 getIDOPORTUNIDADCLASE5()
        {
            return IDOPORTUNIDADCLASE5;
        }
        public System.Int64 getIDOPORTUNIDADCLASE5SUB()
        {
            return IDOPORTUNIDADCLASE5SUB;
        }
        public System.Int64 getIDORIGENDATO()
        {
            return IDORIGENDATO;
        }
        public System.String getASIGNADA()
        {
            return ASIGNADA;
        }
        public System.String getUSUARIO()
        {
            return USUARIO;
        }
        public System.String getACTIVO()
        {
            return ACTIVO;
        }
        public System.String getIDOPORTUNIDADVERSIONACTIVA()
        {
            return IDOPORTUNIDADVERSIONACTIVA;
        }
        public System.DateTime getFECHAALTA()
        {
            return FECHAALTA;
        }
        #endregion Getters

        /// <summary>
        /// Returns the next free opportunity id. The first query locks the row holding the current
        /// maximum IdOportunidad, so another caller running the same query inside a transaction
        /// waits until this one finishes. When the table is empty, that query returns no row, the
        /// inner branch is skipped and the result stays 1.
        /// </summary>
        public int getNextCod()
        {
            NotNullDataReader reader = null;
            Int32 newCod = 1;

            try
            {
                //bloqueo tabla 
                string sql = "select IdOportunidad from CRMOPORTUNIDADES where IdOportunidad = (select max(IdOportunidad) from CRMOPORTUNIDADES) for update";

                // Without the for update lock, two callers could read the same maximum and both
                // return the same new id.
                reader = dataBaseAccess.executeQuery(sql);

                if (reader.Read())
                {
                    // The first reader is closed before the second query reuses the variable. The
                    // finally block then closes whichever reader is current.
                    reader.Close();

                    //obtenemos mayor valor de id y le sumamos 1
                    sql = "select max(IdOportunidad) as MaxCod from CRMOPORTUNIDADES";

                    reader = dataBaseAccess.executeQuery(sql);

                    // The maximum is read as Int32 and incremented. If the highest id is 41, for
                    // example, the method returns 42.
                    if (reader.Read())
                    {
                        //le sumamos 1 para obtener el nuevo valor
                        newCod = reader.GetInt32("MaxCod") + 1;
                    }
                    //caso ID inexistente, el dafualt es 1

                }
                //else caso de que no se ejecute el primero porque no hay nada en la tabla
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextCod> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            // The id is only computed, not reserved by an insert. The caller must write the row in
            // the same transaction, or the lock and the number are lost.
            return newCod;
        }


        /// <summary>
        /// Sets the flag to 'N' on every version of this IDOPORTUNIDAD. Calling this first and then
        /// an EstablecerOportunidadVersionActiva overload leaves exactly one version marked 'S', as
        /// readVersionActiva expects.
        /// </summary>
        public void ActualizarOportunidadVersionActiva()
        {
            String sql = "update CRMOPORTUNIDADES set IDOPORTUNIDADVERSIONACTIVA = 'N' where IDOPORTUNIDAD='"+IDOPORTUNIDAD+"'";
            update(sql);
        }

        /// <summary>
        /// Marks one given version as active. It does not clear the others, so it is meant to
        /// follow ActualizarOportunidadVersionActiva.
        /// </summary>
        public void EstablecerOportunidadVersionActiva(long idOportunidad, long idOportunidadVersion)
        {
            String sql = "update CRMOPORTUNIDADES set IDOPORTUNIDADVERSIONACTIVA = 'S' where IDOPORTUNIDAD='"+idOportunidad+"' and IDOPORTUNIDADVERSION='"+idOportunidadVersion+"'";
            update(sql);
        }

        /// <summary>
        /// Marks the highest existing version as active, using getLastVersionCod. If the
        /// opportunity has versions 1, 2 and 3, version 3 gets 'S'.
        /// </summary>
        public void EstablecerOportunidadVersionActiva(long idOportunidad)
        {
            String sql = "update CRMOPORTUNIDADES set IDOPORTUNIDADVERSIONACTIVA = 'S' where IDOPORTUNIDAD='" + idOportunidad + "' and IDOPORTUNIDADVERSION = '"+getLastVersionCod(idOportunidad)+"'";
            update(sql);
        }

        /// <summary>
        /// Works like getNextCod but per opportunity: it locks the rows whose IdOportunidadVersion
        /// equals the highest version of this IDOPORTUNIDAD, then returns that maximum plus one.
        /// IDOPORTUNIDAD must be set first.
        /// </summary>
        public int getNextVersionCod()
        {
            NotNullDataReader reader = null;
            Int32 newCod = 1;

            try
            {
                //bloqueo tabla 
                string sql = "select IdOportunidadVersion from CRMOPORTUNIDADES where IdOportunidadVersion = (select max(IdOportunidadVersion) from CRMOPORTUNIDADES where IdOportunidad='"+IDOPORTUNIDAD+"') for update";

                // If the opportunity has no rows yet, the subquery yields null, the locking query
                // returns nothing, and the first version of a new opportunity comes out as 1.
                reader = dataBaseAccess.executeQuery(sql,false);

                if (reader.Read())
                {
                    reader.Close();

                    //obtenemos mayor valor de id y le sumamos 1
                    sql = "select max(IdOportunidadVersion) as MaxCod from CRMOPORTUNIDADES where IdOportunidad='"+IDOPORTUNIDAD+"'";

                    // With versions 1 and 2 stored, MaxCod is 2 and the method returns 3.
                    reader = dataBaseAccess.executeQuery(sql);

                    if (reader.Read())
                    {
                        //le sumamos 1 para obtener el nuevo valor
                        newCod = reader.GetInt32("MaxCod") + 1;
                    }
                    //caso ID inexistente, el dafualt es 1

                }
                //else caso de que no se ejecute el primero porque no hay nada en la tabla
            }
            catch (Exception ex)
            {
                // Errors are wrapped in a PersistenceException whose tag reads getNextCod, so a
                // log line with that tag may come from this method as well.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextCod> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return newCod;
        }

        /// <summary>
        /// Returns the highest version of the given opportunity without adding one, taking the same
        /// lock as getNextVersionCod. Unlike that method, it takes the id as a parameter instead of
        /// reading IDOPORTUNIDAD.
        /// </summary>
        public int getLastVersionCod(long idOportunidad)
        {
            NotNullDataReader reader = null;
            Int32 newCod = 1;

            try
            {
                //bloqueo tabla 
                string sql = "select IdOportunidadVersion from CRMOPORTUNIDADES where IdOportunidadVersion = (select max(IdOportunidadVersion) from CRMOPORTUNIDADES where IdOportunidad='" + idOportunidad + "') for update";

                reader = dataBaseAccess.executeQuery(sql, false);

                if (reader.Read())
                {
                    reader.Close();

                    //obtenemos la mayor version
                    sql = "select max(IdOportunidadVersion) as MaxCod from CRMOPORTUNIDADES where IdOportunidad='" + idOportunidad + "'";

                    reader = dataBaseAccess.executeQuery(sql);

                    if (reader.Read())
                    {
                        // No increment here: versions 1, 2 and 3 give 3.
                        newCod = reader.GetInt32("MaxCod");
                    }
                    //caso ID inexistente, el dafualt es 1

                }
                //else caso de que no se ejecute el primero porque no hay nada en la tabla
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextCod> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            // When the opportunity has no rows, the result is the initial 1, not 0, so callers
            // cannot tell "version 1 exists" from "no versions" by this value alone.
            return newCod;
        }
    }
}
