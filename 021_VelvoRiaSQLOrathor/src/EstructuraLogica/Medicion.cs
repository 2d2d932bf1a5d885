using System;

using Zalvovex.BasesDatos;
using GarlaVan;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
    public class Medicion
    {
        # region public static DateTime MedicionCertiAnterior(string sObraIN, DateTime objDateTimeIN, BBDD objBBDD)
        /// <summary>
        /// Devuelve la fecha de la medición de certificación anterior
        /// </summary>
        /// <param name="sObraIN">Código de la oba</param>
        /// <param name="objDateTimeIN">Fecha de la medición que queremos</param>
        public static DateTime MedicionCertiAnterior(string sObraIN, DateTime objDateTimeIN, BBDD objBBDD)
        {
            // Fallback when no certification date on or before the requested date exists: the
            // works start date.
            DateTime dtAux = Obra.FechaInicio( sObraIN, objBBDD );

            string sTipoPresupuesto;
            sTipoPresupuesto = ObraPres.PresuProduccion(sObraIN, objBBDD);

            string sSQL;
            DateTime dtFecha;

            // Uses the production budget type of the works, so certifications of other budget
            // types are ignored.
            sSQL  = "SELECT MedCerFech FROM CabCerti WHERE ObrCod =";
            sSQL += objBBDD.SQL.TratarCadena(sObraIN) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sTipoPresupuesto);
            sSQL += " AND MedCerFech <=" + objBBDD.SQL.TratarFecha(objDateTimeIN);
            // No space before ORDER BY, so the clause is glued to the formatted date literal.
            sSQL += "ORDER BY MedCerFech DESC";

            // Sorted descending, so the first value read is the latest certification on or before
            // the date.
            dtFecha = objBBDD.ExecuteDateTime(sSQL);

            if (objBBDD.IsNulo(dtFecha, System.Type.GetType("System.DateTime")))
                return dtAux;

            return dtFecha;

        }//end
        #endregion



        # region public static DateTime MedicionCertiSiguiente(string sObraIN, DateTime objDateTimeIN, BBDD objBBDD)
        /// <summary>
        /// Devuelve la certificación siguiente de una medición
        /// </summary>
        /// <param name="sObraIN">Código de la obra</param>
        /// <param name="objDateTimeIN">Fecha de la  medición a consultar</param>
        public static DateTime MedicionCertiSiguiente(string sObraIN, DateTime objDateTimeIN, BBDD objBBDD)
        {
            string sTipoPresupuesto;
            sTipoPresupuesto = ObraPres.PresuProduccion(sObraIN, objBBDD);

            string sSQL;
            DateTime dtFecha;

            sSQL  = "SELECT MedCerFech FROM CabCerti WHERE ObrCod =";
            sSQL += objBBDD.SQL.TratarCadena(sObraIN) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sTipoPresupuesto);
            sSQL += " AND MedCerFech >=" + objBBDD.SQL.TratarFecha(objDateTimeIN);
            sSQL += "ORDER BY MedCerFech ASC";

            dtFecha = objBBDD.ExecuteDateTime(sSQL);

            if (objBBDD.IsNulo(dtFecha, System.Type.GetType("System.DateTime")))
            {
                sSQL  = "SELECT MedCerFech FROM CabCerti WHERE ObrCod =";
                sSQL += objBBDD.SQL.TratarCadena(sObraIN) + " AND TPreCod = " + objBBDD.SQL.TratarCadena(sTipoPresupuesto);
                sSQL += " AND MedCerFech <=" + objBBDD.SQL.TratarFecha(objDateTimeIN);
                sSQL += "ORDER BY MedCerFech DESC";

                // May still come back null when the works has no certification at all for this
                // budget type.
                return objBBDD.ExecuteDateTime(sSQL);
            }

            return dtFecha;

        }//end MedicionCertiSiguiente ()
        #endregion


        #region public static bool ExistenMedicionesProduccion(string sCodObra, string sCodPresupuesto, BBDD objBBDD) 
        /// <summary>
        /// Devuelve si existen mediciones de un presupuesto determinado en la medición de producción.
        /// </summary>
        /// <param name="sCodObra">Referencia de la obra</param>
        /// <param name="sCodPresupuesto">Referencia de presupuesto</param>
        /// <param name="objBBDD">Acceso a la BBDD</param>
        /// <returns>Si existen o no mediciones</returns>
        public static bool ExistenMedicionesProduccion(string sCodObra, string sCodPresupuesto, BBDD objBBDD)
        {
            // The works code goes through the length-taking overload with 5, unlike the budget
            // code.
            int iValor =
                objBBDD.ExecuteInt(
                    "SELECT COUNT(*) FROM CABMEDPR WHERE" +
                    "	ObrCod = " + objBBDD.SQL.TratarCadena(sCodObra, 5) +
                    " AND TPreCod = " + objBBDD.SQL.TratarCadena(sCodPresupuesto));

            if (iValor > 0)
                return true;
            else
                return false;
        }//end ExistenMedicionesProduccion()
        #endregion

        #region public static bool ExistenMedicionesCertificacion(string sCodObra, string sCodPresupuesto, BBDD objBBDD) 
        /// <summary>
        /// Devuelve si existen mediciones de un presupuesto determinado en la medición de certificación.
        /// </summary>
        /// <param name="sCodObra">Referencia de la obra</param>
        /// <param name="sCodPresupuesto">Referencia de presupuesto</param>
        /// <param name="objBBDD">Acceso a la BBDD</param>
        /// <returns>Si existen o no mediciones</returns>
        public static bool ExistenMedicionesCertificacion(string sCodObra,
                                                                    string sCodPresupuesto, BBDD objBBDD)
        {
            int iValor =
                objBBDD.ExecuteInt(
                    "SELECT COUNT(*) FROM CABCERTI WHERE" +
                    "	ObrCod = " + objBBDD.SQL.TratarCadena(sCodObra, 5) +
                    " AND TPreCod = " + objBBDD.SQL.TratarCadena(sCodPresupuesto));

            if (iValor > 0)
                return true;
            else
                return false;
        }//end ExistenMedicionesCertificacion()
        #endregion


        #region public static bool ExistenMediciones(string sCodObra, string sCodPresupuesto, BBDD objBBDD)
        /// <summary>
        /// Devuelve si existen mediciones
        /// </summary>
        /// <param name="sCodObra">Código de la obra</param>
        /// <param name="sCodPresupuesto">Referencia del presupuesto</param>
        /// <param name="objBBDD">Acceso a la BBDD</param>
        public static bool ExistenMediciones(string sCodObra, string sCodPresupuesto, BBDD objBBDD)
        {
            // Certification is checked first; production is only queried when it finds nothing.
            if (ExistenMedicionesCertificacion(sCodObra, sCodPresupuesto, objBBDD) == true)
                return true;

            if (ExistenMedicionesProduccion(sCodObra, sCodPresupuesto, objBBDD) == true)
                return true;

            return false;
        }//end ExistenMediciones()
        #endregion
        
    }//end class Medicion
}//end namespace Orathor.SQLOrathor.EstructuraLogica
