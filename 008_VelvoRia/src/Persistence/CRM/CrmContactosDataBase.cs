/*
 * Maps one row of the CRMCONTACTOS table onto an object: the fields are filled either through the
 * setters or by load from a data reader, and are turned back into SQL text for insert and update.
 * The inherited read, exists, write, update and delete helpers receive SQL strings that are built
 * here. Every statement aimed at an existing row takes its WHERE clause from getWhereCondition, so
 * idcontacto must be set before read, exists, Lock, update or delete is called. getNextIdContacto
 * gives the id for a new row, which is then passed to setidcontacto before write is called.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// Numeric keys and postal codes are saved as SQL null when they are zero or negative. Strings
    /// always go through Converter.fixString inside single quotes.
    /// </summary>
    public class CrmContactosDataBase : GenericDataBaseElement
    {
        private const int NULO = 0;
        /// <summary>
        /// This is the primary key and the only value used in the WHERE clause. It stays 0 until it
        /// is set or loaded.
        /// </summary>
        private long idcontacto;
        private string nombre;
        private string apellido1;
        private string apellido2;
        private string departamento;
        private string cargo;
        private string telefonofijo;
        private string telefonomovil;
        private string fax;
        private string mail;
        private string web;
        private string asistentenombre;
        private string asistenteapellidos;
        private string asistentetelefono;
        private string asistentemail;
        private string direccion1;
        /// <summary>
        /// The postal code is held as a number. A value of 0 or less is written as null by write
        /// and update.
        /// </summary>
        private long codigopostal1;
        private string direccion2;
        private long codigopostal2;
        /// <summary>
        /// Unlike the numeric fields, this date has no null case: it is always written through
        /// DateUtil, even if it was never set.
        /// </summary>
        private DateTime fechanacimiento;
        private long idcontactoclase1;
        private long idcontactoclase1sub;
        private long idorigendato;
        private string activo;
        private string usuario;
        private DateTime fechaalta;
        private long ididioma;
        /// <summary>
        /// These location properties, and the account properties below, are filled only by load and
        /// only when the reader has those columns. write and update never send them back to the
        /// database.
        /// </summary>
        public String CodigoPostal { get; set; }
        public String NombrePoblacion { get; set; }
        public String NombreProvincia { get; set; }
        public String CodigoProvincia { get; set; }
        public String NombrePais { get; set; }
        public String CodigoPais { get; set; }

        /// <summary>
        /// These are only set when the query that was run supplied the CUENTAPRINCIPAL columns.
        /// </summary>
        public long IdCuentaPrincipal { get; set; }
        public String CodigoCuentaPrincipal { get; set; }
        public String NombreCuentaPrincipal { get; set; }

        public CrmContactosDataBase(DataBaseAccess dataBaseAccess)
            :   base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Loads the row whose IDCONTACTO matches idcontacto. The inherited read helper runs the
        /// query, and its boolean result is passed back unchanged.
        /// </summary>
        public bool read()
        {
            string query = "select * from CRMCONTACTOS where " + getWhereCondition();
            return read(query);
        }


        public bool readByDesc(string searchText)
        {
            string query = "select * from CRMCONTACTOS where " + getWhereCondition();
            return read(query);
        }

        /// <summary>
        /// Uses the same id-keyed query as read, but only reports whether a matching row exists.
        /// </summary>
        public bool exists()
        {
            string query = "select * from CRMCONTACTOS where " + getWhereCondition();
            return exists(query);
        }

        /// <summary>
        /// The first eight columns are read outside any try block, so an error reading any of them
        /// leaves load. The remaining columns are read in two guarded blocks.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            idcontacto = reader.GetInt64("IDCONTACTO");
            nombre = reader.GetString("NOMBRE");
            apellido1 = reader.GetString("APELLIDO1");
            apellido2 = reader.GetString("APELLIDO2");
            cargo = reader.GetString("CARGO");
            telefonofijo = reader.GetString("TELEFONOFIJO");
            telefonomovil = reader.GetString("TELEFONOMOVIL");
            mail = reader.GetString("MAIL");
            // If any read in this block throws, the catch swallows the error and the later
            // assignments in the block are skipped. The values set before the failing read are
            // kept. For example, a query without CPOSPOB leaves all nine location and account
            // properties unchanged.
            try
            {
                this.NombrePoblacion = reader.GetString("CPOSPOB");
                this.CodigoPostal = reader.GetString("CPOSACOD");
                this.NombreProvincia = reader.GetString("REGIDEN");
                this.CodigoProvincia = reader.GetString("REGIACOD");
                this.NombrePais = reader.GetString("PAISNOM");
                this.CodigoPais = reader.GetString("PAISCOD");
                this.IdCuentaPrincipal = reader.GetInt64("CUENTAPRINCIPALID");
                this.CodigoCuentaPrincipal = reader.GetString("CUENTAPRINCIPALCODIGO");
                this.NombreCuentaPrincipal = reader.GetString("CUENTAPRINCIPALNOMBRE");
            }
            catch  { }

            // The same all-or-prefix rule applies here. If reading CODIGOPOSTAL1 throws,
            // DEPARTAMENTO through DIRECCION1 keep the newly read values, and CODIGOPOSTAL1
            // through IDIDIOMA keep whatever they held before.
            try
            {
                departamento = reader.GetString("DEPARTAMENTO");
                fax = reader.GetString("FAX");
                web = reader.GetString("WEB");
                asistentenombre = reader.GetString("ASISTENTENOMBRE");
                asistenteapellidos = reader.GetString("ASISTENTEAPELLIDOS");
                asistentetelefono = reader.GetString("ASISTENTETELEFONO");
                asistentemail = reader.GetString("ASISTENTEMAIL");
                direccion1 = reader.GetString("DIRECCION1");
                codigopostal1 = reader.GetInt64("CODIGOPOSTAL1");
                direccion2 = reader.GetString("DIRECCION2");
                codigopostal2 = reader.GetInt64("CODIGOPOSTAL2");
                fechanacimiento = reader.GetDateTime("FECHANACIMIENTO");
                idcontactoclase1 = reader.GetInt64("IDCONTACTOCLASE1");
                idcontactoclase1sub = reader.GetInt64("IDCONTACTOCLASE1SUB");
                idorigendato = reader.GetInt64("IDORIGENDATO");
                activo = reader.GetString("ACTIVO");
                usuario = reader.GetString("USUARIO");
                fechaalta = reader.GetDateTime("FECHAALTA");
                ididioma = reader.GetInt64("IDIDIOMA");
            }
            catch { }
        }

        /// <summary>
        /// Returns one more than the highest IDCONTACTO in the table, or 1 when the table has no
        /// rows. Any failure is wrapped in a PersistenceException that names the class and this
        /// method.
        /// </summary>
        public long getNextIdContacto()
        {
            NotNullDataReader reader = null;
            // Starting at 1 covers the empty table: the first query then returns no row, and
            // neither branch changes the result.
            long result = 1;
            try
            {
                // Selects the row that holds the current maximum id with "for update", so that row
                // is locked while the next id is worked out.
                string query = "select IDCONTACTO from CRMCONTACTOS where IDCONTACTO = " +
                    "(select max(IDCONTACTO) from CRMCONTACTOS)" + " for update";
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    // The first reader is closed before the variable is reused. The finally block
                    // can only close the reader that is current at that point.
                    reader.Close();
                    query = "select max(IDCONTACTO) as MaxCltCod from CRMCONTACTOS";
                    reader = dataBaseAccess.executeQuery(query);
                    if (reader.Read())
                    {
                        // For example, if the maximum is 41, the result is 42.
                        result = reader.GetInt64("MaxCltCod") + 1;
                    }
                }
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextIdContacto> : " +
                    e.Message, e);
            }
            finally
            {
                // The reader is still null here when executeQuery threw before returning.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a single INSERT statement. Its values are appended in exactly the order of the
        /// column list, so adding or moving a column means changing both places in the same way.
        /// </summary>
        public override void write()
        {
            string query = "insert into CRMCONTACTOS(IDCONTACTO,NOMBRE,APELLIDO1,APELLIDO2,DEPARTAMENTO,CARGO,TELEFONOFIJO,TELEFONOMOVIL,MAIL,FAX,WEB,ASISTENTENOMBRE,ASISTENTEAPELLIDOS,ASISTENTETELEFONO,ASISTENTEMAIL,DIRECCION1,CODIGOPOSTAL1,DIRECCION2,CODIGOPOSTAL2,FECHANACIMIENTO,IDCONTACTOCLASE1,IDCONTACTOCLASE1SUB,IDORIGENDATO,ACTIVO,USUARIO,IDIDIOMA,FECHAALTA) values (" +
            NumberUtil.toString(idcontacto) + ",'" + Converter.fixString(nombre) + "','" + Converter.fixString(apellido1) + "','" + Converter.fixString(apellido2) + "','" + Converter.fixString(departamento) + "','" + Converter.fixString(cargo) + "','" + Converter.fixString(telefonofijo) + "','" + Converter.fixString(telefonomovil) + "','" + Converter.fixString(mail) + "','" + Converter.fixString(fax) + "','" + Converter.fixString(web) + "','" + Converter.fixString(asistentenombre) + "','" + Converter.fixString(asistenteapellidos) + "','" + Converter.fixString(asistentetelefono) + "','" + Converter.fixString(asistentemail) + "','" + Converter.fixString(direccion1) + "',";
            // Each branch ends with a comma, so the next value can be appended straight after it.
            // For example, codigopostal1 = 0 adds "null, " and 28001 adds its number followed by a
            // comma.
            if (codigopostal1 <= 0)
            {
                query += "null, ";
            }
            else
            {
                query += NumberUtil.toString(codigopostal1) + ",";
            }
            query += "'" + Converter.fixString(direccion2) + "',";
            if (codigopostal2 <= 0)
            {
                query += "null, ";
            }
            else
            {
                query += NumberUtil.toString(codigopostal2) + ",";
            }
            // The date text from DateUtil is appended without quotes being added here, so it goes
            // into the SQL exactly as DateUtil returns it.
            query += (DateUtil.getCompleteDateRepresentation(fechanacimiento)) + ",";
            // The class, subclass, data origin and language ids follow the same rule as the postal
            // codes: a value of 0 or less is sent as null.
            if (idcontactoclase1 <= 0)
            {
                query += "null, ";
            }
            else
            {
                query += NumberUtil.toString(idcontactoclase1) + ",";
            }
            if (idcontactoclase1sub <= 0)
            {
                query += "null, ";
            }
            else
            {
                query += NumberUtil.toString(idcontactoclase1sub) + ",";
            }
            if (idorigendato <= 0)
            {
                query += "null, ";
            }
            else
            {
                query += NumberUtil.toString(idorigendato) + ",";
            }
            // ACTIVO and USUARIO come before IDIDIOMA here, matching their place in the column
            // list.
            query += "'" + Converter.fixString(activo) + "','" + Converter.fixString(usuario) + "',";
            if (ididioma <= 0)
            {
                query += "null, ";
            }
            else
            {
                query += NumberUtil.toString(ididioma) + ",";
            }
            // FECHAALTA is the last value, so the parenthesis that closes the values list is added
            // after it.
            query += (DateUtil.getCompleteDateRepresentation(fechaalta)) + ")";
            write(query);
        }

        /// <summary>
        /// Rewrites every stored column of the row chosen by getWhereCondition. IDCONTACTO is also
        /// set to the current idcontacto. Because the SET and the WHERE use the same field, this
        /// method cannot move a row to a new id.
        /// </summary>
        public override void update()
        {
            string query = "update CRMCONTACTOS set " +
            "IDCONTACTO = " + NumberUtil.toString(idcontacto) +
            ", " + "NOMBRE = '" + Converter.fixString(nombre) + "', " +
            "APELLIDO1 = '" + Converter.fixString(apellido1) + "', " +
            "APELLIDO2 = '" + Converter.fixString(apellido2) + "', " +
            "DEPARTAMENTO = '" + Converter.fixString(departamento) + "', " +
            "CARGO = '" + Converter.fixString(cargo) + "', " +
            "TELEFONOFIJO = '" + Converter.fixString(telefonofijo) + "', " +
            "TELEFONOMOVIL = '" + Converter.fixString(telefonomovil) + "', " +
            "MAIL = '" + Converter.fixString(mail) + "', " +
            "FAX = '" + Converter.fixString(fax) + "', " +
            "WEB = '" + Converter.fixString(web) + "', " +
            "ASISTENTENOMBRE = '" + Converter.fixString(asistentenombre) + "', " +
            "ASISTENTEAPELLIDOS = '" + Converter.fixString(asistenteapellidos) + "', " +
            "ASISTENTETELEFONO = '" + Converter.fixString(asistentetelefono) + "', " +
            "ASISTENTEMAIL = '" + Converter.fixString(asistentemail) + "', " +
            "DIRECCION1 = '" + Converter.fixString(direccion1) + "', ";
            // The same rule as in write applies: 0 or less becomes null. The SET clauses are
            // matched by column name, so their order here does not need to match the insert.
            if (codigopostal1 <= 0)
            {
                query += (" CODIGOPOSTAL1 = null, ");
            }
            else
            {
                query += "CODIGOPOSTAL1 = " + NumberUtil.toString(codigopostal1) + ", ";
            }
            query += "DIRECCION2 = '" + Converter.fixString(direccion2) + "', ";
            if (codigopostal2 <= 0)
            {
                query += ("CODIGOPOSTAL2 = null, ");
            }
            else
            {
                query += "CODIGOPOSTAL2 = " + NumberUtil.toString(codigopostal2) + ", ";
            }
            query += "FECHANACIMIENTO = " + (DateUtil.getCompleteDateRepresentation(fechanacimiento)) + ", ";
            if (idcontactoclase1 <= 0)
            {
                query += ("IDCONTACTOCLASE1 = null, ");
            }
            else
            {
                query += "IDCONTACTOCLASE1 = " + NumberUtil.toString(idcontactoclase1) + ", ";
            }
            if (idcontactoclase1sub <= 0)
            {
                query += ("IDCONTACTOCLASE1SUB = null, ");
            }
            else
            {
                query += "IDCONTACTOCLASE1SUB = " + NumberUtil.toString(idcontactoclase1sub) + ", ";
            }
            if (idorigendato <= 0)
            {
                query += ("IDORIGENDATO = null, ");
            }
            else
            {
                query += "IDORIGENDATO = " + NumberUtil.toString(idorigendato) + ", ";
            }
            // IDIDIOMA is set before ACTIVO and USUARIO here. That order is safe because each
            // clause names its own column.
            if (ididioma <= 0)
            {
                query += ("IDIDIOMA = null, ");
            }
            else
            {
                query += "IDIDIOMA = " + NumberUtil.toString(ididioma) + ", ";
            }
            // FECHAALTA is the last SET clause, so it has no trailing comma before the WHERE.
            query += "ACTIVO = '" + Converter.fixString(activo) + "', " +
            "USUARIO = '" + Converter.fixString(usuario) + "', " +
            "FECHAALTA = " + (DateUtil.getCompleteDateRepresentation(fechaalta)) + " where " + getWhereCondition();
            update(query);
        }

        /// <summary>
        /// Deletes only the row whose id matches idcontacto. If idcontacto was never set, the
        /// condition compares against 0.
        /// </summary>
        public override void delete()
        {
            string query = "delete from CRMCONTACTOS where " + getWhereCondition();
            delete(query);
        }

        /// <summary>
        /// Reads the row with "for update nowait". The row is locked for this session, and the
        /// database raises an error at once, instead of waiting, when another session already holds
        /// the lock. The result comes from the inherited read helper.
        /// </summary>
        public bool Lock()
        {
            string query = "select * from CRMCONTACTOS where " + getWhereCondition() + " for update nowait";
            return read(query);
        }

        /// <summary>
        /// Gives the key condition that read, exists, Lock, update and delete all share. For
        /// example, idcontacto 42 gives "IDCONTACTO = " followed by 42 as formatted by
        /// NumberUtil.toString.
        /// </summary>
        public string getWhereCondition()
        {
            string query = "IDCONTACTO = " + NumberUtil.toString(idcontacto);
            return query;
        }

        /// <summary>
        /// The setters store their value without any checks. Any validation or defaulting has to
        /// happen before write or update is called.
        /// </summary>
        public void setidcontacto(long idcontacto)
        {
            this.idcontacto = idcontacto;
        }
        public void setnombre(string nombre)
        {
            this.nombre = nombre;
        }
        public void setapellido1(string apellido1)
        {
            this.apellido1 = apellido1;
        }
        public void setapellido2(string apellido2)
        {
            this.apellido2 = apellido2;
        }
        public void setdepartamento(string departamento)
        {
            this.departamento = departamento;
        }
        public void setcargo(string cargo)
        {
            this.cargo = cargo;
        }

        /// <summary>
        /// Passing 0 or a negative value makes the next write or update store IDIDIOMA as null.
        /// </summary>
        public void setIdIdioma(long ididioma)
        {
            this.ididioma = ididioma;
        }
        public void settelefonofijo(string telefonofijo)
        {
            this.telefonofijo = telefonofijo;
        }
        public void settelefonomovil(string telefonomovil)
        {
            this.telefonomovil = telefonomovil;
        }

        public void setmail(string mail)
        {
            this.mail = mail;
        }

        public void setfax(string fax)
        {
            this.fax = fax;
        }

        public void setweb(string web)
        {
            this.web = web;
        }

        public void setasistentenombre(string asistentenombre)
        {
            this.asistentenombre = asistentenombre;
        }

        public void setasistenteapellidos(string asistenteapellidos)
        {
            this.asistenteapellidos = asistenteapellidos;
        }

        public void setasistentetelefono(string asistentetelefono)
        {
            this.asistentetelefono = asistentetelefono;
        }

        public void setasistentemail(string asistentemail)
        {
            this.asistentemail = asistentemail;
        }

        public void setdireccion1(string direccion1)
        {
            this.direccion1 = direccion1;
        }
        /// <summary>
        /// Passing 0 or less clears CODIGOPOSTAL1 to null on the next save.
        /// </summary>
        public void setcodigopostal1(long codigopostal1)
        {
            this.codigopostal1 = codigopostal1;
        }
        public void setdireccion2(string direccion2)
        {
            this.direccion2 = direccion2;
        }
        /// <summary>
        /// This follows the same zero-or-less-means-null rule as setcodigopostal1.
        /// </summary>
        public void setcodigopostal2(long codigopostal2)
        {
            this.codigopostal2 = codigopostal2;
        }
        /// <summary>
        /// There is no way to store a null birth date. Whatever value is held here is always
        /// written.
        /// </summary>
        public void setfechanacimiento(DateTime fechanacimiento)
        {
            this.fechanacimiento = fechanacimiento;
        }
        /// <summary>
        /// This and the next two setters share the null-on-zero rule in write and update.
        /// </summary>
        public void setidcontactoclase1(long idcontactoclase1)
        {
            this.idcontactoclase1 = idcontactoclase1;
        }
        public void setidcontactoclase1sub(long idcontactoclase1sub)
        {
            this.idcontactoclase1sub = idcontactoclase1sub;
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
        /// <summary>
        /// FECHAALTA is written by both write and update, so an update also rewrites it with this
        /// value.
        /// </summary>
        public void setfechaalta(DateTime fechaalta)
        {
            this.fechaalta = fechaalta;
        }

        /// <summary>
        /// The getters return the last value that was set or loaded. A field that load could not
        /// read keeps its earlier value.
        /// </summary>
        public long getidcontacto()
        {
            return idcontacto;
        }
        public string getnombre()
        {
            return nombre;
        }
        public string getapellido1()
        {
            return apellido1;
        }
        public string getapellido2()
        {
            return apellido2;
        }
        public string getdepartamento()
        {
            return departamento;
        }
        public string getcargo()
        {
            return cargo;
        }

        public long getIdIdioma()
        {
            return ididioma;
        }

        public string gettelefonofijo()
        {
            return telefonofijo;
        }
        public string gettelefonomovil()
        {
            return telefonomovil;
        }

        public string getmail()
        {
            return mail;
        }

        public string getfax()
        {
            return fax;
        }

        public string getweb()
        {
            return web;
        }

        public string getasistentenombre()
        {
            return asistentenombre;
        }

        public string getasistenteapellidos()
        {
            return asistenteapellidos;
        }

        public string getasistentetelefono()
        {
            return asistentetelefono;
        }

        public string getasistentemail()
        {
            return asistentemail;
        }

        public string getdireccion1()
        {
            return direccion1;
        }
        /// <summary>
        /// This can return 0 or less, either because that value was set or because the column was
        /// never read. In both cases the column is saved as null.
        /// </summary>
        public long getcodigopostal1()
        {
            return codigopostal1;
        }
        public string getdireccion2()
        {
            return direccion2;
        }
        public long getcodigopostal2()
        {
            return codigopostal2;
        }
        public DateTime getfechanacimiento()
        {
            return fechanacimiento;
        }
        public long getidcontactoclase1()
        {
            return idcontactoclase1;
        }
        public long getidcontactoclase1sub()
        {
            return idcontactoclase1sub;
        }
        public long getidorigendato()
        {
            return idorigendato;
        }

        public string getusuario()
        {
            return usuario;
        }
        public string getactivo()
        {
            return activo;
        }
        /// <summary>
        /// If this field was neither set nor loaded, it returns the default DateTime value.
        /// </summary>
        public DateTime getfechaalta()
        {
            return fechaalta;
        }


    }
}
