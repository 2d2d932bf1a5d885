/*
 * Maps one row of the CRMCUENTAS table onto private fields and auto-properties, and builds SQL
 * text from them to read, search, insert, update, delete and lock that row. Every single-row
 * operation filters through getWhereCondition, so idcuenta must be set (by setidcuenta or by a
 * prior load) before read, exists, update, delete or Lock. A new row takes its key from
 * getNextIdCuenta, which the caller passes to setidcuenta before write. The load method fills the
 * fields from a NotNullDataReader in guarded blocks, so queries that return only some columns
 * still fill the rest. Optional numeric keys use -1 after load and any value of zero or less to
 * mean no value, which write and update send as SQL null.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// Clase que gesiona el elemento en la base da datos para la tabla CRMCUENTAS.
    /// </summary>
    public class CrmCuentasDataBase : GenericDataBaseElement
    {
        #region Miembros

        private const int NULO = 0;

        /// <summary>
        /// Primary key of the row; getWhereCondition uses it alone. write does not assign it, so it
        /// has to be set before an insert.
        /// </summary>
        private long idcuenta;
        private string nombre;
        private long idcuentatipo;
        private string idfiscal;
        private string telefono;
        private string fax;
        private string web;
        private string direccionfactura;
        private long codigopostalfactura;
        private string direccionentrega;
        private long codigopostalentrega;
        private decimal ingresosanuales;
        private string idmonedaingresos;
        private int cantempleados;
        private string clasificacion;
        /// <summary>
        /// The four class keys and idorigendato hold -1 after load when the column came back empty;
        /// write and update turn any value of zero or less into SQL null.
        /// </summary>
        private long idcuentaclase1;
        private long idcuentaclase1sub;
        private long idcuentaclase2;
        private long idcuentaclase2sub;
        private long idorigendato;
        private string activo;
        private string usuario;
        private DateTime fechaalta;
        private string descripcion;
        private string codigoexterno;

        #endregion

        #region Constructores _________________________________________________

        /// <summary>
        /// Constructor que inicializa la clase con el acceso recibido.
        /// </summary>
        /// <param name="dataBaseAccess"> Acceso utilizado por la clase.
        /// </param>
        public CrmCuentasDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        #endregion

        #region Metodos _______________________________________________________

        /// <summary>
        /// Lee el elemento de la base de datos.
        /// </summary>
        /// <returns> True se existe el elemento false si no existe.
        /// </returns>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public bool read()
        {
            // Looks up the row by idcuenta only; the base read(sql) gives the boolean result.
            string sql = "select * from CRMCUENTAS where " + getWhereCondition();
            return read(sql);
        }

        public bool readByDesc(String searchText)
        {
            // Starts from the key condition, so the name filter only narrows the single row for
            // idcuenta. searchText must not be null, because Equals is called on it; an empty
            // string skips the name filter.
            string sql = "select * from CRMCUENTAS where " + getWhereCondition();
            // upper plus translate maps accented vowels, Ü and Ñ to plain letters on both sides,
            // so the match ignores case and accents. The % wrappers make it a substring match; for
            // example "perez" becomes '%PEREZ%' and matches a stored name 'José Pérez', which
            // becomes 'JOSE PEREZ'.
            if (!searchText.Equals(String.Empty))
                sql = sql + " AND translate(upper(CRMCUENTAS.NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
            return read(sql);
        }

        public bool readByCodExterno()
        {
            // Matches on codigoexterno, not on idcuenta. When Mail is set, the rows must also
            // match that mail and the newest IdCuenta comes first. Without a mail the query adds
            // no ordering.
            string sql = "select * from CRMCUENTAS where CodigoExterno = '" + Converter.fixString(codigoexterno) + "'";
            if (!string.IsNullOrEmpty(Mail))
                sql = sql + " and Mail = '" + Converter.fixString(Mail) + "' order by IdCuenta desc";
            return read(sql, false);
        }

        /// <summary>
        /// Indica si el elemento existe en la base de datos.
        /// </summary>
        /// <returns> True se existe.
        /// </returns>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public bool exists()
        {
            // Same key condition as read, passed to the base exists(sql).
            string sql = "select * from CRMCUENTAS where " + getWhereCondition();
            return exists(sql);
        }

        public bool ExisteCodigoRepetido(long IdCuenta, string Codigo)
        {
            // True when some other account, meaning a different IDCUENTA, already uses Codigo. The
            // id is written between quotes here, unlike ExisteCodigo, which writes it as a bare
            // number.
            string sql = "select * from CRMCUENTAS where IDCUENTA!='" + IdCuenta + "' and CODIGO='" + Converter.fixString(Codigo) + "'";
            return exists(sql);
        }

        /// <summary>
        /// Only the first seven columns are read without a guard. Each try block stops at the first
        /// column that is missing or fails to convert. Fields assigned before that column keep
        /// their new values, and the ones after it keep whatever they held before.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            idcuenta = reader.GetInt64("IDCUENTA");
            CodigoUsuario = reader.GetString("CODIGO");
            nombre = reader.GetString("NOMBRE");
            clasificacion = reader.GetString("CLASIFICACION");
            telefono = reader.GetString("TELEFONO");
            idcuentatipo = reader.GetInt64("IDCUENTATIPO");
            descripcion = reader.GetString("DESCRIPCION");
            // Columns such as population, province, country and account type name come from joined
            // tables and are present only in some queries. If CPOSPOB is absent, none of this
            // block is filled.
            try
            {
                NombrePoblacion = reader.GetString("CPOSPOB");
                CodigoPostal = reader.GetString("CPOSACOD");
                NombreProvincia = reader.GetString("REGIDEN");
                CodigoProvincia = reader.GetString("REGIACOD");
                NombrePais = reader.GetString("PAISNOM");
                CodigoPais = reader.GetString("PAISCOD");
                NombreTipoCuenta = reader.GetString("NOMBRETIPOCUENTA");
            }
            catch { }
            // Detail columns that a shorter select list may leave out. If any one is missing,
            // every field after it in this block stays unchanged.
            try
            {
                codigopostalfactura = reader.GetInt64("CODIGOPOSTALFACTURA");
                idfiscal = reader.GetString("IDFISCAL");
                idmonedaingresos = reader.GetString("IDMONEDAINGRESOS");
                Telefono2 = reader.GetString("TELEFONO2");
                Mail = reader.GetString("MAIL");
                Mail2 = reader.GetString("MAIL2");
                IdIdioma = reader.GetInt64("IDIDIOMA");
                // An empty value becomes -1 instead of being read as a number. For example, an
                // empty IDCUENTACLASE2 gives -1, and a later update writes IDCUENTACLASE2 = null.
                idcuentaclase2 = reader.GetValue("IDCUENTACLASE2").ToString().Equals("") ? -1 : reader.GetInt64("IDCUENTACLASE2");
                idcuentaclase2sub = reader.GetValue("IDCUENTACLASE2SUB").ToString().Equals("") ? -1 : reader.GetInt64("IDCUENTACLASE2SUB");
                fax = reader.GetString("FAX");
                web = reader.GetString("WEB");
                ingresosanuales = reader.GetDecimal("INGRESOSANUALES");
                cantempleados = reader.GetInt32("CANTIDADEMPLEADOS");
                direccionfactura = reader.GetString("DIRECCIONFACTURA");
                direccionentrega = reader.GetString("DIRECCIONENTREGA");
                codigopostalentrega = reader.GetInt64("CODIGOPOSTALENTREGA");
                idcuentaclase1 = reader.GetValue("IDCUENTACLASE1").ToString().Equals("") ? -1 : reader.GetInt64("IDCUENTACLASE1");
                idcuentaclase1sub = reader.GetValue("IDCUENTACLASE1SUB").ToString().Equals("") ? -1 : reader.GetInt64("IDCUENTACLASE1SUB");
                idorigendato = reader.GetValue("IDORIGENDATO").ToString().Equals("") ? -1 : reader.GetInt64("IDORIGENDATO");
                activo = reader.GetString("ACTIVO");
                usuario = reader.GetString("USUARIO");
                fechaalta = reader.GetDateTime("FECHAALTA");
                codigoexterno = reader.GetString("CODIGOEXTERNO");
            }
            catch { }
        }

        /// <summary>
        /// Lee el siguiente identificador, el mayor + 1, de la tabla CRMCUENTAS.
        /// </summary>
        /// <returns> identificador.
        /// </returns>
        public long getNextIdCuenta()
        {
            // Defaults to 1. If the table is empty, the first Read returns false and 1 is
            // returned. Otherwise, with a current maximum of 41, the second query returns 41 and
            // the method yields 42.
            NotNullDataReader dataReader = null;
            long idCuenta = 1;
            try
            {
                // The for update clause locks the row that holds the current maximum id. Another
                // transaction running the same statement waits until this one commits, so two
                // callers cannot both compute the same next id before either inserts.
                string sql = "select IDCUENTA from CRMCUENTAS where IDCUENTA = (select max(IDCUENTA) from CRMCUENTAS) for update";
                dataReader = dataBaseAccess.executeQuery(sql);
                if (dataReader.Read())
                {
                    //Al hacer un Select ... for update, se bloquea el último registro de la tabla, por lo que no es posible leer el nuevo
                    //último registro hasta que no se haga un commit.
                    dataReader.Close();
                    sql = "select max(IDCUENTA) as MaxCltCod from CRMCUENTAS";
                    dataReader = dataBaseAccess.executeQuery(sql);
                    if (dataReader.Read())
                    {
                        idCuenta = dataReader.GetInt64("MaxCltCod") + 1;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as PersistenceException, with the class and method name
                // and the inner exception attached.
                throw new PersistenceException("Error in class " +
                    this.GetType().Name + "<getNextIdCuenta> : " + e.Message, e);
            }
            finally
            {
                // Only the second reader can still be open here, because the first one was closed
                // before the variable was reused.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
            return idCuenta;
        }

        public long getAccountIdByAccountManualCode(String AccountManualCode)
        {
            // Resolves the internal id from the manual CODIGO column, which load puts in
            // CodigoUsuario.
            string sql = "SELECT IDCUENTA from CRMCUENTAS where CODIGO='" + Converter.fixString(AccountManualCode) + "'";
            return readLong(sql, "IDCUENTA");
        }

        public override void write()
        {
            // The column list and the values must stay in the same order, 30 entries each.
            // Inserting or moving a column means editing both in step. Each null branch emits
            // "null, " with its own trailing comma, so the next fragment can follow it directly.
            string sql = "insert into CRMCUENTAS(IDCUENTA,NOMBRE,IDFISCAL,IDMONEDAINGRESOS,CLASIFICACION,TELEFONO,TELEFONO2,MAIL,MAIL2,IDIDIOMA,IDCUENTACLASE2,IDCUENTACLASE2SUB,FAX,WEB,IDCUENTATIPO,INGRESOSANUALES,CANTIDADEMPLEADOS,DIRECCIONFACTURA,CODIGOPOSTALFACTURA,DIRECCIONENTREGA,CODIGOPOSTALENTREGA,IDCUENTACLASE1,IDCUENTACLASE1SUB,IDORIGENDATO,ACTIVO,CODIGO,USUARIO,DESCRIPCION,FECHAALTA,CODIGOEXTERNO) values (" +
              NumberUtil.toString(idcuenta) + ",'" +
              Converter.fixString(nombre) + "','" +
              Converter.fixString(idfiscal) + "','" +
              Converter.fixString(idmonedaingresos) + "','" +
              Converter.fixString(clasificacion) + "','" +
              Converter.fixString(telefono) + "','" +
              Converter.fixString(Telefono2) + "','" +
              Converter.fixString(Mail) + "','" +
              Converter.fixString(Mail2) + "'," +
            (IdIdioma <= 0 ? "null, " : NumberUtil.toString(IdIdioma) + ",");
            // The class-2 keys are written between quotes. For example, idcuentaclase2 = 3 gives
            // '3', and -1 gives null.
            sql += (idcuentaclase2 <= 0 ? "null, " : "'" + NumberUtil.toString(idcuentaclase2) + "',");
            sql += (idcuentaclase2sub <= 0 ? "null, " : "'" + NumberUtil.toString(idcuentaclase2sub) + "',");
            // idcuentatipo, ingresosanuales and cantempleados are also sent as quoted text, while
            // the postal codes and class-1 keys are sent as bare numbers.
            sql += "'" + Converter.fixString(fax) + "','" +
              Converter.fixString(web) + "','" +
              NumberUtil.toString(idcuentatipo) + "','" +
              NumberUtil.toString(ingresosanuales) + "','" +
              NumberUtil.toString(cantempleados) + "','" +
              Converter.fixString(direccionfactura) + "'," +
            (codigopostalfactura <= 0 ? "null, " : NumberUtil.toString(codigopostalfactura) + ",");
            sql += "'" + Converter.fixString(direccionentrega) + "'," +
            (codigopostalentrega <= 0 ? "null, " : NumberUtil.toString(codigopostalentrega) + ",");
            sql += (idcuentaclase1 <= 0 ? "null, " : NumberUtil.toString(idcuentaclase1) + ",");
            sql += (idcuentaclase1sub <= 0 ? "null, " : NumberUtil.toString(idcuentaclase1sub) + ",");
            sql += (idorigendato <= 0 ? "null, " : NumberUtil.toString(idorigendato) + ",");
            // The CODIGO column takes CodigoUsuario. fechaalta goes through DateUtil unquoted,
            // like FECHA in the notes table.
            sql += "'" + Converter.fixString(activo) + "','" +
              Converter.fixString(CodigoUsuario) + "','" +
              Converter.fixString(usuario) + "','" +
              Converter.fixString(descripcion) + "'," +
              DateUtil.getCompleteDateRepresentation(fechaalta) + ",'" +
              Converter.fixString(codigoexterno) + "')";
            write(sql);
        }

        public override void update()
        {
            // Every column is rewritten from the current field values, including IDCUENTA set to
            // itself. Read the full row first, or any field not loaded will overwrite stored data
            // with whatever the field holds.
            string sql = "update CRMCUENTAS set IDCUENTA = " + NumberUtil.toString(idcuenta) + ", NOMBRE = '" + Converter.fixString(nombre) + "', IDFISCAL = '" + Converter.fixString(idfiscal) + "', CODIGO = '" + Converter.fixString(CodigoUsuario) + "', IDMONEDAINGRESOS = '" + Converter.fixString(idmonedaingresos) + "', CLASIFICACION = '" + Converter.fixString(clasificacion) + "', TELEFONO = '" + Converter.fixString(telefono) + "', TELEFONO2 = '" + Converter.fixString(Telefono2) + "', MAIL = '" + Converter.fixString(Mail) + "', MAIL2 = '" + Converter.fixString(Mail2) + "', ";
            // Same rule as write: zero or a negative value stores null.
            if (IdIdioma <= 0)
                sql += "IDIDIOMA = null, ";
            else
                sql += "IDIDIOMA = " + NumberUtil.toString(IdIdioma) + ", ";

            if (idcuentaclase2 <= 0)
                sql += "IDCUENTACLASE2 = null, ";
            else
                sql += "IDCUENTACLASE2 = '" + NumberUtil.toString(idcuentaclase2) + "', ";

            if (idcuentaclase2sub <= 0)
                sql += "IDCUENTACLASE2SUB = null, ";
            else
                sql += "IDCUENTACLASE2SUB = '" + NumberUtil.toString(idcuentaclase2sub) + "', ";
            // As in write, these three numeric columns are sent as quoted text.
            sql += "FAX = '" + Converter.fixString(fax) + "', WEB = '" + Converter.fixString(web) + "', IDCUENTATIPO = '" + NumberUtil.toString(idcuentatipo) + "', INGRESOSANUALES = '" + NumberUtil.toString(ingresosanuales) + "', CANTIDADEMPLEADOS = '" + NumberUtil.toString(cantempleados) + "', DIRECCIONFACTURA = '" + Converter.fixString(direccionfactura) + "', ";

            // A postal code of zero or less clears the column instead of storing 0.
            if (codigopostalfactura <= 0)
                sql += " CODIGOPOSTALFACTURA = null, ";
            else
                sql += "CODIGOPOSTALFACTURA = " + NumberUtil.toString(codigopostalfactura) + ", ";

            sql += "DIRECCIONENTREGA = '" + Converter.fixString(direccionentrega) + "', ";

            if (codigopostalentrega <= 0)
                sql += "CODIGOPOSTALENTREGA = null, ";
            else
                sql += "CODIGOPOSTALENTREGA = " + NumberUtil.toString(codigopostalentrega) + ", ";

            if (idcuentaclase1 <= 0)
                sql += "IDCUENTACLASE1 = null, ";
            else
                sql += "IDCUENTACLASE1 = " + NumberUtil.toString(idcuentaclase1) + ", ";

            if (idcuentaclase1sub <= 0)
                sql += "IDCUENTACLASE1SUB = null, ";
            else
                sql += "IDCUENTACLASE1SUB = " + NumberUtil.toString(idcuentaclase1sub) + ", ";

            if (idorigendato <= 0)
                sql += "IDORIGENDATO = null, ";
            else
                sql += "IDORIGENDATO = " + NumberUtil.toString(idorigendato) + ", ";

            // The key condition comes last, so the row updated is the one whose IDCUENTA equals
            // the field, which is the same value written above.
            sql += "ACTIVO = '" + Converter.fixString(activo) + "', USUARIO = '" + Converter.fixString(usuario) + "', DESCRIPCION = '" + Converter.fixString(descripcion) + "', FECHAALTA = " + DateUtil.getCompleteDateRepresentation(fechaalta) + ", CODIGOEXTERNO = '" + Converter.fixString(codigoexterno) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            // Removes the single row for idcuenta.
            string sql = "delete from CRMCUENTAS where " + getWhereCondition();
            delete(sql);
        }

        public bool Lock()
        {
            // With nowait, the database raises an error at once if another transaction holds the
            // row, instead of blocking. The lock lasts until the caller's transaction ends.
            string sql = "select * from CRMCUENTAS where " + getWhereCondition() +
              " for update nowait";
            return read(sql);
        }

        /// <summary>
        /// Obtiene la condicion para obtener un unico elemento en una busqueda
        /// filtrada por identificadores primarios.
        /// </summary>
        /// <returns> La condicion que representa un elemento en la base de
        /// datos.
        /// </returns>
        public string getWhereCondition()
        {
            // For example, idcuenta 42 gives "IDCUENTA = 42". The single-row read, exists, update,
            // delete and Lock all depend on this text.
            String condition = "IDCUENTA = " + NumberUtil.toString(idcuenta);
            return condition;
        }

        /// <summary>
        /// The setters store values without checks. A key set to zero or less is later written as
        /// null where the column is optional.
        /// </summary>
        public void setidcuenta(long idcuenta)
        {
            this.idcuenta = idcuenta;
        }

        public void setnombre(string nombre)
        {
            this.nombre = nombre;
        }

        public void setidfiscal(string idfiscal)
        {
            this.idfiscal = idfiscal;
        }

        public void setidmonedaingresos(string idmonedaingresos)
        {
            this.idmonedaingresos = idmonedaingresos;
        }

        public void setclasificacion(string clasificacion)
        {
            this.clasificacion = clasificacion;
        }

        public void settelefono(string telefono)
        {
            this.telefono = telefono;
        }

        public void setidcuentaclase2(long idcuentaclase2)
        {
            this.idcuentaclase2 = idcuentaclase2;
        }

        public void setidcuentaclase2sub(long idcuentaclase2sub)
        {
            this.idcuentaclase2sub = idcuentaclase2sub;
        }

        public void setfax(string fax)
        {
            this.fax = fax;
        }

        public void setweb(string web)
        {
            this.web = web;
        }

        public void setidcuentatipo(long idcuentatipo)
        {
            this.idcuentatipo = idcuentatipo;
        }

        public void setingresosanuales(decimal ingresosanuales)
        {
            this.ingresosanuales = ingresosanuales;
        }

        public void setcantempleados(int cantempleados)
        {
            this.cantempleados = cantempleados;
        }

        public void setdireccionfactura(string direccionfactura)
        {
            this.direccionfactura = direccionfactura;
        }

        public void setcodigopostalfactura(long codigopostalfactura)
        {
            this.codigopostalfactura = codigopostalfactura;
        }

        public void setdireccionentrega(string direccionentrega)
        {
            this.direccionentrega = direccionentrega;
        }

        public void setcodigopostalentrega(long codigopostalentrega)
        {
            this.codigopostalentrega = codigopostalentrega;
        }

        public void setidcuentaclase1(long idcuentaclase1)
        {
            this.idcuentaclase1 = idcuentaclase1;
        }

        public void setidcuentaclase1sub(long idcuentaclase1sub)
        {
            this.idcuentaclase1sub = idcuentaclase1sub;
        }

        public void setidorigendato(long idorigendato)
        {
            this.idorigendato = idorigendato;
        }

        public void setactivo(string activo)
        {
            this.activo = activo;
        }

        public void setusuario(string usuario)
        {
            this.usuario = usuario;
        }

        public void setfechaalta(DateTime fechaalta)
        {
            this.fechaalta = fechaalta;
        }

        public void setDescripcion(string descripcion)
        {
            this.descripcion = descripcion;
        }

        public void setcodigoexterno(string codigoexterno)
        {
            this.codigoexterno = codigoexterno;
        }

        public long getidcuenta()
        {
            return this.idcuenta;
        }

        public string getnombre()
        {
            return this.nombre;
        }

        public string getidfiscal()
        {
            return this.idfiscal;
        }

        public string getidmonedaingresos()
        {
            return this.idmonedaingresos;
        }

        public string getclasificacion()
        {
            return this.clasificacion;
        }

        public string gettelefono()
        {
            return this.telefono;
        }

        /// <summary>
        /// Returns -1 when the row was loaded with an empty IDCUENTACLASE2.
        /// </summary>
        public long getidcuentaclase2()
        {
            return this.idcuentaclase2;
        }

        public long getidcuentaclase2sub()
        {
            return this.idcuentaclase2sub;
        }

        public string getfax()
        {
            return this.fax;
        }

        public string getweb()
        {
            return this.web;
        }

        public long getidcuentatipo()
        {
            return this.idcuentatipo;
        }

        public decimal getingresosanuales()
        {
            return this.ingresosanuales;
        }

        public int getcantempleados()
        {
            return this.cantempleados;
        }

        public string getdireccionfactura()
        {
            return this.direccionfactura;
        }

        public long getcodigopostalfactura()
        {
            return this.codigopostalfactura;
        }

        public string getdireccionentrega()
        {
            return this.direccionentrega;
        }

        public long getcodigopostalentrega()
        {
            return this.codigopostalentrega;
        }

        public long getidcuentaclase1()
        {
            return this.idcuentaclase1;
        }

        public long getidcuentaclase1sub()
        {
            return this.idcuentaclase1sub;
        }

        public long getidorigendato()
        {
            return this.idorigendato;
        }

        public string getusuario()
        {
            return this.usuario;
        }

        public string getactivo()
        {
            return this.activo;
        }

        public DateTime getfechaalta()
        {
            return this.fechaalta;
        }

        public string getDescripcion()
        {
            return this.descripcion;
        }

        public string getcodigoexterno()
        {
            return codigoexterno;
        }

        /// <summary>
        /// Telefono2, Mail, Mail2 and IdIdioma are persisted by write and update, just like the
        /// private fields.
        /// </summary>
        public string Telefono2
        { get; set; }
        public string Mail
        { get; set; }
        public string Mail2
        { get; set; }
        /// <summary>
        /// IdIdioma of zero or less is stored as null.
        /// </summary>
        public long IdIdioma
        { get; set; }
        /// <summary>
        /// Holds the CODIGO column. It is the value checked by ExisteCodigo and
        /// ExisteCodigoRepetido and looked up by getAccountIdByAccountManualCode.
        /// </summary>
        public string CodigoUsuario
        { get; set; }
        /// <summary>
        /// CodigoPostal and the location and type-name properties after it are filled only by load
        /// from joined columns, and neither write nor update persists them.
        /// </summary>
        public string CodigoPostal
        { get; set; }
        public string NombrePoblacion
        { get; set; }
        public string NombreProvincia
        { get; set; }
        public string CodigoProvincia
        { get; set; }
        public string NombrePais
        { get; set; }
        public string CodigoPais
        { get; set; }
        public string NombreTipoCuenta
        { get; set; }

        /// <summary>
        /// Counts accounts with the same CODIGO but a different id, so an account's own code never
        /// counts as a clash. For example, if code "A1" belongs to account 7, a call with idCuenta
        /// 7 returns false and a call with 9 returns true.
        /// </summary>
        public bool ExisteCodigo(String codigo, long idCuenta)
        {
            NotNullDataReader dataReader = null;
            int nReg = 0;
            try
            {
                string sql = "select count(*) as Cant from CRMCUENTAS where IDCUENTA!=" + idCuenta + " and CODIGO='" + Converter.fixString(codigo) + "'";
                dataReader = dataBaseAccess.executeQuery(sql);
                if (dataReader.Read())
                {
                    nReg = dataReader.GetInt32("Cant");
                }
            }
            catch (Exception e)
            {
                // Failures are wrapped the same way as in getNextIdCuenta, with this method's name
                // in the message.
                throw new PersistenceException("Error in class " +
                    this.GetType().Name + "<ExisteCodigo> : " + e.Message, e);
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }

            // Any count above zero means the code is already taken.
            if (nReg > 0)
                return true;
            return false;
        }

        #endregion
    }
}
