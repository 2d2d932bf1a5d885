/*
 * Maps one row of OBRAS2, which stores for a work (OBRCOD) a numbered level (OBR2NUM) with its
 * digit count OBRNUMDIG and a description. It also adds queries across all levels of one work. The
 * instance CRUD methods and Lock use getWhereCondition, so OBRCOD and OBR2NUM must be set first.
 * The calcular and get methods instead take the work code as a parameter and ignore the instance
 * fields. The two calcular lookups return 0 when no row is found, so a caller cannot tell a
 * missing level from a stored zero.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{	

    public class Obras2DataBase:GenericDataBaseElement 
    {

        private String ObrCod;
        private int Obr2Num;
        private int ObrNumDig;
        private String ObrDescap;

	    public Obras2DataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
           
	    }

        public bool read()
        {
            string sql = "select * from OBRAS2 where " + getWhereCondition();
            return read(sql);
	    }

        public bool exists()
        {
            string sql = "select * from OBRAS2 where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader){
		    ObrCod = reader.GetString("OBRCOD");
		    Obr2Num = reader.GetInt32("OBR2NUM");
		    ObrNumDig = reader.GetInt32("OBRNUMDIG");
		    ObrDescap = reader.GetString("OBRDESCAP");
	    }

	    public override void write(){
		    string sql = "insert into OBRAS2(OBRCOD,OBR2NUM,OBRNUMDIG,OBRDESCAP) values ('"+Converter.fixString(ObrCod)+"',"+NumberUtil.toString(Obr2Num)+","+NumberUtil.toString(ObrNumDig)+",'"+Converter.fixString(ObrDescap)+"')";
		    write(sql);
	    }

	    public override void update(){
	        // The WHERE is built from the same fields being written, so update only reaches the
	        // row whose OBRCOD and OBR2NUM already match the current values. Changing a key field
	        // first changes which row is targeted; the existing row is not renamed.
	        string sql = "update OBRAS2 set OBRCOD = '"+Converter.fixString(ObrCod)+"', OBR2NUM = "+NumberUtil.toString(Obr2Num)+", OBRNUMDIG = "+NumberUtil.toString(ObrNumDig)+", OBRDESCAP = '"+Converter.fixString(ObrDescap)+"' where " + getWhereCondition();
            update(sql);
	    }

	    public override void delete(){
		    string sql = "delete from OBRAS2 where " + getWhereCondition();
            delete(sql);
	    }

	    public bool Lock(){
		    // FOR UPDATE NOWAIT locks the matched row for the current transaction and makes the
		    // database raise an error immediately if another session holds it.
		    string sql = "select * from OBRAS2 where " + getWhereCondition() + " for update nowait";
		    return read(sql);
	    }

	    public string getWhereCondition(){
		    string sql = "OBRCOD = '"+Converter.fixString(ObrCod)+"' and OBR2NUM = "+NumberUtil.toString(Obr2Num);
		    return sql;
	    }
        
        /**
         * Funcion que dado el codigo de nivel y de capitulo devuelve el número de dígitos del nivel superior
         */
        public int calcularDigitosNivelSiguiente(string sObrCod, int iCodNivelActual)
        {
            //***************************************************
            //|          Funcionamiento de la funcion             |
            //*****************************************************
            //| Palabras que se van a utilizar:                   |
            //|     iCodNivelActual - Codigo de nivel actual      |
            //|     iDigActuales     - Dígitos del Nivel Actual   |
            //|     iSigCod        - Codigo de nivel siguiente    |
            //|     iDigSigCodigo- Dígitos del nivel a añadir     |
            //|                                                   |
            //| Funcionamiento:                                   |
            //|           1.2.11                                  |
            //| iCoNivAct 3 ;iDigAct 5 ; iSigCod 4 ;iDigSig 2     |
            //*******************************************
            //| iCoNivAct Es el codigo del nivel actual:          |
            //| Para calcular el de el siguiente nivel el código  |
            //| será :  iCoNivAct + 1 = iSigCod                   |
            //*****************************************            
            //| iDigSig Los dígitos a añadir están regidos por los|
            //| Dígitos(OBRNUMDIG) de la bbdd hasta iCoNivAct+1,  |
            //| Cuando utilizamos iCo+1 estamos obteniendo los    |
            //| digitos para que se le añadan al iCo (nivel act.) |
            //| para que se cree el iSigCod (nivel sig.)          |
            //*****************************************            
            String strSql = "SELECT OBRNUMDIG Obrnumdig FROM OBRAS2"
                    + " WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "'"
                    + " AND OBR2NUM = " + NumberUtil.toString(iCodNivelActual) + " + 1";
            
            // The + 1 is evaluated by the database, so for iCodNivelActual 3 the query reads the
            // OBRNUMDIG of level 4. If that level does not exist, no row is read and 0 is
            // returned. If several rows match, only the first one read is used.
            NotNullDataReader reader = null;
            int iNroDig = 0;

            try
            {
                reader = dataBaseAccess.executeQuery(strSql);
                if (reader.Read())
                {
                    iNroDig = reader.GetInt32("Obrnumdig");
                }
            }
            catch (Exception exc)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<calcularDigitosNivelSiguiente> : " + exc.Message, exc);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return iNroDig;
        }

        /**
         * Funcion que dado el codigo de un capitulo y obra calcula el codigo de ese capitulo
         * 
         * sObrCod - codigo de obra
         * sCapCod - codigo de capitulo
         * 
         */
        public int calcularCodigoNivelActual(string sObrCod, string sCapCod)
        {
            // The level is found by the length of the chapter code: the code is trimmed, and the
            // level whose OBRNUMDIG equals that length is chosen. For example, '0102' has length 4
            // and matches the level with OBRNUMDIG 4. If no level has that digit count, 0 is
            // returned. If several do, the first row returned wins, because the query has no ORDER
            // BY.
            string strSql = "SELECT OBR2NUM Obr2num FROM OBRAS2"
                    + " WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "'"
                    + " AND OBRNUMDIG = LENGTH(TRIM('" + Converter.fixString(sCapCod) + "'))";
            
            NotNullDataReader reader = null;
            int iCodigoNivelActual = 0;

            try
            {
                reader = dataBaseAccess.executeQuery(strSql);
                if (reader.Read())
                {
                    iCodigoNivelActual = reader.GetInt32("Obr2num");
                }
            }
            catch (Exception exc)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<calcularCodigoNivelActual> : " + exc.Message, exc);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return iCodigoNivelActual;
        }

        public int getNroNiveles(string sObrCod)
        {
            // count(*) always yields one row, so a work with no levels gives 0 through readInt on
            // the NIVELES alias.
            String strSql = "SELECT count(*) AS NIVELES FROM OBRAS2 "
                    + "WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "'";
            int iNroNiveles = this.readInt(strSql, "NIVELES");

            return iNroNiveles;
        }

        public int getMinNumeroNivel(string sObrCod)
        {
            // MIN over no rows is NULL in SQL, so for a work without levels the result depends on
            // how readInt handles a null MINIMO.
            String strSql = "SELECT MIN(OBR2NUM) AS MINIMO FROM OBRAS2 "
                    + "WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "'";
            int iNivelMin = this.readInt(strSql, "MINIMO");

            return iNivelMin;
        }


        public void setObrCod(String ObrCod)
        {
            this.ObrCod = ObrCod;
        }

        public void setObr2Num(int Obr2Num)
        {
            this.Obr2Num = Obr2Num;
        }

        public void setObrNumDig(int ObrNumDig)
        {
            this.ObrNumDig = ObrNumDig;
        }

        public void setObrDescap(String ObrDescap)
        {
            this.ObrDescap = ObrDescap;
        }

        public String getObrCod()
        {
            return ObrCod;
        }

        public int getObr2Num()
        {
            return Obr2Num;
        }

        public int getObrNumDig()
        {
            return ObrNumDig;
        }

        public String getObrDescap()
        {
            return ObrDescap;
        }

        internal void deleteByObra(string obrcod)
        {
            // Removes every level row of the given work in one statement, whatever the instance's
            // own OBRCOD and OBR2NUM hold.
            string sql = "delete from OBRAS2 where ObrCod = '" + Converter.fixString(obrcod) + "'";
            delete(sql);
        }
    }
}
