/*
 * Converts Pedido and PedidoLinea business objects to and from PEDICABDataBase and PEDILINDataBase
 * records, and runs reads, counts, writes, updates, deletes and row locks on them. Records are
 * keyed by a company code and an order number, and lines add a line number. Each read builds a
 * fresh record or container on the shared dataBaseAccess, loads it, and turns every record into a
 * business object through the private objectDataBaseToObject overloads; writes, updates and locks
 * go the other way through objectToObjectDataBase. Writes, updates, deletes and locks run inside a
 * transaction from getInstance(), committed on success and rolled back in each catch. Each public
 * method's catches rethrow failures as OrathorException with the original message and inner
 * exception.
 */
using System;
using System.Linq;
using VelvoRia.Core.Instances;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Persistence.ImputacionCostos.GestionDeCompras;

namespace VelvoRia.Core.ImputacionCostos.GestionDeCompras
{
    /// <summary>
    /// The class declares no fields of its own; it relies on dataBaseAccess and getInstance() from
    /// BaseController, so every record built here uses the same database access and every
    /// transaction call goes through the same instance.
    /// </summary>
    internal class PedidoController : BaseController
    {
		#region Constructors
        /// <summary>
        /// Both arguments go straight to BaseController; the dataBaseAccess kept there is what each
        /// record and container below is constructed with.
        /// </summary>
        public PedidoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
		{		
		}
		#endregion Constructors

		#region Public methods	

