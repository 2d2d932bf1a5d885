/*
 * Holds one row of the file list built by ArchivoFacturasAlbaranDataBaseContainer: a file attached
 * to an invoice or delivery note, with its type, company, supplier, document number, date and
 * line. load copies the query's column aliases into the fields, and the get/set pairs expose them.
 */
#region

using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

#endregion

namespace VelvoRia.Persistence.ImputacionCostos.Facturas {
    public class ArchivoFacturasAlbaranDataBase : GenericDataBaseElement {

        /// <summary>
        /// Description from NET02TIPOSARCHIVOS, which is reached through a LEFT JOIN. A file
        /// without a matching type row is still listed.
        /// </summary>
        private string TIPODOCUMENTO;
        /// <summary>
        /// Holds 'IMAGEN' when the trimmed TIPOFICHERO equals 'Imagen', and 'DOCUMENTO' for any
        /// other value.
        /// </summary>
        private string TIPOARCHIVO;
        /// <summary>
        /// In the delivery-note branch of the query, NOMBRE and DESCRIPCION are cut to their first
        /// 100 characters by SUBSTR.
        /// </summary>
        private string NOMBRE;
        private string DESCRIPCION;
        /// <summary>
        /// Holds 'ALBARAN' when the source type code is 'A'. Otherwise it holds 'FACTURA' for files
        /// on the document itself, or 'FACTURA&gt;ALBARAN' for files reached through the FACALB
        /// header.
        /// </summary>
        private string TIPOORIGEN;
        private string EMPRESACOD;
        private string EMPRESANOM;
        private int PROVEEDORCOD;
        /// <summary>
        /// The supplier's trimmed company name. When that trims to null, it is built from name and
        /// two surnames joined by single spaces.
        /// </summary>
        private string PROVEEDORNOM;
        private string NUMERO;
        private DateTime FECHA;
        /// <summary>
        /// File sequence number: FACTURAARCHIVOCODIGO or FALBARCHNRO depending on the branch. It is
        /// the last key of the container's ORDER BY.
        /// </summary>
        private long LINEA;
        /// <summary>
        /// The type code stored on the file row itself, FCGALBFAC or FCALBFAC, as opposed to the
        /// label in TIPOORIGEN.
        /// </summary>
        private string TIPO;

        public ArchivoFacturasAlbaranDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public bool read() {
            string sql = string.Empty;
            return read(sql);
        }

        public bool exists() {
            string sql = string.Empty;
            return exists(sql);
        }

        /// <summary>
        /// Copies only the current row; the container calls reader.Read before each call. Every
        /// column name here must match an alias in the container's SELECT list, or the read fails.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            TIPODOCUMENTO = reader.GetString("TIPODOCUMENTO");
            TIPOARCHIVO = reader.GetString("TIPOARCHIVO");
            NOMBRE = reader.GetString("NOMBRE");
            DESCRIPCION = reader.GetString("DESCRIPCION");
            TIPOORIGEN = reader.GetString("TIPOORIGEN");
            EMPRESACOD = reader.GetString("EMPRESACOD");
            EMPRESANOM = reader.GetString("EMPRESANOM");
            // PROVEEDORCOD is read as a 32-bit int and LINEA as a 64-bit long. Stored values must
            // fit those types.
            PROVEEDORCOD = reader.GetInt32("PROVEEDORCOD");
            PROVEEDORNOM = reader.GetString("PROVEEDORNOM");
            NUMERO = reader.GetString("NUMERO");
            FECHA = reader.GetDateTime("FECHA");
            LINEA = reader.GetInt64("LINEA");
            TIPO = reader.GetString("TIPO");
        }

        public override void write() {
            string sql = string.Empty;
            write(sql);
        }

        public override void update() {
            string sql = string.Empty;
            update(sql);
        }

        public override void delete() {
            string sql = string.Empty;
            delete(sql);
        }

        public bool Lock() {
            string sql = string.Empty;
            return read(sql);
        }

        public void setTIPODOCUMENTO(string TIPODOCUMENTO) {
            this.TIPODOCUMENTO = TIPODOCUMENTO;
        }
        public void setTIPOARCHIVO(string TIPOARCHIVO) {
            this.TIPOARCHIVO = TIPOARCHIVO;
        }
        public void setNOMBRE(string NOMBRE) {
            this.NOMBRE = NOMBRE;
        }
        public void setDESCRIPCION(string DESCRIPCION) {
            this.DESCRIPCION = DESCRIPCION;
        }
        public void setTIPOORIGEN(string TIPOORIGEN) {
            this.TIPOORIGEN = TIPOORIGEN;
        }
        public void setEMPRESACOD(string EMPRESACOD) {
            this.EMPRESACOD = EMPRESACOD;
        }
        public void setEMPRESANOM(string EMPRESANOM) {
            this.EMPRESANOM = EMPRESANOM;
        }
        public void setPROVEEDORCOD(int PROVEEDORCOD) {
            this.PROVEEDORCOD = PROVEEDORCOD;
        }
        public void setPROVEEDORNOM(string PROVEEDORNOM) {
            this.PROVEEDORNOM = PROVEEDORNOM;
        }
        public void setNUMERO(string NUMERO) {
            this.NUMERO = NUMERO;
        }
        public void setFECHA(DateTime FECHA) {
            this.FECHA = FECHA;
        }
        public void setLINEA(long LINEA) {
            this.LINEA = LINEA;
        }
        public void setTIPO(string TIPO) {
            this.TIPO = TIPO;
        }
        public string getTIPODOCUMENTO() {
            return TIPODOCUMENTO;
        }
        public string getTIPOARCHIVO() {
            return TIPOARCHIVO;
        }
        public string getNOMBRE() {
            return NOMBRE;
        }
        public string getDESCRIPCION() {
            return DESCRIPCION;
        }
        public string getTIPOORIGEN() {
            return TIPOORIGEN;
        }
        public string getEMPRESACOD() {
            return EMPRESACOD;
        }
        public string getEMPRESANOM() {
            return EMPRESANOM;
        }
        public int getPROVEEDORCOD() {
            return PROVEEDORCOD;
        }
        public string getPROVEEDORNOM() {
            return PROVEEDORNOM;
        }
        public string getNUMERO() {
            return NUMERO;
        }
        public DateTime getFECHA() {
            return FECHA;
        }
        public long getLINEA() {
            return LINEA;
        }
        public string getTIPO() {
            return TIPO;
        }

        

    }
}
