/*
 * Maps one row of the hiswebregistro table to a mutable object with a get/set pair per column.
 * HisRegId is the only key. read, exists, update and delete all locate the row through
 * getWhereCondition, so HisRegId must be set before any of them runs. readLatest looks the row up
 * by email instead. load fills every field from a reader row. write and update turn every field
 * back into SQL literals by type: numbers through NumberUtil.toString, dates through
 * DateUtil.getCompleteDateRepresentation, and strings quoted after Converter.fixString.
 */
using System;
using System.Linq;
using System.Text;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
    public class HisWebRegistroDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Sole key column. getWhereCondition builds the where clause from this value alone, and
        /// write inserts it explicitly instead of leaving it to the database.
        /// </summary>
        private long HisRegId;
        private string HisRegEmail;
        private string HisRegNombre;
        private string HisRegPais;
        /// <summary>
        /// This and the other DateTime fields start as DateTime.MinValue until set or loaded. write
        /// and update pass them to DateUtil.getCompleteDateRepresentation as they are.
        /// </summary>
        private DateTime HisRegFechaAlta;
        private int HisRegDiasPrueba;
        private string HisRegIpServidorBBDD;
        private string HisRegInstanciaBBDD;
        private string HisRegEsquemaNombre;
        private string HisRegEstado;
        private DateTime HisRegFechaSuscripcion;
        private DateTime HisRegFechaBaja;
        private string HisRegIdioma;
        private int HisRegUsuariosPrueba;
        private string HisRegTelefonoPais;
        private string HisRegTelefonoArea;
        private string HisRegTelefonoNumero;
        private string HisRegProducto;
        private string HisRegEdicion;
        private string HisRegDistribuidor;
        private string HisRegInformacionComercial;
        private string HisRegAceptaCondiciones;
        private string HisRegPromocion;
        private string HisRegEmpresa;
        /// <summary>
        /// Held as a string, unlike the integer HisRegUsuariosPrueba, so write and update quote it
        /// as text.
        /// </summary>
        private string HisRegUsuariosDeseados;
        private int HisRegDiasGracia;
        private string HisRegRegistroPassword;

        public HisWebRegistroDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }
        #region Metodos de acceso a Base de Datos
        /// <summary>
        /// Loads the row whose HisRegId equals the current field value. The result is whatever the
        /// base read(command) reports.
        /// </summary>
        public bool read()
        {
            String command = "select * from hiswebregistro where " + getWhereCondition();
            return read(command);
        }

        /// <summary>
        /// Finds rows by email alone, ignoring case. Call setHisRegEmail first. Sorting by HisRegId
        /// descending puts the highest id recorded for that email first.
        /// </summary>
        public bool readLatest()
        {
            string command = "select * from HISWEBREGISTRO where LOWER(HisRegEmail) = LOWER('" + Converter.fixString(HisRegEmail) + "') order by HisRegId desc";
            return read(command, false);
        }

        /// <summary>
        /// Runs the same key query as read, but only asks the base whether a row exists.
        /// </summary>
        public bool exists()
        {
            String command = "select * from hiswebregistro where " + getWhereCondition();
            return exists(command);
        }
        #endregion
        #region Metodos que implementan la carga de los datos
        /// <summary>
        /// Assigns all 27 fields from the current reader row without moving the reader. The
        /// container's load advances it between calls. Each name passed to the reader must match a
        /// column returned by select *.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            HisRegId = reader.GetInt64("HisRegId");
            HisRegEmail = reader.GetString("HisRegEmail");
            HisRegNombre = reader.GetString("HisRegNombre");
            HisRegPais = reader.GetString("HisRegPais");
            HisRegFechaAlta = reader.GetDateTime("HisRegFechaAlta");
            HisRegDiasPrueba = reader.GetInt32("HisRegDiasPrueba");
            HisRegIpServidorBBDD = reader.GetString("HisRegIpServidorBBDD");
            HisRegInstanciaBBDD = reader.GetString("HisRegInstanciaBBDD");
            HisRegEsquemaNombre = reader.GetString("HisRegEsquemaNombre");
            HisRegEstado = reader.GetString("HisRegEstado");
            HisRegFechaSuscripcion = reader.GetDateTime("HisRegFechaSuscripcion");
            HisRegFechaBaja = reader.GetDateTime("HisRegFechaBaja");
            HisRegIdioma = reader.GetString("HisRegIdioma");
            HisRegUsuariosPrueba = reader.GetInt32("HisRegUsuariosPrueba");
            HisRegTelefonoPais = reader.GetString("HisRegTelefonoPais");
            HisRegTelefonoArea = reader.GetString("HisRegTelefonoArea");
            HisRegTelefonoNumero = reader.GetString("HisRegTelefonoNumero");
            HisRegProducto = reader.GetString("HisRegProducto");
            HisRegEdicion = reader.GetString("HisRegEdicion");
            HisRegDistribuidor = reader.GetString("HisRegDistribuidor");
            HisRegInformacionComercial = reader.GetString("HisRegInformacionComercial");
            HisRegAceptaCondiciones = reader.GetString("HisRegAceptaCondiciones");
            HisRegPromocion = reader.GetString("HisRegPromocion");
            HisRegEmpresa = reader.GetString("HisRegEmpresa");
            HisRegUsuariosDeseados = reader.GetString("HisRegUsuariosDeseados");
            HisRegDiasGracia = reader.GetInt32("HisRegDiasGracia");
            HisRegRegistroPassword = reader.GetString("HisRegRegistroPassword");
        }
        #endregion
        #region Metodos para escribir en Base de Datos
        /// <summary>
        /// Inserts a new row carrying every field, including HisRegId. The id must be set
        /// beforehand and must not already exist as a key.
        /// </summary>
        public override void write()
        {            
            // The 27 column names and the 27 values appear in the same order, and adding a column
            // means extending both lists at the same position. Numbers and dates are written bare,
            // so the DateUtil helper must produce a complete SQL expression by itself. Only string
            // fields are wrapped in single quotes.
            String command = "insert into hiswebregistro(HisRegId,HisRegEmail,HisRegNombre,HisRegPais,HisRegFechaAlta,HisRegDiasPrueba,HisRegIpServidorBBDD,HisRegInstanciaBBDD,HisRegEsquemaNombre,HisRegEstado,HisRegFechaSuscripcion,HisRegFechaBaja,HisRegIdioma,HisRegUsuariosPrueba,HisRegTelefonoPais,HisRegTelefonoArea,HisRegTelefonoNumero,HisRegProducto,HisRegEdicion,HisRegDistribuidor,HisRegInformacionComercial,HisRegAceptaCondiciones,HisRegPromocion,HisRegEmpresa,HisRegUsuariosDeseados,HisRegDiasGracia,HisRegRegistroPassword) values (" + NumberUtil.toString(HisRegId) + ",'" + Converter.fixString(HisRegEmail) + "','" + Converter.fixString(HisRegNombre) + "','" + Converter.fixString(HisRegPais) + "'," + DateUtil.getCompleteDateRepresentation(HisRegFechaAlta) + "," + NumberUtil.toString(HisRegDiasPrueba) + ",'" + Converter.fixString(HisRegIpServidorBBDD) + "','" + Converter.fixString(HisRegInstanciaBBDD) + "','" + Converter.fixString(HisRegEsquemaNombre) + "','" + Converter.fixString(HisRegEstado) + "'," + DateUtil.getCompleteDateRepresentation(HisRegFechaSuscripcion) + "," + DateUtil.getCompleteDateRepresentation(HisRegFechaBaja) + ",'" + Converter.fixString(HisRegIdioma) + "'," + NumberUtil.toString(HisRegUsuariosPrueba) + ",'" + Converter.fixString(HisRegTelefonoPais) + "','" + Converter.fixString(HisRegTelefonoArea) + "','" + Converter.fixString(HisRegTelefonoNumero) + "','" + Converter.fixString(HisRegProducto) + "','" + Converter.fixString(HisRegEdicion) + "','" + Converter.fixString(HisRegDistribuidor) + "','" + Converter.fixString(HisRegInformacionComercial) + "','" + Converter.fixString(HisRegAceptaCondiciones) + "','" + Converter.fixString(HisRegPromocion) + "','" + Converter.fixString(HisRegEmpresa) + "','" + Converter.fixString(HisRegUsuariosDeseados) + "'," + NumberUtil.toString(HisRegDiasGracia) + ",'" + Converter.fixString(HisRegRegistroPassword) + "')";
            write(command);
        }

        /// <summary>
        /// Rewrites every column of the row identified by the current HisRegId.
        /// </summary>
        public override void update()
        {
            // HisRegId is both set and used in the where clause from the same field. For id 42
            // that gives "set HisRegId = 42 … where HisRegId = 42", so update can never move a row
            // to a different id.
            String command = "update hiswebregistro set HisRegId = " + NumberUtil.toString(HisRegId) + ", HisRegEmail = '" + Converter.fixString(HisRegEmail) + "', HisRegNombre = '" + Converter.fixString(HisRegNombre) + "', HisRegPais = '" + Converter.fixString(HisRegPais) + "', HisRegFechaAlta = " + DateUtil.getCompleteDateRepresentation(HisRegFechaAlta) + ", HisRegDiasPrueba = " + NumberUtil.toString(HisRegDiasPrueba) + ", HisRegIpServidorBBDD = '" + Converter.fixString(HisRegIpServidorBBDD) + "', HisRegInstanciaBBDD = '" + Converter.fixString(HisRegInstanciaBBDD) + "', HisRegEsquemaNombre = '" + Converter.fixString(HisRegEsquemaNombre) + "', HisRegEstado = '" + Converter.fixString(HisRegEstado) + "', HisRegFechaSuscripcion = " + DateUtil.getCompleteDateRepresentation(HisRegFechaSuscripcion) + ", HisRegFechaBaja = " + DateUtil.getCompleteDateRepresentation(HisRegFechaBaja) + ", HisRegIdioma = '" + Converter.fixString(HisRegIdioma) + "', HisRegUsuariosPrueba = " + NumberUtil.toString(HisRegUsuariosPrueba) + ", HisRegTelefonoPais = '" + Converter.fixString(HisRegTelefonoPais) + "', HisRegTelefonoArea = '" + Converter.fixString(HisRegTelefonoArea) + "', HisRegTelefonoNumero = '" + Converter.fixString(HisRegTelefonoNumero) + "', HisRegProducto = '" + Converter.fixString(HisRegProducto) + "', HisRegEdicion = '" + Converter.fixString(HisRegEdicion) + "', HisRegDistribuidor = '" + Converter.fixString(HisRegDistribuidor) + "', HisRegInformacionComercial = '" + Converter.fixString(HisRegInformacionComercial) + "', HisRegAceptaCondiciones = '" + Converter.fixString(HisRegAceptaCondiciones) + "', HisRegPromocion = '" + Converter.fixString(HisRegPromocion) + "', HisRegEmpresa = '" + Converter.fixString(HisRegEmpresa) + "', HisRegUsuariosDeseados = '" + Converter.fixString(HisRegUsuariosDeseados) + "', HisRegDiasGracia = " + NumberUtil.toString(HisRegDiasGracia) + ", HisRegRegistroPassword = '" + Converter.fixString(HisRegRegistroPassword) + "' where " + getWhereCondition();
            update(command);
        }

        /// <summary>
        /// Deletes only the row whose key matches the current HisRegId.
        /// </summary>
        public override void delete()
        {
            String command = "delete from hiswebregistro where " + getWhereCondition();
            delete(command);
        }
        #endregion
        #region Metodos para crear el where de la condicion de los campos clave       
        /// <summary>
        /// Produces the key filter shared by read, exists, update and delete. For example, HisRegId
        /// 42 yields "HisRegId = 42", which callers append after "where".
        /// </summary>
        public String getWhereCondition()
        {
            String command = "HisRegId = " + NumberUtil.toString(HisRegId);
            return command;
        }

        #endregion
        #region Metodos de Acceso
        /// <summary>
        /// Setters only store values in memory. Nothing reaches the database until write or update
        /// is called.
        /// </summary>
        public void setHisRegId(long HisRegId)
        {
            this.HisRegId = HisRegId;
        }

        public void setHisRegEmail(String HisRegEmail)
        {
            this.HisRegEmail = HisRegEmail;
        }

        public void setHisRegNombre(String HisRegNombre)
        {
            this.HisRegNombre = HisRegNombre;
        }

        public void setHisRegPais(String HisRegPais)
        {
            this.HisRegPais = HisRegPais;
        }

        public void setHisRegFechaAlta(DateTime HisRegFechaAlta)
        {
            this.HisRegFechaAlta = HisRegFechaAlta;
        }

        public void setHisRegDiasPrueba(int HisRegDiasPrueba)
        {
            this.HisRegDiasPrueba = HisRegDiasPrueba;
        }

        public void setHisRegIpServidorBBDD(String HisRegIpServidorBBDD)
        {
            this.HisRegIpServidorBBDD = HisRegIpServidorBBDD;
        }

        public void setHisRegInstanciaBBDD(String HisRegInstanciaBBDD)
        {
            this.HisRegInstanciaBBDD = HisRegInstanciaBBDD;
        }

        public void setHisRegEsquemaNombre(String HisRegEsquemaNombre)
        {
            this.HisRegEsquemaNombre = HisRegEsquemaNombre;
        }

        public void setHisRegEstado(String HisRegEstado)
        {
            this.HisRegEstado = HisRegEstado;
        }

        public void setHisRegFechaSuscripcion(DateTime HisRegFechaSuscripcion)
        {
            this.HisRegFechaSuscripcion = HisRegFechaSuscripcion;
        }

        public void setHisRegFechaBaja(DateTime HisRegFechaBaja)
        {
            this.HisRegFechaBaja = HisRegFechaBaja;
        }

        public void setHisRegIdioma(String HisRegIdioma)
        {
            this.HisRegIdioma = HisRegIdioma;
        }

        public void setHisRegUsuariosPrueba(int HisRegUsuariosPrueba)
        {
            this.HisRegUsuariosPrueba = HisRegUsuariosPrueba;
        }

        public void setHisRegTelefonoPais(String HisRegTelefonoPais)
        {
            this.HisRegTelefonoPais = HisRegTelefonoPais;
        }

        public void setHisRegTelefonoArea(String HisRegTelefonoArea)
        {
            this.HisRegTelefonoArea = HisRegTelefonoArea;
        }

        public void setHisRegTelefonoNumero(String HisRegTelefonoNumero)
        {
            this.HisRegTelefonoNumero = HisRegTelefonoNumero;
        }

        public void setHisRegProducto(String HisRegProducto)
        {
            this.HisRegProducto = HisRegProducto;
        }

        public void setHisRegEdicion(String HisRegEdicion)
        {
            this.HisRegEdicion = HisRegEdicion;
        }

        public void setHisRegDistribuidor(String HisRegDistribuidor)
        {
            this.HisRegDistribuidor = HisRegDistribuidor;
        }

        public void setHisRegInformacionComercial(String HisRegInformacionComercial)
        {
            this.HisRegInformacionComercial = HisRegInformacionComercial;
        }

        public void setHisRegAceptaCondiciones(String HisRegAceptaCondiciones)
        {
            this.HisRegAceptaCondiciones = HisRegAceptaCondiciones;
        }

        public void setHisRegPromocion(String HisRegPromocion)
        {
            this.HisRegPromocion = HisRegPromocion;
        }

        public void setHisRegEmpresa(String HisRegEmpresa)
        {
            this.HisRegEmpresa = HisRegEmpresa;
        }

        public void setHisRegUsuariosDeseados(String HisRegUsuariosDeseados)
        {
            this.HisRegUsuariosDeseados = HisRegUsuariosDeseados;
        }

        public void setHisRegDiasGracia(int HisRegDiasGracia)
        {
            this.HisRegDiasGracia = HisRegDiasGracia;
        }

        public void setHisRegRegistroPassword(String HisRegRegistroPassword)
        {
            this.HisRegRegistroPassword = HisRegRegistroPassword;
        }


        /// <summary>
        /// Getters return the values last set or loaded, with no database access.
        /// </summary>
        public long getHisRegId()
        {
            return HisRegId;
        }

        public String getHisRegEmail()
        {
            return HisRegEmail;
        }

        public String getHisRegNombre()
        {
            return HisRegNombre;
        }

        public String getHisRegPais()
        {
            return HisRegPais;
        }

        public DateTime getHisRegFechaAlta()
        {
            return HisRegFechaAlta;
        }

        public int getHisRegDiasPrueba()
        {
            return HisRegDiasPrueba;
        }

        public String getHisRegIpServidorBBDD()
        {
            return HisRegIpServidorBBDD;
        }

        public String getHisRegInstanciaBBDD()
        {
            return HisRegInstanciaBBDD;
        }

        public String getHisRegEsquemaNombre()
        {
            return HisRegEsquemaNombre;
        }

        public String getHisRegEstado()
        {
            return HisRegEstado;
        }

        public DateTime getHisRegFechaSuscripcion()
        {
            return HisRegFechaSuscripcion;
        }

        public DateTime getHisRegFechaBaja()
        {
            return HisRegFechaBaja;
        }

        public String getHisRegIdioma()
        {
            return HisRegIdioma;
        }

        public int getHisRegUsuariosPrueba()
        {
            return HisRegUsuariosPrueba;
        }

        public String getHisRegTelefonoPais()
        {
            return HisRegTelefonoPais;
        }

        public String getHisRegTelefonoArea()
        {
            return HisRegTelefonoArea;
        }

        public String getHisRegTelefonoNumero()
        {
            return HisRegTelefonoNumero;
        }

        public String getHisRegProducto()
        {
            return HisRegProducto;
        }

        public String getHisRegEdicion()
        {
            return HisRegEdicion;
        }

        public String getHisRegDistribuidor()
        {
            return HisRegDistribuidor;
        }

        public String getHisRegInformacionComercial()
        {
            return HisRegInformacionComercial;
        }

        public String getHisRegAceptaCondiciones()
        {
            return HisRegAceptaCondiciones;
        }

        public String getHisRegPromocion()
        {
            return HisRegPromocion;
        }

        public String getHisRegEmpresa()
        {
            return HisRegEmpresa;
        }

        public String getHisRegUsuariosDeseados()
        {
            return HisRegUsuariosDeseados;
        }

        public int getHisRegDiasGracia()
        {
            return HisRegDiasGracia;
        }

        /// <summary>
        /// Returns the stored text exactly as loaded or set.
        /// </summary>
        public String getHisRegRegistroPassword()
        {
            return HisRegRegistroPassword;
        }
        #endregion
           }
}