		/// <summary>
		/// Only the two key fields are set before exists(), so no other column affects the answer.
		/// Both catches wrap into OrathorException with the same message, so callers see one
		/// exception type whether the failure came from persistence or elsewhere.
		/// </summary>
		public bool existsPedido(string codEmpresa, long nroPedido)
		{
			try
			{
				// A new record is built on every call; nothing is cached between calls, so each
				// check goes back to the database.
				PEDICABDataBase pEDICABDataBase = new PEDICABDataBase(dataBaseAccess);
				pEDICABDataBase.setPEEMP(codEmpresa);
				pEDICABDataBase.setPECONT(nroPedido);

				return pEDICABDataBase.exists();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
        }

        /// <summary>
        /// Returns null, not an exception, when read() reports no row for the two keys; a found row
        /// is mapped by objectDataBaseToObject and so comes back already marked SYNCHRONIZED.
        /// </summary>
        public Pedido readPedido(string codEmpresa, long nroPedido)
        {
            try
            {
	            PEDICABDataBase pEDICABDataBase = new PEDICABDataBase(dataBaseAccess);
	            pEDICABDataBase.setPEEMP(codEmpresa);
	            pEDICABDataBase.setPECONT(nroPedido);
	            if (!pEDICABDataBase.read())
	            {
	                return null;
	            }
	            Pedido pedido = objectDataBaseToObject(pEDICABDataBase);
	            return pedido;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
              throw new OrathorException(e.Message, e);
            }
            catch(Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// The search text goes to countByFilter unchanged; readPedidoByFilterPagination takes the
		/// same text, so the two can be paired to get a total to page over.
		/// </summary>
		public int countPedidoByFilter(String searchText)
        {
            try
			{
				PEDICABDataBaseContainer pEDICABDataBaseContainer = new PEDICABDataBaseContainer(dataBaseAccess);
                return pEDICABDataBaseContainer.countByFilter(searchText);
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

        /// <summary>
        /// begin and end are handed to readByFilterAndPagination as given, with no range check
        /// here. The result keeps the container's enumeration order, one Pedido per record, and an
        /// empty read gives an empty container rather than null.
        /// </summary>
        public BusinessContainer<Pedido> readPedidoByFilterPagination(String searchText, int begin, int end)
        {
			try
            {
                PEDICABDataBaseContainer pEDICABDataBaseContainer = new PEDICABDataBaseContainer(dataBaseAccess);
                pEDICABDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer < Pedido > pedidoContainer = new BusinessContainer<Pedido>();
				foreach (PEDICABDataBase pEDICABDataBase in pEDICABDataBaseContainer)
				{
					pedidoContainer.Add(objectDataBaseToObject(pEDICABDataBase));
				}
				return pedidoContainer;
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

        public void updatePedido(Pedido pedido)
        {
            // Validation sits outside the try, so an invalid Pedido returns silently without
            // touching the database or its PersistenceState, and an exception raised by IsValid
            // itself, including on a null argument, is not wrapped in OrathorException.
            if (!isValidPedido(pedido)) return;
			try
			{
				//Primero se comienza una nueva transacción para editar
				getInstance().beginTransaction();
                //Obtener el objeto
                PEDICABDataBase pEDICABDataBase = objectToObjectDataBase(pedido);
                // The record is rebuilt from every field of the Pedido, so update() receives the
                // whole header, not just the changed values.
                pEDICABDataBase.update();
                getInstance().commitTransaction();
                // The state becomes SYNCHRONIZED only after the commit returns; if update or
                // commit throws, the rollback runs and the object keeps whatever state it had
                // before.
                pedido.PersistenceState = PersistenceStateEnum.SYNCHRONIZED;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Same validation and transaction shape as updatePedido but calls write(); on a
		/// persistence failure it also chooses how the wrapped exception is to be handled and may
		/// record the error on the object.
		/// </summary>
		public void writePedido(Pedido pedido)
		{
			if (!isValidPedido(pedido)) return;
			try
			{
				//Primero se comienza una nueva transacción para grabar
				getInstance().beginTransaction();
				//get the object
				PEDICABDataBase pEDICABDataBase = objectToObjectDataBase(pedido);
				pEDICABDataBase.write();
				getInstance().commitTransaction();
				pedido.PersistenceState = PersistenceStateEnum.SYNCHRONIZED;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				// PropagateToUI selects the ActionOnCatch passed to the three-argument
				// OrathorException: true gives THROW_NEW_EXCEPTION, false gives
				// EXCEPTION_IS_BUSINESS. Non-persistence failures below use the two-argument
				// constructor with no action.
				ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.THROW_NEW_EXCEPTION : ActionOnCatch.EXCEPTION_IS_BUSINESS;
				if (e.PropagateToUI)
				{
					// Only when PropagateToUI is true is the same persistence message attached as
					// an external error to both key fields, CodEmpresa and NroPedido, so the error
					// stays on the Pedido after the exception leaves this method.
					pedido.AddExternalError("CodEmpresa", e.Message);
					pedido.AddExternalError("NroPedido", e.Message);
				}
				throw new OrathorException(e.Message, e, action);
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
        }

        /// <summary>
        /// Delegates entirely to Pedido.IsValid; updatePedido and writePedido use its result to
        /// decide whether to do anything at all.
        /// </summary>
        public bool isValidPedido(Pedido pedido)
        {
            return pedido.IsValid();
		}

        /// <summary>
        /// Only company and order number are set before delete(), inside its own transaction; no
        /// Pedido object is involved, so a caller holding one must mark it itself, as the overload
        /// below does.
        /// </summary>
        public void deletePedido(string codEmpresa, long nroPedido)
        {
			try
            {
				//Primero se comienza una nueva transacción para borrar
				getInstance().beginTransaction();
				PEDICABDataBase pEDICABDataBase = new PEDICABDataBase(dataBaseAccess);
               	pEDICABDataBase.setPEEMP(codEmpresa);
               	pEDICABDataBase.setPECONT(nroPedido);
                pEDICABDataBase.delete();
                getInstance().commitTransaction();
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.THROW_NEW_EXCEPTION : ActionOnCatch.EXCEPTION_IS_BUSINESS;
				throw new OrathorException(e.Message, e, action);
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}
			
        /// <summary>
        /// setDeleted runs only if the key-based delete returned normally; when that call throws,
        /// the Pedido is left unmarked.
        /// </summary>
        public void deletePedido(Pedido pedido)
        {
            deletePedido(pedido.CodEmpresa, pedido.NroPedido);
            pedido.setDeleted();
        }

		/// <summary>
		/// Tries to lock the header row inside a new transaction and reports a LockingResult;
		/// CANT_ACCESS is the starting value and is returned only if no branch below assigns
		/// another.
		/// </summary>
		public LockingResult lockPedido(Pedido pedido, bool bUpdate)
		{
			LockingResult bResult = LockingResult.CANT_ACCESS;
			try
			{
				//A transaction must be initiated to lock register
				getInstance().beginTransaction();
				// The whole Pedido is copied into the record that Lock() runs on.
				PEDICABDataBase pEDICABDataBase = objectToObjectDataBase(pedido);
				if (!pEDICABDataBase.Lock())
				{
					// A failed Lock() rolls back at once, then existsPedido separates a missing
					// row (NONEXISTENT) from one that exists but could not be locked (LOCKED).
					// Example: company "01", order 15 no longer stored gives NONEXISTENT; still
					// stored gives LOCKED.
					getInstance().rollbackTransaction();
					// existsPedido wraps its own failures in OrathorException, so an error during
					// this check lands in the OrathorException catch below instead of escaping
					// directly.
					if (!existsPedido(pedido.CodEmpresa,pedido.NroPedido))
					{
						bResult = LockingResult.NONEXISTENT;
					}
					else
					{
						bResult = LockingResult.LOCKED;
					}
				}
				else
				{
					// On success the transaction begun above is neither committed nor rolled back
					// here, so it is still open when the method returns.
					bResult = LockingResult.NO_ERROR;
				}
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			catch (OrathorException e)
			{
				getInstance().rollbackTransaction();
				// An OrathorException whose message contains the text ORA-00054 becomes a LOCKED
				// result instead of being rethrown; any other message is rewrapped and thrown.
				if (!e.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(e.Message, e);
				}
				else
				{
					bResult = LockingResult.LOCKED;
				}
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			return bResult;
		}
     
        /// <summary>
        /// Same mapping loop as the paginated read, driven by readByDesc with the search text and
        /// row count passed through unchanged.
        /// </summary>
        public BusinessContainer<Pedido> readPedido(string searchText, int rows)
        {
			try
			{
				PEDICABDataBaseContainer pEDICABDataBaseContainer = new PEDICABDataBaseContainer(dataBaseAccess);
				pEDICABDataBaseContainer.readByDesc(searchText, rows);
				BusinessContainer<Pedido> pedidoContainer = new BusinessContainer<Pedido>();
				foreach (PEDICABDataBase pEDICABDataBase in pEDICABDataBaseContainer)
				{
					pedidoContainer.Add(objectDataBaseToObject(pEDICABDataBase));
				}
				return pedidoContainer;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// The company text and both order-number bounds go to readByFilter unchanged; how the
		/// bounds are applied is decided there, and each record found becomes one Pedido.
		/// </summary>
		public BusinessContainer<Pedido> readPedidos(string codEmpresas, long nroPedidoDesde, long nroPedidoHasta)
		{
			try
			{
				PEDICABDataBaseContainer pEDICABDataBaseContainer = new PEDICABDataBaseContainer(dataBaseAccess);
				pEDICABDataBaseContainer.readByFilter(codEmpresas, nroPedidoDesde, nroPedidoHasta);
				BusinessContainer<Pedido> pedidoContainer = new BusinessContainer<Pedido>();
				foreach (PEDICABDataBase pEDICABDataBase in pEDICABDataBaseContainer)
				{
					pedidoContainer.Add(objectDataBaseToObject(pEDICABDataBase));
				}
				return pedidoContainer;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Returns one string array per record with fourteen columns in the same order
		/// objectDataBaseToObject reads them: company, order number, then the remaining header
		/// columns up to PEULTC. Non-string getters go through ToString; string getters are stored
		/// as returned.
		/// </summary>
		public string[][] getPedidoByDesc(string searchText, int rows)
        {
            try
            {
                PEDICABDataBaseContainer pEDICABDataBaseContainer = new PEDICABDataBaseContainer(dataBaseAccess);
                pEDICABDataBaseContainer.readByDesc(searchText, rows);
                // The outer array is sized from Count before enumeration and filled through cont,
                // so this relies on Count matching the number of records the loop enumerates.
                String[][] pedidos = new String[pEDICABDataBaseContainer.Count][];
                int cont = 0;
                foreach (PEDICABDataBase auxPEDICABDataBase in pEDICABDataBaseContainer)
                {
                   String[] pedido = { auxPEDICABDataBase.getPEEMP(), auxPEDICABDataBase.getPECONT().ToString(), auxPEDICABDataBase.getPEFP(), auxPEDICABDataBase.getPENIF(), auxPEDICABDataBase.getPENOM(), auxPEDICABDataBase.getPEDIR(), auxPEDICABDataBase.getPECP().ToString(), auxPEDICABDataBase.getPETEL(), auxPEDICABDataBase.getPEFECENT().ToString(), auxPEDICABDataBase.getPEREC().ToString(), auxPEDICABDataBase.getPECONTL().ToString(), auxPEDICABDataBase.getPEPRRCOD().ToString(), auxPEDICABDataBase.getPEFEC().ToString(), auxPEDICABDataBase.getPEULTC().ToString() };
                    pedidos[cont] = pedido;
                    cont++;
                }
                return pedidos;
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
   
		/// <summary>
		/// Calls readByDesc with an empty search text and zero rows, and keeps only each record's
		/// key pair: [company code, order number as text].
		/// </summary>
		public string[][] getKeysPedido()
        {
            try
            {
                PEDICABDataBaseContainer PEDICABDataBaseContainer = new PEDICABDataBaseContainer(dataBaseAccess);
                PEDICABDataBaseContainer.readByDesc("", 0);
                String[][] pedidos = new String[PEDICABDataBaseContainer.Count][];
                int cont = 0;
                foreach (PEDICABDataBase auxPEDICABDataBase in PEDICABDataBaseContainer)
                {
                    String[] keys = { auxPEDICABDataBase.getPEEMP(), auxPEDICABDataBase.getPECONT().ToString() };
                    pedidos[cont] = keys;
                    cont++;
                }
                return pedidos;
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

        /// <summary>
        /// Copies all fourteen header columns into a new Pedido and marks it SYNCHRONIZED, since it
        /// mirrors a row just read; every read method that returns Pedido objects builds them here.
        /// </summary>
        private Pedido objectDataBaseToObject(PEDICABDataBase pEDICABDataBase)
        {
            Pedido pedido = new Pedido();
            pedido.CodEmpresa = pEDICABDataBase.getPEEMP();
            pedido.NroPedido = pEDICABDataBase.getPECONT();
            pedido.FormaPago = pEDICABDataBase.getPEFP();
            pedido.Nif = pEDICABDataBase.getPENIF();
            pedido.Nombre = pEDICABDataBase.getPENOM();
            pedido.Direccion = pEDICABDataBase.getPEDIR();
            pedido.CodPostal = pEDICABDataBase.getPECP();
            pedido.Telefono = pEDICABDataBase.getPETEL();
            pedido.FechaEntrega = pEDICABDataBase.getPEFECENT();
            pedido.Recibido = pEDICABDataBase.getPEREC();
            pedido.UltimaLinea = pEDICABDataBase.getPECONTL();
            pedido.CodProveedor = pEDICABDataBase.getPEPRRCOD();
            pedido.FechaPedido = pEDICABDataBase.getPEFEC();
            pedido.UltLineaLarga = pEDICABDataBase.getPEULTC();
            pedido.PersistenceState = PersistenceStateEnum.SYNCHRONIZED;
            return pedido;
        }
        /// <summary>
        /// Inverse of the mapping above: a new record on the shared dataBaseAccess receives every
        /// Pedido field, for use by update, write and lock. PersistenceState has no column and is
        /// not copied.
        /// </summary>
        private PEDICABDataBase objectToObjectDataBase(Pedido pedido)
        {
            PEDICABDataBase pEDICABDataBase = new PEDICABDataBase(dataBaseAccess);
            pEDICABDataBase.setPEEMP(pedido.CodEmpresa);
            pEDICABDataBase.setPECONT(pedido.NroPedido);
            pEDICABDataBase.setPEFP(pedido.FormaPago);
            pEDICABDataBase.setPENIF(pedido.Nif);
            pEDICABDataBase.setPENOM(pedido.Nombre);
            pEDICABDataBase.setPEDIR(pedido.Direccion);
            pEDICABDataBase.setPECP(pedido.CodPostal);
            pEDICABDataBase.setPETEL(pedido.Telefono);
            pEDICABDataBase.setPEFECENT(pedido.FechaEntrega);
            pEDICABDataBase.setPEREC(pedido.Recibido);
            pEDICABDataBase.setPECONTL(pedido.UltimaLinea);
            pEDICABDataBase.setPEPRRCOD(pedido.CodProveedor);
            pEDICABDataBase.setPEFEC(pedido.FechaPedido);
            pEDICABDataBase.setPEULTC(pedido.UltLineaLarga);
            return pEDICABDataBase;
        }

        #endregion Public methods
		
		#region PEDILIN
		/// <summary>
		/// Checks a line record by company and order number only; no line number is set, so the
		/// question is whether the record keyed by those two fields exists, whatever line it is.
		/// </summary>
		public bool existsPedidoLinea(string codEmpresa, long nroPedido)
		{
			try
			{
				PEDILINDataBase pEDILINDataBase = new PEDILINDataBase(dataBaseAccess);
				pEDILINDataBase.setPEEMP(codEmpresa);
				pEDILINDataBase.setPECONT(nroPedido);
				return pEDILINDataBase.exists();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
        }

        /// <summary>
        /// All three keys are set, the line number through setPELCONT; as with readPedido, a
        /// missing row yields null rather than an exception.
        /// </summary>
        public PedidoLinea readPedidoLinea(string codEmpresa, long nroPedido, int nroLinea)
        {
            try
            {
	            PEDILINDataBase pEDILINDataBase = new PEDILINDataBase(dataBaseAccess);
	            pEDILINDataBase.setPEEMP(codEmpresa);
	            pEDILINDataBase.setPECONT(nroPedido);
	            pEDILINDataBase.setPELCONT(nroLinea);
	            if (!pEDILINDataBase.read())
	            {
	                return null;
	            }
	            PedidoLinea pedidoLinea = objectDataBaseToObject(pEDILINDataBase);
	            return pedidoLinea;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
              throw new OrathorException(e.Message, e);
            }
            catch(Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Counterpart of countPedidoByFilter for line records, with the search text passed to
		/// countByFilter unchanged.
		/// </summary>
		public int countPedidoLineaByFilter(String searchText)
        {
            try
			{
				PEDILINDataBaseContainer pEDILINDataBaseContainer = new PEDILINDataBaseContainer(dataBaseAccess);
                return pEDILINDataBaseContainer.countByFilter(searchText);
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Loads the line records readByNroPedido returns for the company and order, in the
		/// container's order; an order with no lines gives an empty container.
		/// </summary>
		public BusinessContainer<PedidoLinea> readPedidoLinea(string codEmpresa, long nroPedido)
		{
			try
			{
				PEDILINDataBaseContainer pEDILINDataBaseContainer = new PEDILINDataBaseContainer(dataBaseAccess);
				pEDILINDataBaseContainer.readByNroPedido(codEmpresa, nroPedido);
				BusinessContainer<PedidoLinea> pedidoLineaContainer = new BusinessContainer<PedidoLinea>();
				foreach (PEDILINDataBase pEDILINDataBase in pEDILINDataBaseContainer)
				{
					pedidoLineaContainer.Add(objectDataBaseToObject(pEDILINDataBase));
				}
				return pedidoLineaContainer;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		
		/// <summary>
		/// Differs from the overload above only by the int second parameter: a call such as
		/// readPedidoLinea("01", 5) with an int literal resolves here as a row count, while passing
		/// a long reaches the order-number read.
		/// </summary>
		public BusinessContainer<PedidoLinea> readPedidoLinea(string searchText, int rows)
        {
			try
			{
				PEDILINDataBaseContainer pEDILINDataBaseContainer = new PEDILINDataBaseContainer(dataBaseAccess);
				pEDILINDataBaseContainer.readByDesc(searchText, rows);
				BusinessContainer<PedidoLinea> pedidoLineaContainer = new BusinessContainer<PedidoLinea>();
				foreach (PEDILINDataBase pEDILINDataBase in pEDILINDataBaseContainer)
				{
					pedidoLineaContainer.Add(objectDataBaseToObject(pEDILINDataBase));
				}
				return pedidoLineaContainer;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

        /// <summary>
        /// Same pass-through paging as readPedidoByFilterPagination, mapping each line record into
        /// a PedidoLinea.
        /// </summary>
        public BusinessContainer<PedidoLinea> readPedidoLineaByFilterPagination(String searchText, int begin, int end)
        {
			try
            {
                PEDILINDataBaseContainer pEDILINDataBaseContainer = new PEDILINDataBaseContainer(dataBaseAccess);
                pEDILINDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer < PedidoLinea > pedidoLineaContainer = new BusinessContainer<PedidoLinea>();
				foreach (PEDILINDataBase pEDILINDataBase in pEDILINDataBaseContainer)
				{
					pedidoLineaContainer.Add(objectDataBaseToObject(pEDILINDataBase));
				}
				return pedidoLineaContainer;
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

        public void updatePedidoLinea(PedidoLinea pedidoLinea)
        {
            // As in updatePedido, an invalid line returns silently before any transaction starts,
            // and its PersistenceState is left unchanged.
            if (!isValidPedidoLinea(pedidoLinea)) return;
			try
			{
				//Primero se comienza una nueva transacción para editar
				getInstance().beginTransaction();
                //Obtener el objeto
                PEDILINDataBase pEDILINDataBase = objectToObjectDataBase(pedidoLinea);
                // The record carries every PedidoLinea field, including NroLinea, so update()
                // receives the full line.
                pEDILINDataBase.update();
                getInstance().commitTransaction();
                // Set only after the commit, so a failed update leaves the line's previous state
                // in place.
                pedidoLinea.PersistenceState = PersistenceStateEnum.SYNCHRONIZED;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}

		public void writePedidoLinea(PedidoLinea pedidoLinea)
		{
			// Same early exit on an invalid line as updatePedidoLinea, before any transaction
			// begins.
			if (!isValidPedidoLinea(pedidoLinea)) return;
			try
			{
				//Primero se comienza una nueva transacción para grabar
				getInstance().beginTransaction();
				//get the object
				PEDILINDataBase pEDILINDataBase = objectToObjectDataBase(pedidoLinea);
				pEDILINDataBase.write();
				getInstance().commitTransaction();
				pedidoLinea.PersistenceState = PersistenceStateEnum.SYNCHRONIZED;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				// Same PropagateToUI rule as writePedido: it picks THROW_NEW_EXCEPTION or
				// EXCEPTION_IS_BUSINESS for the wrapped exception.
				ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.THROW_NEW_EXCEPTION : ActionOnCatch.EXCEPTION_IS_BUSINESS;
				if (e.PropagateToUI)
				{
					// The message is attached to the CodEmpresa and NroPedido fields of the line;
					// NroLinea gets no external error.
					pedidoLinea.AddExternalError("CodEmpresa", e.Message);
					pedidoLinea.AddExternalError("NroPedido", e.Message);
				}
				throw new OrathorException(e.Message, e, action);
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
        }

        /// <summary>
        /// Delegates entirely to PedidoLinea.IsValid, which gates both updatePedidoLinea and
        /// writePedidoLinea.
        /// </summary>
        public bool isValidPedidoLinea(PedidoLinea pedidoLinea)
        {
            return pedidoLinea.IsValid();
		}

        /// <summary>
        /// Only company and order are set before delete(), with no line number, and no PedidoLinea
        /// object is marked deleted by this overload.
        /// </summary>
        public void deletePedidoLinea(string codEmpresa, long nroPedido)
        {
			try
            {
				//Primero se comienza una nueva transacción para borrar
				getInstance().beginTransaction();
				PEDILINDataBase pEDILINDataBase = new PEDILINDataBase(dataBaseAccess);
               	pEDILINDataBase.setPEEMP(codEmpresa);
               	pEDILINDataBase.setPECONT(nroPedido);
                pEDILINDataBase.delete();
                getInstance().commitTransaction();
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.THROW_NEW_EXCEPTION : ActionOnCatch.EXCEPTION_IS_BUSINESS;
				throw new OrathorException(e.Message, e, action);
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}
			
        /// <summary>
        /// Deletes by company, order number and line number, and the line is marked deleted only
        /// after the commit.
        /// </summary>
        public void deletePedidoLinea(PedidoLinea pedidoLinea)
        {
			try
            {
				//Primero se comienza una nueva transacción para borrar
				getInstance().beginTransaction();
				PEDILINDataBase pEDILINDataBase = new PEDILINDataBase(dataBaseAccess);
               	pEDILINDataBase.setPEEMP(pedidoLinea.CodEmpresa);
               	pEDILINDataBase.setPECONT(pedidoLinea.NroPedido);
               	pEDILINDataBase.setPELCONT(pedidoLinea.NroLinea);
                // The line number is set and deleteLinea is called, unlike the two-key overload
                // above, which sets no line number and calls delete.
                pEDILINDataBase.deleteLinea();
                getInstance().commitTransaction();
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.THROW_NEW_EXCEPTION : ActionOnCatch.EXCEPTION_IS_BUSINESS;
				throw new OrathorException(e.Message, e, action);
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
            // Placed after the try, so it runs only when neither catch threw.
            pedidoLinea.setDeleted();
        }

		/// <summary>
		/// Same locking flow as lockPedido, applied to a line record built from the whole
		/// PedidoLinea, including its line number.
		/// </summary>
		public LockingResult lockPedidoLinea(PedidoLinea pedidoLinea, bool bUpdate)
		{
			LockingResult bResult = LockingResult.CANT_ACCESS;
			try
			{
				//A transaction must be initiated to lock register
				getInstance().beginTransaction();
				PEDILINDataBase pEDILINDataBase = objectToObjectDataBase(pedidoLinea);
				if (!pEDILINDataBase.Lock())
				{
					getInstance().rollbackTransaction();
					// The existence check uses only company and order, so if this line is gone but
					// the record keyed by those two fields still exists, the result is LOCKED
					// rather than NONEXISTENT.
					if (!existsPedidoLinea(pedidoLinea.CodEmpresa,pedidoLinea.NroPedido))
					{
						bResult = LockingResult.NONEXISTENT;
					}
					else
					{
						bResult = LockingResult.LOCKED;
					}
				}
				else
				{
					// As in lockPedido, a successful lock leaves the transaction open on return.
					bResult = LockingResult.NO_ERROR;
				}
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			catch (OrathorException e)
			{
				getInstance().rollbackTransaction();
				// The same ORA-00054 text check as lockPedido turns a matching message into LOCKED
				// and rethrows any other.
				if (!e.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(e.Message, e);
				}
				else
				{
					bResult = LockingResult.LOCKED;
				}
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			return bResult;
		}
     
		/// <summary>
		/// Returns forty-four columns per line in the order objectDataBaseToObject reads them:
		/// index 0 is the company, 1 the order number and 7 the line number, with the rest
		/// following up to PELCTA1.
		/// </summary>
		public string[][] getPedidoLineaByDesc(string searchText, int rows)
        {
            try
            {
                PEDILINDataBaseContainer pEDILINDataBaseContainer = new PEDILINDataBaseContainer(dataBaseAccess);
                pEDILINDataBaseContainer.readByDesc(searchText, rows);
                // Sized from Count before the loop, with rows placed by cont, so this relies on
                // Count equalling the number of records enumerated.
                String[][] pedidoLinea = new String[pEDILINDataBaseContainer.Count][];
                int cont = 0;
                foreach (PEDILINDataBase auxPEDILINDataBase in pEDILINDataBaseContainer)
                {
                   String[] pedidoLineae = { auxPEDILINDataBase.getPEEMP(), auxPEDILINDataBase.getPECONT().ToString(), auxPEDILINDataBase.getPELFP(), auxPEDILINDataBase.getPELFECENT().ToString(), auxPEDILINDataBase.getPELREC().ToString(), auxPEDILINDataBase.getPELPRRCOD().ToString(), auxPEDILINDataBase.getPELFEC().ToString(), auxPEDILINDataBase.getPELCONT().ToString(), auxPEDILINDataBase.getPELCODART(), auxPEDILINDataBase.getPELCOSTO(), auxPEDILINDataBase.getPELCENDES(), auxPEDILINDataBase.getPELOBRCOD(), auxPEDILINDataBase.getPELCAP(), auxPEDILINDataBase.getPELDES(), auxPEDILINDataBase.getPELCODUNI(), auxPEDILINDataBase.getPELUNIDES(), auxPEDILINDataBase.getPELDL().ToString(), auxPEDILINDataBase.getPELPRECIO().ToString(), auxPEDILINDataBase.getPELDTO().ToString(), auxPEDILINDataBase.getPELIVAC(), auxPEDILINDataBase.getPELIMPORTE().ToString(), auxPEDILINDataBase.getPELUNI().ToString(), auxPEDILINDataBase.getPELCONTRA().ToString(), auxPEDILINDataBase.getPELAD1(), auxPEDILINDataBase.getPELAD2(), auxPEDILINDataBase.getPELAD3(), auxPEDILINDataBase.getPELAD4(), auxPEDILINDataBase.getPELPROM(), auxPEDILINDataBase.getPELPR(), auxPEDILINDataBase.getPELPAR(), auxPEDILINDataBase.getPELSUB(), auxPEDILINDataBase.getPELINMO(), auxPEDILINDataBase.getCONTRCOD().ToString(), auxPEDILINDataBase.getPELRECON(), auxPEDILINDataBase.getPELINQ(), auxPEDILINDataBase.getPELALQPRO(), auxPEDILINDataBase.getPELGE1(), auxPEDILINDataBase.getPELGE2(), auxPEDILINDataBase.getPELGE3(), auxPEDILINDataBase.getPELGE4(), auxPEDILINDataBase.getPELGE5(), auxPEDILINDataBase.getPELGPT().ToString(), auxPEDILINDataBase.getPELGP(), auxPEDILINDataBase.getPELCTA1()};
                    pedidoLinea[cont] = pedidoLineae;
                    cont++;
                }
                return pedidoLinea;
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
   
		/// <summary>
		/// Each entry holds only company and order number, not the line number, so two lines of the
		/// same order produce identical pairs.
		/// </summary>
		public string[][] getKeysPedidoLinea()
        {
            try
            {
                PEDILINDataBaseContainer PEDILINDataBaseContainer = new PEDILINDataBaseContainer(dataBaseAccess);
                PEDILINDataBaseContainer.readByDesc("", 0);
                String[][] pedidoLinea = new String[PEDILINDataBaseContainer.Count][];
                int cont = 0;
                foreach (PEDILINDataBase auxPEDILINDataBase in PEDILINDataBaseContainer)
                {
                    String[] keys = { auxPEDILINDataBase.getPEEMP(), auxPEDILINDataBase.getPECONT().ToString() };
                    pedidoLinea[cont] = keys;
                    cont++;
                }
                return pedidoLinea;
            }
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

        /// <summary>
        /// Copies all forty-four line columns into a new PedidoLinea and marks it SYNCHRONIZED.
        /// PECONT feeds NroPedido while PELCONT feeds NroLinea, so the two similar column names
        /// carry different keys.
        /// </summary>
        private PedidoLinea objectDataBaseToObject(PEDILINDataBase pEDILINDataBase)
        {
            PedidoLinea pedidoLinea = new PedidoLinea();
            pedidoLinea.CodEmpresa = pEDILINDataBase.getPEEMP();
            pedidoLinea.NroPedido = pEDILINDataBase.getPECONT();
            pedidoLinea.FormaPago = pEDILINDataBase.getPELFP();
            pedidoLinea.FechaEntrega = pEDILINDataBase.getPELFECENT();
            pedidoLinea.Recibido = pEDILINDataBase.getPELREC();
            pedidoLinea.CodProveedor = pEDILINDataBase.getPELPRRCOD();
            pedidoLinea.FechaPedido = pEDILINDataBase.getPELFEC();
            pedidoLinea.NroLinea = pEDILINDataBase.getPELCONT();
            pedidoLinea.CodArticulo = pEDILINDataBase.getPELCODART();
            pedidoLinea.Costo = pEDILINDataBase.getPELCOSTO();
            pedidoLinea.CostoDescrip = pEDILINDataBase.getPELCENDES();
            pedidoLinea.CodObra = pEDILINDataBase.getPELOBRCOD();
            pedidoLinea.Capitulo = pEDILINDataBase.getPELCAP();
            pedidoLinea.Descompuesto = pEDILINDataBase.getPELDES();
            pedidoLinea.CodUnitario = pEDILINDataBase.getPELCODUNI();
            pedidoLinea.DesUnitario = pEDILINDataBase.getPELUNIDES();
            pedidoLinea.DescripLarga = pEDILINDataBase.getPELDL();
            pedidoLinea.Precio = pEDILINDataBase.getPELPRECIO();
            pedidoLinea.Descuento = pEDILINDataBase.getPELDTO();
            pedidoLinea.CodIva = pEDILINDataBase.getPELIVAC();
            pedidoLinea.Importe = pEDILINDataBase.getPELIMPORTE();
            pedidoLinea.Unidades = pEDILINDataBase.getPELUNI();
            pedidoLinea.Contrato = pEDILINDataBase.getPELCONTRA();
            pedidoLinea.Ccostos1 = pEDILINDataBase.getPELAD1();
            pedidoLinea.Ccostos2 = pEDILINDataBase.getPELAD2();
            pedidoLinea.Ccostos3 = pEDILINDataBase.getPELAD3();
            pedidoLinea.Ccostos4 = pEDILINDataBase.getPELAD4();
            pedidoLinea.Promocion = pEDILINDataBase.getPELPROM();
            pedidoLinea.Presupuesto = pEDILINDataBase.getPELPR();
            pedidoLinea.Partida = pEDILINDataBase.getPELPAR();
            pedidoLinea.SubPartida = pEDILINDataBase.getPELSUB();
            pedidoLinea.Inmovilizado = pEDILINDataBase.getPELINMO();
            pedidoLinea.ContrCod = pEDILINDataBase.getCONTRCOD();
            pedidoLinea.RepConsumo = pEDILINDataBase.getPELRECON();
            pedidoLinea.PropInquilino = pEDILINDataBase.getPELINQ();
            pedidoLinea.ProdAlquilado = pEDILINDataBase.getPELALQPRO();
            pedidoLinea.Nivel1 = pEDILINDataBase.getPELGE1();
            pedidoLinea.Nivel2 = pEDILINDataBase.getPELGE2();
            pedidoLinea.Nivel3 = pEDILINDataBase.getPELGE3();
            pedidoLinea.Nivel4 = pEDILINDataBase.getPELGE4();
            pedidoLinea.Nivel5 = pEDILINDataBase.getPELGE5();
            pedidoLinea.CodTrabajador = pEDILINDataBase.getPELGPT();
            pedidoLinea.CodCategoria = pEDILINDataBase.getPELGP();
            pedidoLinea.Cuenta = pEDILINDataBase.getPELCTA1();
            pedidoLinea.PersistenceState = PersistenceStateEnum.SYNCHRONIZED;
            return pedidoLinea;
        }
        /// <summary>
        /// Inverse of the line mapping above, setting every column from the PedidoLinea; update,
        /// write and lock all send the record built here.
        /// </summary>
        private PEDILINDataBase objectToObjectDataBase(PedidoLinea pedidoLinea)
        {
            PEDILINDataBase pEDILINDataBase = new PEDILINDataBase(dataBaseAccess);
            pEDILINDataBase.setPEEMP(pedidoLinea.CodEmpresa);
            pEDILINDataBase.setPECONT(pedidoLinea.NroPedido);
            pEDILINDataBase.setPELFP(pedidoLinea.FormaPago);
            pEDILINDataBase.setPELFECENT(pedidoLinea.FechaEntrega);
            pEDILINDataBase.setPELREC(pedidoLinea.Recibido);
            pEDILINDataBase.setPELPRRCOD(pedidoLinea.CodProveedor);
            pEDILINDataBase.setPELFEC(pedidoLinea.FechaPedido);
            pEDILINDataBase.setPELCONT(pedidoLinea.NroLinea);
            pEDILINDataBase.setPELCODART(pedidoLinea.CodArticulo);
            pEDILINDataBase.setPELCOSTO(pedidoLinea.Costo);
            pEDILINDataBase.setPELCENDES(pedidoLinea.CostoDescrip);
            pEDILINDataBase.setPELOBRCOD(pedidoLinea.CodObra);
            pEDILINDataBase.setPELCAP(pedidoLinea.Capitulo);
            pEDILINDataBase.setPELDES(pedidoLinea.Descompuesto);
            pEDILINDataBase.setPELCODUNI(pedidoLinea.CodUnitario);
            pEDILINDataBase.setPELUNIDES(pedidoLinea.DesUnitario);
            pEDILINDataBase.setPELDL(pedidoLinea.DescripLarga);
            pEDILINDataBase.setPELPRECIO(pedidoLinea.Precio);
            pEDILINDataBase.setPELDTO(pedidoLinea.Descuento);
            pEDILINDataBase.setPELIVAC(pedidoLinea.CodIva);
            pEDILINDataBase.setPELIMPORTE(pedidoLinea.Importe);
            pEDILINDataBase.setPELUNI(pedidoLinea.Unidades);
            pEDILINDataBase.setPELCONTRA(pedidoLinea.Contrato);
            pEDILINDataBase.setPELAD1(pedidoLinea.Ccostos1);
            pEDILINDataBase.setPELAD2(pedidoLinea.Ccostos2);
            pEDILINDataBase.setPELAD3(pedidoLinea.Ccostos3);
            pEDILINDataBase.setPELAD4(pedidoLinea.Ccostos4);
            pEDILINDataBase.setPELPROM(pedidoLinea.Promocion);
            pEDILINDataBase.setPELPR(pedidoLinea.Presupuesto);
            pEDILINDataBase.setPELPAR(pedidoLinea.Partida);
            pEDILINDataBase.setPELSUB(pedidoLinea.SubPartida);
            pEDILINDataBase.setPELINMO(pedidoLinea.Inmovilizado);
            pEDILINDataBase.setCONTRCOD(pedidoLinea.ContrCod);
            pEDILINDataBase.setPELRECON(pedidoLinea.RepConsumo);
            pEDILINDataBase.setPELINQ(pedidoLinea.PropInquilino);
            pEDILINDataBase.setPELALQPRO(pedidoLinea.ProdAlquilado);
            pEDILINDataBase.setPELGE1(pedidoLinea.Nivel1);
            pEDILINDataBase.setPELGE2(pedidoLinea.Nivel2);
            pEDILINDataBase.setPELGE3(pedidoLinea.Nivel3);
            pEDILINDataBase.setPELGE4(pedidoLinea.Nivel4);
            pEDILINDataBase.setPELGE5(pedidoLinea.Nivel5);
            pEDILINDataBase.setPELGPT(pedidoLinea.CodTrabajador);
            pEDILINDataBase.setPELGP(pedidoLinea.CodCategoria);
            pEDILINDataBase.setPELCTA1(pedidoLinea.Cuenta);
            return pEDILINDataBase;
        }

        #endregion PEDILIN

        #region Read descripción Pedido

        /// <summary>
        /// Joins the PELDESLA value of each row returned for the company and order, adding a space
        /// after every value: rows "ABC" and "DEF" give "ABC DEF ", and no rows give an empty
        /// string.
        /// </summary>
        public string readDescripcionPedido(string codEmpresa, long nroPedido)
        {
            try
            {
                string texto = string.Empty;
                PediLargDataBaseContainer pediLargDataBaseContainer = new PediLargDataBaseContainer(dataBaseAccess);
                pediLargDataBaseContainer.read(codEmpresa, nroPedido);
                foreach (PediLargDataBase pediLargDataBase in pediLargDataBaseContainer)
                {
                    // A null value adds only the space, because C# string concatenation treats
                    // null as empty.
                    texto = texto + pediLargDataBase.getPELDESLA()+" ";
                }
                return texto;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion


    }
}
