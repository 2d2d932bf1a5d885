/*
 * Builds the tax-report data for one company and date range from purchase withholding rows, sales
 * withholding rows and sales void rows, and turns each row into a string array whose index order
 * is the contract with callers. Each read goes through a container bound to the shared
 * dataBaseAccess from BaseController; dates go through DateUtil with INPUT_DATE_FORMAT, and
 * amounts use the pattern "##0.00" with the invariant culture. Two grouped reports build more
 * complex results: one nests a second query inside each client row, and the other folds
 * consecutive void numbers into ranges. writeDeclaracionesSriProcesadas re-reads the same three
 * row sets and marks them, inside a transaction unless the caller already owns one. Most failures
 * reach callers wrapped in OrathorException.
 */
using System;
using VelvoRia.Persistence.Comunes;
using System.Collections;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Utils;
using VelvoRia.Core.Instances;
using System.Globalization;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;

namespace VelvoRia.Core.Util.Contabilidad
{
    /// <summary>
    /// Stateless apart from the dataBaseAccess and commonAttributes members it gets from
    /// BaseController, so each call opens its own containers and holds nothing between calls.
    /// </summary>
    internal class SriController : BaseController
    {
        #region Constructors

        /// <summary>
        /// Only forwards both arguments to BaseController; the methods below use the dataBaseAccess
        /// and commonAttributes that BaseController keeps.
        /// </summary>
        public SriController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            :base(dataBaseAccess, commonAtributes)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns one 52-column string row per purchase record that readComprasByFilter returns
        /// for the company, dates, flag and row limit. A query with no matches gives an empty outer
        /// array, not null.
        /// </summary>
        public String[][] getComprasByFilter(String sCodEmpresa, DateTime fechaIni, DateTime fechaFin, Boolean bSoloSRI, int rows)
        {
            try
            {
                RetSopDataBaseContainer rectSopContainer = new RetSopDataBaseContainer(dataBaseAccess);
                rectSopContainer.readComprasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);

                // The outer array is sized from Count before the loop runs. The loop fills it in
                // enumeration order, so this relies on the container yielding exactly Count rows.
                String[][] sRetorno = new String[rectSopContainer.Count][];
                int i=0;
                foreach (RetSopDataBase dataRow in rectSopContainer)
                {
                    String[] registro = new String[52];
                    registro[0] = dataRow.getFSEMIBCOD();
                    registro[1] = dataRow.getFSORDEN().ToString();
                    // Every date column goes through DateUtil with the same INPUT_DATE_FORMAT, so
                    // callers can parse all of them one way.
                    registro[2] = DateUtil.getDateRepresentation(dataRow.getFSFEC(), BaseController.INPUT_DATE_FORMAT);
                    registro[3] = dataRow.getRCPRO().ToString();
                    registro[4] = dataRow.getRCNRO();
                    registro[5] = dataRow.getRCSUSTRIB();
                    registro[6] = dataRow.getRCDEVIVA();
                    registro[7] = dataRow.getRCTIPOPR();
                    registro[8] = dataRow.getRCIDPR();
                    registro[9] = dataRow.getRCCODTC();
                    registro[10] = DateUtil.getDateRepresentation(dataRow.getRCFECREG(), BaseController.INPUT_DATE_FORMAT);
                    registro[11] = dataRow.getRCCVESTNRO();
                    registro[12] = dataRow.getRCCVPENRO();
                    registro[13] = dataRow.getRCCVSEC();
                    registro[14] = DateUtil.getDateRepresentation(dataRow.getRCCVFEC(), BaseController.INPUT_DATE_FORMAT);
                    registro[15] = dataRow.getRCCVAUT();
                    // This column is copied as returned and is not reformatted by DateUtil like
                    // the other date columns.
                    registro[16] = dataRow.getRCCVFCAD();
                    // The invariant culture fixes the decimal point as '.', and "##0.00" gives at
                    // least one integer digit, no grouping and two rounded decimals: 1234.5
                    // becomes "1234.50", 0.456 becomes "0.46" and -3 becomes "-3.00".
                    registro[17] = dataRow.getRCBICERO().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[18] = dataRow.getRCBIGIVA().ToString("##0.00", CultureInfo.InvariantCulture);
                    // Percentage and code columns use plain ToString, so they do not follow the
                    // two-decimal amount pattern.
                    registro[19] = dataRow.getRCCPORIVA().ToString();
                    registro[20] = dataRow.getRCMONTOIVA().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[21] = dataRow.getRCMONIVABC().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[22] = dataRow.getRCCRETIVABC().ToString();
                    registro[23] = dataRow.getRCMRETIVABC().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[24] = dataRow.getRCMONIVASER().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[25] = dataRow.getRCCRETIVASER().ToString();
                    registro[26] = dataRow.getRCRENTABI().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[27] = dataRow.getRCRENTAPOR().ToString();
                    registro[28] = dataRow.getRCRENTAMON().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[29] = dataRow.getRCRENTANRORET();
                    registro[30] = dataRow.getRCRENTASEC();
                    registro[31] = dataRow.getRCCOMPRETAUT();
                    registro[32] = DateUtil.getDateRepresentation(dataRow.getRCCOMPRETFE(), BaseController.INPUT_DATE_FORMAT);
                    registro[33] = dataRow.getRCCOMPMODTIPO();
                    registro[34] = dataRow.getRCCOMPMODNRO();
                    registro[35] = dataRow.getRCCOMPMODSEC();
                    registro[36] = dataRow.getRCCOMPMODAUT();
                    registro[37] = DateUtil.getDateRepresentation(dataRow.getRCFECHAANULAC(), BaseController.INPUT_DATE_FORMAT);
                    registro[38] = DateUtil.getDateRepresentation(dataRow.getRCFECHAEMISION(), BaseController.INPUT_DATE_FORMAT);
                    registro[39] = dataRow.getRSEJERIVA();
                    registro[40] = dataRow.getRSASIRIVA().ToString();
                    registro[41] = dataRow.getRSEJERIRPF();
                    registro[42] = dataRow.getRSASIRIRPF().ToString();
                    registro[43] = dataRow.getRCMRETIVASER().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[44] = dataRow.getRCRENTAEST();
                    registro[45] = dataRow.getRCCOMPMODEST();
                    registro[46] = dataRow.getRCRENTACON();
                    registro[47] = dataRow.getRCINFORMARSRI();
                    registro[48] = dataRow.getFSEJE();
                    registro[49] = dataRow.getFSASI().ToString();
                    registro[50] = dataRow.getFSMOV().ToString();
                    registro[51] = DateUtil.getDateRepresentation(dataRow.getFSFECAST(), BaseController.INPUT_DATE_FORMAT);
                    // Rows are stored at consecutive positions starting at 0, in the order the
                    // container returns them.
                    sRetorno[i] = registro;
                    i++;
                }
                return sRetorno;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                // The PersistenceException message is kept as the new message and the original is
                // kept as the inner exception; the general catch below does the same for any other
                // error.
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same method shape as getComprasByFilter but over sales withholding rows from
        /// readVentasByFilter, producing 45 columns per row. Its column order differs from the
        /// purchase layout, so the index tables of the two methods are not interchangeable.
        /// </summary>
        public String[][] getVentasByFilter(String sCodEmpresa, DateTime fechaIni, DateTime fechaFin, Boolean bSoloSRI, int rows)
        {
            try
            {
                RetRepDataBaseContainer rectRepContainer = new RetRepDataBaseContainer(dataBaseAccess);
                rectRepContainer.readVentasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);

                // As in the purchase method, the size comes from Count and must match the number
                // of rows enumerated.
                String[][] sRetorno = new String[rectRepContainer.Count][];
                int i = 0;
                foreach (RetRepDataBase dataRow in rectRepContainer)
                {
                    String[] registro = new String[45];
                    registro[0] = dataRow.getFREMIBCOD();
                    registro[1] = dataRow.getFRNRO();
                    registro[2] = dataRow.getFRSER();
                    registro[3] = DateUtil.getDateRepresentation(dataRow.getFRFEC(), BaseController.INPUT_DATE_FORMAT);
                    registro[4] = dataRow.getRRTIP();
                    registro[5] = dataRow.getRRCLI().ToString();
                    registro[6] = dataRow.getRRNOM();
                    registro[7] = dataRow.getRRNIF();
                    registro[8] = dataRow.getRRSUSTRIB();
                    registro[9] = dataRow.getRRDEVIVA();
                    registro[10] = dataRow.getRRTIPOCL();
                    registro[11] = dataRow.getRRCODTC();
                    registro[12] = DateUtil.getDateRepresentation(dataRow.getRRFECREG(), BaseController.INPUT_DATE_FORMAT);
                    // The voucher count is a non-string value turned to text without a number
                    // pattern.
                    registro[13] = dataRow.getRRNROCOMP().ToString();
                    registro[14] = dataRow.getRRCVESTNRO();
                    registro[15] = dataRow.getRRCVPENRO();
                    registro[16] = dataRow.getRRCVSEC();
                    registro[17] = dataRow.getRRBICERO().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[18] = dataRow.getRRIVAPRES();
                    registro[19] = dataRow.getRRBIGIVA().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[20] = dataRow.getRRCPORIVA().ToString();
                    registro[21] = dataRow.getRRMONTOIVA().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[22] = dataRow.getRRMONIVABC().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[23] = dataRow.getRRCRETIVABC().ToString();
                    registro[24] = dataRow.getRRMRETIVABC().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[25] = dataRow.getRRMONIVASER().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[26] = dataRow.getRRCRETIVASER().ToString();
                    registro[27] = dataRow.getRRMRETIVASER().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[28] = dataRow.getRRRETPRES();
                    registro[29] = dataRow.getRRCONCRETIR();
                    registro[30] = dataRow.getRRRENTABI().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[31] = dataRow.getRRRENTAPOR().ToString();
                    registro[32] = dataRow.getRRRENTAMON().ToString("##0.00", CultureInfo.InvariantCulture);
                    registro[33] = DateUtil.getDateRepresentation(dataRow.getRRFECHAIMPRESION(), BaseController.INPUT_DATE_FORMAT);
                    registro[34] = dataRow.getRREJERIVA();
                    registro[35] = dataRow.getRRASIRIVA().ToString();
                    registro[36] = dataRow.getRREJERIRPF();
                    registro[37] = dataRow.getRRASIRIRPF().ToString();
                    registro[38] = dataRow.getRRRENTAEST();
                    registro[39] = dataRow.getRRCOMPMODEST();
                    registro[40] = dataRow.getRRINFORMARSRI();
                    registro[41] = dataRow.getFREJE();
                    registro[42] = dataRow.getFRASI().ToString();
                    registro[43] = dataRow.getFRMOV().ToString();
                    // The last four columns (exercise, entry, movement, entry date) tie each sales
                    // row back to its accounting record, mirroring columns 48 to 51 of the
                    // purchase layout.
                    registro[44] = DateUtil.getDateRepresentation(dataRow.getFRFECAST(), BaseController.INPUT_DATE_FORMAT);
                    sRetorno[i] = registro;
                    i++;
                }
                return sRetorno;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns one ArrayList entry per client group from readClientesGrouped. Each entry is
        /// itself an ArrayList whose element 0 is a String[12] of summed values and whose element 1
        /// is a String[][] of 4-column income-tax lines for that client. One extra query runs for
        /// every client row.
        /// </summary>
        public ArrayList getVentasGroupByFilter(String sCodEmpresa, DateTime fechaIni, DateTime fechaFin, Boolean bSoloSRI, int rows)
        {
            // Stays empty when the grouped read returns no rows, so callers get an empty list
            // rather than null.
            ArrayList registros = new ArrayList();//Ventas.
            try
            {
                RetRepDataBaseContainer rectRepContainer = new RetRepDataBaseContainer(dataBaseAccess);
                rectRepContainer.readClientesGrouped(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);
                foreach (RetRepDataBase dataRow in rectRepContainer)
                {
                    String[] venta = new String[12];
                    // Values are trimmed here because venta[0] (client type) and venta[1] (id) are
                    // reused as the keys of the inner query. A null value makes Trim throw, and
                    // the catch blocks below wrap that error.
                    venta[0] = dataRow.getRRTIPOCL().Trim();
                    venta[1] = dataRow.getRRNIF().Trim();
                    venta[2] = dataRow.getRRCLI().ToString().Trim();
                    venta[3] = dataRow.getRRBICERO().ToString("##0.00", CultureInfo.InvariantCulture).Trim();
                    venta[4] = dataRow.getRRBIGIVA().ToString("##0.00", CultureInfo.InvariantCulture).Trim();
                    venta[5] = dataRow.getRRMONTOIVA().ToString("##0.00", CultureInfo.InvariantCulture).Trim();
                    venta[6] = dataRow.getRRMONIVABC().ToString("##0.00", CultureInfo.InvariantCulture).Trim();
                    venta[7] = dataRow.getRRCRETIVABC().ToString().Trim();
                    venta[8] = dataRow.getRRMRETIVABC().ToString("##0.00", CultureInfo.InvariantCulture).Trim();
                    venta[9] = dataRow.getRRMONIVASER().ToString("##0.00", CultureInfo.InvariantCulture).Trim();
                    venta[10] = dataRow.getRRCRETIVASER().ToString().Trim();
                    venta[11] = dataRow.getRRMRETIVASER().ToString("##0.00", CultureInfo.InvariantCulture).Trim();

                    // A new container is used for each client. The inner read gets the same
                    // company and dates but not bSoloSRI or rows, so it is not limited by them.
                    RetRepDataBaseContainer rectRepInContainer = new RetRepDataBaseContainer(dataBaseAccess);
                    rectRepInContainer.readClientesAirGrouped(sCodEmpresa, venta[0], venta[1], fechaIni, fechaFin);
                    // Sized from the inner Count; j advances once per inner row to fill it.
                    String[][] ventaInterna = new String[rectRepInContainer.Count][];
                    int j = 0;
                    foreach (RetRepDataBase dataRowIn in rectRepInContainer)
                    {
                        String[] venAire = new String[4];
                        venAire[0] = dataRowIn.getRRCONCRETIR().Trim();
                        venAire[1] = dataRowIn.getRRRENTABI().ToString("##0.00", CultureInfo.InvariantCulture).Trim();
                        venAire[2] = dataRowIn.getRRRENTAPOR().ToString().Trim();
                        venAire[3] = dataRowIn.getRRRENTAMON().ToString("##0.00", CultureInfo.InvariantCulture).Trim();
                        ventaInterna[j++] = venAire;
                    }
                    // The pair order [summary, lines] is what callers index by, so adding or
                    // reordering elements changes the result shape.
                    ArrayList registro = new ArrayList();
                    registro.Add(venta);
                    registro.Add(ventaInterna);
                    registros.Add(registro);
                }
                return registros;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Flat list of sales void rows from readAnulacionesVentasByFilter, 10 columns each, with
        /// three date columns formatted by DateUtil.
        /// </summary>
        public String[][] getAnulacionesVentasByFilter(String sCodEmpresa, DateTime fechaIni, DateTime fechaFin, Boolean bSoloSRI, int rows)
        {
            try
            {
                FacVenAnuDataBaseContainer facVenAnuContainer = new FacVenAnuDataBaseContainer(dataBaseAccess);
                facVenAnuContainer.readAnulacionesVentasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);

                // An empty query yields a zero-length array, as in the other flat reports.
                String[][] sRetorno = new String[facVenAnuContainer.Count][];
                int i = 0;
                foreach (FacVenAnuDataBase dataRow in facVenAnuContainer)
                {
                    String[] registro = new String[10];
                    registro[0] = dataRow.getEMIBCOD();
                    registro[1] = dataRow.getFVASER();
                    registro[2] = dataRow.getFVANRO();
                    registro[3] = DateUtil.getDateRepresentation(dataRow.getFVAFECHA(), BaseController.INPUT_DATE_FORMAT);
                    registro[4] = dataRow.getFVACODTC();
                    registro[5] = dataRow.getFVAESTNRO();
                    registro[6] = dataRow.getFVAPENRO();
                    registro[7] = dataRow.getFVAAUT();
                    registro[8] = DateUtil.getDateRepresentation(dataRow.getFVAFECHAANULAC(), BaseController.INPUT_DATE_FORMAT);
                    registro[9] = DateUtil.getDateRepresentation(dataRow.getFVAFECHAENVSRI(), BaseController.INPUT_DATE_FORMAT);
                    sRetorno[i] = registro;
                    i++;
                }
                return sRetorno;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Folds the grouped void rows into ranges of document numbers. A range continues while
        /// type code, establishment, point of issue, authorization and void date all stay the same
        /// and each number is at most one more than the last one. Output rows are {type,
        /// establishment, point, authorization, date, from, to}. The result depends on
        /// readAnulacionesGrouped returning rows already sorted so that related numbers are
        /// adjacent.
        /// </summary>
        public String[][] getAnulacionesVentasGroupByFilter(String sCodEmpresa, DateTime fechaIni, DateTime fechaFin, Boolean bSoloSRI, int rows)
        {
            try
            {
                FacVenAnuDataBaseContainer facVenAnuContainer = new FacVenAnuDataBaseContainer(dataBaseAccess);
                facVenAnuContainer.readAnulacionesGrouped(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);

                ArrayList registro = new ArrayList();
                String codTipoAnulacion = "";
                String serieEstablecimiento = "";
                String serieAgencia = "";
                String numeroAutorizacion = "";
                String fechaAnulacion = "";
                // int.MinValue is used as a marker that no range is open yet; hasta is the value
                // tested below.
                int desde = int.MinValue;
                int hasta = int.MinValue;
                foreach (FacVenAnuDataBase dataRow in facVenAnuContainer)
                {
                    String codTipoAnulacion2 = dataRow.getFVACODTC();
                    String serieEstablecimiento2 = dataRow.getFVAESTNRO();
                    String serieAgencia2 = dataRow.getFVAPENRO();
                    String numeroAutorizacion2 = dataRow.getFVAAUT();
                    String fechaAnulacion2 = DateUtil.getDateRepresentation(dataRow.getFVAFECHAANULAC(), BaseController.INPUT_DATE_FORMAT);
                    // The void number is read as text and parsed. A non-numeric value throws
                    // FormatException, which the general catch wraps.
                    int numero = Int32.Parse(dataRow.getFVANRO());

                    // The first row opens the first range with itself as both ends, so the check
                    // below finds a match and no empty range is emitted.
                    if (hasta == int.MinValue)
                    {
                        desde = numero;
                        hasta = numero;
                        codTipoAnulacion = codTipoAnulacion2;
                        serieEstablecimiento = serieEstablecimiento2;
                        serieAgencia = serieAgencia2;
                        numeroAutorizacion = numeroAutorizacion2;
                        fechaAnulacion = fechaAnulacion2;
                    }

                    // Example with equal keys and numbers 5, 6, 7, 9: 5 opens the range; 6 and 7
                    // differ from hasta by 1 and extend it; 9 differs by 2, so {.., "5", "7"} is
                    // emitted and 9 starts a new range, later flushed as {.., "9", "9"}. A change
                    // in any key field also closes the range, even if the numbers are consecutive.
                    if (!(codTipoAnulacion2.Equals(codTipoAnulacion) &&
                        serieEstablecimiento2.Equals(serieEstablecimiento) &&
                        serieAgencia2.Equals(serieAgencia) &&
                        numeroAutorizacion2.Equals(numeroAutorizacion) &&
                        fechaAnulacion2.Equals(fechaAnulacion) &&
                        numero - hasta <= 1))
                    {                        
                        // The closed range is emitted with the previous row's key values before
                        // they are overwritten just below.
                        registro.Add(
                            new string[] { 
                                codTipoAnulacion, 
                                serieEstablecimiento, 
                                serieAgencia, 
                                numeroAutorizacion,
                                fechaAnulacion, 
                                desde.ToString(), 
                                hasta.ToString() 
                            });

                        // The new range takes its keys from the current row; these are the same
                        // values held in the *2 locals above.
                        codTipoAnulacion = dataRow.getFVACODTC();
                        serieEstablecimiento = dataRow.getFVAESTNRO();
                        serieAgencia = dataRow.getFVAPENRO();
                        numeroAutorizacion = dataRow.getFVAAUT();
                        fechaAnulacion = DateUtil.getDateRepresentation(dataRow.getFVAFECHAANULAC(), BaseController.INPUT_DATE_FORMAT);
                        desde = numero;
                    }
                    // Runs for every row, so it either extends the open range or sets the end of
                    // the range just started.
                    hasta = numero;
                }
                // Flushes the last open range. With no rows both bounds remain int.MinValue and
                // nothing is added, so the result is an empty array.
                if (hasta > int.MinValue && desde > int.MinValue)
                    registro.Add(
                            new string[] { 
                                                codTipoAnulacion, 
                                                serieEstablecimiento, 
                                                serieAgencia,
                                                numeroAutorizacion,
                                                fechaAnulacion, 
                                                desde.ToString(), 
                                                hasta.ToString() 
                                        });
                // ToArray with typeof(String[]) gives a real String[] per element, which makes the
                // cast to String[][] valid.
                String[][] sRetorno = (String[][]) registro.ToArray(typeof(String[]));
                return sRetorno;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Looks up the representative by company and id and maps the stored id type "D" to "C" and
        /// "P" to "P". A missing row or any other type throws an Exception with the message
        /// "EMATIPDNI". Because that throw happens inside the try, the general catch rewraps it,
        /// and callers always receive an OrathorException.
        /// </summary>
        public String getTipoIdRepresentanteLegal(String sCodEmpresa, String sIdRepresentante)
        {
            try
            {
                String sRetorno = String.Empty;
                EmApoDataBase emApoDataRow = new EmApoDataBase(base.dataBaseAccess);
                emApoDataRow.setEMIBCOD(sCodEmpresa);
                emApoDataRow.setEMADNI(sIdRepresentante);
                if (emApoDataRow.read())
                {
                    String sTipoDni = emApoDataRow.getEMATIPDNI();
                    switch (sTipoDni)
                    {
                        case "D":
                            sRetorno = "C";
                            break;
                        case "P":
                            sRetorno = "P";
                            break;
                        default:
                            throw new Exception("EMATIPDNI");
                    }
                }
                else
                {
                    throw new Exception("EMATIPDNI");
                }
                return sRetorno;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #region Marcar Registros Del Sri

        /// <summary>
        /// Marks as reported every purchase and sales row and every sales void that the report
        /// methods would return for these filters. The three reads pass -1 instead of a caller row
        /// count and run before the try, so an error while reading is not wrapped in
        /// OrathorException and happens before any transaction is begun.
        /// </summary>
        public void writeDeclaracionesSriProcesadas(String sCodEmpresa, DateTime fechaIni, DateTime fechaFin, Boolean bSoloSRI)
        {
            RetSopDataBaseContainer rectSopContainer = new RetSopDataBaseContainer(dataBaseAccess);
            rectSopContainer.readComprasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, -1);

            RetRepDataBaseContainer ventasContainer = new RetRepDataBaseContainer(dataBaseAccess);
            ventasContainer.readVentasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, -1);

            FacVenAnuDataBaseContainer anulacionesContainer = new FacVenAnuDataBaseContainer(dataBaseAccess);
            anulacionesContainer.readAnulacionesVentasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, -1);

            try
            {
                // When the caller owns the transaction, this method neither begins nor commits it,
                // so all updates below join the caller's unit of work.
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.beginTransaction();
                }

                foreach (RetSopDataBase dataRow in rectSopContainer)
                {
                    // Purchase and sales rows are flagged with "X" in their inform field; voids
                    // instead get a send date below.
                    dataRow.setRCINFORMARSRI("X");
                    dataRow.update();
                }

                foreach (RetRepDataBase dataRow in ventasContainer)
                {
                    dataRow.setRRINFORMARSRI("X");
                    dataRow.update();
                }

                foreach (FacVenAnuDataBase dataRow in anulacionesContainer)
                {
                    // DateTime.Now is read once per row, so voids marked in the same run can carry
                    // slightly different local timestamps.
                    dataRow.setFVAFECHAENVSRI(DateTime.Now);
                    dataRow.update();
                }

                if (!commonAttributes.IsUserHandledTransaction)
                {

                    // Commits only a transaction this method began. Updates made under a
                    // caller-owned transaction stay uncommitted until the caller commits.
                    dataBaseAccess.commitTransaction();
                }
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                // rollbackTransaction is called in both catch branches without checking
                // IsUserHandledTransaction, so a transaction owned by the caller is rolled back as
                // well.
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Marks a single purchase withholding row, found by company, order number and date, with
        /// "X". If read finds no row, nothing is written and no error is raised. There is no
        /// transaction handling or exception wrapping here, so failures from read or update reach
        /// the caller as thrown.
        /// </summary>
        public void updateDeclaracionesSriX(String sCodEmpresa, int iNumero, DateTime fecha)
        {
            RetSopDataBase dataRow = new RetSopDataBase(dataBaseAccess);
            dataRow.setEMIBCOD(sCodEmpresa);
            dataRow.setRCORDEN(iNumero);
            dataRow.setRCFEC(fecha);
            if (dataRow.read())
            {
                dataRow.setRCINFORMARSRI("X");
                dataRow.update();
            }
        }

        #endregion

        #endregion
    }
}
