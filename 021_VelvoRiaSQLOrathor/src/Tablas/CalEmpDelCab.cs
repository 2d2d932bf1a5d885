using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas {
    /// <summary>
    /// Summary description for CalEmpDelCab.
    /// </summary>
    public class CalEmpDelCab {
        /// <summary>
        /// Creates the yearly calendar header per company and branch; CALEMPPARAM and GDELEGAC must
        /// already exist because of the foreign keys.
        /// </summary>
        public static void Construir(BBDD objBBDD) {
            SQL objSQLBuilder = objBBDD.SQL;

            try {
                string[] iCrear = {
			        @"Create table CALEMPDELCAB
						( CalEDCabEmp  Char(10) not null,
						  CalEDCabDelCod Number(3) not null,
						  CalEDCabAnio Number(4) not null,
						  CONSTRAINT PK_CalEmpDelCab
							  PRIMARY KEY (CalEDCabEmp,CalEDCabDelCod,CalEDCabAnio),	
						  CONSTRAINT FK_CALEMPDELCAB_CALEMPPARAM FOREIGN KEY (CalEDCabEmp) 
							REFERENCES CALEMPPARAM (CalEParEmp),	
						  CONSTRAINT FK_CALEMPDELCAB_GDELEGAC FOREIGN KEY (CalEDCabEmp,CalEDCabDelCod) 
							REFERENCES GDELEGAC (EmibCod,DelCod) )" };

                foreach (string sTabla in iCrear)
                    objBBDD.ExecuteNonQuery(sTabla);
            }
            catch (Exception ex) {
                Log.LogException(ex, "Error al modificar la tabla CALEMPDELCAB");
                throw ex;
            }
        }

        #region SELECTs
        /// <summary>
        /// Comprueba si existe el calendario asociado a una delegación y un año
        /// </summary>
        /// <param name="sCodEmp">Código de la empresa</param>
        /// <param name="iCodDeleg">Código de la delegación</param>
        /// <param name="iAnio">año</param>
        /// <param name="objBBDD">conexión objeto de la transacción</param>
        public static bool ExisteCalendario(string sCodEmp, long iCodDeleg, long iAnio, BBDD objBBDD) {
            string query1 = "SELECT count(*) " +
                "FROM CalEmpDelCab " +
                "WHERE " + objBBDD.SQL.TratarCadena("CalEDCabEmp", sCodEmp) +
                " AND " + objBBDD.SQL.TratarNumero("CalEDCabDelCod", iCodDeleg) +
                " AND " + objBBDD.SQL.TratarNumero("CalEDCabAnio", iAnio);
            // Any count above zero means the header for that company, branch and year already
            // exists.
            if (objBBDD.ExecuteInt64(query1) > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region INSERTs
        /// <summary>
        /// Rutina que genera una cabecera de calendario con los valores requeridos
        /// </summary>
        /// <param name="sCodEmp">Codigo de la empresa</param>
        /// <param name="iCodDeleg">Codigo de la delegación</param>
        /// <param name="iAnio">Año</param>
        /// <param name="objTransaccion">conexión objeto de la transacción</param>
        public static bool InsertCabecera(string sCodEmp, long iCodDeleg, long iAnio, BBDD objTransaccion) {
            // The header has a foreign key to CALEMPPARAM, so the company parameters are created
            // first when missing, with a default week of 0 hours Sunday and Saturday and 8 hours
            // Monday to Friday.
            if (!CalEmpParam.Existe(sCodEmp, objTransaccion)) {
                double[] iLunBas = { 0, 8, 8, 8, 8, 8, 0 };
                CalEmpParam.Insert(sCodEmp, iLunBas, objTransaccion);
            }
            string query1 = "INSERT INTO CalEmpDelCab (CalEDCabEmp, CalEDCabDelCod, CalEDCabAnio) " +
                "VALUES (" + objTransaccion.SQL.TratarCadena(sCodEmp) + "," + objTransaccion.SQL.TratarNumero(iCodDeleg) +
                "," + objTransaccion.SQL.TratarNumero(iAnio) + ")";
            // Returns false when the insert affected no rows.
            if (objTransaccion.ExecuteNonQuery(query1) > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region DELETes
        /// <summary>
        /// Elimina la información asociada a los calendarios laborales de una empresa
        /// </summary>
        public static void EliminarCalendarioEmpresa(string sCodEmp, BBDD objTransaccion) {
            // Dependent calendar rows are removed before the headers so the foreign keys do not
            // block this delete.
            CalTrabCab.EliminarCalendarioEmpresa(sCodEmp, objTransaccion);

            string query1 = "DELETE FROM CalEmpDelCab " +
                "WHERE " + objTransaccion.SQL.TratarCadena("CalEDCabEmp", sCodEmp);
            objTransaccion.ExecuteNonQuery(query1);
        }
        #endregion
    }
}
