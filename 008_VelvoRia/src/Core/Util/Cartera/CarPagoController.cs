/*
 * Moves supplier payment records (CarPago) between business objects and their CarPagoDataBase
 * persistence rows, and links them to payment documents (DocCp). Lookups either fill the key
 * fields of one CarPagoDataBase or query a CarPagoDataBaseContainer, then turn the rows into
 * CarPago objects through objectDataBaseToObject or into string matrices for display grids. Writes
 * convert back through objectToObjectDataBase, and most of them begin, commit or roll back a
 * transaction on dataBaseAccess only when commonAttributes.IsUserHandledTransaction is false;
 * otherwise the caller owns it. The DocCp methods number documents after the company's highest DCP
 * counter, write DocCp rows, stamp each payment with that company and counter, and finally store
 * the last counter on the company row. Methods with try blocks rethrow failures wrapped in
 * OrathorException, rolling back first when they own the transaction.
 */
using System;
using System.Collections;
using VelvoRia.Core;
using VelvoRia.Core.Cartera.Pagos;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Cartera;
using VelvoRia.Persistence.Cartera.Pagos;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Utils;
using DateUtil=VelvoRia.Utils.DateUtil;

namespace VelvoRia.Core.Util.Cartera
{
    /// <summary>
    /// Descripci n resumida de CarPagoController.
    /// </summary>    
    class CarPagoController : BaseController
    {
        /// <summary>
        /// Constructor de la Clase
        /// </summary>
        public CarPagoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) :
            base(dataBaseAccess, commonAtributes)
        {
        }

        #region Metodos CRUD

