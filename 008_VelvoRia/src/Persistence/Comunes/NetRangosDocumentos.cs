/*
 * Maps rows of netrangosdocumentos, document number ranges each tied to a CodigoDomiciliacion, a
 * TipoDocumento and a Serie. NetRangosDocumentosDataBase holds one row and builds its own insert,
 * update, delete, lock and read SQL; all but insert identify the row through getWhereCondition,
 * using the values currently held in the fields. NetRangosDocumentosDataBaseContainer runs list
 * queries and creates one element per row. It also computes the next Codigo for a new range.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes{
    /// <summary>
    /// One range row, loaded from a reader or filled through its setters before write, update or
    /// delete.
    /// </summary>
    public class NetRangosDocumentosDataBase : GenericDataBaseElement{

        // Attributes and Constants
        // ------------------------
        private long Codigo;
        private string CodigoDomiciliacion;
        private string TipoDocumento;
        private string Serie;
        private long NumeroDesde;
        private long NumeroHasta;
        private long UltimoNumero;
        private int CodigoIdentificacion;

        // Constructors
        // ------------
        public NetRangosDocumentosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess){
        }
        // Methods
        // -------

        public bool read(){
            // Reads the row whose key columns equal the current field values, so every key field
            // must be set first.
            string sqlSentence = "select * from netrangosdocumentos where " + getWhereCondition();
            return read(sqlSentence);
        }

        public bool exists(){
            string sqlSentence = "select * from netrangosdocumentos where " + getWhereCondition();
            return exists(sqlSentence);
        }

        internal override void load(NotNullDataReader reader){
            // Copies all eight columns by name, so the table must have these exact column names.
            Codigo = reader.GetInt64("Codigo");
            CodigoDomiciliacion = reader.GetString("CodigoDomiciliacion");
            TipoDocumento = reader.GetString("TipoDocumento");
            Serie = reader.GetString("Serie");
            NumeroDesde = reader.GetInt64("NumeroDesde");
            NumeroHasta = reader.GetInt64("NumeroHasta");
            UltimoNumero = reader.GetInt64("UltimoNumero");
            CodigoIdentificacion = reader.GetInt32("CodigoIdentificacion");
        }

        public override void write(){
            // Inserts all eight fields, including Codigo; getRangosDocumentosSec on the container
            // can supply a fresh value for it.
            string sqlSentence = "insert into netrangosdocumentos(Codigo,CodigoDomiciliacion,TipoDocumento,Serie,NumeroDesde,NumeroHasta,UltimoNumero,CodigoIdentificacion) values (" + NumberUtil.toString(Codigo) + ",'" + Converter.fixString(CodigoDomiciliacion) + "','" + Converter.fixString(TipoDocumento) + "','" + Converter.fixString(Serie) + "'," + NumberUtil.toString(NumeroDesde) + "," + NumberUtil.toString(NumeroHasta) + "," + NumberUtil.toString(UltimoNumero) + "," + NumberUtil.toString(CodigoIdentificacion) + ")";
            write(sqlSentence);
        }

        public override void update(){
            // Rewrites every column, but the where clause uses the same fields being written.
            // Changing a key field (such as NumeroDesde) before calling update makes the sentence
            // target a different row rather than edit the old one. Serie and UltimoNumero are not
            // in the key, so they can be changed safely.
            string sqlSentence = "update netrangosdocumentos set Codigo = " + NumberUtil.toString(Codigo) + ", CodigoDomiciliacion = '" + Converter.fixString(CodigoDomiciliacion) + "', TipoDocumento = '" + Converter.fixString(TipoDocumento) + "', Serie = '" + Converter.fixString(Serie) + "', NumeroDesde = " + NumberUtil.toString(NumeroDesde) + ", NumeroHasta = " + NumberUtil.toString(NumeroHasta) + ", UltimoNumero = " + NumberUtil.toString(UltimoNumero) + ", CodigoIdentificacion = " + NumberUtil.toString(CodigoIdentificacion) + " where " + getWhereCondition();
            update(sqlSentence);
        }

        public override void delete(){
            string sqlSentence = "delete from netrangosdocumentos where " + getWhereCondition();
            delete(sqlSentence);
        }

        public bool Lock(){
            // The "for update nowait" suffix asks the database to lock the matching row and fail
            // at once instead of waiting if another session holds it; the result is the inherited
            // read's return value.
            string sqlSentence = "select * from netrangosdocumentos where " + getWhereCondition() + " for update nowait";
            return read(sqlSentence);
        }

        public string getWhereCondition(){
            // The key covers six columns; Serie and UltimoNumero are not part of it.
            string whereCondition = "Codigo = " + NumberUtil.toString(Codigo) + " and CodigoDomiciliacion = '" + Converter.fixString(CodigoDomiciliacion) + "' and TipoDocumento = '" + Converter.fixString(TipoDocumento) + "' and NumeroDesde = " + NumberUtil.toString(NumeroDesde) + " and NumeroHasta = " + NumberUtil.toString(NumeroHasta) + " and CodigoIdentificacion = " + NumberUtil.toString(CodigoIdentificacion);
            return whereCondition;
        }

        public void setCodigo(long Codigo){
            this.Codigo = Codigo;
        }

        public void setCodigoDomiciliacion(string CodigoDomiciliacion){
            this.CodigoDomiciliacion = CodigoDomiciliacion;
        }

        public void setTipoDocumento(string TipoDocumento){
            this.TipoDocumento = TipoDocumento;
        }

        public void setSerie(string Serie){
            this.Serie = Serie;
        }

        public void setNumeroDesde(long NumeroDesde){
            this.NumeroDesde = NumeroDesde;
        }

        public void setNumeroHasta(long NumeroHasta){
            this.NumeroHasta = NumeroHasta;
        }

        public void setUltimoNumero(long UltimoNumero){
            this.UltimoNumero = UltimoNumero;
        }

        public void setCodigoIdentificacion(int CodigoIdentificacion){
            this.CodigoIdentificacion = CodigoIdentificacion;
        }

        public long getCodigo(){
            return Codigo;
        }

        public string getCodigoDomiciliacion(){
            return CodigoDomiciliacion;
        }

        public string getTipoDocumento(){
            return TipoDocumento;
        }

        public string getSerie(){
            return Serie;
        }

        public long getNumeroDesde(){
            return NumeroDesde;
        }

        public long getNumeroHasta(){
            return NumeroHasta;
        }

        public long getUltimoNumero(){
            return UltimoNumero;
        }

        public int getCodigoIdentificacion(){
            return CodigoIdentificacion;
        }
    }

    public class NetRangosDocumentosDataBaseContainer : GenericDataBaseContainer{
        public NetRangosDocumentosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){

        }

        /// <summary>
        /// Loads every range row without filter or ordering.
        /// </summary>
        public override void read(){
            string sqlSentence = "select * from netrangosdocumentos";

            read(sqlSentence);
        }

        /// <summary>
        /// Text search over CodigoDomiciliacion, TipoDocumento and Serie, with case and accents
        /// ignored through upper and translate; a rows value above zero caps the result. No
        /// ordering is added here, unlike the template search.
        /// </summary>
        public void readByDesc(string searchText, int rows){
            string sqlSentence = "select * from netrangosdocumentos";
            if (searchText.Length > 0){
                sqlSentence += " where translate(upper(CodigoDomiciliacion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence += " or translate(upper(TipoDocumento),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence += " or translate(upper(Serie),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0){
                sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
            }
            read(sqlSentence);
        }

        /// <summary>
        /// Builds one element per reader row, each sharing this container's dataBaseAccess.
        /// </summary>
        internal override void load(NotNullDataReader reader){
            while (reader.Read()){
                NetRangosDocumentosDataBase netrangosdocumentos = new NetRangosDocumentosDataBase(dataBaseAccess);
                netrangosdocumentos.load(reader);
                Add(netrangosdocumentos);
            }
        }
        public override void truncate(){
            string sqlSentence = "truncate table netrangosdocumentos";

            truncate(sqlSentence);
        }

        public int getRangosDocumentosSec() {
            NotNullDataReader reader = null;
            int max = 0;

            try {
                // NVL turns an empty table's NULL maximum into 0, so the first code is 1; with an
                // existing maximum of 7 the result is 8.
                string sqlSentence = "Select NVL(MAX(CODIGO),0)+1 From NetRangosDocumentos ";
                reader = dataBaseAccess.executeQuery(sqlSentence);

                // A single aggregate row comes back, and its first column is read as an int even
                // though the element stores Codigo as a long.
                while (reader.Read()) {
                    max = reader.GetInt32(0);
                }
            } catch (SqlException e){
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getRangosDocumentosSec()> : " + e.Message, e);
            } catch (DataException e){
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getRangosDocumentosSec()> : " + e.Message, e);
            } catch (System.Exception e){
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getRangosDocumentosSec()> : " + e.Message, e);
            } finally{
                if (reader != null){
                    reader.Close();
                }
            }
            return max;
        }
    }

}
