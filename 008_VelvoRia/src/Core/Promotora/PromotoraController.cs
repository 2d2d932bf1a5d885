/*
 * Moves product data between the business object Producto and the database record
 * ProductoDataBase, and wraps each lookup, insert, update, delete and lock in this controller's
 * transaction and error handling. Lookups build a ProductoDataBase keyed by PRODCOD alone or by
 * PRODCOD plus PRODTIP, ask it to check or load the row, and map the row back through
 * objectDataBaseToObject. Changes go the other way through objectToObjectDataBase, between
 * getInstance().beginTransaction() and commitTransaction(), with a rollback when an exception is
 * caught. Failures are rethrown as OrathorException with the original as inner exception; some
 * also carry an ActionOnCatch that decides whether the message reaches the interface or the
 * message controller.
 */
using System;
using System.Linq;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Promotora;

namespace VelvoRia.Core.Promotora
{
    internal partial class PromotoraController : BaseController
    {     
        /// <summary>
        /// Hands both arguments to the base class; the dataBaseAccess used below to build every
        /// ProductoDataBase and ProductoDataBaseContainer comes through here.
        /// </summary>
        public PromotoraController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }

        //------------------------------------------------------------------------------
        public Producto createProducto()
        {
            // Returns a new Producto without touching the database, so its PersistenceState is
            // whatever the Producto constructor leaves it as.
            return new Producto();
        }