        /// <summary>
        /// Crear un <c>Cartera.Pagos.CarPago</c>.
        /// </summary>
        public CarPago createCarPago()
        {
            // Returns a new CarPago without touching the database; its fields hold whatever the
            // CarPago constructor gives them.
            return new CarPago();
        }
        /// <summary>
        /// Like createCarPago but for the collection type that actualizarCarPagoDocCp and
        /// updateDocCPFromCarPagoContainer iterate; no database access.
        /// </summary>
        public CarPagoContainer createCarPagoContainer()
        {
            return new CarPagoContainer();
        }
        /// <summary>
        /// Comprobar existencia del <c>Cartera.Pagos.CarPago</c>.
        /// </summary>
        public bool existsCarPago(string eMIBCOD, int cPPRO, string cPFACNRO, DateTime cPFACFEC, 
             int cPREC)
        {
            try
            {
                // The five arguments are the only fields set on the row before exists() runs, so
                // they act as its lookup key: company, supplier code, invoice number, invoice date
                // and receipt number.
                CarPagoDataBase carPagoDataBase = new CarPagoDataBase(dataBaseAccess);

                carPagoDataBase.setEMIBCOD(eMIBCOD);
                carPagoDataBase.setCPPRO(cPPRO);
                carPagoDataBase.setCPFACNRO(cPFACNRO);
                carPagoDataBase.setCPFACFEC(cPFACFEC);
                carPagoDataBase.setCPREC(cPREC);
                return carPagoDataBase.exists();

            }
            catch (PersistenceException e)
            {
                // PersistenceException and every other exception are wrapped the same way, so
                // callers see only OrathorException, with the original kept as the inner exception
                // and its message reused.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Leer un objeto <c>Cartera.Pagos.CarPago</c>.
        /// </summary>
        public CarPago readCarPago(string eMIBCOD, int cPPRO, string cPFACNRO, DateTime cPFACFEC, 
             long cPREC)
        {
            try
            {
                CarPagoDataBase carPagoDataBase = new CarPagoDataBase(dataBaseAccess);

                carPagoDataBase.setEMIBCOD(eMIBCOD);
                carPagoDataBase.setCPPRO(cPPRO);
                carPagoDataBase.setCPFACNRO(cPFACNRO);
                carPagoDataBase.setCPFACFEC(cPFACFEC);
                // The receipt number is a long here, while existsCarPago and deleteCarPago take it
                // as an int.
                carPagoDataBase.setCPREC(cPREC);
                // When read() finds no row, the method returns null rather than throwing, and
                // callers such as updateDocCPFromCarPagoContainer and actualizarCarPagoDocCp test
                // for null.
                if (!carPagoDataBase.read())
                {
					return null;
                }
				
                CarPago carPago = objectDataBaseToObject(carPagoDataBase);				
                return carPago;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same as readCarPago, except that the fifth key is the grouped receipt number CPRECAGRU
        /// instead of CPREC and the lookup runs through readByAgru(); it returns null when no row
        /// matches.
        /// </summary>
        public CarPago readCarPagoAgru(string eMIBCOD, int cPPRO,
            string cPFACNRO, DateTime cPFACFEC, long cPRECAGRU)
        {
            try
            {
                CarPagoDataBase carPagoDataBase = new CarPagoDataBase(dataBaseAccess);

                carPagoDataBase.setEMIBCOD(eMIBCOD);
                carPagoDataBase.setCPPRO(cPPRO);
                carPagoDataBase.setCPFACNRO(cPFACNRO);
                carPagoDataBase.setCPFACFEC(cPFACFEC);
                carPagoDataBase.setCPRECAGRU(cPRECAGRU);
                if (!carPagoDataBase.readByAgru())
                {
                    return null;
                }

                CarPago carPago = objectDataBaseToObject(carPagoDataBase);
                return carPago;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Tradicional busqueda por Descripcion rapida m s m?as...
        /// </summary>
        public string[][] getCarPagoByDesc(string searchText, int rows)
        {
            try
            {
                CarPagoDataBaseContainer carPagoDataBaseContainer = new CarPagoDataBaseContainer(dataBaseAccess);
                // searchText and rows go straight to readByDesc; which rows match, and how many,
                // is decided there.
                carPagoDataBaseContainer.readByDesc(searchText, rows);

                // The matrix is sized from the container's Count, so a search with no matches
                // returns a zero-length array, not null.
                string[][] matriz = new string[carPagoDataBaseContainer.Count][];
                int i = 0;
                foreach (CarPagoDataBase carPagoDataBase in carPagoDataBaseContainer)
                {
                    // Each row has 32 columns in the same field order as objectToObjectDataBase,
                    // from the company code at index 0 to the transfer number at index 31.
                    var linea = new string[32];
                    linea[0] = carPagoDataBase.getEMIBCOD();
                    linea[1] = carPagoDataBase.getCPPRO().ToString();
                    linea[2] = carPagoDataBase.getCPFACNRO();
                    // Dates and numbers here use plain ToString(), so their text follows the
                    // current culture and dates keep their time part.
                    linea[3] = carPagoDataBase.getCPFACFEC().ToString();
                    linea[4] = carPagoDataBase.getCPREC().ToString();
                    linea[5] = carPagoDataBase.getCPTIP();
                    linea[6] = carPagoDataBase.getCPFVTO().ToString();
                    linea[7] = carPagoDataBase.getCPIMP().ToString();
                    linea[8] = carPagoDataBase.getCPFECACEP().ToString();
                    linea[9] = carPagoDataBase.getCPDOM();
                    linea[10] = carPagoDataBase.getCPCTAORI();
                    linea[11] = carPagoDataBase.getCPBLOQUEO();
                    linea[12] = carPagoDataBase.getCPFECPAG().ToString();
                    linea[13] = carPagoDataBase.getCPRECAGRU().ToString();
                    linea[14] = carPagoDataBase.getCPOBRCOD();
                    linea[15] = carPagoDataBase.getCPRETEN();
                    linea[16] = carPagoDataBase.getCPEJE();
                    linea[17] = carPagoDataBase.getCPASI().ToString();
                    linea[18] = carPagoDataBase.getCPMOV().ToString();
                    linea[19] = carPagoDataBase.getCPEJEACEP();
                    linea[20] = carPagoDataBase.getCPCTAACEP();
                    linea[21] = carPagoDataBase.getCPBANPRO();
                    linea[22] = carPagoDataBase.getCPAGEPRO();
                    linea[23] = carPagoDataBase.getCPDCPRO();
                    linea[24] = carPagoDataBase.getCPCTAPRO();
                    linea[25] = carPagoDataBase.getCPFACEMP();
                    linea[26] = carPagoDataBase.getCPFACORD().ToString();
                    linea[27] = carPagoDataBase.getCPFACFECI().ToString();
                    linea[28] = carPagoDataBase.getCPNROTAL();
                    linea[29] = carPagoDataBase.getCPEMPDCP();
                    linea[30] = carPagoDataBase.getCPNRODCP().ToString();
                    linea[31] = carPagoDataBase.getCPNROTRA().ToString();
                    matriz[i] = linea;
                    i++;
                }
                return matriz;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Metodo updateCarPago
        /// </summary>
        public void updateCarPago(CarPago carPago)
        {
            try
            {
                // When IsUserHandledTransaction is true the caller has opened the transaction, and
                // this method neither begins, commits nor rolls back; a failure is wrapped and the
                // rollback decision stays with the caller.
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.beginTransaction();
                }

                // The conversion and UPDATE sit in a separate method so the same work can run
                // inside a transaction opened elsewhere, as the second actualizarCarPagoDocCp
                // overload does.
                updateCarPagoInternal(carPago);

                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.commitTransaction();
                }
            }
            catch (PersistenceException e)
            {
                // Rolling back before wrapping ensures a transaction this method opened is not
                // left open after a failure.
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Interno Metodo updateCarPago
        /// </summary>
        public void updateCarPagoInternal(CarPago carPago)
        {
            // Does no transaction handling and no exception wrapping, so the caller supplies both;
            // all 32 fields of carPago are copied into the row before update().
            CarPagoDataBase carPagoDataBase = objectToObjectDataBase(carPago);
            carPagoDataBase.update();
        }

        /// <summary>
        /// Metodo writeCarPago
        /// </summary>
        public void writeCarPago(CarPago carPago)
        {
            try
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.beginTransaction();
                }

                // The full row built from carPago goes to write(); any error it raises rolls back
                // a transaction opened here and is rethrown wrapped.
                CarPagoDataBase carPagoDataBase = objectToObjectDataBase(carPago);
                carPagoDataBase.write();

                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.commitTransaction();
                }
            }
            catch (PersistenceException e)
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Metodo deleteCarPago
        /// </summary>
        public void deleteCarPago(string eMIBCOD, int cPPRO, string cPFACNRO, DateTime cPFACFEC, 
             int cPREC)
        {
            try
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.beginTransaction();
                }
				
                // A fresh row with only the five key fields set is enough for delete(); no prior
                // read is done.
                CarPagoDataBase carPagoDataBase = new CarPagoDataBase(dataBaseAccess);
                
                carPagoDataBase.setEMIBCOD(eMIBCOD);
                carPagoDataBase.setCPPRO(cPPRO);
                carPagoDataBase.setCPFACNRO(cPFACNRO);
                carPagoDataBase.setCPFACFEC(cPFACFEC);
                carPagoDataBase.setCPREC(cPREC);
                // The receipt number arrives as an int, like existsCarPago, unlike the long taken
                // by readCarPago.
                carPagoDataBase.delete();

                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.commitTransaction();
                }
            }
            catch (PersistenceException e)
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Crear un objeto de negocio.
        /// </summary>
        private CarPago objectDataBaseToObject(CarPagoDataBase carPagoDataBase)
        {
            // Copies all 32 columns from the persistence row into the business object under its
            // own setter names, for example CPREC to NroRecibo and CPRECAGRU to ReciboAgrupado;
            // objectToObjectDataBase does the reverse mapping field for field.
            CarPago carPago = new CarPago();            
            carPago.setEMIBCOD(carPagoDataBase.getEMIBCOD());
            carPago.setCodProv(carPagoDataBase.getCPPRO());
            carPago.setFacturaNro(carPagoDataBase.getCPFACNRO());
            carPago.setFacturaFecha(carPagoDataBase.getCPFACFEC());
            carPago.setNroRecibo(carPagoDataBase.getCPREC());
            carPago.setTipo(carPagoDataBase.getCPTIP());
            carPago.setFechaVto(carPagoDataBase.getCPFVTO());
            carPago.setImporte(carPagoDataBase.getCPIMP());
            carPago.setFechaAcept(carPagoDataBase.getCPFECACEP());
            carPago.setDomiciliacion(carPagoDataBase.getCPDOM());
            carPago.setCtaOrigen(carPagoDataBase.getCPCTAORI());
            carPago.setBloqueo(carPagoDataBase.getCPBLOQUEO());
            carPago.setFechaPago(carPagoDataBase.getCPFECPAG());
            carPago.setReciboAgrupado(carPagoDataBase.getCPRECAGRU());
            carPago.setCodObra(carPagoDataBase.getCPOBRCOD());
            carPago.setRetencion(carPagoDataBase.getCPRETEN());
            carPago.setEjercicio(carPagoDataBase.getCPEJE());
            carPago.setNroAsiento(carPagoDataBase.getCPASI());
            carPago.setNroMovimiento(carPagoDataBase.getCPMOV());
            carPago.setEjercicioAcept(carPagoDataBase.getCPEJEACEP());
            carPago.setCtaAcept(carPagoDataBase.getCPCTAACEP());
            carPago.setBancoAceptProv(carPagoDataBase.getCPBANPRO());
            carPago.setAgenciaAceptProv(carPagoDataBase.getCPAGEPRO());
            carPago.setDCAceptProv(carPagoDataBase.getCPDCPRO());
            carPago.setCtaAceptProv(carPagoDataBase.getCPCTAPRO());
            carPago.setEmpresaFactura(carPagoDataBase.getCPFACEMP());
            carPago.setOrdenFactura(carPagoDataBase.getCPFACORD());
            carPago.setFechaFactura(carPagoDataBase.getCPFACFECI());
            carPago.setNroTalon(carPagoDataBase.getCPNROTAL());
            carPago.setClaveEmpresaDCP(carPagoDataBase.getCPEMPDCP());
            carPago.setClaveNroFicheroDCP(carPagoDataBase.getCPNRODCP());
            carPago.setNroTransferencia(carPagoDataBase.getCPNROTRA());
            
            return carPago;
        }



        /// <summary>
        /// Crear objeto de persistencia.
        /// </summary>
        private CarPagoDataBase objectToObjectDataBase(CarPago carPago)
        {
            // The row is bound to this controller's dataBaseAccess, so a later update() or write()
            // on it runs inside whatever transaction is open there.
            CarPagoDataBase carPagoDataBase= new CarPagoDataBase(dataBaseAccess);
            
            carPagoDataBase.setEMIBCOD(carPago.getEMIBCOD());
            carPagoDataBase.setCPPRO(carPago.getCodProv());
            carPagoDataBase.setCPFACNRO(carPago.getFacturaNro());
            carPagoDataBase.setCPFACFEC(carPago.getFacturaFecha());
            carPagoDataBase.setCPREC(carPago.getNroRecibo());
            carPagoDataBase.setCPTIP(carPago.getTipo());
            carPagoDataBase.setCPFVTO(carPago.getFechaVto());
            carPagoDataBase.setCPIMP(carPago.getImporte());
            carPagoDataBase.setCPFECACEP(carPago.getFechaAcept());
            carPagoDataBase.setCPDOM(carPago.getDomiciliacion());
            carPagoDataBase.setCPCTAORI(carPago.getCtaOrigen());
            carPagoDataBase.setCPBLOQUEO(carPago.getBloqueo());
            carPagoDataBase.setCPFECPAG(carPago.getFechaPago());
            carPagoDataBase.setCPRECAGRU(carPago.getReciboAgrupado());
            carPagoDataBase.setCPOBRCOD(carPago.getCodObra());
            carPagoDataBase.setCPRETEN(carPago.getRetencion());
            carPagoDataBase.setCPEJE(carPago.getEjercicio());
            carPagoDataBase.setCPASI(carPago.getNroAsiento());
            carPagoDataBase.setCPMOV(carPago.getNroMovimiento());
            carPagoDataBase.setCPEJEACEP(carPago.getEjercicioAcept());
            carPagoDataBase.setCPCTAACEP(carPago.getCtaAcept());
            carPagoDataBase.setCPBANPRO(carPago.getBancoAceptProv());
            carPagoDataBase.setCPAGEPRO(carPago.getAgenciaAceptProv());
            carPagoDataBase.setCPDCPRO(carPago.getDCAceptProv());
            carPagoDataBase.setCPCTAPRO(carPago.getCtaAceptProv());
            carPagoDataBase.setCPFACEMP(carPago.getEmpresaFactura());
            carPagoDataBase.setCPFACORD(carPago.getOrdenFactura());
            carPagoDataBase.setCPFACFECI(carPago.getFechaFactura());
            carPagoDataBase.setCPNROTAL(carPago.getNroTalon());
            carPagoDataBase.setCPEMPDCP(carPago.getClaveEmpresaDCP());
            carPagoDataBase.setCPNRODCP(carPago.getClaveNroFicheroDCP());
            carPagoDataBase.setCPNROTRA(carPago.getNroTransferencia());

            return carPagoDataBase;
        }


        /// <summary>
        /// Consulta por Empresa,Tipo y pagado/impagado en Gestion
        /// </summary>
        public string[][] getCarPagoByFilter(string sCodeEmpresa, string sTipo, DateTime dtDesde,
            DateTime dtHasta)
        {
            try
            {
                CarPagoDataBaseContainer carPagoDataBaseContainer = new CarPagoDataBaseContainer(dataBaseAccess);
                // The company, type and date range go straight to readByFilter, which decides
                // which payments match.
                carPagoDataBaseContainer.readByFilter(sCodeEmpresa, sTipo, dtDesde, dtHasta);

                string[][] matriz = new string[carPagoDataBaseContainer.Count][];
                int i = 0;

                // One ReProDataBase is reused for all rows; only its PRRCOD key is reset before
                // each read().
                ReProDataBase reProDataBase = new ReProDataBase(dataBaseAccess);
                foreach (CarPagoDataBase carPagoDataBase in carPagoDataBaseContainer)
                {
                    // Eight columns: 0 supplier name, 1 company, 2 supplier code, 3 invoice
                    // number, 4 invoice date, 5 receipt, 6 due date, 7 amount.
                    var linea = new string[8];
                    reProDataBase.setPRRCOD(carPagoDataBase.getCPPRO());
                    // A supplier that is not found gets the fixed fallback text, so column 0 never
                    // carries the previous row's name.
                    if (reProDataBase.read())
                    {
                        linea[0] = reProDataBase.getNombreCompleto();
                    }
                    else
                    {
                        linea[0] = "Proveedor Inexistente !!!!";
                    }
                    linea[1] = carPagoDataBase.getEMIBCOD();
                    linea[2] = carPagoDataBase.getCPPRO().ToString();
                    linea[3] = carPagoDataBase.getCPFACNRO();
                    // ToShortDateString drops the time and formats the date with the current
                    // culture's short date pattern.
                    linea[4] = carPagoDataBase.getCPFACFEC().ToShortDateString();
                    linea[5] = carPagoDataBase.getCPREC().ToString();
                    linea[6] = carPagoDataBase.getCPFVTO().ToShortDateString();
                    // The pattern "###,###.00" groups thousands and always shows two decimals but
                    // requires no integer digit, so 1234.5 becomes "1,234.50" and 0.5 becomes
                    // ".50", with separators taken from the current culture.
                    linea[7] = carPagoDataBase.getCPIMP().ToString("###,###.00");
                    
                    matriz[i] = linea;
                    i++;
                }
                return matriz;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lists a company's payments that carry DCP file number iNroDcp through
        /// readNroDCPByFilter; the row layout matches getCarPagoByFilter except that column 0 is
        /// never filled and stays null.
        /// </summary>
        public string[][] getCarPagoNroDCPByFilter(string sCodeEmpresa,
            long iNroDcp)
        {
            try
            {
                CarPagoDataBaseContainer carPagoDataBaseContainer = new CarPagoDataBaseContainer(dataBaseAccess);
                carPagoDataBaseContainer.readNroDCPByFilter(sCodeEmpresa, iNroDcp);

                string[][] matriz = new string[carPagoDataBaseContainer.Count][];
                int i = 0;
                new ReProDataBase(dataBaseAccess);
                foreach (CarPagoDataBase carPagoDataBase in carPagoDataBaseContainer)
                {
                    var linea = new string[8];
                    // Columns 1 to 7 are filled exactly as in getCarPagoByFilter.
                    linea[1] = carPagoDataBase.getEMIBCOD();
                    linea[2] = carPagoDataBase.getCPPRO().ToString();
                    linea[3] = carPagoDataBase.getCPFACNRO();
                    linea[4] = carPagoDataBase.getCPFACFEC().ToShortDateString();
                    linea[5] = carPagoDataBase.getCPREC().ToString();
                    linea[6] = carPagoDataBase.getCPFVTO().ToShortDateString();
                    linea[7] = carPagoDataBase.getCPIMP().ToString("###,###.00");

                    matriz[i] = linea;
                    i++;
                }
                return matriz;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same row layout as getCarPagoNroDCPByFilter, with column 0 left null, but the rows come
        /// from readNroAGRUByFilter, to which iNroDcp is passed as the number to match.
        /// </summary>
        public string[][] getCarPagoNroAGRUByFilter(string sCodeEmpresa,
            long iNroDcp)
        {
            try
            {
                CarPagoDataBaseContainer carPagoDataBaseContainer = new CarPagoDataBaseContainer(dataBaseAccess);
                carPagoDataBaseContainer.readNroAGRUByFilter(sCodeEmpresa, iNroDcp);

                string[][] matriz = new string[carPagoDataBaseContainer.Count][];
                int i = 0;
                new ReProDataBase(dataBaseAccess);
                foreach (CarPagoDataBase carPagoDataBase in carPagoDataBaseContainer)
                {
                    var linea = new string[8];
                    linea[1] = carPagoDataBase.getEMIBCOD();
                    linea[2] = carPagoDataBase.getCPPRO().ToString();
                    linea[3] = carPagoDataBase.getCPFACNRO();
                    linea[4] = carPagoDataBase.getCPFACFEC().ToShortDateString();
                    linea[5] = carPagoDataBase.getCPREC().ToString();
                    linea[6] = carPagoDataBase.getCPFVTO().ToShortDateString();
                    linea[7] = carPagoDataBase.getCPIMP().ToString("###,###.00");

                    matriz[i] = linea;
                    i++;
                }
                return matriz;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Consulta por Empresa,Tipo y pagado/impagado en Gestion
        /// </summary>
        public string[][] getCarPagoLastWorksByFilter(string sCodeEmpresa,
            string sTipo, DateTime dtDesde, DateTime dtHasta)
        {
            try
            {
                CarPagoDataBaseContainer carPagoDataBaseContainer = new CarPagoDataBaseContainer(dataBaseAccess);
                // The rows come from readLastWorkDomiciliByFilter, which takes the same four
                // filter values as readByFilter.
                carPagoDataBaseContainer.readLastWorkDomiciliByFilter(sCodeEmpresa, sTipo, dtDesde, dtHasta);

                string[][] matriz = new string[carPagoDataBaseContainer.Count][];
                int i = 0;

                ReProDataBase reProDataBase = new ReProDataBase(dataBaseAccess);
                foreach (CarPagoDataBase carPagoDataBase in carPagoDataBaseContainer)
                {
                    // Nine columns: the eight of getCarPagoByFilter plus the domiciliation code
                    // CPDOM at index 8.
                    var linea = new string[9];
                    reProDataBase.setPRRCOD(carPagoDataBase.getCPPRO());
                    if (reProDataBase.read())
                    {
                        linea[0] = reProDataBase.getNombreCompleto();
                    }
                    else
                    {
                        linea[0] = "Proveedor Inexistente !!!!";
                    }
                    linea[1] = carPagoDataBase.getEMIBCOD();
                    linea[2] = carPagoDataBase.getCPPRO().ToString();
                    linea[3] = carPagoDataBase.getCPFACNRO();
                    linea[4] =carPagoDataBase.getCPFACFEC().ToShortDateString();
                    linea[5]= carPagoDataBase.getCPREC().ToString();
                    linea[6] = carPagoDataBase.getCPFVTO().ToShortDateString();
                    linea[7] = carPagoDataBase.getCPIMP().ToString("###,###.00");
                    linea[8] = carPagoDataBase.getCPDOM();
                    matriz[i] = linea;
                    i++;
                }
                return matriz;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Actualiza el CarPagoContainer y el DocCp.
        /// </summary>
        public bool actualizarCarPagoDocCp(string sCodEmpresa, CarPagoContainer carPagoContainer)
        {
            // The only value this method ever returns is true: the catch blocks set correcto to
            // false but then throw, and the missing-company path returns false directly.
            bool correcto = true;
            // If the container is empty, this stays -1, and -1 is what gets stored on the company
            // row.
            long iMaxContDoc = -1;

            try
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.beginTransaction();
                }
                // Each payment gets its own DocCp document and its own counter.
                foreach (CarPago carPago in carPagoContainer)
                {
                    DocCpDataBase docCpDataBase = new DocCpDataBase(dataBaseAccess);
                    docCpDataBase.setDCPEMP(sCodEmpresa);
                    // The company's highest DCP counter is read again on every pass, after the
                    // previous pass has written a DocCp row carrying the previous counter.
                    iMaxContDoc = docCpDataBase.getMaxDcpCont() + 1;

                    // The company and counter are set on the payment before conversion, so the
                    // UPDATE links the payment to the DocCp written below.
                    carPago.setClaveEmpresaDCP(sCodEmpresa);
                    carPago.setClaveNroFicheroDCP(iMaxContDoc);
                    CarPagoDataBase carPagoDataBase = objectToObjectDataBase(carPago);
                    carPagoDataBase.update();

                    DocCpDataBase docCpDataBaseNew = new DocCpDataBase(dataBaseAccess);
                    docCpDataBaseNew.setDCPEMP(sCodEmpresa);
                    // The counter is a long but DCPCONT takes an int, so the value is narrowed by
                    // a cast.
                    docCpDataBaseNew.setDCPCONT((int)iMaxContDoc);
                    // DCPNRO and DCPCTAREC are written as a single space and the type is fixed to
                    // "D"; due date, amount, domiciliation, origin account and obra code come from
                    // the payment, and the emission date is the current local time.
                    docCpDataBaseNew.setDCPNRO(" ");       
                    docCpDataBaseNew.setDCPTIP("D");
                    docCpDataBaseNew.setDCPFECVTO(carPago.getFechaVto());
                    docCpDataBaseNew.setDCPIMP(carPago.getImporte());
                    docCpDataBaseNew.setDCPDOM(carPago.getDomiciliacion());
                    docCpDataBaseNew.setDCPFECEMI(DateTime.Now);
                    docCpDataBaseNew.setDCPCTAORI(carPago.getCtaOrigen());
                    docCpDataBaseNew.setDCPCTAREC(" ");     
                    docCpDataBaseNew.setDCPOBRCOD(carPago.getCodObra());
                    docCpDataBaseNew.write();
                }

                // The company row is read only after all payments are processed; if it is missing,
                // a transaction opened here is rolled back and false is returned, while under a
                // user-handled transaction the payment and DocCp writes stay pending for the
                // caller.
                EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
                empresasDataBase.setEMIBCOD(sCodEmpresa);
                if (!empresasDataBase.read())
                {
                    if (!commonAttributes.IsUserHandledTransaction)
                    {
                        dataBaseAccess.rollbackTransaction();
                    }
                    return (false);
                }
                // EMCONPTCP receives the counter given to the last payment processed.
                empresasDataBase.setEMCONPTCP(iMaxContDoc);
                empresasDataBase.update();
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.commitTransaction();                    
                }
               
            }
            catch (PersistenceException e)
            {
                correcto = false;
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }

            catch (Exception e)
            {
                correcto = false;
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
            return (correcto);
        }

        /// <summary>
        /// Lee el carPago que se ha seleccionado para obtener su recibo y poder actualizar 
        /// sus datos del carPago con el docCp y tambi n actualizar el control de talones de la empresa.
        /// </summary>
        /// <returns>True si se actualiza correctamente / False si no se actualiza</returns>
        public bool actualizarCarPagoDocCp(DocCp doc, string empresa, int proveedor, string factura, DateTime fechaFactura, int recibo)
        {
            // exito becomes true only on the path that finds the payment and commits.
            bool exito = false;
            try
            {
                CarPago carPago = null;
                EmpresaOrathor empresaOrathor = null;

                // Unlike the other write methods, this overload always begins, commits or rolls
                // back a transaction through getInstance(), whatever IsUserHandledTransaction
                // says.
                getInstance().beginTransaction();

                // The int recibo widens to readCarPago's long receipt parameter; a missing payment
                // causes a rollback and a false result, not an exception.
                carPago = getInstance().readCarPago(empresa, proveedor, factura, fechaFactura, recibo);
                
                if (carPago != null)
                {
                    doc.setCuentaOrigen(carPago.getCtaOrigen());
                    // doc receives the payment's origin account before it is written, and its
                    // counter is read only after writeDocCpInternal, so any counter that call sets
                    // on doc reaches the payment.
                    getInstance().writeDocCpInternal(doc);
                    
                    carPago.setClaveNroFicheroDCP(doc.getContadorDoc());
                    carPago.setClaveEmpresaDCP(empresa);
                    // The internal update is used because the transaction is already open here;
                    // updateCarPago would begin and commit its own whenever
                    // IsUserHandledTransaction is false.
                    updateCarPagoInternal(carPago);
                    
                    empresaOrathor = getInstance().readEmpresaOrathor(empresa);
                    // A missing company does not stop the commit; only the update of its talon
                    // counter is skipped.
                    if (empresaOrathor != null)
                    {
                        empresaOrathor.ContTalonPagareCP = doc.getContadorDoc();
                        getInstance().updateEmpresaOrathorDocCP(empresaOrathor);
                    }

                    getInstance().commitTransaction();
                    exito= true;               
                }
                else
                {
                    getInstance().rollbackTransaction();
                }
            }
            catch (PersistenceException ex)
            {
                // The rollback goes through getInstance(), the same object that began the
                // transaction.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return exito;
        }

        /// <summary>
        /// Builds DocCp documents from payments grouped in carPagoByDateAndProv, whose keys have
        /// the form "supplier|dueDate|originAccount" and whose values are CarPagoContainer
        /// collections. With bAgrupar false, each key normally gets its own document; with bAgrupar
        /// true, one document covers all keys that share a supplier and due date. Payments are
        /// stamped with the company and document counter, document numbers count up from sNroPago,
        /// and the company's DCP counter is updated at the end.
        /// </summary>
        public bool updateDocCPFromCarPagoContainer(string sCodEmpresa,
            string sCodDom, string sNroPago, Hashtable carPagoByDateAndProv, string dcpTip,
            bool bAgrupar)
        {
            bool correcto = true;
            long iMaxContDoc = -1;

            // Holds only the keys processed so far, which is what esMismoVencimiento counts to
            // decide whether the current key starts a new supplier and due-date pair.
            var updCarPagoByDateAndProv = new SortedList(); //En el que se har a el update.
            // Collects every payment's grouped receipt number across all keys, zeros included, so
            // esReciboAgrupado can tell a first occurrence from a repeat.
            var alRecAgrupados = new ArrayList(); //Lista de Recibos Agrupados como control.

            // Copying into a SortedList fixes the processing order: keys are compared as strings
            // by the default comparer, so a key for supplier 10 sorts before one for supplier 9. A
            // non-string key or non-container value makes the casts above throw before the try
            // block, so that error is not wrapped.
            var carPagoByDateAndProvOrdenado = new SortedList();

            IDictionaryEnumerator enumerator = carPagoByDateAndProv.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string key = (string)enumerator.Key;
                var carPagoDataC = (CarPagoContainer)enumerator.Value;
                carPagoByDateAndProvOrdenado.Add(key, carPagoDataC);
            }

            try
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.beginTransaction();
                }

                //NroAT para talon
                var docCpDataBaseAux = new DocCpDataBase(dataBaseAccess);
                docCpDataBaseAux.setDCPEMP(sCodEmpresa); 
                // Documents are numbered after the company's current highest DCP counter, so the
                // first increment below gives that maximum plus one.
                iMaxContDoc = docCpDataBaseAux.getMaxDcpCont();

                // sNroPago must be an integer string; a FormatException here is caught, triggers
                // the rollback and is wrapped. It is the first document number and rises by one
                // after each DocCp written.
                var iNroPago = int.Parse(sNroPago);

                // This value is appended after "*" in the numbers of type "D" documents.
                int iCounterTalones = 1;

                var iteratorCarPagoContainer = carPagoByDateAndProvOrdenado.Keys.GetEnumerator();

                while (iteratorCarPagoContainer.MoveNext())
                {
                    string key = (string)iteratorCarPagoContainer.Current;

                    // Takes the grouped receipt of the last payment in this key's container, or 0
                    // when the container is empty; it decides where the due date comes from.
                    long lRecibo = getReciboAgrupado((CarPagoContainer)carPagoByDateAndProvOrdenado[key]);

                    int icodAct = int.Parse(key.Split('|')[0]);

                    DateTime dtCpVtoAct = DateUtil.MinValue;

                    // With a grouped receipt, the due date is read from the payment carrying that
                    // receipt number, looked up with invoice " " and DateTime.MinValue, and stays
                    // DateUtil.MinValue if none is found; without one, it is parsed from the
                    // second part of the key.
                    if (lRecibo != 0)
                    {
                        CarPago aux = readCarPago(sCodEmpresa, icodAct, " ", DateTime.MinValue, lRecibo);
                        if (aux != null)
                        {
                            dtCpVtoAct = aux.getFechaVto();
                        }
                    }
                    else
                    {
                        dtCpVtoAct = DateUtil.parseCompleteDate(key.Split('|')[1], 0);
                    }

                    // The third key part is the origin account that is written on the DocCp and
                    // used to derive the reception account.
                    string strCodOrigAct = key.Split('|')[2];

                    // The key is added before esMismoVencimiento runs, so the count made there
                    // includes the current key.
                    updCarPagoByDateAndProv.Add(key,
                        (CarPagoContainer)carPagoByDateAndProvOrdenado[key]);

                    // Non-grouped mode advances the counter for every key, though the inner loop
                    // may take the step back; grouped mode advances only when this is the first
                    // processed key with its supplier and due date, so keys "5|d1|A" and "5|d1|B"
                    // share one counter.
                    if (!bAgrupar)
                    {
                        iMaxContDoc++;
                    }
                    else
                    {
                        //Comprobar si existe otro CarPago por fecha y proveedor con
                        //recibo agrupado
                        if (!esMismoVencimiento(updCarPagoByDateAndProv, sCodEmpresa,
                            icodAct.ToString(), dtCpVtoAct))
                        {
                            iMaxContDoc++;                            
                        }
                    }

                    //Registro1(DCP) suma de carPagos con reciboagrupado
                    //Registro2(DCPRESUP) con header o lineas seg n los importes
                    //por fecha y proveedor.

                    //Registro1
                    decimal bdImporte = 0;

                    //En la manera de calcular el codigo de obra he asumido que:
                    //solo uno de un proveedor es el que tiene asociada la obra.
                    bool bCodObraCargada = false;
                    // Reset for each key: the first payment of the key whose obra code is neither
                    // empty nor a single space supplies it, otherwise " " is written.
                    string strCodObra = " ";
                    //Actualizar el ContDoc del CarPago con el docCp.
                    foreach (CarPago carPago in
                        (CarPagoContainer)carPagoByDateAndProvOrdenado[key])
                    {
                        // The receipt is added before the repeat test, so a nonzero grouped
                        // receipt counts as repeated from its second occurrence on, across all
                        // keys and within one key alike.
                        alRecAgrupados.Add(carPago.getReciboAgrupado());

                        //Sumar importes para el Doccp.
                        bdImporte += carPago.getImporte();
                        // On a first occurrence, or with receipt 0, a payment is stamped with the
                        // company and current counter. On a repeated grouped receipt in
                        // non-grouped mode, the counter step is undone once per repeat. Example:
                        // keys A and B each hold one payment with grouped receipt 5, and the
                        // maximum counter is 40. A goes to 41 and receipt 5's payment is stamped
                        // 41; B goes to 42, drops back to 41, and gets no DocCp of its own.
                        if (!esReciboAgrupado(alRecAgrupados, carPago.getReciboAgrupado()))
                        {
                            //YA NO SE ADTUALIZA EL IMPORTE DEL PAGO TOTAL
                            //Actualizar los carPago.                            
                            if (carPago.getReciboAgrupado() != 0)
                            {
                                // For a nonzero grouped receipt, the payment stamped is the one
                                // found under that receipt number, not the current payment, and
                                // its due date becomes this document's date; if none is found,
                                // nothing is stamped.
                                CarPago aux = readCarPago(sCodEmpresa, icodAct,
                                    " ", DateTime.MinValue, carPago.getReciboAgrupado());
                                if (aux != null)
                                {
                                    dtCpVtoAct = aux.getFechaVto();
                                    aux.setClaveEmpresaDCP(sCodEmpresa);
                                    aux.setClaveNroFicheroDCP(iMaxContDoc);

                                    var carPagoDataBaseAux = objectToObjectDataBase(aux);
                                    carPagoDataBaseAux.update();
                                }
                            }
                            else
                            {
                                // A payment without a grouped receipt is stamped itself and
                                // updated with all of its fields.
                                carPago.setClaveEmpresaDCP(sCodEmpresa);
                                carPago.setClaveNroFicheroDCP(iMaxContDoc);

                                CarPagoDataBase carPagoDataBase =
                                    objectToObjectDataBase(carPago);
                                carPagoDataBase.update();
                            }
                        }
                        //La Decremento si se esta agrupando y es el primer reciboagrupado
                        else if(!bAgrupar)
                        {
                            // Each repeat of an already seen grouped receipt takes back one
                            // counter step in non-grouped mode; grouped mode leaves the counter
                            // unchanged here.
                            iMaxContDoc--;
                        }
                        if (!bCodObraCargada)
                        {
                            //Obtenemos el codigo de obra del carPago seleccionado
                            string sCodigoObra = carPago.getCodObra();
                            if (sCodigoObra != string.Empty && sCodigoObra != " ")
                            {
                                bCodObraCargada = true;
                                strCodObra = sCodigoObra;
                            }
                        }
                    }

                    // Non-grouped mode writes one DocCp per key, except when the key's grouped
                    // receipt already occurs at least twice among the receipts collected so far;
                    // the document of the earlier occurrence covers it.
                    if (!bAgrupar)
                    {
                        //Comprobar recibos agrupados que restan al total para obtener 
                        //el total del pagare.
                        if (!esReciboAgrupado(alRecAgrupados, lRecibo))
                        {
                            //Obtiene el total restando los recibos agrupados que 
                            //formaban parte de cp agrupado.
                            IDictionaryEnumerator iteratorCarPagoByDateAndProv =
                                carPagoByDateAndProvOrdenado.GetEnumerator();

                            // Adds up the amounts of every payment, in all keys processed or not,
                            // whose grouped receipt equals lRecibo; a nonzero total replaces the
                            // key's own sum, so in the example above A's document carries the
                            // amounts of both A and B.
                            decimal sumaRecibosNoAgrupados = 0;

                            while (iteratorCarPagoByDateAndProv.MoveNext())
                            {
                                var strKeyAux = (string)
                                    iteratorCarPagoByDateAndProv.Key;

                                foreach (CarPago carPago in
                                    (CarPagoContainer)carPagoByDateAndProvOrdenado[strKeyAux])
                                {
                                    if (lRecibo != 0 &&
                                        lRecibo == carPago.getReciboAgrupado())
                                    {
                                        sumaRecibosNoAgrupados += carPago.getImporte();

                                    }
                                }
                            }
                            if (sumaRecibosNoAgrupados != 0)
                            {
                                bdImporte = sumaRecibosNoAgrupados;
                            }
                            DocCpDataBase docCpDataBaseNew = new DocCpDataBase(dataBaseAccess);
                            docCpDataBaseNew.setDCPEMP(sCodEmpresa);
                            docCpDataBaseNew.setDCPCONT((int) iMaxContDoc);
                            docCpDataBaseNew.setDCPNRO(" ");
                            docCpDataBaseNew.setDCPPRO(icodAct);
                            docCpDataBaseNew.setDCPTIP(dcpTip);
                            docCpDataBaseNew.setDCPFECVTO(dtCpVtoAct);
                            docCpDataBaseNew.setDCPIMP(bdImporte);
                            // The payment date gets the persistence layer's null date value, and
                            // DCPNRO is first set to " ", then overwritten below.
                            docCpDataBaseNew.setDCPFECPAG(VelvoRia.Persistence.Util.DateUtil.NullValueGenexus);
                            docCpDataBaseNew.setDCPDOM(sCodDom);
                            docCpDataBaseNew.setDCPFECEMI(DateTime.Now);
                            docCpDataBaseNew.setDCPCTAORI(strCodOrigAct);
                            docCpDataBaseNew.setDCPOBRCOD(strCodObra);

                            // The reception account must come back non-empty, otherwise the
                            // OrathorException thrown here reaches the general catch, which rolls
                            // back and wraps it again. The computed account is not stored, since
                            // DCPCTAREC gets " ", but getCuentaRecepcion may add a
                            // plan-of-accounts row as a side effect.
                            string sCtaRecepcion = getCuentaRecepcion(sCodEmpresa, strCodOrigAct);
                            if (sCtaRecepcion.Equals(String.Empty))
                            {
                                throw new OrathorException("NO_CUENTA_RECEPCION");
                            }
                            docCpDataBaseNew.setDCPCTAREC(" ");
                            // Type "D" gives the payment number, "*" and the talon counter, for
                            // example "57*1" when iNroPago is 57; any other type gives "#CM#*57".
                            // Each document written advances iNroPago by one.
                            if(dcpTip.Equals("D"))
                            {
                                docCpDataBaseNew.setDCPNRO(iNroPago + "*" + iCounterTalones);
                            }
                            else
                            {
                                docCpDataBaseNew.setDCPNRO("#CM#*" + iNroPago);
                            }
                            docCpDataBaseNew.write();
                            iNroPago++;
                        }
                    }
                    else
                    {
                        //En version agrupada
                        if (!esMismoVencimiento(updCarPagoByDateAndProv, sCodEmpresa,
                            icodAct.ToString(), dtCpVtoAct))
                        {
                            //Total sacado de todos los CarPagos por prov y fecha
                            IDictionaryEnumerator iteratorCarPagoByDateAndProv =
                                carPagoByDateAndProvOrdenado.GetEnumerator();
                            // Grouped mode writes a document only at the first processed key of
                            // each supplier and due-date pair. Its total is rebuilt over every key
                            // in the sorted list whose supplier and derived due date match, so
                            // keys "5|d1|A" holding 100 and "5|d1|B" holding 50 produce one DocCp
                            // for 150, with origin account A.
                            bdImporte = 0;

                            while (iteratorCarPagoByDateAndProv.MoveNext())
                            {
                                var strKeyAux =
                                    (string)iteratorCarPagoByDateAndProv.Key;

                                long lReciboAux =
                                        getReciboAgrupado((CarPagoContainer)
                                            carPagoByDateAndProvOrdenado[strKeyAux]);

                                // Supplier and due date are derived from each key the same way as
                                // for the current key, so the comparison below uses the same
                                // rules.
                                int icodActAux = int.Parse(strKeyAux.Split('|')[0]);

                                DateTime dtCpVtoAux = DateUtil.MinValue;

                                if (lReciboAux != 0)
                                {
                                    CarPago carPago = readCarPago(sCodEmpresa,
                                        icodAct, " ", DateTime.MinValue, lReciboAux);
                                    if (carPago != null)
                                    {
                                        dtCpVtoAux = carPago.getFechaVto();
                                    }
                                }
                                else
                                {
                                    dtCpVtoAux = DateUtil.parseCompleteDate(
                                        strKeyAux.Split('|')[1], 0);
                                }

                                // Both the supplier code and the derived due date must match for a
                                // key's amounts to count toward this document.
                                if (icodActAux == icodAct && dtCpVtoAux == dtCpVtoAct)
                                {
                                    foreach (CarPago carPago in
                                        (CarPagoContainer)
                                            carPagoByDateAndProvOrdenado[strKeyAux])
                                    {
                                        //Sumar importes para el Doccp.
                                        bdImporte += carPago.getImporte();
                                    }
                                }
                            }
                            var docCpDataBaseNew = new DocCpDataBase(dataBaseAccess);
                            docCpDataBaseNew.setDCPEMP(sCodEmpresa);
                            docCpDataBaseNew.setDCPCONT((int)iMaxContDoc);
                            docCpDataBaseNew.setDCPNRO(" ");
                            docCpDataBaseNew.setDCPPRO(icodAct);
                            docCpDataBaseNew.setDCPTIP(dcpTip);
                            docCpDataBaseNew.setDCPFECVTO(dtCpVtoAct);
                            docCpDataBaseNew.setDCPIMP(bdImporte);
                            docCpDataBaseNew.setDCPFECPAG(VelvoRia.Persistence.Util.DateUtil.NullValueGenexus);
                            docCpDataBaseNew.setDCPDOM(sCodDom);
                            docCpDataBaseNew.setDCPFECEMI(DateTime.Now);
                            docCpDataBaseNew.setDCPCTAORI(strCodOrigAct);
                            docCpDataBaseNew.setDCPOBRCOD(strCodObra);

                            string sCtaRecepcion =
                                getCuentaRecepcion(sCodEmpresa, strCodOrigAct);
                            if (sCtaRecepcion.Equals(String.Empty))
                            {
                                throw new OrathorException("NO_CUENTA_RECEPCION");
                            }
                            docCpDataBaseNew.setDCPCTAREC(" ");
                            if (dcpTip.Equals("D"))
                            {
                                docCpDataBaseNew.setDCPNRO(iNroPago + "*" + iCounterTalones);
                            }
                            else
                            {
                                docCpDataBaseNew.setDCPNRO("#CM#*" + iNroPago);
                            }
                            docCpDataBaseNew.write();
                            iNroPago++;
                        }
                    }
                }

                //Actualiza el empresa con su maxContDoc Cp
                EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
                // After all keys are processed, the company's EMCONPTCP takes the last counter
                // used; a missing company row returns false under the same transaction rules as
                // the first actualizarCarPagoDocCp overload.
                empresasDataBase.setEMIBCOD(sCodEmpresa);
                if (!empresasDataBase.read())
                {
                    if (!commonAttributes.IsUserHandledTransaction)
                    {
                        dataBaseAccess.rollbackTransaction();
                    }
                    return false;
                }
                empresasDataBase.setEMCONPTCP(iMaxContDoc);
                empresasDataBase.update();

                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.commitTransaction();
                }
            }
            catch (PersistenceException e)
            {
                correcto = false;
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                correcto = false;
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
            return correcto;
        }

        /// <summary>
        /// Se calcula la cuenta de recepcion con la cuenta origen.
        /// </summary>
        private string getCuentaRecepcion(string empresa, string cuentaOrigen) {
            // Origin accounts shorter than four characters give "", which
            // updateDocCPFromCarPagoContainer treats as a missing reception account.
            if(cuentaOrigen.Length < 4) { return ""; }
            
            // The first four characters select the mapping row in EmpCart1, and the rest of the
            // account is kept unchanged. For example, origin "40000123" with an EmCPAce beginning
            // "4010" gives the reception account "40100123".
            string cuentaOrigenInicial = cuentaOrigen.Substring(0,4);

            // Accounts are looked up in the plan of the fiscal year taken from the current date,
            // not from any payment date.
            string sFiscalYear = getFiscalYear(DateTime.Now);
					
            //Rescatar el campo emCPAce de empresaccart (el nuevo codigo)
            EmpCart1DataBase empCart1DataBase = new EmpCart1DataBase(dataBaseAccess);
            empCart1DataBase.setEMIBCOD(empresa);
            empCart1DataBase.setEmCPOri(cuentaOrigenInicial);
            if (!empCart1DataBase.readByEmCPOri())
            {
                return "";
            }
            // No mapping row for the prefix returns "" above; when one exists, Substring(0, 4)
            // below requires EmCPAce to have at least four characters.
            string codigoCuenta = empCart1DataBase.getEmCPAce();
            string cuentaRecepcion = codigoCuenta.Substring(0, 4)+cuentaOrigen.Substring(4);

            // If the reception account already exists in this fiscal year's plan, it is returned
            // without changes.
            PlanCtasDataBase planExiste = new PlanCtasDataBase(dataBaseAccess);
            planExiste.setEMIBCOD(empresa);
            planExiste.setEjCod(sFiscalYear);
            planExiste.setCtaCod(cuentaRecepcion);
            // Se comprueba que la cuenta de Recepcion exista en el plan de cuentas.
            if (planExiste.read()) { return cuentaRecepcion; }

            //Se lee la cuenta de origen para copiar en datos generales en el plan con
            //el id de recepcion.
            PlanCtasDataBase plancuenta = new PlanCtasDataBase(dataBaseAccess);
            // If the reception account is not yet in the plan, the origin account's plan row is
            // read; if that is missing as well, "" is returned.
            plancuenta.setEMIBCOD(empresa);
            plancuenta.setEjCod(sFiscalYear);
            plancuenta.setCtaCod(cuentaOrigen);

            if (!plancuenta.read()) { return "";} //No se ha creado ni la cuenta origen
						
            // The origin row just read is written again with only its account code changed, so the
            // new reception account copies all of the origin's other plan data.
            plancuenta.setCtaCod(cuentaRecepcion);
            plancuenta.write();
            return cuentaRecepcion;
        }

        /// <summary>
        /// Returns the year as text without its first two characters, so a four-digit year gives
        /// its last two digits; getCuentaRecepcion uses this two-character code as the
        /// plan-of-accounts year key.
        /// </summary>
        public string getFiscalYear(DateTime date){
            string fiscalYear=date.Year.ToString();
            return fiscalYear.Substring(2);//obtenemos los ultimos 2 digitos
        }

        /// <summary>
        /// Counts the keys whose supplier (first key part) equals scodact and whose due date,
        /// derived as in updateDocCPFromCarPagoContainer, equals fecha; returns true when at least
        /// two match, and also for an empty list. Because the caller adds the current key first,
        /// false means that key is the only one so far with its pair. scodact is compared as text
        /// with the parsed number, so a key starting "007" matches "7".
        /// </summary>
        private bool esMismoVencimiento(SortedList carPagoContainerHash, string sEmpresa,
            string scodact, DateTime fecha)
        {
            bool agrupado = false;
            int iContador = 0;
            if (carPagoContainerHash.Count == 0)
            {
                return true;
            }
            foreach (string sKeys in carPagoContainerHash.Keys)
            {

                int icod = int.Parse(sKeys.Split('|')[0]);

                long icodRecibo = getReciboAgrupado((CarPagoContainer)
                    carPagoContainerHash[sKeys]);

                int icodAct = int.Parse(sKeys.Split('|')[0]);

                var dtCpVtoAct = DateTime.MinValue;

                if (icodRecibo != 0)
                {
                    CarPago aux = readCarPago(sEmpresa, icodAct, " ",
                        DateTime.MinValue, icodRecibo);
                    if (aux != null)
                    {
                        dtCpVtoAct = aux.getFechaVto();
                    }
                }
                else
                {
                    dtCpVtoAct = DateUtil.parseCompleteDate(
                        sKeys.Split('|')[1], 0);
                }
                // A key counts only when both the supplier and the derived due date match.
                if (scodact == icod.ToString() && fecha == dtCpVtoAct)
                {
                    iContador++;
                }
            }
            if (iContador >= 2)
            {
                agrupado = true;
            }
            return agrupado;
        }

        /// <summary>
        /// Returns true when icodReciboAct is nonzero and occurs at least twice in arrayRecibo.
        /// Receipt 0 means no grouped receipt and is never treated as repeated, however many zeros
        /// the list holds. Example: list [5, 0, 5] with receipt 5 gives true; list [5] gives false.
        /// </summary>
        private bool esReciboAgrupado(ArrayList arrayRecibo, long icodReciboAct)
        {
            int iContador = 0;
            if (icodReciboAct == 0)
            {
                return false;
            }
            foreach (var recibo in arrayRecibo)
            {
                if (icodReciboAct == (long)recibo)
                {
                    iContador++;
                }
            }
            return (iContador >= 2);
        }

        /// <summary>
        /// Returns the grouped receipt of the last payment in the container, or 0 when it is empty;
        /// the values of earlier payments are overwritten and play no part in the result.
        /// </summary>
        private long getReciboAgrupado(CarPagoContainer carPagoContainer)
        {
            long lRecibo = 0;
            foreach (CarPago carPago in carPagoContainer)
            {
                lRecibo = carPago.getReciboAgrupado();
            }
            return lRecibo;
        }
        #endregion
    }
}
