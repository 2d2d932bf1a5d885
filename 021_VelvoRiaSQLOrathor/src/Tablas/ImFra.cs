/*
 * Reads and writes invoice headers in the IMFRA table, keyed by company code (EMIBCOD), series
 * (SERFIM) and number (NROFIM). Every method is static. Each one builds its SQL as a string
 * through the accessor's SQL helper (TratarCadena, TratarNumero, TratarFecha) and runs it on the
 * connection object passed in. InsertFactura and RegeneracionFactura first collect values from
 * Sennales, EmibCFaC, Titulare, Promocio and Reservas. They then write a header row in IMFRA and
 * one line in Imfra1, and InsertFactura also links the deposit row in Sennales to the new invoice.
 * The delete and renumber methods here touch only the header, while the ImFra1 and ImFra11 methods
 * of the same name do the same for lines and tax rows.
 */
using System;
using System.Data;
using BasesDatos = Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Define la tabla Imfra y sus operaciones
    /// </summary>
    public class ImFra
    {
        #region Metodos Publicos
        //METODOS PUBLICOS

        #region Construir
        /// <summary>
        /// Añade un campo a la tabla
        /// </summary>
        /// <param name="objTransaccion"></param>
        public static void Construir1(BasesDatos.BBDD objTransaccion)
        {
            var sql = objTransaccion.SQL;
            // Adds the status column that UpdateEstado and RenumerarFactura write as ESTADOFIM;
            // unquoted SQL identifiers ignore case, so EstadoFIm and ESTADOFIM name the same
            // column.
            string[] aConsultas = {"ALTER TABLE IMFRA ADD EstadoFIm Varchar2(23)" };

            try
            {
                // Parte 1: Construimos la Tabla Imfra
                foreach (string sConsulta in aConsultas)
                {
                    //Ejecutamos la instruccion SQL
                    objTransaccion.ExecuteNonQuery(sConsulta);
                }
            }
            catch (Exception caught)
            {
                // The failure is logged with a fixed message and the same exception object is
                // thrown again, so the caller still receives it.
                General.Log.LogException(caught, "Error al modificar IMFRA");
                throw caught;
            }

        }
 
        /// <summary>
        /// Añade varios campos a la tabla 
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir2(BasesDatos.BBDD objBBDD)
        {
            var sql = objBBDD.SQL;
            //asigno las instrucciones SQL a una variable string
            const string sName1 = "ALTER TABLE IMFRA ADD TCAMBIO Number(15,6)";
            const string sName2 = "ALTER TABLE IMFRA ADD TCAMBIOFECHA Date";
            const string sName3 = "ALTER TABLE IMFRA ADD IMPMORIGEN Number(17,2)";
            const string sName4 = "ALTER TABLE IMFRA ADD IMPMCONVERTIDA Number(17,2)";
            try
            {
                //Genero un array con las instrucciones anteriores
                string[] aConsultas = { sName1, sName2, sName3, sName4 };
                //Recorro el array
                foreach (string sConsulta in aConsultas)
                {
                    //Ejecutamos la instruccion SQL
                    objBBDD.ExecuteNonQuery(sConsulta);
                }

            }
            catch (Exception caught)
            {
                General.Log.LogException(caught, "Error al modificar la tabla IMFRA");
                throw caught;
            }

        }
        #endregion

        #region DatosFactura
        /// <summary>
        /// Método para obtener los datos de la Factura seleccionada.
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieFac"></param>
        /// <param name="iNumFac"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable DatosFactura(string sCodigoEmpresa, string sSerieFac, long iNumFac, BasesDatos.BBDD objBBDD)
        {
            // Each condition is built by the two-argument TratarCadena/TratarNumero form, which
            // takes the column name and the value and is joined with AND; the number goes in as a
            // long here, while ExisteFactura and the delete methods take it as text.
            string consulta = "select delcfim, clidefim, fecfim, clifim, tipfim, pretfim, retsfim, fpretfim, retecod, reteprov, retepor, tipivafim, cfpfim, dtofim, clidedfim, resfim from ImFra where " + objBBDD.SQL.TratarCadena("EMIBCod", sCodigoEmpresa) + " AND " + objBBDD.SQL.TratarCadena("SerFIm", sSerieFac) + " AND " + objBBDD.SQL.TratarNumero("NroFIm", iNumFac);

            // The table is created here before loading, so a DataTable named Facturas is returned
            // even when no header matches, provided loading does not throw.
            DataTable datosFactura = new DataTable("Facturas");
            objBBDD.CargarDataTable(datosFactura, consulta);

            return datosFactura;
        }
        #endregion

        #region ExisteFactura
        public static bool ExisteFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BasesDatos.BBDD objBBDD)
        {
            // Counts the header rows for the key; the number arrives as a string and is therefore
            // quoted through TratarCadena rather than TratarNumero.
            var consulta = "Select count(*) from IMFRA WHERE EMIBCOD = " + objBBDD.SQL.TratarCadena(sCodigoEmpresa) + " AND SERFIM = " + objBBDD.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " + objBBDD.SQL.TratarCadena(sNumDoc);

            long iExiste = 0;

            iExiste = objBBDD.ExecuteInt64(consulta);

            // Any non-zero count gives true, e.g. a count of 1 returns true and 0 returns false.
            if (iExiste == 0)
                return false;

            return true;
        }
        #endregion

        #region TotalFactura
        /// <summary>
        /// Obtiene el total de líneas de una factura
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal TotalFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BasesDatos.BBDD objBBDD)
        {
            // Sums, over every tax row of the invoice in ImFra11, the base plus the VAT, surcharge
            // and IGIC amounts, e.g. rows 100+21+0+0 and 50+5+0+0 give 176. All three keys are
            // trimmed before quoting, so a padded value such as 'A ' still matches 'A'; a null
            // argument throws on Trim before any query runs.
            string consulta = "select sum(BasIim " + "+ ImpIIm + ImRIIm + ImIIIm) as TotalFactura from ImFra11 " + "where EMIBCod = " + objBBDD.SQL.TratarCadena(sCodigoEmpresa.Trim()) + " AND SerFIm  = " + objBBDD.SQL.TratarCadena(sSerieDoc.Trim()) + " AND NroFIm  = " + objBBDD.SQL.TratarCadena(sNumDoc.Trim()); 

            decimal totalLineas = objBBDD.ExecuteDecimal(consulta);

            return totalLineas;

        }
        #endregion

        #region InsertFactura
        public static void InsertFactura(string sCodEmpresa, long iNumReserva, long iNumRenovacion, long iNumSenal, string sCodPromocion, BasesDatos.IAccesorSQL objIAccesorSQL)
        {

            // These lookups run before the try block, so an exception from any of them reaches the
            // caller without going through the logging below.
            var dFechaFac = Sennales.FechaFactura(sCodEmpresa, iNumReserva, iNumRenovacion, iNumSenal, objIAccesorSQL);
            // The invoice number comes from the EmibCFaC counter for this company and promotion,
            // and the promotion code itself is used as the invoice series in all three statements.
            var iNumFac = EmibCFaC.ActualizarContador(sCodEmpresa, sCodPromocion, objIAccesorSQL);
            var iTercero = Titulare.Tercero(sCodEmpresa, iNumReserva, iNumRenovacion, objIAccesorSQL);
            // Reference text is the promotion code, a space and the promotion's description, e.g.
            // code P01 gives "P01 " followed by that description.
            var sReferencia = sCodPromocion + " " + Promocio.Descripcion(sCodPromocion, objIAccesorSQL);
            var dImporte = Sennales.Importe(sCodEmpresa, iNumReserva, iNumRenovacion, iNumSenal, objIAccesorSQL);
            var sCodIva = Reservas.CodigoIva(sCodEmpresa, iNumReserva, iNumRenovacion, objIAccesorSQL);
            // Concept text for the single invoice line, e.g. deposit number 3 gives "Importe Señal
            // 3".
            var sConcepto = "Importe Señal " + Convert.ToString(iNumSenal);

            try
            {
                string[] aConsultas =
                {
                    #region Cabecera Factura
                     //Instrucción para hará la integridad en la tabla de facturas del tercero. Tiene los campos obligatorios.
                    "INSERT INTO Imfra (EmibCod,SerFim,NroFim,FecFim,CliFim,RefFim,UlNlin, DelCfim,PretFim, ReteProv, RetePor, CfpFim, UlrLin, DtoFim, SubvFim, ResFim) VALUES(" + objIAccesorSQL.SQL.TratarCadena(sCodEmpresa) + "," + objIAccesorSQL.SQL.TratarCadena(sCodPromocion) + "," + objIAccesorSQL.SQL.TratarNumero(iNumFac) + "," + objIAccesorSQL.SQL.TratarFecha(dFechaFac) + "," + objIAccesorSQL.SQL.TratarNumero(iTercero) + "," + objIAccesorSQL.SQL.TratarCadena(sReferencia) + "," + objIAccesorSQL.SQL.TratarNumero(1) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + ")",
                    #endregion

                    #region Líneas Factura
                    //Instrucción para hará la integridad en la tabla de líneas de facturas del tercero. Tiene los campos obligatorios.
                    "INSERT INTO Imfra1 (EmibCod,SerFim,NroFim,NLinFIm,CanFIm,ConFim,IVCFim,PreFim) VALUES(" + objIAccesorSQL.SQL.TratarCadena(sCodEmpresa) + "," + objIAccesorSQL.SQL.TratarCadena(sCodPromocion) + "," + objIAccesorSQL.SQL.TratarNumero(iNumFac) + "," + objIAccesorSQL.SQL.TratarNumero(1) + "," + objIAccesorSQL.SQL.TratarNumero(1) + "," + objIAccesorSQL.SQL.TratarCadena(sConcepto) + "," + objIAccesorSQL.SQL.TratarCadena(sCodIva) + "," + objIAccesorSQL.SQL.TratarCadena(dImporte) + ")",
                    #endregion
                    #region Actualizar Señal
                    //Instrucción para hará la integridad en la tabla de senales del tercero. Tiene los campos obligatorios.
                    "UPDATE Sennales SET ResSerF = " + objIAccesorSQL.SQL.TratarCadena(sCodPromocion) + ", ResNroF = " + objIAccesorSQL.SQL.TratarNumero(iNumFac) + " WHERE " + objIAccesorSQL.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + "AND" + objIAccesorSQL.SQL.TratarNumero("RENRO", iNumReserva) + "AND" + objIAccesorSQL.SQL.TratarNumero("REREN", iNumRenovacion) + "AND" + objIAccesorSQL.SQL.TratarNumero("RESNRO", iNumSenal)
                    #endregion
                };

                //Recorro el array
                foreach (string sConsulta in aConsultas)
                {
                    //Ejecutamos la instruccion SQL
                    objIAccesorSQL.ExecuteNonQuery(sConsulta);
                }
            }
            catch (Exception caught)
            {
                // Statements that already ran before the failing one are not undone by this
                // method; the exception is logged and thrown again.
                General.Log.LogException(caught, "Error al definir el Control de Integridad referencial en Imfra");
                throw caught;
            }
        }
        #endregion

        #region RegenerarFactura
        public static void RegeneracionFactura(string sCodEmpresa, long iNumReserva, long iNumRenovacion, long iNumSenal, string sCodPromocion, BasesDatos.IAccesorSQL objIAccesorSQL)
        {

            // Series and number are read back from the reservation's deposit data rather than
            // taken from a new counter, so the invoice is rebuilt under its existing key;
            // sCodPromocion now feeds only the reference text.
            var sSerieFact = Sennales.SerieFactura(sCodEmpresa, iNumReserva, objIAccesorSQL);
            var iNumeroFact = Sennales.NumeroFactura(sCodEmpresa, iNumReserva, objIAccesorSQL);
            var dFechaFac = Sennales.FechaFactura(sCodEmpresa, iNumReserva, iNumRenovacion, iNumSenal, objIAccesorSQL);
            var iNumFac = iNumeroFact;
            var iTercero = Titulare.Tercero(sCodEmpresa, iNumReserva, iNumRenovacion, objIAccesorSQL);
            var sReferencia = sCodPromocion + " " + Promocio.Descripcion(sCodPromocion, objIAccesorSQL);
            var dImporte = Sennales.Importe(sCodEmpresa, iNumReserva, iNumRenovacion, iNumSenal, objIAccesorSQL);
            var sCodIva = Reservas.CodigoIva(sCodEmpresa, iNumReserva, iNumRenovacion, objIAccesorSQL);
            var sConcepto = "Importe Señal " + Convert.ToString(iNumSenal);
            // The header and line get the same fixed values as in InsertFactura (UlNlin 1, one
            // line with quantity 1 and the deposit amount as price); Sennales is not updated
            // because the series and number were read from it.
            try
            {
                // The deletes run before the inserts so that the key is free again. Both deletes
                // filter by sSerieFact, so the two remove the same invoice.
                string[] sConsulta =
                {
                    #region Borrar antigua factura
                    "DELETE FROM IMFRA WHERE EMIBCOD = " + objIAccesorSQL.SQL.TratarCadena(sCodEmpresa) + " AND SERFIM = " + objIAccesorSQL.SQL.TratarCadena(sSerieFact) + " AND NROFIM = " + objIAccesorSQL.SQL.TratarNumero(iNumFac),
                    "DELETE from IMFRA1 WHERE EMIBCOD = " + objIAccesorSQL.SQL.TratarCadena(sCodEmpresa) + " AND SERFIM = " + objIAccesorSQL.SQL.TratarCadena(sSerieFact) + " AND NROFIM = " + objIAccesorSQL.SQL.TratarNumero(iNumFac),
                    #endregion
                    #region Cabecera
                    //Instrucción para hará la integridad en la tabla de facturas del tercero. Tiene los campos obligatorios.
                    "INSERT INTO Imfra (EmibCod,SerFim,NroFim,FecFim,CliFim,RefFim,UlNlin, DelCfim,PretFim, ReteProv, RetePor, CfpFim, UlrLin, DtoFim, SubvFim, ResFim) VALUES(" + objIAccesorSQL.SQL.TratarCadena(sCodEmpresa) + "," + objIAccesorSQL.SQL.TratarCadena(sSerieFact) + "," + objIAccesorSQL.SQL.TratarNumero(iNumFac) + "," + objIAccesorSQL.SQL.TratarFecha(dFechaFac) + "," + objIAccesorSQL.SQL.TratarNumero(iTercero) + "," + objIAccesorSQL.SQL.TratarCadena(sReferencia) + "," + objIAccesorSQL.SQL.TratarNumero(1) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + "," + objIAccesorSQL.SQL.TratarNumero(0) + ")",
                    #endregion
                    #region Líneas
                    //Instrucción para hará la integridad en la tabla de líneas de facturas del tercero. Tiene los campos obligatorios.
                    "INSERT INTO Imfra1 (EmibCod,SerFim,NroFim,NLinFIm,CanFIm,ConFim,IVCFim,PreFim) VALUES(" + objIAccesorSQL.SQL.TratarCadena(sCodEmpresa) + "," + objIAccesorSQL.SQL.TratarCadena(sSerieFact) + "," + objIAccesorSQL.SQL.TratarNumero(iNumFac) + "," + objIAccesorSQL.SQL.TratarNumero(1) + "," + objIAccesorSQL.SQL.TratarNumero(1) + "," + objIAccesorSQL.SQL.TratarCadena(sConcepto) + "," + objIAccesorSQL.SQL.TratarCadena(sCodIva) + "," + objIAccesorSQL.SQL.TratarCadena(dImporte) + ")"
                    #endregion
                };

                //Recorro el array
                foreach (string sIntruccion in sConsulta)
                {
                    //Ejecutamos la instruccion SQL
                    objIAccesorSQL.ExecuteNonQuery(sIntruccion);
                }
            }
            catch (Exception caught)
            {
                // As in InsertFactura, a failure in any statement ends the loop, and the deletes
                // or inserts that already ran are not reverted here.
                General.Log.LogException(caught, "Error al definir el Control de Integridad referencial en Imfra1");
                throw caught;
            }
        }
        #endregion

        #region BorrarFactura
        public static bool BorrarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BasesDatos.BBDD objTransaccion)
        {
            var consulta = "DELETE from IMFRA WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " AND SERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            // Deletes only the header row; true when at least one row was removed, false when no
            // header had that key.
            if (objTransaccion.ExecuteNonQuery(consulta) > 0)
                return true;

            return false;
        }
        #endregion

        #region UpdateEstado
        public static int UpdateEstado(string sEstado, string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BasesDatos.BBDD objTransaccion)
        {
            // The status text is stored exactly as given, and the returned affected-row count is 0
            // when no header has that company, series and number.
            var consulta = "UPDATE IMFRA SET ESTADOFIM = " + objTransaccion.SQL.TratarCadena(sEstado) + " WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " and SERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(consulta);
        }
        #endregion

        #region RenumerarFactura
        public static int RenumerarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie, string sNuevoNum, BasesDatos.BBDD objTransaccion)
        {
            // This changes the header key and sets the status back to PendienteDeReimprimir. The lines and tax
            // rows keep the old key until ImFra1.Renumerar and ImFra11.Renumerar run with the same
            // arguments.
            var consulta = "UPDATE IMFRA SET SERFIM = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) 
                + ", NROFIM = " + objTransaccion.SQL.TratarCadena(sNuevoNum) 
                + ", ESTADOFIM = " + objTransaccion.SQL.TratarCadena(Zalvovex.TiposDatos.GEnumerados.EstadosFacturas.PendienteDeReimprimir)
                + " WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) 
                + " and SERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc) 
                + " and NROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            // Returns the number of header rows moved to the new key, 0 when none had the old one.
            return objTransaccion.ExecuteNonQuery(consulta);
        }
        #endregion

        #endregion
    }
}
