/*
 * Maps one row of the pais table: country code, name, a PaisConNeg flag and Automatico. Read,
 * exists, lock, update and delete all locate the row by PaisCod alone through getWhereCondition.
 * Two extra queries support callers: getNextPaisCod generates the next automatic code of the form
 * "AU" plus eight digits, and getDefaultPaisCod returns a country only when the joined data points
 * to exactly one.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes{
    /// <summary>
    /// The S and N constants hold the two flag letters; Cantidad is kept only in memory.
    /// </summary>
    public class PaisDataBase : GenericDataBaseElement{

        public const string CONTABILIDAD_NEGATIVA_SI = "S";
        public const string CONTABILIDAD_NEGATIVA_NO = "N";
        

        // Attributes and Constants
        // ------------------------
        private string PaisCod;
        private string PaisNom;
        private string PaisConNeg;
        private string Automatico;
        /// <summary>
        /// No query in this class reads or writes Cantidad; it holds only what setCantidad stores.
        /// </summary>
        private decimal Cantidad;

        // Constructors
        // ------------
        public PaisDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){

        }

        // Methods
        // -------

        public bool read(){
            // Needs PaisCod set first, since it is the only key column.
            string sqlSentence = "select * from pais where " + getWhereCondition();
            return read(sqlSentence);

        }

        public bool readByNomPais(string nomPais){
            // Exact match on the name; rows with a null name are excluded explicitly.
            string sqlSentence = "select * from pais where not (PaisNom is null) and PaisNom = '" + Converter.fixString(nomPais) + "'";
            return read(sqlSentence);
        }

        /// <summary>
        /// Counts rows whose code, name or PaisConNeg contains the text, ignoring case and accents;
        /// an empty text counts the whole table. The alias "total" is what readInt looks up.
        /// </summary>
        public int count(string searchText){
            string sqlSentence = "select count(*) as total from pais ";
            if (searchText.Length > 0){
                sqlSentence += " where (translate(upper(PaisCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence += " or translate(upper(PaisNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence += " or translate(upper(PaisConNeg),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            return readInt(sqlSentence, "total");
        }

        public bool Lock(){
            // Locks the row by PaisCod with "for update nowait", so a row already locked elsewhere
            // fails at once instead of blocking.
            string sqlSentence = "select * from pais where " + getWhereCondition() + " for update nowait";
            return read(sqlSentence);
        }

        public bool exists(){
            string sqlSentence = "select * from pais where " + getWhereCondition();
            return exists(sqlSentence);
        }

        /// <summary>
        /// Loads the four stored columns; Cantidad is left as it was.
        /// </summary>
        internal override void load(NotNullDataReader reader){
            PaisCod = reader.GetString("PaisCod");
            PaisNom = reader.GetString("PaisNom");
            PaisConNeg = reader.GetString("PaisConNeg");
            Automatico = reader.GetString("Automatico");
        }

        public override void write(){
            string sqlSentence = "insert into pais(PaisCod,PaisNom,PaisConNeg,Automatico) values ('" + Converter.fixString(PaisCod) + "','" + Converter.fixString(PaisNom) + "','" + Converter.fixString(PaisConNeg) + "','" + Converter.fixString(Automatico) + "')";
            write(sqlSentence);
        }

        public override void update(){
            // PaisCod is both set and used in the where clause, so changing it before update
            // targets a different row.
            string sqlSentence = "update pais set PaisCod = '" + Converter.fixString(PaisCod) + "', PaisNom = '" + Converter.fixString(PaisNom) + "', PaisConNeg = '" + Converter.fixString(PaisConNeg) + "', Automatico = '" + Converter.fixString(Automatico) + "' where " + getWhereCondition();
            update(sqlSentence);
        }

        public override void delete(){
            string sqlSentence = "delete from pais where " + getWhereCondition();
            delete(sqlSentence);
        }

        public string getWhereCondition(){
            // Country rows are keyed by PaisCod only.
            string whereCondition = "PaisCod = '" + Converter.fixString(PaisCod) + "' ";
            return whereCondition;
        }

        public void setPaisCod(string PaisCod){
            this.PaisCod = PaisCod;
        }

        public void setPaisNom(string PaisNom){
            this.PaisNom = PaisNom;
        }

        public void setPaisConNeg(string PaisConNeg){
            this.PaisConNeg = PaisConNeg;
        }

        public void setAutomatico(string Automatico){
            this.Automatico = Automatico;
        }

        public void setCantidad(decimal cantidad){
            Cantidad = cantidad;
        }

        public string getPaisCod(){
            return PaisCod;
        }

        public string getPaisNom(){
            return PaisNom;
        }

        public string getPaisConNeg(){
            return PaisConNeg;
        }

        public string getAutomatico(){
            return Automatico;
        }

        public decimal getCantidad(){
            return Cantidad;
        }

        // Metodos extra
        public string getNextPaisCod(){
            // Scans every code starting with "AU", takes the highest numeric suffix and returns it
            // plus one, padded to eight digits.
            NotNullDataReader reader = null;
            // Returned unchanged when no usable "AU" code exists.
            string paisCod = "AU00000001";
            try{
                string sqlSentence = "select PaisCod as MaxPaisCod from pais where PaisCod like 'AU%'";
                reader = dataBaseAccess.executeQuery(sqlSentence);
                long maxPaisCodValue = 0;
                while (reader.Read()){
                    // Skips empty values and a single blank, which the reader may return for empty
                    // columns.
                    if ((!String.IsNullOrEmpty(reader.GetString("MaxPaisCod"))) && !reader.GetString("MaxPaisCod").Equals(" ")){
                        long paisCodValue;
                        // Drops the "AU" prefix and keeps only numeric suffixes, so a code like
                        // "AUX1" is ignored rather than raising an error.
                        if (long.TryParse(reader.GetString("MaxPaisCod").Substring(2), out paisCodValue) && paisCodValue > maxPaisCodValue){
                            maxPaisCodValue = paisCodValue;
                        }
                    }
                }
                // For example, a highest code of "AU00000041" gives 41, then 42, then
                // "AU00000042". PadLeft never truncates, so a suffix above eight digits just gets
                // longer.
                if (maxPaisCodValue > 0){
                    maxPaisCodValue++;
                    paisCod = "AU" + maxPaisCodValue.ToString().PadLeft(8, '0');
                }
            } catch (Exception e){
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextPaisCod> : " + e.Message, e);
            } finally{
                if (reader != null){
                    reader.Close();
                }
            }
            return paisCod;
        }

        /// <summary>
        /// Returns a country code only when exactly one distinct country is found; otherwise it
        /// returns an empty string.
        /// </summary>
        public string getDefaultPaisCod(string typeName){
            NotNullDataReader reader = null;
            string paisCod = string.Empty;
            try{
                // Reaches countries through provinci and cpostale, so only countries with
                // provinces and postal codes count.
                string sqlSentence = "select distinct(pais.PaisCod) from pais inner join provinci on (pais.PaisCod = provinci.PaisCod) inner join cpostale on (provinci.RegiCod = cpostale.RegiCod) ";
                // For "EmpresaBCtl" the join also requires a company located in one of those
                // postal codes; any other typeName uses the base joins only.
                switch (typeName){
                    case "EmpresaBCtl":
                        sqlSentence += "inner join empresas on (empresas.CPosCod = cpostale.CPosCod)";
                        break;

                }
                reader = dataBaseAccess.executeQuery(sqlSentence);
                int i = 0;
                // Reads at most two rows, which is enough to tell "exactly one" from "more than
                // one".
                while (reader.Read() && i < 2){
                    paisCod = reader.GetString("PaisCod");
                    i++;
                }
                // Zero rows or two or more rows both give an empty result; for example, countries
                // ES and FR give i = 2 and an empty string.
                if (i != 1){
                    paisCod = string.Empty;
                }
            } catch (Exception e){
                throw new PersistenceException("Error in class " + GetType().Name + "<getDefaultPaisCod> : " + e.Message, e);
            } finally{
                if (reader != null){
                    reader.Close();
                }
            }
            return paisCod;
        }

    }

}
