/*
 * Converts between AlbaranesDeCompra business objects and FacAlbDataBase records, which are
 * identified by five key values: company code, document type, supplier code, invoice number and
 * invoice date. Reads build records on the shared dataBaseAccess, map each one into a business
 * object marked READ and open no transaction. Update, write and delete each begin, commit or roll
 * back a transaction through getInstance(). Locking begins a transaction and leaves it open on
 * success. Every failure leaves as an OrathorException, and persistence errors can carry an
 * ActionOnCatch hint for the caller.
 */
using System;
using VelvoRia.Persistence.ImputacionCostos;

using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;

namespace VelvoRia.Core.ImputacionCostos
{ 
    internal class AlbaranesDeCompraController : BaseController
    {
        public AlbaranesDeCompraController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {

        }

		/// <summary>
		/// Returns a new object that has not been saved. Unlike the objects returned by the read
		/// methods, its PersistenceState is not set here.
		/// </summary>
		public AlbaranesDeCompra createAlbaranesDeCompra()
		{
			return new AlbaranesDeCompra();
		}

        /// <summary>
        /// Sets only the five key fields on a new record and asks the persistence layer whether a
        /// matching row exists, without opening a transaction. lockAlbaranesDeCompra relies on this
        /// check to tell a deleted row from a locked one.
        /// </summary>
        public bool existsAlbaranesDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fechaFactura)
        {
            try
            {
                FacAlbDataBase facAlbDataBase = new FacAlbDataBase(dataBaseAccess);
                facAlbDataBase.setEMIBCOD(codEmpresa);
                facAlbDataBase.setFCALBFAC(tipoDocumento);
                facAlbDataBase.setPRRCOD(codProveedor);
                facAlbDataBase.setFNRO(nroFactura);
                facAlbDataBase.setFFEC(fechaFactura);
				return facAlbDataBase.exists();
            }
			catch (PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
        }
        
        /// <summary>
        /// Returns null when no row matches the key. On a match the record is mapped, and then its
        /// attached files are fetched through the instance using the key values taken from the
        /// mapped object. The result therefore carries ArchivosAlbaran as well as the columns.
        /// </summary>
        public AlbaranesDeCompra readAlbaranesDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fechaFactura)
        {
			try
			{
				FacAlbDataBase facAlbDataBase = new FacAlbDataBase(dataBaseAccess);
				facAlbDataBase.setEMIBCOD(codEmpresa);
				facAlbDataBase.setFCALBFAC(tipoDocumento);
				facAlbDataBase.setPRRCOD(codProveedor);
				facAlbDataBase.setFNRO(nroFactura);
                facAlbDataBase.setFFEC(fechaFactura);
				// read fills this record from the matched row, and a false result means no row has
				// this key.
				if (!facAlbDataBase.read()) {
					return null;
				}
                AlbaranesDeCompra albaranesDeCompra = objectDataBaseToObject(facAlbDataBase);
                 // Añadimos los archivos adjuntos que tiene el albaran
                BusinessContainer<Facturas.ArchivoFacturasAlbaranes> coleccionarchivos = new BusinessContainer<Facturas.ArchivoFacturasAlbaranes>();
                coleccionarchivos = getInstance().readArchivoFacturasAlbaranes(albaranesDeCompra.CodEmpresa, albaranesDeCompra.TipoDocumento, albaranesDeCompra.CodProveedor, albaranesDeCompra.NroFactura, albaranesDeCompra.FechaFactura);
                albaranesDeCompra.ArchivosAlbaran = coleccionarchivos; 
				
				return albaranesDeCompra;
			}
			catch (PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
        }
       
        /// <summary>
        /// Passes the filter text and the begin and end bounds straight to the container query.
        /// Each returned record is mapped in the order the container yields it, and
        /// readByFilterAndPagination decides how the bounds are applied.
        /// </summary>
        public BusinessContainer<AlbaranesDeCompra> readAlbaranesDeCompraPagination(string searchText, int begin, int end)
        {
			try
			{
				FacAlbDataBaseContainer facAlbDataBaseContainer = new FacAlbDataBaseContainer(dataBaseAccess);
				facAlbDataBaseContainer.readByFilterAndPagination (searchText, begin, end);
				BusinessContainer<AlbaranesDeCompra> businessContainer = new BusinessContainer<AlbaranesDeCompra>();
				foreach (FacAlbDataBase facAlbDataBase in facAlbDataBaseContainer) {
					businessContainer.Add (objectDataBaseToObject (facAlbDataBase));
				}
				return businessContainer;
			}
			catch (PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
        }

        /// <summary>
        /// Only a valid object reaches the database. If IsValid returns false, the method returns
        /// without writing anything and without raising an error. On success the state becomes
        /// READ, the same state that freshly read objects have.
        /// </summary>
        public void updateAlbaranesDeCompra(AlbaranesDeCompra albaranesDeCompra)
        {
            if (isValidAlbaranesDeCompra(albaranesDeCompra))
            {
                try
                {
                    getInstance().beginTransaction();
                    // The whole record, keys included, is rebuilt from the object, so the update
                    // depends on the object's key values pointing at the row to change.
                    FacAlbDataBase facAlbDataBase = objectToObjectDataBase(albaranesDeCompra);
                    facAlbDataBase.update();
                    getInstance().commitTransaction();
                    albaranesDeCompra.PersistenceState = PersistenceStateEnum.READ;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Uses the same validation gate as the update: an invalid object is neither written nor
        /// reported.
        /// </summary>
        public void writeAlbaranesDeCompra(AlbaranesDeCompra albaranesDeCompra)
        {
            if (isValidAlbaranesDeCompra(albaranesDeCompra))
            {
				try
				{
					getInstance().beginTransaction();
					FacAlbDataBase facAlbDataBase = objectToObjectDataBase(albaranesDeCompra);
					facAlbDataBase.write();
					getInstance().commitTransaction();
					albaranesDeCompra.PersistenceState = PersistenceStateEnum.READ;
				}
				catch (PersistenceException pe)
				{
					getInstance().rollbackTransaction();
					// A persistence error flagged PropagateToUI is passed up as DONT_ROLLBACK, and
					// its message is attached to each of the five key fields so it can be shown
					// against them. Other persistence errors are passed up as ROLLBACK. The local
					// rollback above runs in both cases.
					ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.DONT_ROLLBACK : ActionOnCatch.ROLLBACK;
					if (pe.PropagateToUI) {
						albaranesDeCompra.AddExternalError ("CodEmpresa", pe.Message);
						albaranesDeCompra.AddExternalError ("TipoDocumento", pe.Message);
						albaranesDeCompra.AddExternalError ("CodProveedor", pe.Message);
						albaranesDeCompra.AddExternalError ("NroFactura", pe.Message);
						albaranesDeCompra.AddExternalError ("FechaFactura", pe.Message);
					}
					throw new OrathorException(pe.Message, pe, actionOnCatch);
				}
				catch (Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
            }
        }

        /// <summary>
        /// Relies entirely on the object's own IsValid, and both update and write depend on its
        /// answer.
        /// </summary>
        public bool isValidAlbaranesDeCompra(AlbaranesDeCompra albaranesDeCompra)
        {
            return albaranesDeCompra.IsValid();
        }

        /// <summary>
        /// Deletes by key alone inside its own transaction. As in write, PropagateToUI on a
        /// persistence error selects DONT_ROLLBACK for the caller, but no field errors are attached
        /// here.
        /// </summary>
        public void deleteAlbaranesDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fechaFactura)
        {
			try
			{
				getInstance().beginTransaction();
				FacAlbDataBase facAlbDataBase = new FacAlbDataBase(dataBaseAccess);
				facAlbDataBase.setEMIBCOD(codEmpresa);
				facAlbDataBase.setFCALBFAC(tipoDocumento);
				facAlbDataBase.setPRRCOD(codProveedor);
				facAlbDataBase.setFNRO(nroFactura);
                facAlbDataBase.setFFEC(fechaFactura);
				facAlbDataBase.delete();
				getInstance().commitTransaction();
			}
			catch (PersistenceException pe)
			{
				getInstance().rollbackTransaction();
				ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.DONT_ROLLBACK : ActionOnCatch.ROLLBACK;
				throw new OrathorException(pe.Message, pe, actionOnCatch);
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
        }

        /// <summary>
        /// setDeleted runs only if the key-based delete returned normally. If the delete throws,
        /// the object keeps its previous state.
        /// </summary>
        public void deleteAlbaranesDeCompra(AlbaranesDeCompra albaranesDeCompra)
        {
            deleteAlbaranesDeCompra(albaranesDeCompra.CodEmpresa, albaranesDeCompra.TipoDocumento, albaranesDeCompra.CodProveedor, albaranesDeCompra.NroFactura, albaranesDeCompra.FechaFactura);
            albaranesDeCompra.setDeleted();
        }

        /// <summary>
        /// Begins a transaction and tries to lock the row built from the object. On success that
        /// transaction is left open, so the lock lasts until the caller commits or rolls back. When
        /// Lock returns false, the transaction is rolled back and an existence check chooses
        /// DELETED if the row is gone or LOCKED if it still exists.
        /// </summary>
        public LockingResult lockAlbaranesDeCompra(AlbaranesDeCompra albaranesDeCompra, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.OK;
            try
            {
                getInstance().beginTransaction();
                FacAlbDataBase facAlbDataBase = objectToObjectDataBase(albaranesDeCompra);
				if (facAlbDataBase.Lock ()) {
					lockingResult = LockingResult.OK;
				}
				else {
					getInstance().rollbackTransaction();
					if (!existsAlbaranesDeCompra(albaranesDeCompra.CodEmpresa, albaranesDeCompra.TipoDocumento, albaranesDeCompra.CodProveedor, albaranesDeCompra.NroFactura, albaranesDeCompra.FechaFactura))
						lockingResult = LockingResult.DELETED;
					else
						lockingResult = LockingResult.LOCKED;
				}
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                if (oe.Message.Contains("ORA-00054"))
					lockingResult = LockingResult.LOCKED;
				else {
                    throw new OrathorException(oe.Message, oe);
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return lockingResult;
        }

        /// <summary>
        /// Maps records the same way as the paginated read, but the container is filled by
        /// readByDesc from a search text and a row count. Attached files are not loaded for these
        /// objects, unlike in the single-record read.
        /// </summary>
        public BusinessContainer<AlbaranesDeCompra> readAlbaranesDeCompra(string searchText, int rows)
        {
            try
            {
                FacAlbDataBaseContainer facAlbDataBaseContainer = new FacAlbDataBaseContainer(dataBaseAccess);
                facAlbDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<AlbaranesDeCompra> businessContainer = new BusinessContainer<AlbaranesDeCompra>();
                foreach (FacAlbDataBase facAlbDataBase in facAlbDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(facAlbDataBase));
                }
                return businessContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Flattens each record into 32 strings in the same column order that
        /// objectDataBaseToObject uses. Indexes 0 to 4 are the key (company, document type,
        /// supplier, invoice number, invoice date), and the remaining columns follow. Numbers and
        /// dates go through ToString, so their text follows the current culture.
        /// </summary>
        public string[][] getAlbaranesDeCompraByDesc(string searchText, int rows)
        {
            try
            {
                FacAlbDataBaseContainer facAlbDataBaseContainer = new FacAlbDataBaseContainer(dataBaseAccess);
                facAlbDataBaseContainer.readByDesc(searchText, rows);
                // The outer array is sized from the container's Count before the loop, so pos ends
                // equal to Count and every slot is filled.
                string[][] facAlbList = new string[facAlbDataBaseContainer.Count][];
                int pos = 0;
                foreach (FacAlbDataBase facAlbDataBase in facAlbDataBaseContainer)
                {
                    string[] facAlbLine = new string[32];
					{
						facAlbLine[0] = facAlbDataBase.getEMIBCOD();
						facAlbLine[1] = facAlbDataBase.getFCALBFAC();
						facAlbLine[2] = facAlbDataBase.getPRRCOD().ToString();
						facAlbLine[3] = facAlbDataBase.getFNRO();
						facAlbLine[4] = facAlbDataBase.getFFEC().ToString();
						facAlbLine[5] = facAlbDataBase.getFTIP();
						facAlbLine[6] = facAlbDataBase.getFNIF();
						facAlbLine[7] = facAlbDataBase.getFNOM();
						facAlbLine[8] = facAlbDataBase.getFDIR();
						facAlbLine[9] = facAlbDataBase.getFCP().ToString();
						facAlbLine[10] = facAlbDataBase.getFTIPIVA();
						facAlbLine[11] = facAlbDataBase.getFIMPI().ToString();
						facAlbLine[12] = facAlbDataBase.getFFPAG();
						facAlbLine[13] = facAlbDataBase.getFNROD();
						facAlbLine[14] = facAlbDataBase.getFFECC().ToString();
						facAlbLine[15] = facAlbDataBase.getFPORR().ToString();
						facAlbLine[16] = facAlbDataBase.getFRETS();
						facAlbLine[17] = facAlbDataBase.getFFPRET();
						facAlbLine[18] = facAlbDataBase.getFULTREC().ToString();
						facAlbLine[19] = facAlbDataBase.getFULTLIN().ToString();
						facAlbLine[20] = facAlbDataBase.getFTOTIVA().ToString();
						facAlbLine[21] = facAlbDataBase.getFCOSTO();
						facAlbLine[22] = facAlbDataBase.getRETEPROV().ToString();
						facAlbLine[23] = facAlbDataBase.getRETEPOR().ToString();
						facAlbLine[24] = facAlbDataBase.getRETECOD();
						facAlbLine[25] = facAlbDataBase.getFRETPROM();
						facAlbLine[26] = facAlbDataBase.getFRETPOR().ToString();
						facAlbLine[27] = facAlbDataBase.getFDESCUA().ToString();
						facAlbLine[28] = facAlbDataBase.getFALBCONT().ToString();
						facAlbLine[29] = facAlbDataBase.getFDELEMP().ToString();
						facAlbLine[30] = facAlbDataBase.getFSERRET();
						facAlbLine[31] = facAlbDataBase.getFNRORET().ToString();
					}
                    facAlbList[pos] = facAlbLine;
                    pos++;
                }
                return facAlbList;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns only the five key columns for each record that readByDesc yields when called
        /// with an empty search text and a row count of zero. The container decides which records
        /// those arguments select.
        /// </summary>
        public string[][] getKeysAlbaranesDeCompra()
        {
            try
            {
                FacAlbDataBaseContainer facAlbDataBaseContainer = new FacAlbDataBaseContainer(dataBaseAccess);
                facAlbDataBaseContainer.readByDesc(string.Empty, 0);
                string[][] facAlbList = new string[facAlbDataBaseContainer.Count][];
                int pos = 0;
                foreach (FacAlbDataBase facAlbDataBase in facAlbDataBaseContainer)
                {
                    string[] facAlbLine = new string[5];
					{
						facAlbLine[0] = facAlbDataBase.getEMIBCOD();
						facAlbLine[1] = facAlbDataBase.getFCALBFAC();
						facAlbLine[2] = facAlbDataBase.getPRRCOD().ToString();
						facAlbLine[3] = facAlbDataBase.getFNRO();
						facAlbLine[4] = facAlbDataBase.getFFEC().ToString();
					}
                    facAlbList[pos] = facAlbLine;
                    pos++;
                }
                return facAlbList;
            }
			catch (PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
        }

		/// <summary>
		/// Copies every persisted column into a new business object and marks it READ, so objects
		/// handed out by the read methods start out unchanged. Columns map to properties exactly as
		/// written here; for example, FNOM fills TipoTercero.
		/// </summary>
		private AlbaranesDeCompra objectDataBaseToObject(FacAlbDataBase facAlbDataBase)
        {
			 AlbaranesDeCompra albaranesDeCompra = new AlbaranesDeCompra();
			{
				albaranesDeCompra.CodEmpresa= facAlbDataBase.getEMIBCOD();
				albaranesDeCompra.TipoDocumento= facAlbDataBase.getFCALBFAC();
				albaranesDeCompra.CodProveedor= facAlbDataBase.getPRRCOD();
				albaranesDeCompra.NroFactura= facAlbDataBase.getFNRO();
				albaranesDeCompra.FechaFactura= facAlbDataBase.getFFEC();
				albaranesDeCompra.TipoFactura= facAlbDataBase.getFTIP();
				albaranesDeCompra.Nif= facAlbDataBase.getFNIF();
				albaranesDeCompra.TipoTercero= facAlbDataBase.getFNOM();
				albaranesDeCompra.Direccion= facAlbDataBase.getFDIR();
				albaranesDeCompra.CodPostal= facAlbDataBase.getFCP();
				albaranesDeCompra.TipoIva= facAlbDataBase.getFTIPIVA();
				albaranesDeCompra.ImporteLegal= facAlbDataBase.getFIMPI();
				albaranesDeCompra.CodFormaPago= facAlbDataBase.getFFPAG();
				albaranesDeCompra.NroDocumento= facAlbDataBase.getFNROD();
				albaranesDeCompra.FechaContabilizacion= facAlbDataBase.getFFECC();
				albaranesDeCompra.PorcRetencionTotal= facAlbDataBase.getFPORR();
				albaranesDeCompra.CodRetencionTotal= facAlbDataBase.getFRETS();
				albaranesDeCompra.FormaPagoRetencion= facAlbDataBase.getFFPRET();
				albaranesDeCompra.UltimoRecibo= facAlbDataBase.getFULTREC();
				albaranesDeCompra.UltimaLinea= facAlbDataBase.getFULTLIN();
				albaranesDeCompra.TotalIva= facAlbDataBase.getFTOTIVA();
				albaranesDeCompra.Costo= facAlbDataBase.getFCOSTO();
				albaranesDeCompra.CodProvinciaRetencion= facAlbDataBase.getRETEPROV();
				albaranesDeCompra.PorcRetencion= facAlbDataBase.getRETEPOR();
				albaranesDeCompra.CodRetencion= facAlbDataBase.getRETECOD();
				albaranesDeCompra.CodRetencionPromocion= facAlbDataBase.getFRETPROM();
				albaranesDeCompra.PorcRetencionPromocion= facAlbDataBase.getFRETPOR();
				albaranesDeCompra.Descuadre= facAlbDataBase.getFDESCUA();
				albaranesDeCompra.RelacionAlbaranConFactura= facAlbDataBase.getFALBCONT();
				albaranesDeCompra.Delegacion= facAlbDataBase.getFDELEMP();
				albaranesDeCompra.SerieDocRetencion= facAlbDataBase.getFSERRET();
				albaranesDeCompra.NroDocRetencion= facAlbDataBase.getFNRORET();
			}
            albaranesDeCompra.PersistenceState = PersistenceStateEnum.READ;
            return albaranesDeCompra;
        }

		/// <summary>
		/// Performs the reverse of objectDataBaseToObject by filling a new record on the
		/// controller's dataBaseAccess from every property, keys first. The record is never read
		/// from the database, so update, write and Lock act on exactly these values.
		/// </summary>
		private FacAlbDataBase objectToObjectDataBase(AlbaranesDeCompra albaranesDeCompra)
        {
			FacAlbDataBase facAlbDataBase = new FacAlbDataBase(dataBaseAccess);
			facAlbDataBase.setEMIBCOD(albaranesDeCompra.CodEmpresa);
			facAlbDataBase.setFCALBFAC(albaranesDeCompra.TipoDocumento);
			facAlbDataBase.setPRRCOD(albaranesDeCompra.CodProveedor);
			facAlbDataBase.setFNRO(albaranesDeCompra.NroFactura);
			facAlbDataBase.setFFEC(albaranesDeCompra.FechaFactura);
			facAlbDataBase.setFTIP(albaranesDeCompra.TipoFactura);
			facAlbDataBase.setFNIF(albaranesDeCompra.Nif);
			facAlbDataBase.setFNOM(albaranesDeCompra.TipoTercero);
			facAlbDataBase.setFDIR(albaranesDeCompra.Direccion);
			facAlbDataBase.setFCP(albaranesDeCompra.CodPostal);
			facAlbDataBase.setFTIPIVA(albaranesDeCompra.TipoIva);
			facAlbDataBase.setFIMPI(albaranesDeCompra.ImporteLegal);
			facAlbDataBase.setFFPAG(albaranesDeCompra.CodFormaPago);
			facAlbDataBase.setFNROD(albaranesDeCompra.NroDocumento);
			facAlbDataBase.setFFECC(albaranesDeCompra.FechaContabilizacion);
			facAlbDataBase.setFPORR(albaranesDeCompra.PorcRetencionTotal);
			facAlbDataBase.setFRETS(albaranesDeCompra.CodRetencionTotal);
			facAlbDataBase.setFFPRET(albaranesDeCompra.FormaPagoRetencion);
			facAlbDataBase.setFULTREC(albaranesDeCompra.UltimoRecibo);
			facAlbDataBase.setFULTLIN(albaranesDeCompra.UltimaLinea);
			facAlbDataBase.setFTOTIVA(albaranesDeCompra.TotalIva);
			facAlbDataBase.setFCOSTO(albaranesDeCompra.Costo);
			facAlbDataBase.setRETEPROV(albaranesDeCompra.CodProvinciaRetencion);
			facAlbDataBase.setRETEPOR(albaranesDeCompra.PorcRetencion);
			facAlbDataBase.setRETECOD(albaranesDeCompra.CodRetencion);
			facAlbDataBase.setFRETPROM(albaranesDeCompra.CodRetencionPromocion);
			facAlbDataBase.setFRETPOR(albaranesDeCompra.PorcRetencionPromocion);
			facAlbDataBase.setFDESCUA(albaranesDeCompra.Descuadre);
			facAlbDataBase.setFALBCONT(albaranesDeCompra.RelacionAlbaranConFactura);
			facAlbDataBase.setFDELEMP(albaranesDeCompra.Delegacion);
			facAlbDataBase.setFSERRET(albaranesDeCompra.SerieDocRetencion);
			facAlbDataBase.setFNRORET(albaranesDeCompra.NroDocRetencion);
			
            return facAlbDataBase;
        }
    }
}