        //------------------------------------------------------------------------------
        public bool existsProducto(string pRODCOD, string pRODTIP)
        {
            try
            {
                // Both key parts are set before exists() is called, so the answer depends on the
                // full PRODCOD plus PRODTIP key.
                ProductoDataBase productoDataBase = new ProductoDataBase(dataBaseAccess);
                productoDataBase.setPRODCOD(pRODCOD);
				productoDataBase.setPRODTIP(pRODTIP);
                return productoDataBase.exists();
            }
            catch (PersistenceException ex)
            {
            	// The PersistenceException branch and the general branch produce the same result:
            	// an OrathorException with the same message, the caught exception as inner, and no
            	// ActionOnCatch argument.
            	throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
        }

        //------------------------------------------------------------------------------
        public bool existsProducto(string pRODCOD)
        {
            try
            {
                ProductoDataBase productoDataBase = new ProductoDataBase(dataBaseAccess);
                productoDataBase.setPRODCOD(pRODCOD);
                // Only PRODCOD is set here and exists2 is used instead of exists; lockProducto
                // relies on this overload to tell a missing row from a locked one.
                return productoDataBase.exists2();
            }
            catch (PersistenceException ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
        }

        //------------------------------------------------------------------------------
        public Producto readProducto(string pRODCOD, string pRODTIP)
        {
            try
            {
                ProductoDataBase productoDataBase = new ProductoDataBase(dataBaseAccess);
                productoDataBase.setPRODCOD(pRODCOD);
				productoDataBase.setPRODTIP(pRODTIP);
                // A missing row yields null rather than an exception, so callers must check for
                // null before using the result.
                if (!productoDataBase.read()) return null;

                Producto producto = objectDataBaseToObject(productoDataBase);

                return producto;
            }
            catch (PersistenceException ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
        }

        //------------------------------------------------------------------------------
        public Producto readProducto(string pRODCOD)
        {
            try
            {
                ProductoDataBase productoDataBase = new ProductoDataBase(dataBaseAccess);
                productoDataBase.setPRODCOD(pRODCOD);
                // Same as the two-key overload, but only PRODCOD is set and read2 decides whether
                // a row was found; null again means no row.
                if (!productoDataBase.read2()) return null;

                Producto producto = objectDataBaseToObject(productoDataBase);

                return producto;
            }
            catch (PersistenceException ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
        }

        //------------------------------------------------------------------------------
        public bool isValidProducto(Producto producto)
        {
            // Validation is left entirely to Producto.IsValid; updateProducto,
            // updateProductoPrecioAlquiler and writeProducto act only when it returns true, and a
            // null producto throws here without being wrapped.
            return producto.IsValid();
        }

        //------------------------------------------------------------------------------
        public void updateProducto(Producto producto)
        {
            // When validation fails the method returns without touching the database, without
            // throwing and without changing PersistenceState.
            if (isValidProducto(producto))
            {
                try
                {
                    getInstance().beginTransaction();

                    // The mapping copies every field of producto, so update() receives a complete
                    // record image rather than only the changed fields.
                    ProductoDataBase productoDataBase = objectToObjectDataBase(producto);
                    productoDataBase.update();

                    getInstance().commitTransaction();

                    // The object is marked NotModified only after the commit succeeds; on any
                    // failure its state is left as it was.
                    producto.PersistenceState = PersistenceStateEnum.NotModified;
                }
                catch (PersistenceException ex)
                {
                    // The rollback runs before the exception is rethrown so the transaction begun
                    // above is not left open.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        //------------------------------------------------------------------------------
        public void updateProductoPrecioAlquiler(Producto producto)
        {
            if (isValidProducto(producto))
            {
                try
                {
                    getInstance().beginTransaction();

                    ProductoDataBase productoDataBase = objectToObjectDataBase(producto);
                    // Identical to updateProducto except for the record method called; the full
                    // record is still mapped, and which columns are written is up to
                    // updateprecioalquiler.
                    productoDataBase.updateprecioalquiler();

                    getInstance().commitTransaction();

                    producto.PersistenceState = PersistenceStateEnum.NotModified;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        //------------------------------------------------------------------------------
        public void writeProducto(Producto producto)
        {
            if (isValidProducto(producto))
            {
                try
                {
                    getInstance().beginTransaction();

                    ProductoDataBase productoDataBase = objectToObjectDataBase(producto);
                    productoDataBase.write();
                    
                    getInstance().commitTransaction();

                    producto.PersistenceState = PersistenceStateEnum.NotModified;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    // PropagateToUI selects the action: when it is true the message is also
                    // attached to the PRODCOD field of producto so it can be shown beside that
                    // field, and when false it goes to the message controller.
                    ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.SHOW_ON_INTERFACE : ActionOnCatch.SHOW_ON_MSG_CONTROLLER;
                    if (ex.PropagateToUI) producto.AddExternalError("PRODCOD", ex.Message);
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    // Failures other than PersistenceException carry no action and add no field
                    // error to producto.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        //------------------------------------------------------------------------------
        public void deleteProducto(string pRODCOD, string pRODTIP)
        {
            // Deletes by key pair alone; no field error is attached here because no Producto is
            // available, which the Producto overload below adds itself.
            try
            {
                getInstance().beginTransaction();

                ProductoDataBase productoDataBase = new ProductoDataBase(dataBaseAccess);
                productoDataBase.setPRODCOD(pRODCOD);
				productoDataBase.setPRODTIP(pRODTIP);
                productoDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
            	// The action is chosen from PropagateToUI as in writeProducto and travels in the
            	// OrathorException for the caller to act on.
            	getInstance().rollbackTransaction();
                ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.SHOW_ON_INTERFACE : ActionOnCatch.SHOW_ON_MSG_CONTROLLER;
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        //------------------------------------------------------------------------------
        public void deleteProducto(Producto producto)
        {
            try
            {
                // setDeleted is reached only when the inner delete has committed; if it throws,
                // the object's state stays unchanged.
                deleteProducto(producto.PRODCOD, producto.PRODTIP);

                producto.setDeleted();
            }
            catch (OrathorException ex)
            {
                // The ActionOnCatch chosen by the inner delete decides whether the message is
                // attached to PRODCOD; either way the same exception object is rethrown.
                if (ex.Action == ActionOnCatch.SHOW_ON_INTERFACE)
                {
                    producto.AddExternalError("PRODCOD", ex.Message);
                }
                throw ex;
            }
        }

        //------------------------------------------------------------------------------
        public LockingResult lockProducto(Producto producto, bool bUpdate)
        {
            LockingResult result = LockingResult.fail;
            try
            {
                // On the ok path this method neither commits nor rolls back, so the transaction,
                // and whatever Lock obtained inside it, is still open when it returns and must be
                // ended by the caller.
                getInstance().beginTransaction();

                // The whole object is mapped, so Lock receives the full record built from the
                // current values of producto.
                ProductoDataBase productoDataBase = objectToObjectDataBase(producto);
                bool locked = productoDataBase.Lock();
                if (!locked)
                {
                    //Como el registro no se ha grabado, se hace el rollback.
                    getInstance().rollbackTransaction();
                    //Si no existe el registro, se indica que el fallo es por eso
                    if (!existsProducto(producto.PRODCOD))
                    {
                        // The existence check uses the code-only overload, so a row with the same
                        // PRODCOD but another PRODTIP still counts as existing and gives locked
                        // instead.
                        result = LockingResult.not_exists;
                    }
                    else
                    {
                        // The row is there but Lock returned false, so the failure is reported as
                        // a lock held elsewhere.
                        result = LockingResult.locked;
                    }
                }
                else
                {
                    // Lock succeeded; the transaction stays open as described above.
                    result = LockingResult.ok;
                }
            }
            catch (PersistenceException ex)
            {
                //Si se produce alguna excepción, se devuelve los cambios
                getInstance().rollbackTransaction();
                // Persistence failures during the lock attempt are rethrown after the rollback,
                // without an ActionOnCatch.
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                //Si se produce alguna excepción, se devuelve los cambios
                getInstance().rollbackTransaction();
                //Si el fallo es que tienen la tabla bloqueada, se indica el estado bloqueado
                if (ex.Message.Contains("ORA-00054"))
                {
                    // The test is a plain substring match on the message, so any OrathorException
                    // raised inside the try whose text contains this code, including one coming
                    // from existsProducto, becomes a locked result instead of an exception.
                    result = LockingResult.locked;
                }
                else
                {
                    // Every other OrathorException is wrapped again in a new one, which carries no
                    // ActionOnCatch argument whatever the caught one had.
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                //Si se produce alguna excepción, se devuelve los cambios
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            // Reached on ok, locked and not_exists; failures other than the matched message leave
            // by exception instead.
            return result;

        }

        //------------------------------------------------------------------------------
        public BusinessContainer<Producto> readProducto(string searchText, int rows)
        {
            try
            {
                // readByDesc fills the container with the rows chosen by searchText and rows; each
                // one is then converted with the full mapping, so every Producto returned is
                // complete and marked NotModified.
                ProductoDataBaseContainer productoDataBaseContainer = new ProductoDataBaseContainer(dataBaseAccess);
                productoDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<Producto> productoContainer = new BusinessContainer<Producto>();
                // The business container keeps the order in which the data container enumerates
                // its rows.
                foreach (ProductoDataBase productoDataBase in productoDataBaseContainer)
                {
                    productoContainer.Add(objectDataBaseToObject(productoDataBase));
                }
                return productoContainer;
            }
            catch (PersistenceException ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
        }

        //------------------------------------------------------------------------------
        public BusinessContainer<Producto> readProductoPromoAlquiler(string sCodPromo)
        {
            try
            {
                ProductoDataBaseContainer productoDataBaseContainer = new ProductoDataBaseContainer(dataBaseAccess);
                // Rows are chosen by readProductoPromAlquilados from the given code; the resulting
                // objects are built by hand below rather than through objectDataBaseToObject.
                productoDataBaseContainer.readProductoPromAlquilados(sCodPromo);

                BusinessContainer<Producto> productoContainer = new BusinessContainer<Producto>();
                foreach (ProductoDataBase productoDataBase in productoDataBaseContainer)
                {
                    // Only PRODCOD, PRODRES, NOMBRE, PRODMUTI and PRODTIP are copied, and the
                    // other fields keep the defaults of a new Producto; because
                    // objectToObjectDataBase copies every field, passing one of these objects to
                    // an update sends those defaults as well.
                    Producto product = new Producto();
                    product.PRODCOD = productoDataBase.getPRODCOD();
                    product.PRODRES = productoDataBase.getPRODRES();
                    product.NOMBRE = productoDataBase.getNOMBRE();
                    product.PRODMUTI = productoDataBase.getPRODMUTI();
                    product.PRODTIP = productoDataBase.getPRODTIP();
                    // Marked NotModified like the fully mapped objects, even though most fields
                    // were never loaded.
                    product.PersistenceState = PersistenceStateEnum.NotModified;

                    productoContainer.Add(product);
                }
                return productoContainer;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        //------------------------------------------------------------------------------
        public string[][] getKeysProducto()
        {
            try
            {
                ProductoDataBaseContainer productoDataBaseContainer = new ProductoDataBaseContainer(dataBaseAccess);
                productoDataBaseContainer.readByDesc(string.Empty, 0);

                // The outer array is sized from Count after the read, giving one slot per row;
                // with zero rows the result is an empty array, not null.
                string[][] keysProducto = new string[productoDataBaseContainer.Count][];
                int i = 0;

                foreach (ProductoDataBase productoDataBase in productoDataBaseContainer)
                {
                    // Each entry is a two-element array holding PRODCOD then PRODTIP, the same
                    // pair readProducto and deleteProducto take; for two rows the result has the
                    // shape {{code1, type1}, {code2, type2}}.
                    string[] keyProducto = { productoDataBase.getPRODCOD(), productoDataBase.getPRODTIP() };

                    keysProducto[i] = keyProducto;
                    // i advances once per row, so slots are filled in enumeration order and each
                    // of the Count slots gets exactly one key.
                    i++;
                }

                return keysProducto;
            }
            catch (PersistenceException ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
            	throw new OrathorException(ex.Message, ex);
            }
        }

        //------------------------------------------------------------------------------
        private Producto objectDataBaseToObject(ProductoDataBase productoDataBase)
        {
            // Copies every getter of the record onto the matching Producto property, one to one;
            // objectToObjectDataBase is its mirror, so a new column has to be added to both or it
            // is lost on the way in or on the way out.
            Producto producto = new Producto(); 
            producto.PRODCOD = productoDataBase.getPRODCOD();
            producto.PRODTIP = productoDataBase.getPRODTIP();
            producto.PRODCARATI = productoDataBase.getPRODCARATI();
            producto.PRODCARDUP = productoDataBase.getPRODCARDUP();
            producto.PRODCARJAR = productoDataBase.getPRODCARJAR();
            producto.PRODCARNOR = productoDataBase.getPRODCARNOR();
            producto.PRODCARNDO = productoDataBase.getPRODCARNDO();
            producto.PRODCARNSU = productoDataBase.getPRODCARNSU();
            producto.PRODCARNBA = productoDataBase.getPRODCARNBA();
            producto.PRODCARNAS = productoDataBase.getPRODCARNAS();
            producto.PRODCARNTE = productoDataBase.getPRODCARNTE();
            producto.PRODCARNTN = productoDataBase.getPRODCARNTN();
            producto.PRODCARMCO = productoDataBase.getPRODCARMCO();
            producto.PRODCARMOF = productoDataBase.getPRODCARMOF();
            producto.PRODCARMSA = productoDataBase.getPRODCARMSA();
            producto.PRODCARMCM = productoDataBase.getPRODCARMCM();
            producto.PRODCARMDE = productoDataBase.getPRODCARMDE();
            producto.PRODCARMTE = productoDataBase.getPRODCARMTE();
            producto.PRODCARSBR = productoDataBase.getPRODCARSBR();
            producto.PRODCARNSC = productoDataBase.getPRODCARNSC();
            producto.PRODCARTCH = productoDataBase.getPRODCARTCH();
            producto.PRODCARSJA = productoDataBase.getPRODCARSJA();
            producto.PRODCARSPA = productoDataBase.getPRODCARSPA();
            producto.PRODCARSAP = productoDataBase.getPRODCARSAP();
            producto.PRODCARLAR = productoDataBase.getPRODCARLAR();
            producto.PRODCARANC = productoDataBase.getPRODCARANC();
            producto.PRODRES = productoDataBase.getPRODRES();
            producto.PRODRESFEC = productoDataBase.getPRODRESFEC();
            producto.PRODCTT = productoDataBase.getPRODCTT();
            producto.PRODCTTFEC = productoDataBase.getPRODCTTFEC();
            producto.PRODENT = productoDataBase.getPRODENT();
            producto.PRODENTFEC = productoDataBase.getPRODENTFEC();
            producto.PRODESC = productoDataBase.getPRODESC();
            producto.PRODESCFEC = productoDataBase.getPRODESCFEC();
            producto.PRODALQ = productoDataBase.getPRODALQ();
            producto.PRODALQFEC = productoDataBase.getPRODALQFEC();
            producto.PRODCODPPV = productoDataBase.getPRODCODPPV();
            producto.PRODCODPSE = productoDataBase.getPRODCODPSE();
            producto.PRODTAS = productoDataBase.getPRODTAS();
            producto.PRODPMC = productoDataBase.getPRODPMC();
            producto.PRODPVP = productoDataBase.getPRODPVP();
            producto.PRODMCON = productoDataBase.getPRODMCON();
            producto.PRODMUTI = productoDataBase.getPRODMUTI();
            producto.PRODCPAR = productoDataBase.getPRODCPAR();
            producto.PRODHIP = productoDataBase.getPRODHIP();
            producto.PRODAMO = productoDataBase.getPRODAMO();
            producto.PRODPAMO = productoDataBase.getPRODPAMO();
            producto.PRODAAMO = productoDataBase.getPRODAAMO();
            producto.PRODTAMO = productoDataBase.getPRODTAMO();
            producto.PRODINTE = productoDataBase.getPRODINTE();
            producto.PRODIVA = productoDataBase.getPRODIVA();
            producto.PRODITP = productoDataBase.getPRODITP();
            producto.PRODBANCOD = productoDataBase.getPRODBANCOD();
            producto.PRODAGECOD = productoDataBase.getPRODAGECOD();
            producto.PRODNPRES = productoDataBase.getPRODNPRES();
            producto.PRODOBS = productoDataBase.getPRODOBS();
            producto.PRODPORTAL = productoDataBase.getPRODPORTAL();
            producto.PRODPLANTA = productoDataBase.getPRODPLANTA();
            producto.PRODPISO = productoDataBase.getPRODPISO();
            producto.PRODBLOQUE = productoDataBase.getPRODBLOQUE();
            producto.PRODPVALQ = productoDataBase.getPRODPVALQ();
            producto.PRODNREG = productoDataBase.getPRODNREG();
            producto.PRODDIR = productoDataBase.getPRODDIR();
            producto.PRODCP = productoDataBase.getPRODCP();
            producto.PROMEPHIP = productoDataBase.getPROMEPHIP();
            producto.PRODINV = productoDataBase.getPRODINV();
            producto.PRODT = productoDataBase.getPRODT();
            producto.PRODINMC = productoDataBase.getPRODINMC();
            producto.ULLINEX = productoDataBase.getULLINEX();
            producto.INMSN = productoDataBase.getINMSN();
            producto.PRODPREDIO = productoDataBase.getPRODPREDIO();
            producto.PRODSEC = productoDataBase.getPRODSEC();
            producto.ZONCOD = productoDataBase.getZONCOD();
            producto.SUPERFICIETECHOMETROCUADRADO = productoDataBase.getSUPERFICIETECHOMETROCUADRADO();
            producto.NUMEROGARAJES = productoDataBase.getNUMEROGARAJES();
            producto.NUMEROTRASTEROS = productoDataBase.getNUMEROTRASTEROS();
            producto.SUPERFICIEGARAJEM2 = productoDataBase.getSUPERFICIEGARAJEM2();
            producto.COMBOPAISAJECODIGO = productoDataBase.getCOMBOPAISAJECODIGO();
            producto.COMBOTIPOSSUELOCODIGO = productoDataBase.getCOMBOTIPOSSUELOCODIGO();
            producto.COMBOTIPOSPISCINACODIGO = productoDataBase.getCOMBOTIPOSPISCINACODIGO();
            producto.COMBOTIPOSJARDINCODIGO = productoDataBase.getCOMBOTIPOSJARDINCODIGO();
            producto.AIREACONDICIONADO = productoDataBase.getAIREACONDICIONADO();
            producto.CALEFACCION = productoDataBase.getCALEFACCION();
            producto.PORTEROAUTOMATICO = productoDataBase.getPORTEROAUTOMATICO();
            producto.PUERTABLINDADA = productoDataBase.getPUERTABLINDADA();
            producto.ASCENSOR = productoDataBase.getASCENSOR();
            producto.FECHAVENTAINMOBILIARIA = productoDataBase.getFECHAVENTAINMOBILIARIA();
            producto.FECHAALQUILERINMOBILIARIA = productoDataBase.getFECHAALQUILERINMOBILIARIA();
            producto.VENTAALQUILER = productoDataBase.getVENTAALQUILER();
            producto.CAPTADOR = productoDataBase.getCAPTADOR();
            producto.FECHACAPTACION = productoDataBase.getFECHACAPTACION();
            producto.FECHAFIRMAACUERDO = productoDataBase.getFECHAFIRMAACUERDO();
            producto.EXCLUSIVA = productoDataBase.getEXCLUSIVA();
            producto.ESTADO = productoDataBase.getESTADO();
            producto.FECHACARTELVENTACOLOCADO = productoDataBase.getFECHACARTELVENTACOLOCADO();
            producto.PRECIONETOPROPIETARIO = productoDataBase.getPRECIONETOPROPIETARIO();
            producto.IMPORTECOMISION = productoDataBase.getIMPORTECOMISION();
            producto.PORCENTAJECOMISION = productoDataBase.getPORCENTAJECOMISION();
            producto.GASTOSIBI = productoDataBase.getGASTOSIBI();
            producto.GASTOSCOMUNIDADPORMES = productoDataBase.getGASTOSCOMUNIDADPORMES();
            producto.AÑOSFINCA = productoDataBase.getAÑOSFINCA();
            producto.AÑOREHABILITACION = productoDataBase.getAÑOREHABILITACION();
            producto.CARGASPROPIEDAD = productoDataBase.getCARGASPROPIEDAD();
            producto.CLTCOD = productoDataBase.getCLTCOD();
            producto.FECHACREACION = productoDataBase.getFECHACREACION();
            producto.COMBOESTADOBIENCODIGO = productoDataBase.getCOMBOESTADOBIENCODIGO();
            producto.VALORREPOSICION = productoDataBase.getVALORREPOSICION();
            producto.VALORVENTARAPIDA = productoDataBase.getVALORVENTARAPIDA();
            producto.VALORCOMERCIAL = productoDataBase.getVALORCOMERCIAL();
            producto.FECHATASACION = productoDataBase.getFECHATASACION();
            producto.OBSERVACIONESTASADOR = productoDataBase.getOBSERVACIONESTASADOR();
            producto.PRECIOBASE = productoDataBase.getPRECIOBASE();
            producto.PRODBAJFEC = productoDataBase.getPRODBAJFEC();
            producto.PRODPVBA = productoDataBase.getPRODPVBA();
            producto.PRODPVMU = productoDataBase.getPRODPVMU();
            producto.PRODPVOC = productoDataBase.getPRODPVOC();

            // Set only after all fields are copied, so the object leaves here marked NotModified
            // whatever the assignments above did to its state.
            producto.PersistenceState = PersistenceStateEnum.NotModified;
           
            return producto;
        }

        //------------------------------------------------------------------------------
        private ProductoDataBase objectToObjectDataBase(Producto producto)
        {
            // The new record is bound to this controller's dataBaseAccess and receives only field
            // values; the PersistenceState of producto is not carried over.
            ProductoDataBase productoDataBase = new ProductoDataBase(dataBaseAccess);
            productoDataBase.setPRODCOD(producto.PRODCOD);
            productoDataBase.setPRODTIP(producto.PRODTIP);
            productoDataBase.setPRODCARATI(producto.PRODCARATI);
            productoDataBase.setPRODCARDUP(producto.PRODCARDUP);
            productoDataBase.setPRODCARJAR(producto.PRODCARJAR);
            productoDataBase.setPRODCARNOR(producto.PRODCARNOR);
            productoDataBase.setPRODCARNDO(producto.PRODCARNDO);
            productoDataBase.setPRODCARNSU(producto.PRODCARNSU);
            productoDataBase.setPRODCARNBA(producto.PRODCARNBA);
            productoDataBase.setPRODCARNAS(producto.PRODCARNAS);
            productoDataBase.setPRODCARNTE(producto.PRODCARNTE);
            productoDataBase.setPRODCARNTN(producto.PRODCARNTN);
            productoDataBase.setPRODCARMCO(producto.PRODCARMCO);
            productoDataBase.setPRODCARMOF(producto.PRODCARMOF);
            productoDataBase.setPRODCARMSA(producto.PRODCARMSA);
            productoDataBase.setPRODCARMCM(producto.PRODCARMCM);
            productoDataBase.setPRODCARMDE(producto.PRODCARMDE);
            productoDataBase.setPRODCARMTE(producto.PRODCARMTE);
            productoDataBase.setPRODCARSBR(producto.PRODCARSBR);
            productoDataBase.setPRODCARNSC(producto.PRODCARNSC);
            productoDataBase.setPRODCARTCH(producto.PRODCARTCH);
            productoDataBase.setPRODCARSJA(producto.PRODCARSJA);
            productoDataBase.setPRODCARSPA(producto.PRODCARSPA);
            productoDataBase.setPRODCARSAP(producto.PRODCARSAP);
            productoDataBase.setPRODCARLAR(producto.PRODCARLAR);
            productoDataBase.setPRODCARANC(producto.PRODCARANC);
            productoDataBase.setPRODRES(producto.PRODRES);
            productoDataBase.setPRODRESFEC(producto.PRODRESFEC);
            productoDataBase.setPRODCTT(producto.PRODCTT);
            productoDataBase.setPRODCTTFEC(producto.PRODCTTFEC);
            productoDataBase.setPRODENT(producto.PRODENT);
            productoDataBase.setPRODENTFEC(producto.PRODENTFEC);
            productoDataBase.setPRODESC(producto.PRODESC);
            productoDataBase.setPRODESCFEC(producto.PRODESCFEC);
            productoDataBase.setPRODALQ(producto.PRODALQ);
            productoDataBase.setPRODALQFEC(producto.PRODALQFEC);
            productoDataBase.setPRODCODPPV(producto.PRODCODPPV);
            productoDataBase.setPRODCODPSE(producto.PRODCODPSE);
            productoDataBase.setPRODTAS(producto.PRODTAS);
            productoDataBase.setPRODPMC(producto.PRODPMC);
            productoDataBase.setPRODPVP(producto.PRODPVP);
            productoDataBase.setPRODMCON(producto.PRODMCON);
            productoDataBase.setPRODMUTI(producto.PRODMUTI);
            productoDataBase.setPRODCPAR(producto.PRODCPAR);
            productoDataBase.setPRODHIP(producto.PRODHIP);
            productoDataBase.setPRODAMO(producto.PRODAMO);
            productoDataBase.setPRODPAMO(producto.PRODPAMO);
            productoDataBase.setPRODAAMO(producto.PRODAAMO);
            productoDataBase.setPRODTAMO(producto.PRODTAMO);
            productoDataBase.setPRODINTE(producto.PRODINTE);
            productoDataBase.setPRODIVA(producto.PRODIVA);
            productoDataBase.setPRODITP(producto.PRODITP);
            productoDataBase.setPRODBANCOD(producto.PRODBANCOD);
            productoDataBase.setPRODAGECOD(producto.PRODAGECOD);
            productoDataBase.setPRODNPRES(producto.PRODNPRES);
            productoDataBase.setPRODOBS(producto.PRODOBS);
            productoDataBase.setPRODPORTAL(producto.PRODPORTAL);
            productoDataBase.setPRODPLANTA(producto.PRODPLANTA);
            productoDataBase.setPRODPISO(producto.PRODPISO);
            productoDataBase.setPRODBLOQUE(producto.PRODBLOQUE);
            productoDataBase.setPRODPVALQ(producto.PRODPVALQ);
            productoDataBase.setPRODNREG(producto.PRODNREG);
            productoDataBase.setPRODDIR(producto.PRODDIR);
            productoDataBase.setPRODCP(producto.PRODCP);
            productoDataBase.setPROMEPHIP(producto.PROMEPHIP);
            productoDataBase.setPRODINV(producto.PRODINV);
            productoDataBase.setPRODT(producto.PRODT);
            productoDataBase.setPRODINMC(producto.PRODINMC);
            productoDataBase.setULLINEX(producto.ULLINEX);
            productoDataBase.setINMSN(producto.INMSN);
            productoDataBase.setPRODPREDIO(producto.PRODPREDIO);
            productoDataBase.setPRODSEC(producto.PRODSEC);
            productoDataBase.setZONCOD(producto.ZONCOD);
            productoDataBase.setSUPERFICIETECHOMETROCUADRADO(producto.SUPERFICIETECHOMETROCUADRADO);
            productoDataBase.setNUMEROGARAJES(producto.NUMEROGARAJES);
            productoDataBase.setNUMEROTRASTEROS(producto.NUMEROTRASTEROS);
            productoDataBase.setSUPERFICIEGARAJEM2(producto.SUPERFICIEGARAJEM2);
            productoDataBase.setCOMBOPAISAJECODIGO(producto.COMBOPAISAJECODIGO);
            productoDataBase.setCOMBOTIPOSSUELOCODIGO(producto.COMBOTIPOSSUELOCODIGO);
            productoDataBase.setCOMBOTIPOSPISCINACODIGO(producto.COMBOTIPOSPISCINACODIGO);
            productoDataBase.setCOMBOTIPOSJARDINCODIGO(producto.COMBOTIPOSJARDINCODIGO);
            productoDataBase.setAIREACONDICIONADO(producto.AIREACONDICIONADO);
            productoDataBase.setCALEFACCION(producto.CALEFACCION);
            productoDataBase.setPORTEROAUTOMATICO(producto.PORTEROAUTOMATICO);
            productoDataBase.setPUERTABLINDADA(producto.PUERTABLINDADA);
            productoDataBase.setASCENSOR(producto.ASCENSOR);
            productoDataBase.setFECHAVENTAINMOBILIARIA(producto.FECHAVENTAINMOBILIARIA);
            productoDataBase.setFECHAALQUILERINMOBILIARIA(producto.FECHAALQUILERINMOBILIARIA);
            productoDataBase.setVENTAALQUILER(producto.VENTAALQUILER);
            productoDataBase.setCAPTADOR(producto.CAPTADOR);
            productoDataBase.setFECHACAPTACION(producto.FECHACAPTACION);
            productoDataBase.setFECHAFIRMAACUERDO(producto.FECHAFIRMAACUERDO);
            productoDataBase.setEXCLUSIVA(producto.EXCLUSIVA);
            productoDataBase.setESTADO(producto.ESTADO);
            productoDataBase.setFECHACARTELVENTACOLOCADO(producto.FECHACARTELVENTACOLOCADO);
            productoDataBase.setPRECIONETOPROPIETARIO(producto.PRECIONETOPROPIETARIO);
            productoDataBase.setIMPORTECOMISION(producto.IMPORTECOMISION);
            productoDataBase.setPORCENTAJECOMISION(producto.PORCENTAJECOMISION);
            productoDataBase.setGASTOSIBI(producto.GASTOSIBI);
            productoDataBase.setGASTOSCOMUNIDADPORMES(producto.GASTOSCOMUNIDADPORMES);
            productoDataBase.setAÑOSFINCA(producto.AÑOSFINCA);
            productoDataBase.setAÑOREHABILITACION(producto.AÑOREHABILITACION);
            productoDataBase.setCARGASPROPIEDAD(producto.CARGASPROPIEDAD);
            productoDataBase.setCLTCOD(producto.CLTCOD);
            productoDataBase.setFECHACREACION(producto.FECHACREACION);
            productoDataBase.setCOMBOESTADOBIENCODIGO(producto.COMBOESTADOBIENCODIGO);
            productoDataBase.setVALORREPOSICION(producto.VALORREPOSICION);
            productoDataBase.setVALORVENTARAPIDA(producto.VALORVENTARAPIDA);
            productoDataBase.setVALORCOMERCIAL(producto.VALORCOMERCIAL);
            productoDataBase.setFECHATASACION(producto.FECHATASACION);
            productoDataBase.setOBSERVACIONESTASADOR(producto.OBSERVACIONESTASADOR);
            productoDataBase.setPRECIOBASE(producto.PRECIOBASE);
            productoDataBase.setPRODBAJFEC(producto.PRODBAJFEC);
            productoDataBase.setPRODPVBA(producto.PRODPVBA);
            productoDataBase.setPRODPVMU(producto.PRODPVMU);
            productoDataBase.setPRODPVOC(producto.PRODPVOC);

            // No database call is made here; the caller picks update, updateprecioalquiler, write
            // or Lock on the returned record.
            return productoDataBase;
        }
    }
}
