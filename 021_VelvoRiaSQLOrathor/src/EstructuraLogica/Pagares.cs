/*
 * Issues a promissory note as a DocCP document of type 'P' and points the matching CarPago payment
 * at it, all inside one transaction on the given BBDD. The DataSet overload takes a grouped row
 * and reserves the next free note of the domiciliation's document range. It fills the row with
 * series, number, identification code, check digits and IBAN, and also advances the range and the
 * company's counter. The parameter overload takes series and number from the caller and only
 * writes the DocCP row and the CarPago link, through insertDocCp and updateCarPago.
 */
using System;

using Zalvovex.BasesDatos;

using Tablas = VelvoRia.SQLOrathor.Tablas;
using BrariTor;
using GarlaVan;
using System.Data;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
    public class Pagares
    {

        /// <summary>
        /// Expects a table named "PagaresAgrupadoPadre" with at least one row; only row 0 is used.
        /// That row must already hold the bank, supplier, invoice, due date, amount, origin account
        /// and work columns that are read below.
        /// </summary>
        public static void InsertarDocumentoPagare(System.Data.DataSet objDataSetPagares,
                                                    System.DateTime objDateTimeFechaEmision,
                                                    BBDD objBBDD)
        {
            //La "cabecera agrupada" la recogemos del datatable de padres
            //y le añadimos los valores que nos flatan (del pagare)
            System.Data.DataRow rowDocumentos = objDataSetPagares.Tables["PagaresAgrupadoPadre"].Rows[0];

            string sCodigoDomiciliacion =   System.Convert.ToString(rowDocumentos["CodigoDomiciliacion"]);

            //Si no existe algun pagare sin asignar, error.
            System.Collections.ArrayList alPagareLibre = new System.Collections.ArrayList(4);
            // The returned list is read by position: item 0 is the range code used in the
            // NetRangosDocumentos update, 1 the series, 2 the note number and 3 the identification
            // code. Any count other than 4 is treated as "no free note" and ends in the exception
            // thrown in the else branch.
            alPagareLibre = Tablas.NetRangosDocumentos.GetDatosPagareLibre(sCodigoDomiciliacion, objBBDD);
            if (alPagareLibre.Count == 4)
            {//0. Se ha encontrado el pagare libre, y tenemos datos
                string sInsert = "";
                string sUpdate = "";
                string sUpdate2 = "";

                try
                {
                    objBBDD.beginTransaction();

                    string sSerie;
                    long lNumeroPagare;
                    long lCodigoIdentificacion;
                    long lDCNumeroPagare;
                    long lDCCodigoIdentificacion;

                    sSerie = (string)alPagareLibre[1];
                    // These casts unbox, so items 2 and 3 must be boxed long values; a boxed int
                    // would throw InvalidCastException inside the try and lead to the rollback
                    // below.
                    lNumeroPagare = (long)alPagareLibre[2];
                    lCodigoIdentificacion = (long)alPagareLibre[3];
                    lDCNumeroPagare = BrariTor.General.GetDigitoControlNumeroDocumento(lCodigoIdentificacion, lNumeroPagare);
                    lDCCodigoIdentificacion = BrariTor.General.GetDigitoControlCodigoIdentificacion(lCodigoIdentificacion);

                    // The values are written to the caller's row before any statement runs, so
                    // they stay in the DataSet even when the transaction is later rolled back.
                    rowDocumentos["Serie"] = sSerie;
                    rowDocumentos["NumeroPagare"] = lNumeroPagare;
                    rowDocumentos["CodigoIdentificacion"] = lCodigoIdentificacion;
                    rowDocumentos["DCNumeroPagare"] = lDCNumeroPagare;
                    rowDocumentos["DCCodigoIdentificacion"] = lDCCodigoIdentificacion;

                    //Construyo el IBAN
                    string sCuenta =    System.Convert.ToString(rowDocumentos["Entidad"]) +
                                        System.Convert.ToString(rowDocumentos["Oficina"]) +
                                        System.Convert.ToString(rowDocumentos["DCCuentaBancaria"]) +
                                        System.Convert.ToString(rowDocumentos["NumeroCuenta"]);

                    // The account passed to GetIBAN is Entidad, Oficina, DCCuentaBancaria and
                    // NumeroCuenta joined in that order, with no separators.
                    rowDocumentos["IBAN"] = BrariTor.General.GetIBAN(sCuenta);

                    long lCodigoDCP;
                    // The document counter is whatever DocCp.ultimoContador returns plus one, e.g.
                    // 41 gives 42. It is read after beginTransaction and reused for the DocCP row,
                    // the CarPago link and empresas.EMCONPTCP. In DocCP, DCPNro is the series, "*"
                    // and the note number, so series "A" with note 123 gives "A*123". DCPFecPag
                    // starts as the null date and DCPCtaRec as a single space.
                    lCodigoDCP = Tablas.DocCp.ultimoContador(objBBDD) + 1;

                    //Insert en DocCP
                    sInsert =   "INSERT INTO DocCP (DCPEmp, DCPCont, DCPNro, " +
                                    "DCPPro, DCPTip, DCPFecVto, " +
                                    "DCPImp, DCPFecPag, DCPDom, " +
                                    "DCPFecEmi, DCPCtaOri, DCPCtaRec, " +
                                    "DCPObrCod) VALUES (" +
                                    objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", " +
                                    objBBDD.SQL.TratarNumeroNonQuery(lCodigoDCP) + ", " +
                                    objBBDD.SQL.TratarCadena(sSerie + "*" + System.Convert.ToString(lNumeroPagare)) + ", " +
                                    objBBDD.SQL.TratarNumeroNonQuery(rowDocumentos["Proveedor"]) + ", " +
                                    "'P', " +
                                    objBBDD.SQL.TratarFecha(rowDocumentos["FechaVencimiento"]) + ", " +
                                    objBBDD.SQL.TratarNumeroNonQuery(rowDocumentos["Importe"]) + ", " +
                                    objBBDD.SQL.TratarFecha(objBBDD.SQL.NuloFecha()) + ", " +
                                    objBBDD.SQL.TratarCadena(sCodigoDomiciliacion) + ", " +
                                    objBBDD.SQL.TratarFecha(objDateTimeFechaEmision) + ", " +
                                    objBBDD.SQL.TratarCadena(rowDocumentos["CuentaOrigen"]) + ", " +
                                    "' ', " +
                                    objBBDD.SQL.TratarCadena(rowDocumentos["CodigoObra"]) + ")";


                    //Update a la CarPago
                    sUpdate =   "UPDATE CarPago SET CPEmpDCP = " +
                                    objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", CPNroDCP = " +
                                    objBBDD.SQL.TratarNumeroNonQuery(lCodigoDCP) +
                                    " WHERE EmIBCod = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) +
                                    " AND CPPro = " + objBBDD.SQL.TratarNumero(rowDocumentos["Proveedor"]) +
                                    " AND CPFacNro = " + objBBDD.SQL.TratarCadena(rowDocumentos["NumeroFactura"]) +
                                    " AND CPFacFec = " + objBBDD.SQL.TratarFecha(rowDocumentos["FechaFactura"]) +
                                    " AND CPRec = " + objBBDD.SQL.TratarNumero(rowDocumentos["NumeroRecibo"]);

                    //Update a la NetRangosDocumentos
                    sUpdate2 = "UPDATE NetRangosDocumentos SET UltimoNumero = " +
                                objBBDD.SQL.TratarNumeroNonQuery(lNumeroPagare) +
                                " WHERE Codigo = " + objBBDD.SQL.TratarNumero( alPagareLibre[0] );


                    string sUpdateInternoBBDD;
                    // The company's stored counter is set to the same value just used for the new
                    // DocCP row.
                    sUpdateInternoBBDD = "update empresas set EMCONPTCP = " + objBBDD.SQL.TratarNumero(lCodigoDCP) +
                                                " where EMIBCOD = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa);

                    // Statement order is the company counter, then the DocCP insert, then the
                    // CarPago link, then the range's UltimoNumero. All four run in the one
                    // transaction, so a failure in any of them leaves none applied once rolled
                    // back.
                    objBBDD.ExecuteNonQuery(sUpdateInternoBBDD);
                    objBBDD.ExecuteNonQuery(sInsert);
                    objBBDD.ExecuteNonQuery(sUpdate);
                    objBBDD.ExecuteNonQuery(sUpdate2);

                    // Reached only when all four statements have run without an exception.
                    objBBDD.commitTransaction();
                }
                catch (Exception ex)
                {
                    // The log entry carries the insert and the two updates as built so far; they
                    // are empty strings if the failure came before they were assigned. The
                    // exception is then thrown again to the caller.
                    objBBDD.rollbackTransaction();

                    Exception exParaEnviar = ex;
                    string[] saParametros = new string[1] { " Querys: \n" + sInsert + "\n" + sUpdate + 
                                                                    "\n" + sUpdate2};
                    BrariTor.Log.LogException(exParaEnviar, saParametros);

                    throw ex;
                }

            }
            else
                throw new ZalvovexExceptionOld("No existen números de pagare libres para la domiciliación: " + sCodigoDomiciliacion + ".");
        }

        /// <summary>
        /// Unlike the DataSet overload, this one reserves no free number from a range and computes
        /// no check digits or IBAN. It updates neither NetRangosDocumentos nor the company counter;
        /// series, note number and every document field come from the parameters.
        /// </summary>
        public static void InsertarDocumentoPagare(BBDD objBBDD, 
                                                    string empresa, int proveedor, string sCodigoDomiciliacion, 
                                                    string sSerie, int iNumeroPagare, DateTime objDateTimeFechaEmision, 
                                                    DateTime fechaVencimiento, decimal importe, string cuentaOrigen, 
                                                    string codigoObra, string numeroFactura, DateTime fechaFactura, 
                                                    int numeroRecibo)
        {
            try
            {
                objBBDD.beginTransaction();

                // The counter is read after the transaction begins, as in the other overload, and
                // passed to both the insert and the CarPago update so they share one document
                // number.
                long iNumeroDocumentoAgenerar = VelvoRia.SQLOrathor.Tablas.DocCp.ultimoContador(objBBDD) + 1;

                insertDocCp(objBBDD, empresa, sSerie, iNumeroDocumentoAgenerar, iNumeroPagare, proveedor, fechaVencimiento, 
                        objDateTimeFechaEmision, importe, sCodigoDomiciliacion, cuentaOrigen, codigoObra);

                // The DocCP row is written before the payment is linked to it; both run in the
                // same transaction.
                updateCarPago(objBBDD, empresa, iNumeroDocumentoAgenerar, proveedor, numeroFactura, fechaFactura, numeroRecibo);

                objBBDD.commitTransaction();
            }
            catch(Exception ex)
            {
                // Rolls back and rethrows without writing a log entry, unlike the DataSet
                // overload.
                objBBDD.rollbackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Writes the same columns with the same fixed values as the DataSet overload: type 'P',
        /// DCPNro as series "*" number, the null date for DCPFecPag and a single space for
        /// DCPCtaRec.
        /// </summary>
        private static void insertDocCp(BBDD objBBDD, string empresa, string sSerie, long iNumeroDocumentoAgenerar, int iNumeroPagare, int proveedor, DateTime fechaVencimiento, DateTime objDateTimeFechaEmision, decimal importe, string sCodigoDomiciliacion, string cuentaOrigen, string codigoObra)
        {
            string sInsert = "INSERT INTO DocCP (DCPEmp, DCPCont, DCPNro, " +
                                "DCPPro, DCPTip, DCPFecVto, " +
                                "DCPImp, DCPFecPag, DCPDom, " +
                                "DCPFecEmi, DCPCtaOri, DCPCtaRec, " +
                                "DCPObrCod) VALUES (" +
                                objBBDD.SQL.TratarCadena(empresa) + ", " +
                                objBBDD.SQL.TratarNumeroNonQuery(iNumeroDocumentoAgenerar) + ", " +
                                objBBDD.SQL.TratarCadena(sSerie + "*" + System.Convert.ToString(iNumeroPagare)) + ", " +
                                objBBDD.SQL.TratarNumeroNonQuery(proveedor) + ", " +
                                "'P', " +
                                objBBDD.SQL.TratarFecha(fechaVencimiento) + ", " +
                                objBBDD.SQL.TratarNumeroNonQuery(importe) + ", " +
                                objBBDD.SQL.TratarFecha(objBBDD.SQL.NuloFecha()) + ", " +
                                objBBDD.SQL.TratarCadena(sCodigoDomiciliacion) + ", " +
                                objBBDD.SQL.TratarFecha(objDateTimeFechaEmision) + ", " +
                                objBBDD.SQL.TratarCadena(cuentaOrigen) + ", " +
                                "' ', " +
                                objBBDD.SQL.TratarCadena(codigoObra) + ")";


            objBBDD.ExecuteNonQuery(sInsert);
        }

        /// <summary>
        /// Matches payment rows by company, supplier, invoice number, invoice date and receipt
        /// number, and sets their DocCP company and number. The affected-row count is not checked,
        /// so a key that matches no row raises no error here.
        /// </summary>
        private static void updateCarPago(BBDD objBBDD, string empresa, long iNumeroDocumentoAgenerar, int proveedor, string numeroFactura, DateTime fechaFactura, int numeroRecibo)
        {
            string sUpdate =   "UPDATE CarPago SET CPEmpDCP = " +
                    objBBDD.SQL.TratarCadena(empresa) + ", CPNroDCP = " +
                    objBBDD.SQL.TratarNumeroNonQuery(iNumeroDocumentoAgenerar) +
                    " WHERE EmIBCod = " + objBBDD.SQL.TratarCadena(empresa) +
                    " AND CPPro = " + objBBDD.SQL.TratarNumero(proveedor) +
                    " AND CPFacNro = " + objBBDD.SQL.TratarCadena(numeroFactura) +
                    " AND CPFacFec = " + objBBDD.SQL.TratarFecha(fechaFactura) +
                    " AND CPRec = " + objBBDD.SQL.TratarNumero(numeroRecibo);

            objBBDD.ExecuteNonQuery(sUpdate);
        }
    }
}
