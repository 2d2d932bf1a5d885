/*
 * Converts domiciliation records between the Domiciliacion business object and its
 * DomiciliDataBase row, and builds two fixed-layout payment files as text. The read, write,
 * update, delete and lock methods each create a fresh DomiciliDataBase and convert through
 * objectDataBaseToObject and objectToObjectDataBase. Writes, updates, deletes and locks run inside
 * a transaction that is opened and closed through getInstance(). generarArchivoCuaderno68 walks a
 * sorted list of CarPagoContainer values keyed "provider|date" and writes an ordering-party
 * header, beneficiary blocks, payment headers, detail lines in chunks of 15, and a totals trailer;
 * private helpers decide from lists built during that walk whether a key repeats an earlier
 * receipt or due date. generarArchivoConfirmingCajaMadrid writes a header, then one provider
 * record plus one detail per payment for each key, then a trailer.
 */
using System;
using System.Collections;
using System.Text;
using VelvoRia.Core;
using VelvoRia.Core.Cartera.Pagos;
using VelvoRia.Core.Instances;
using VelvoRia.Core.SysConfiguration.Numerador;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Cartera.Pagos.ArchivoCajaMadrid;
using VelvoRia.Core.Cartera.Pagos.ArchivoCuaderno68;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Inherits dataBaseAccess, which the persistence classes here are built with, and
    /// getInstance(), which supplies the transactions and the reads of payments, providers,
    /// provider accounts and numerators used by the file builders.
    /// </summary>
    class DomiciliacionController : BaseController
    {
        /// <summary>
        /// Establece el controlador
        /// </summary>
        /// <param name="dataBaseAccess">Acceso a la base de datos</param>
        /// <param name="commonAtributes">Atributos comunes</param>
        public DomiciliacionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Crea una instancia de Domiciliacion vacia
        /// </summary>
        /// <returns>Una instancia vacia de Domiciliacion</returns>
        public Domiciliacion createDomiciliacion()
        {
            Domiciliacion retValue = new Domiciliacion();
            return retValue;
        }

        /// <summary>
        /// Consultar si existe una instancia de Domiciliacion
        /// </summary>
        /// <param name="codigo">codigo del Domiciliacion a consultar</param>
        /// <returns>Indica si existe o no la instancia de Domiciliacion</returns>
        public bool existsDomiciliacion(String codigo)
        {
            bool retValue;
            try
            {
                // The row object is keyed only by code and exists() gives the answer; both catch
                // branches wrap the failure the same way, so callers only need to handle
                // OrathorException.
                DomiciliDataBase domiciliDataBase = new DomiciliDataBase(this.dataBaseAccess);
                domiciliDataBase.setDomCod(codigo);
                retValue = domiciliDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                   throw new OrathorException(ex.Message, ex);
            }
            return retValue;
        }

        /// <summary>
        /// Leer una instancia de Domiciliacion
        /// </summary>
        /// <param name="codigo">codigo del Domiciliacion a leer</param>
        /// <returns>La instancia de Domiciliacion</returns>
        public Domiciliacion readDomiciliacion(String codigo)
        {
            Domiciliacion domiciliacion = null;
            try
            {
                DomiciliDataBase domiciliDataBase = new DomiciliDataBase(this.dataBaseAccess);
                domiciliDataBase.setDomCod(codigo);
                // A missing row returns null instead of throwing, so callers must check the
                // result; the two-argument overload returns an empty object instead.
                if (!domiciliDataBase.read())
                {
                    return null;
                }
                // The converted object is marked PersistentObject; the bank account fields Cuenta,
                // Banco, Agencia and CuentaCon are not filled on this path.
                domiciliacion = this.objectDataBaseToObject(domiciliDataBase);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            return domiciliacion;
        }

        /// <summary>
        /// Leer una instancia de domiciliacion por banco
        /// </summary>
        /// <param name="empresa">codigo de empresa</param>
        /// <param name="codigo">codigo de la domiciliacion a leer</param>
        /// <returns>La instancia de domiciliacion</returns>
        public Domiciliacion readDomiciliacion(String empresa, String codigo)
        {
            Domiciliacion domiciliacion = null;
            try
            {
                // Looks the domiciliation up by company and code through readByBanco, whose rows
                // also carry the bank account columns that objectDataBaseToObject does not copy.
                DomiciliDataBaseContainer domiciliacionesContainerDataBase = new DomiciliDataBaseContainer(this.dataBaseAccess);
                domiciliacionesContainerDataBase.readByBanco(empresa, codigo);
                // The result starts as an empty Domiciliacion, so when readByBanco finds no rows
                // the caller receives a blank object rather than null.
                domiciliacion = new Domiciliacion();
                foreach (DomiciliDataBase domiciliDataBase in domiciliacionesContainerDataBase)
                {
                    // Each row replaces the previous result, so with several matching rows only
                    // the last one read is returned; the bank fields are set after the conversion
                    // because objectDataBaseToObject builds a new object without them.
                    domiciliacion = this.objectDataBaseToObject(domiciliDataBase);

                    // Datos Bancarios para cuenta global
                    domiciliacion.Cuenta = domiciliDataBase.getBARDCTB();
                    // Banco is read with getBARBANC here, whereas the filtered readDomiciliaciones
                    // and getDomiciliacionesByFilter read it with getBARDDE.
                    domiciliacion.Banco = domiciliDataBase.getBARBANC();
                    domiciliacion.Agencia = domiciliDataBase.getBARAGEC();
                    domiciliacion.CuentaCon = domiciliDataBase.getBARDCTC();
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            return domiciliacion;
        }

        /// <summary>
        /// Consultar si una instancia de Domiciliacion es valida
        /// </summary>
        /// <param name="domiciliacion">instancia de Domiciliacion a consultar</param>
        /// <returns>Indica si la instancia de Domiciliacion es valida o no</returns>
        public bool isValidDomiciliacion(Domiciliacion domiciliacion)
        {
            bool retValue;
            // There is no null check, so a null argument fails with NullReferenceException when
            // IsValid is called.
            retValue = domiciliacion.IsValid();
            return retValue;
        }

        /// <summary>
        /// Modifica una instancia de Domiciliacion
        /// </summary>
        /// <param name="domiciliacion">instancia de Domiciliacion a modificar</param>
        public void updateDomiciliacion(Domiciliacion domiciliacion)
        {
            // An invalid object is not written; the method returns without writing or throwing, so
            // callers must check validity themselves if they need to know.
            if (this.isValidDomiciliacion(domiciliacion))
            {
                try
                {
                    // The transaction opens before the conversion, so a failure in either the
                    // conversion or the update is rolled back; both catch paths roll back before
                    // wrapping.
                    this.getInstance().beginTransaction();
                    DomiciliDataBase domiciliDataBase = this.objectToObjectDataBase(domiciliacion);
                    domiciliDataBase.update();
                    this.getInstance().commitTransaction();
                    // The state changes only after the commit succeeds, so a failed update leaves
                    // the object with its previous PersistenceState.
                    domiciliacion.PersistenceState = PersistenceStateEnum.PersistentObject;
                }
                catch (PersistenceException ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Almacena una nueva instancia de Domiciliacion
        /// </summary>
        /// <param name="domiciliacion">instancia de Domiciliacion a almacenar</param>
        public void writeDomiciliacion(Domiciliacion domiciliacion)
        {
            // Same validity gate as updateDomiciliacion, checked directly through IsValid; an
            // invalid object is skipped without writing or throwing.
            if (domiciliacion.IsValid())
            {
                try
                {
                    this.getInstance().beginTransaction();
                    DomiciliDataBase domiciliDataBase = this.objectToObjectDataBase(domiciliacion);
                    domiciliDataBase.write();
                    this.getInstance().commitTransaction();
                    domiciliacion.PersistenceState = PersistenceStateEnum.PersistentObject;
                }
                catch (PersistenceException ex)
                {
                    this.getInstance().rollbackTransaction();
                    // PropagateToUI decides how the failure is passed on: when true the action is
                    // None and the message is attached to the object's "Codigo" field; otherwise
                    // RollbackRePropagate is passed. An exception is thrown in both cases.
                    ActionOnCatch action = (ex.PropagateToUI)
                                               ? ActionOnCatch.None
                                               : ActionOnCatch.RollbackRePropagate;
                    if (ex.PropagateToUI)
                    {
                        domiciliacion.AddExternalError("Codigo", ex.Message);
                    }
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Borrar una instancia de Domiciliacion
        /// </summary>
        /// <param name="codigo">codigo de la instancia de Domiciliacion a borrar</param>
        public void deleteDomiciliacion(String codigo)
        {
            try
            {
                // Deletes by key alone; the action is chosen as in writeDomiciliacion, but no
                // message is attached here because no object is available, and the object overload
                // does that from the Action.
                this.getInstance().beginTransaction();
                DomiciliDataBase domiciliDataBase = new DomiciliDataBase(this.dataBaseAccess);
                domiciliDataBase.setDomCod(codigo);
                domiciliDataBase.delete();
                this.getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = (ex.PropagateToUI) ? ActionOnCatch.None : ActionOnCatch.RollbackRePropagate;
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Borrar una instancia de Domiciliacion
        /// </summary>
        /// <param name="domiciliacion">instancia de Domiciliacion a borrar</param>
        public void deleteDomiciliacion(Domiciliacion domiciliacion)
        {
            try
            {
                // setDeleted runs only after the delete committed, so a failed delete leaves the
                // object's state unchanged.
                this.deleteDomiciliacion(domiciliacion.Codigo);
                domiciliacion.setDeleted();
            }
            catch (OrathorException ex)
            {
                // Action None is what the code-based overload sets when the PersistenceException
                // was marked PropagateToUI, and in that case the message is attached to the
                // "Codigo" field before rethrowing.
                if (ex.Action == ActionOnCatch.None)
                {
                    domiciliacion.AddExternalError("Codigo", ex.Message);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Bloquea una instancia de Domiciliacion en la base de datos
        /// </summary>
        /// <param name="domiciliacion">instancia de Domiciliacion a bloquear</param>
        /// <param name="bUpdate">indica si es para actualizar</param>
        /// <returns>Si se ha podido bloquear o no</returns>
        public LockingResult lockDomiciliacion(Domiciliacion domiciliacion, Boolean bUpdate)
        {
            // The result ends as LockOK, AlreadyLocked or NoDataToLock, or an exception is thrown.
            LockingResult retValue = LockingResult.Unknown;
            try
            {
                // On success the transaction is left open with the lock taken, so the caller has
                // to commit or roll back later to end it; the failure paths roll back here.
                this.getInstance().beginTransaction();
                DomiciliDataBase domiciliDataBase = this.objectToObjectDataBase(domiciliacion);
                // When Lock() returns false the transaction is rolled back first, and existence is
                // checked afterwards to tell a missing row (NoDataToLock) from one that could not
                // be locked (AlreadyLocked).
                if (!domiciliDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();
                    // existsDomiciliacion wraps its own failures in OrathorException, so those
                    // failures land in the OrathorException branch below.
                    if (!this.existsDomiciliacion(domiciliacion.Codigo))
                    {
                        retValue = LockingResult.NoDataToLock;
                    }
                    else
                    {
                        retValue = LockingResult.AlreadyLocked;
                    }
                }
                else
                {
                    retValue = LockingResult.LockOK;
                }
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException exOra)
            {
                this.getInstance().rollbackTransaction();
                // A message containing "ORA-00054" is turned into the AlreadyLocked result instead
                // of an error; any other OrathorException is wrapped again and rethrown.
                if (!exOra.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(exOra.Message, exOra);
                }
                retValue = LockingResult.AlreadyLocked;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return retValue;
        }

        /// <summary>
        /// Crea una instancia de DomiciliacionContainer vacia
        /// </summary>
        /// <returns>Una instancia vacia de DomiciliacionContainer</returns>
        public DomiciliacionContainer createDomiciliacionContainer()
        {
            DomiciliacionContainer retValue = new DomiciliacionContainer();
            return retValue;
        }

        /// <summary>
        /// Consultar todas las instancias de DomiciliacionContainer de la base de datos que coincidan con una descripcion      
        /// </summary>
        /// <param name="searchText">Descripcion</param>
        /// <param name="rows">Numero de filas a retornar</param>
        /// <returns>Una instancia de DomiciliacionContainer</returns>
        public DomiciliacionContainer readDomiciliacionesByDesc(String searchText, Int32 rows)
        {
            DomiciliacionContainer domiciliacions = null;
            try
            {
                // Filters by description through readByDesc and passes rows through unchanged;
                // when nothing matches the result is an empty container, not null.
                DomiciliDataBaseContainer domiciliacionesContainerDataBase = new DomiciliDataBaseContainer(this.dataBaseAccess);
                domiciliacionesContainerDataBase.readByDesc(searchText, rows);
                domiciliacions = this.createDomiciliacionContainer();
                foreach (DomiciliDataBase domiciliDataBase in domiciliacionesContainerDataBase)
                {
                    Domiciliacion domiciliacion = this.objectDataBaseToObject(domiciliDataBase);
                    domiciliacions.Add(domiciliacion);
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            return domiciliacions;
        }

        /// <summary>
        /// Consultar todas las instancias de Domiciliacion de la base de datos que coincidan con una 
        /// descripcion, ordenados por la descripcion
        /// </summary>
        /// <param name="searchText">Descripcion</param>
        /// <param name="rows">Número de filas a retornar</param>
        /// <returns>Una instancia de DomiciliacionContainer</returns>
        public BusinessContainer<Domiciliacion> readDomiciliaciones(String searchText, Int32 rows)
        {
            BusinessContainer<Domiciliacion> domiciliacions = null;
            try
            {
                // Same query and conversion as readDomiciliacionesByDesc, but the result goes into
                // a generic BusinessContainer instead of a DomiciliacionContainer.
                DomiciliDataBaseContainer domiciliacionesContainerDataBase = new DomiciliDataBaseContainer(this.dataBaseAccess);
                domiciliacionesContainerDataBase.readByDesc(searchText, rows);
                domiciliacions = new BusinessContainer<Domiciliacion>();
                foreach (DomiciliDataBase domiciliDataBase in domiciliacionesContainerDataBase)
                {
                    Domiciliacion domiciliacion = this.objectDataBaseToObject(domiciliDataBase);
                    domiciliacions.Add(domiciliacion);
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            return domiciliacions;
        }


        /// <summary>
        /// Consultar todas las instancias de Domiciliacion de la base de datos que coincidan con una 
        /// descripcion, ordenados por la descripcion
        /// </summary>
        /// <param name="empresa">Codigo empresa</param>
        /// <param name="searchText">Texto busqueda</param>
        /// <param name="rows">Numero de filas a retornar</param>
        /// <returns>Una instancia de DomiciliacionContainer</returns>
        public BusinessContainer<Domiciliacion> readDomiciliaciones(String empresa, String searchText, Int32 rows)
        {
            BusinessContainer<Domiciliacion> domiciliaciones = null;
            try
            {
                // readByFilter restricts the rows by company as well as by search text.
                DomiciliDataBaseContainer dComDataBaseContainer = new DomiciliDataBaseContainer(this.dataBaseAccess);
                dComDataBaseContainer.readByFilter(empresa, searchText, rows);
                domiciliaciones = new BusinessContainer<Domiciliacion>();
                foreach (DomiciliDataBase domiciliDataBase in dComDataBaseContainer)
                {
                    // Builds a partial object by hand instead of using objectDataBaseToObject.
                    // Only the code, the name, Cuenta, Banco and CuentaCon are set; Agencia and
                    // the other stored fields are not, and PersistenceState is not set to
                    // PersistentObject.
                    Domiciliacion domiciliacion = new Domiciliacion();
                    domiciliacion.Codigo = domiciliDataBase.getDomCod();
                    domiciliacion.Denominacion = domiciliDataBase.getDomDen();
                    // Datos Bancarios para cuenta global
                    domiciliacion.Cuenta = domiciliDataBase.getBARDCTB();
                    domiciliacion.Banco = domiciliDataBase.getBARDDE();
                    domiciliacion.CuentaCon = domiciliDataBase.getBARDCTC();
                    domiciliaciones.Add(domiciliacion);
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            return domiciliaciones;
        }

        /// <summary>
        /// Consultar todas las claves de todas las instancias de DomiciliacionContainer de la base de datos     
        /// </summary>        
        /// <returns>Un array de claves de Domiciliacion</returns>
        public String[][] getKeysDomiciliacion()
        {
            try
            {
                DomiciliDataBaseContainer domiciliacionesContainerDataBase = new DomiciliDataBaseContainer(this.dataBaseAccess);
                // Reads with an empty search text and zero rows; whatever readByDesc returns for
                // those arguments is what gets listed.
                domiciliacionesContainerDataBase.readByDesc(String.Empty, 0);

                // The jagged array is sized from Count after the read, and each row becomes a
                // one-element array holding only the code, in read order.
                String[][] claves = new String[domiciliacionesContainerDataBase.Count][];
                int index = 0;
                foreach (DomiciliDataBase domiciliDataBase in domiciliacionesContainerDataBase)
                {                                        
                    claves[index] = new[] {domiciliDataBase.getDomCod()};
                    index++;
                }
                return claves;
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
        /// <summary>
        /// Consultar todas las instancias de DomiciliacionContainer de la base de datos que coincidan con una 
        /// empresa, y se retorna el array de datos
        /// </summary>
        /// <param name="empresa">empresa</param>
        /// <param name="searchText">descripcion</param>
        /// <param name="rows">Número de filas a retornar</param>
        /// <returns>Un array del contenedor de domiciliaciones</returns>
        public String[][] getDomiciliacionesByFilter(String empresa, String searchText, Int32 rows)
        {
            try
            {
                DomiciliDataBaseContainer dComDataBaseContainer = new DomiciliDataBaseContainer(this.dataBaseAccess);
                dComDataBaseContainer.readByFilter(empresa, searchText, rows);
                // Each row holds five strings in a fixed order: code, name, BARDCTB, BARDDE and
                // BARDCTC. These are the same sources that readDomiciliaciones(empresa, ...) maps
                // to Codigo, Denominacion, Cuenta, Banco and CuentaCon.
                String[][] array = new String[dComDataBaseContainer.Count][];
                int index = 0;
                foreach (DomiciliDataBase domiciliDataBase in dComDataBaseContainer)
                {
                    String[] row = new[]{
                        domiciliDataBase.getDomCod(),
                        domiciliDataBase.getDomDen(),
                        domiciliDataBase.getBARDCTB(),
                        domiciliDataBase.getBARDDE(),
                        domiciliDataBase.getBARDCTC()
                        };
                    array[index] = row;
                    index++;
                }
                return array;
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


        /// <summary>
        /// Genera el archivo del cuaderno 68 para descarga
        /// </summary>
        /// <param name="sCodOrdenante">código de la empresa</param>
        /// <param name="codDomiciliacion">código de la domiciliación</param>
        /// <param name="nroPago">nro de pago</param>
        /// <param name="carPagoContainerHash">lista ordenada de provedores por vencimiento</param>
        /// <param name="bAgrupar">indica si se agrupan por vencimiento o no</param>
        /// <returns>indica si el contenido se genera o no correctamente</returns>
        public String generarArchivoCuaderno68(String sCodOrdenante, String codDomiciliacion, String nroPago, SortedList carPagoContainerHash, Boolean bAgrupar)
        {
          
            
        // Returns either the file text or a status string. A missing company gives "C68_NO_EMPRE".
        // A missing postal code gives "C68_NO_CP|" plus the provider's full name, and everything
        // built so far is dropped. When any detail line reports a bad invoice length, the file
        // text comes back prefixed with "C68_LARGO_FACTURA_INVALIDO|". Every exception is wrapped
        // in OrathorException.
        try 
	        {
                StringBuilder sb = new StringBuilder();
                String retorno = String.Empty;
                // The ordering account is taken from the domiciliation code and is used only in
                // the ordering-party header.
                String CCCOrdenante = getCuentaBancaria(codDomiciliacion);
                // totalFichero adds up every payment amount of every key, including payments
                // placed under a grouped header, and feeds the totals trailer.
                Decimal totalFichero = 0;
                // iRegistros starts at 2 to count the header and the trailer, which are appended
                // without incrementing it; every other appended line adds one. Example: one
                // provider with three payments, not grouped, gives 2 + 4 beneficiary lines + 1
                // payment header + 3 details = 10, the number of lines in the file.
                int iRegistros = 2;
                // These two counters are passed to every DetallePago and are not reset per key;
                // only the trailing flush loop changes them, by the rules given there.
                int iNroFactura = 0;
                int iNroOperacion = 0;
                // bcritica records whether any detail line failed esLargoFacturaInvalido; the file
                // is still produced and only gets a prefix.
                bool bcritica = false;
                // Holds only the keys processed so far, so esMismoVencimiento compares the current
                // key with earlier keys, never with later ones.
                SortedList carPagoContainerHashAux = new SortedList();
                // arrayRecibo and arrayVtos grow by one entry per key before any decision is
                // taken, so the helpers that read them count the current key too; that is why
                // those helpers test for two or more matches.
                System.Collections.Generic.List<long> arrayRecibo = new System.Collections.Generic.List<long>();
                System.Collections.Generic.List<String> arrayVtos = new System.Collections.Generic.List<String>();

                EmpresasDataBase empresaDataBase = new EmpresasDataBase(dataBaseAccess);
                empresaDataBase.setEMIBCOD(sCodOrdenante);
                if (!empresaDataBase.read())
                {
                    return "C68_NO_EMPRE";
                }

                // Pads the CIF on the left with spaces to nine characters and then keeps the first
                // nine. For example, "AB12" becomes five spaces plus "AB12", and an
                // eleven-character value loses its last two characters.
                String cifOrdenante = empresaDataBase.getEMIBCIF().PadLeft(9, ' ').Substring(0, 9);
                
                // Cabecera del Ordenante
                CabeceraOrdenante registro1 = new CabeceraOrdenante(cifOrdenante, DateTime.Now, CCCOrdenante);
                // Se agrega a la Cadena
                sb.AppendLine(registro1.ToString());

                // nroPago must be an integer string, otherwise Int32.Parse throws and the method
                // ends with an OrathorException; it is the starting payment number that the
                // headers then advance.
                int iNroPago = Int32.Parse(nroPago);

                // SortedList enumerates in key order, so groups are written sorted by their
                // "provider|date" text; each value is the CarPagoContainer of that group.
                foreach (String key in carPagoContainerHash.Keys)
                {
                    // The grouped receipt number is the one carried by the last payment of the
                    // container, or 0 for an empty container.
                    long iReciboAgrupado = getReciboAgrupado((CarPagoContainer)carPagoContainerHash[key]);

                    // Obtengo la fecha de Vencimiento
                    int isCodact = int.Parse(key.Split('|')[0]);
                    DateTime fechaVto = DateUtil.MinValue;
                    // With a grouped receipt, the due date comes from that receipt's payment
                    // record and stays DateUtil.MinValue if no record is found; without one, it is
                    // parsed from the text after the '|'.
                    if (iReciboAgrupado != 0)
                    {
                        CarPago carPago = getInstance().readCarPago(sCodOrdenante, isCodact, " ", DateTime.MinValue, Convert.ToInt32(iReciboAgrupado));                                                                        
                        if (carPago != null)
                        {
                            fechaVto = carPago.getFechaVto();
                        }
                    }
                    else
                    {
                        fechaVto = DateUtil.parseCompleteDate(key.Split('|')[1], 0); 
                    }


                   

                    ProveedorOrathor proveedor = getInstance().readProveedorOrathor(isCodact);

                    CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(dataBaseAccess);
                    cPostaleDataBase.setCPOSCOD(proveedor.CodPostal);
                    // A postal code missing from the table aborts the whole file, not just this
                    // provider, and the status carries the provider's full name.
                    if (!cPostaleDataBase.read())
                    {
                        return "C68_NO_CP|" + proveedor.NombreCompleto;
                    }

                    string postalAcod = cPostaleDataBase.getCPOSACOD();
                    string codPoblacion = cPostaleDataBase.getCPOSPOB();
                    // The helper's array is read by position (0 country, 1 province, 2 accounting
                    // code), so it must hold at least three entries.
                    String[] codPaisYProv = getPaisYProvincia(proveedor.CodPostal);
                    string paisProveedor = codPaisYProv[0];
                    string provincia = codPaisYProv[1];
                    string codigoContable = codPaisYProv[2];

                    // The accounting code (the third element) is what goes to esProveedorResidente
                    // as the country; for a resident provider it is blanked, so the payment
                    // headers carry an empty value.
                    if (esProveedorResidente(sCodOrdenante, codigoContable))
                    {
                        codigoContable = string.Empty;
                    }

                    //Preparo las listas para Agruparar
                    arrayRecibo.Add(iReciboAgrupado);
                    // The date is stored with DateTime.ToString and parsed back by esIgualFechaVto
                    // with DateUtil.parseCompleteDate, so the two formats must agree for matches
                    // to be found.
                    arrayVtos.Add(fechaVto.ToString() + "|" + isCodact.ToString());
                    // The keys come from another SortedList, so they are unique and Add cannot
                    // meet a duplicate here.
                    carPagoContainerHashAux.Add(key, (CarPagoContainer)carPagoContainerHash[key]);


                    // Without grouping, the four beneficiary lines are skipped only when this
                    // nonzero grouped receipt already appeared on an earlier key. With grouping,
                    // they are skipped when an earlier key has the same provider and resolved due
                    // date. For example, a second key of provider 7 whose grouped receipt resolves
                    // to the first key's date makes esMismoVencimiento count 2, and its payments
                    // continue the earlier block.
                    if (!bAgrupar)
                    {
                        if (!esReciboAgrupado(arrayRecibo, iReciboAgrupado))
                        {
                            //(3) cabecera proveedor 
                            CabeceraBeneficiario1 registro3 = new CabeceraBeneficiario1(cifOrdenante, proveedor);
                            CabeceraBeneficiario2 registro4 = new CabeceraBeneficiario2(cifOrdenante, proveedor);
                            CabeceraBeneficiario3 registro5 = new CabeceraBeneficiario3(cifOrdenante, proveedor, postalAcod, codPoblacion);
                            CabeceraBeneficiario4 registro6 = new CabeceraBeneficiario4(cifOrdenante, proveedor, paisProveedor, provincia, postalAcod);

                            // Se agrega a la Cadena
                            sb.AppendLine(registro3.ToString());
                            sb.AppendLine(registro4.ToString());
                            sb.AppendLine(registro5.ToString());
                            sb.AppendLine(registro6.ToString());

                            iRegistros += 4;
                        }
                    }
                    else
                    {
                        if (!esMismoVencimiento(carPagoContainerHashAux, sCodOrdenante, isCodact.ToString(), fechaVto))
                        {
                            //(3) cabecera proveedor 
                            CabeceraBeneficiario1 registro3 = new CabeceraBeneficiario1(cifOrdenante, proveedor);
                            CabeceraBeneficiario2 registro4 = new CabeceraBeneficiario2(cifOrdenante, proveedor);
                            CabeceraBeneficiario3 registro5 = new CabeceraBeneficiario3(cifOrdenante, proveedor, postalAcod, codPoblacion);
                            CabeceraBeneficiario4 registro6 = new CabeceraBeneficiario4(cifOrdenante, proveedor, paisProveedor, provincia, postalAcod);

                            // Se agrega a la Cadena
                            sb.AppendLine(registro3.ToString());
                            sb.AppendLine(registro4.ToString());
                            sb.AppendLine(registro5.ToString());
                            sb.AppendLine(registro6.ToString());

                            iRegistros += 4;
                        }
                    }
                    // importeCab sums the amounts of this key that were buffered since the last
                    // header, and it is the default payment-header amount.
                    Decimal importeCab = new decimal(0);
                    // iPagoCount starts at 15 and counts buffered payments; when it reaches 30,
                    // that is after 15 payments, a chunk is written with detail sequence numbers
                    // from 15. Example: 20 payments give one chunk numbered 15 to 29 and a
                    // trailing chunk of 5 numbered 15 to 19.
                    int iPagoCount = 15;
                   
                   
                    // Buffer of payments not yet written as detail lines; it is cleared after each
                    // chunk.
                    System.Collections.Generic.List<CarPago> carPagosAux = new System.Collections.Generic.List<CarPago>();
                    foreach (CarPago carPago in (CarPagoContainer)carPagoContainerHash[key])
                    {
                        totalFichero+=carPago.getImporte();
                        importeCab += carPago.getImporte();
                        carPagosAux.Add(carPago);

                        iPagoCount++;

                        // Chunk flush: a payment header under the same repeat tests as the
                        // beneficiary block, then the 15 buffered details, then a new beneficiary
                        // block when the container holds more payments.
                        if (iPagoCount == 30)
                        {
                            if (!bAgrupar)
                            { 
                                // For a nonzero grouped receipt, the header amount is replaced by
                                // the sum of every payment in the whole input carrying that
                                // receipt number, so one header covers all keys sharing it; a zero
                                // sum keeps the chunk's own total.
                                if (!esReciboAgrupado(arrayRecibo, iReciboAgrupado))
                                {
                                    IDictionaryEnumerator enu = carPagoContainerHash.GetEnumerator();
                                    Decimal importeCabeceraRemesa = 0;
                                    while (enu.MoveNext())
                                    {
                                        string isKey = (string)enu.Key;
                                        foreach (CarPago carPAgo in (CarPagoContainer)carPagoContainerHash[isKey])
                                        {
                                            if (iReciboAgrupado != 0 && iReciboAgrupado == carPAgo.getReciboAgrupado())
                                            {
                                                importeCabeceraRemesa += carPAgo.getImporte();
                                            }
                                        }
                                    }

                                    if (importeCabeceraRemesa != new decimal(0))
                                    {
                                        importeCab = importeCabeceraRemesa;
                                    }
                                    //(5) Cabecera Pago
                                    CabeceraPago registro7 = new CabeceraPago(cifOrdenante, proveedor, iNroPago.ToString(), fechaVto, importeCab, codigoContable);

                                    //Agregar a la Cadena
                                    sb.AppendLine(registro7.ToString());
                                    iRegistros++;
                                }
                            }
                            else
                            {
                                if (!esMismoVencimiento(carPagoContainerHashAux, sCodOrdenante, isCodact.ToString(), fechaVto))
                                {
                                    IDictionaryEnumerator enu = carPagoContainerHash.GetEnumerator();
                                    // In grouped mode the amount is recomputed over every key of
                                    // the same provider whose due date resolves to fechaVto,
                                    // summing all their payments, not just this chunk.
                                    importeCab = new decimal(0);

                                    while (enu.MoveNext())
                                    {
                                        string key2 = (string)enu.Key;


                                        int isCodact2 = int.Parse(key2.Split('|')[0]);
                                        long iReciboAgrupado2 = getReciboAgrupado((CarPagoContainer)carPagoContainerHash[key2]);
                                        DateTime fechaVto2 = DateUtil.MinValue;

                                        if (iReciboAgrupado2 != 0)
                                        {
                                            CarPago carPagoAgrupado = getInstance().readCarPago(sCodOrdenante, isCodact, " ", DateTime.MinValue, Convert.ToInt32(iReciboAgrupado2));
                                            if (carPagoAgrupado != null)
                                            {
                                                fechaVto2 = carPagoAgrupado.getFechaVto();
                                            }
                                        }
                                        else
                                        {
                                            fechaVto2 = DateUtil.parseCompleteDate(key2.Split('|')[1], 0); 
                                        }
                                        // Only keys with the same provider and the same resolved
                                        // due date contribute, so the header total spans every key
                                        // merged into this block.
                                        if (isCodact2 == isCodact && fechaVto2 == fechaVto)
                                        {
                                            foreach (CarPago carPAgo in (CarPagoContainer)carPagoContainerHash[key2])
                                            {
                                                importeCab += carPAgo.getImporte();
                                            }
                                        }
                                    }

                                    //(5) Cabecera Pago
                                    CabeceraPago registro7 = new CabeceraPago(cifOrdenante, proveedor, iNroPago.ToString(), fechaVto, importeCab, codigoContable);

                                    //Agregar a la Cadena
                                    sb.AppendLine(registro7.ToString());
                                    iRegistros++;
                                }
                            }
                            // After the header, the amount and sequence restart and the buffered
                            // payments are written with sequence numbers from 15; the invoice and
                            // operation counters are passed unchanged on this path.
                            importeCab = new decimal(0);
                            iPagoCount = 15;
                            foreach (CarPago carPagoAux in carPagosAux)
                            {
                                DetallePago detalle7 = new DetallePago(cifOrdenante, proveedor, iPagoCount, carPagoAux, iNroPago.ToString(), iNroFactura, iNroOperacion);
                                // The length check only raises the flag; the line is still
                                // written.
                                if (detalle7.esLargoFacturaInvalido())
                                {
                                    bcritica = true;
                                }
                                sb.AppendLine(detalle7.ToString());
                                iRegistros++;
                                iPagoCount++;
                            }

                            // Compared before the buffer is cleared: with 20 payments in the key,
                            // 15 buffered is less than 20, so a new beneficiary block is opened
                            // for the remaining 5.
                            bool bQuedanPagos = carPagosAux.Count < ((CarPagoContainer)carPagoContainerHash[key]).getSize();
                            iPagoCount = 15;
                            carPagosAux.Clear();
                            // The repeated block uses the same tests as the first one, and the
                            // lists do not change within a key, so a key that suppressed its first
                            // block suppresses this one too.
                            if (bQuedanPagos)
                            {
                                if (!bAgrupar)
                                {
                                    if (!esReciboAgrupado(arrayRecibo, iReciboAgrupado))
                                    {
                                        //(3) cabecera proveedor 
                                        CabeceraBeneficiario1 registro3 = new CabeceraBeneficiario1(cifOrdenante, proveedor);
                                        CabeceraBeneficiario2 registro4 = new CabeceraBeneficiario2(cifOrdenante, proveedor);
                                        CabeceraBeneficiario3 registro5 = new CabeceraBeneficiario3(cifOrdenante, proveedor, postalAcod, codPoblacion);
                                        CabeceraBeneficiario4 registro6 = new CabeceraBeneficiario4(cifOrdenante, proveedor, paisProveedor, provincia, postalAcod);

                                        // Se agrega a la Cadena
                                        sb.AppendLine(registro3.ToString());
                                        sb.AppendLine(registro4.ToString());
                                        sb.AppendLine(registro5.ToString());
                                        sb.AppendLine(registro6.ToString());

                                        iRegistros += 4;
                                    }
                                }
                                else
                                {
                                    if (!esMismoVencimiento(carPagoContainerHashAux, sCodOrdenante, isCodact.ToString(), fechaVto))
                                    {
                                        //(3) cabecera proveedor 
                                        CabeceraBeneficiario1 registro3 = new CabeceraBeneficiario1(cifOrdenante, proveedor);
                                        CabeceraBeneficiario2 registro4 = new CabeceraBeneficiario2(cifOrdenante, proveedor);
                                        CabeceraBeneficiario3 registro5 = new CabeceraBeneficiario3(cifOrdenante, proveedor, postalAcod, codPoblacion);
                                        CabeceraBeneficiario4 registro6 = new CabeceraBeneficiario4(cifOrdenante, proveedor, paisProveedor, provincia, postalAcod);

                                        // Se agrega a la Cadena
                                        sb.AppendLine(registro3.ToString());
                                        sb.AppendLine(registro4.ToString());
                                        sb.AppendLine(registro5.ToString());
                                        sb.AppendLine(registro6.ToString());

                                        iRegistros += 4;
                                    }
                                }
                            }
                        }
                    }
                    // Writes whatever is still buffered after the key's payments: a payment
                    // header, then the details with the counter rules below. A value above 15
                    // means the buffer is not empty.
                    if (iPagoCount > 15)
                    {
                        if (!bAgrupar)
                        {
                            if (!esReciboAgrupado(arrayRecibo, iReciboAgrupado))
                            {
                                //(5) Cabecera Pago
                                IDictionaryEnumerator enu = carPagoContainerHash.GetEnumerator();
                                Decimal importeCabeceraRemesa = 0;
                                while (enu.MoveNext())
                                {
                                    string isKey = (string)enu.Key;
                                    foreach (CarPago carPAgo in (CarPagoContainer)carPagoContainerHash[isKey])
                                    {
                                        if (iReciboAgrupado != 0 && iReciboAgrupado == carPAgo.getReciboAgrupado())
                                        {
                                            importeCabeceraRemesa += carPAgo.getImporte();
                                        }
                                    }
                                }

                                if (importeCabeceraRemesa != new decimal(0))
                                {
                                    importeCab = importeCabeceraRemesa;
                                }


                                // A grouped receipt's due date is read again here, so the header
                                // carries that record's date.
                                if(iReciboAgrupado != 0)
                                {
                                    CarPago carPago = getInstance().readCarPago(sCodOrdenante, Convert.ToInt32(isCodact), " ", DateTime.MinValue, Convert.ToInt32(iReciboAgrupado));
                                    fechaVto = carPago.getFechaVto();
                                }

                                // In non-grouped mode the payment number is incremented before
                                // each trailing header, so with nroPago "100" the first such
                                // header shows 101.
                                iNroPago++;
                                //(5) Cabecera Pago
                                CabeceraPago registro7 = new CabeceraPago(cifOrdenante, proveedor, iNroPago.ToString(), fechaVto, importeCab, codigoContable);

                                //Agregar a la Cadena
                                sb.AppendLine(registro7.ToString());
                                iRegistros++;
                            }
                        }
                        else
                        {
                            if (!esMismoVencimiento(carPagoContainerHashAux, sCodOrdenante, isCodact.ToString(), fechaVto))
                            {
                                //(5) Cabecera Pago
                                IDictionaryEnumerator enu = carPagoContainerHash.GetEnumerator();
                                // The amount is recomputed over the keys with the same provider
                                // and resolved due date, as in the chunk flush.
                                importeCab = new decimal(0);

                                while (enu.MoveNext())
                                {
                                    string key2 = (string)enu.Key;

                                    int isCodact2 = int.Parse(key2.Split('|')[0]);
                                    long iReciboAgrupado2 = getReciboAgrupado((CarPagoContainer)carPagoContainerHash[key2]);
                                    DateTime fechaVto2 = DateUtil.MinValue;

                                    if (iReciboAgrupado2 != 0)
                                    {
                                        CarPago carPago = getInstance().readCarPago(sCodOrdenante, isCodact, " ", DateTime.MinValue, Convert.ToInt32(iReciboAgrupado2));
                                        if (carPago != null)
                                        {
                                            fechaVto2 = carPago.getFechaVto();
                                        }
                                    }
                                    else
                                    {
                                        fechaVto2 = DateUtil.parseCompleteDate(key2.Split('|')[1], 0); ;
                                    }

                                    if (isCodact2 == isCodact && fechaVto2 == fechaVto)
                                    {
                                        foreach (CarPago carPAgo in (CarPagoContainer)carPagoContainerHash[key2])
                                        {
                                            importeCab += carPAgo.getImporte();
                                        }
                                    }
                                }
                                // The payment number advances when this provider and date pair has
                                // not appeared before, or when it has but carries a nonzero
                                // grouped receipt not seen on an earlier key. Because
                                // esIgualFechaVto returns true while the list has one entry, the
                                // first key keeps nroPago. With "100", a first key with receipt 0
                                // is numbered 100, and a following key of another provider is
                                // numbered 101.
                                if (!esIgualFechaVto(arrayVtos, fechaVto, isCodact))
                                {
                                    iNroPago++;
                                }
                                else if (iReciboAgrupado != 0 && !esReciboAgrupado(arrayRecibo, iReciboAgrupado))
                                {
                                    iNroPago++;
                                }

                                //(5) Cabecera Pago
                                CabeceraPago registro7 = new CabeceraPago(cifOrdenante, proveedor, (iNroPago).ToString(), fechaVto, importeCab, codigoContable);

                                //Agregar a la Cadena
                                sb.AppendLine(registro7.ToString());
                                iRegistros++;
                            }
                        }

                        // Reset before writing the buffered details, so their sequence numbers
                        // again start at 15.
                        importeCab = new decimal(0);
                        iPagoCount = 15;
                        foreach (CarPago carPago in carPagosAux)
                        {
                            // In grouped mode, a repeated provider and date (or the first key)
                            // keeps raising iNroOperacion, while a new pair sets it to 1 for each
                            // of its payments. iNroFactura rises for invoice numbers longer than
                            // 10 characters and drops to 0 otherwise. Example, first key with
                            // invoices of 12, 8 and 12 characters: operation 1, 2, 3 and invoice
                            // counter 1, 0, 1.
                            if (bAgrupar)
                            {
                                if (esIgualFechaVto(arrayVtos, fechaVto, isCodact))
                                {
                                    iNroOperacion++;
                                    if (carPago.getFacturaNro().Length > 10)
                                    {
                                        iNroFactura++;
                                    }
                                    else
                                    {
                                        iNroFactura = 0;
                                    }
                                }
                                else
                                {
                                    iNroOperacion = 1;
                                    if (carPago.getFacturaNro().Length > 10)
                                    {
                                        iNroFactura++;
                                    }
                                    else
                                    {
                                        iNroFactura = 0;
                                    }
                                    
                                }
                            }
                            else
                            {
                                // Without grouping, receipt 0 resets both counters for each
                                // payment, so the invoice counter ends at 1 for a long invoice
                                // number and at 0 otherwise. A nonzero receipt keeps raising the
                                // operation counter across keys, and the invoice counter rises for
                                // long invoice numbers without being reset here.
                                if (iReciboAgrupado == 0)
                                {
                                    iNroOperacion = 0;
                                    iNroFactura = 0;
                                }
                                else
                                {
                                    iNroOperacion++;
                                }
                                if (carPago.getFacturaNro().Length > 10)
                                {
                                    iNroFactura++;
                                }
                            }
                            DetallePago detalle7 = new DetallePago(cifOrdenante, proveedor, iPagoCount, carPago, iNroPago.ToString(), iNroFactura, iNroOperacion);
                            if (detalle7.esLargoFacturaInvalido())
                            {
                                bcritica = true;
                            }
                            sb.AppendLine(detalle7.ToString());
                            iRegistros++;
                            iPagoCount++;
                        }
                    }
                }

                // Registro Totales de fichero
                RegistroTotales trailer = new RegistroTotales(cifOrdenante, totalFichero, iRegistros);
                // iRegistros now equals the number of lines in the text, trailer included; the
                // trailer also carries the sum of all payment amounts.
                sb.AppendLine(trailer.ToString());
                retorno = sb.ToString();

                if (bcritica)
                {
                    // The file text is kept after the marker and '|', so the caller must split the
                    // marker off to get the content.
                    retorno = "C68_LARGO_FACTURA_INVALIDO" + "|" + retorno;
                }

                return retorno;
	        }
	        catch (Exception ex)
	        {
		        throw new OrathorException(ex.Message, ex);
	        }
            
            
        }


        /// <summary>
        /// Genera el archivo tipo Confirming de Caja Madrid para descarga
        /// </summary>
        /// <param name="sCodOrdenante">código de la empresa</param>
        /// <param name="codDomiciliacion">código de la domiciliación</param>
        /// <param name="nroPago">nro de pago</param>
        /// <param name="medioPago">indicador callejero o domiciliado</param>
        /// <param name="carPagoContainerHash">lista ordenada de provedores por vencimiento</param>
        /// <returns>indica si el contenido se genera o no correctamente</returns>
        public String generarArchivoConfirmingCajaMadrid(String sCodOrdenante, String codDomiciliacion, String nroPago, String medioPago, Hashtable carPagoContainerHash)
        {
            
            // Unlike the Cuaderno 68 builder, this method returns an empty string for a missing
            // company or postal code and rethrows exceptions without wrapping them.
            try
            {
                StringBuilder sb = new StringBuilder();
                String retorno = String.Empty;
                String CCCOrdenante = getCuentaBancaria(codDomiciliacion);
                // The numerator value becomes the contract identifier written into the header,
                // each provider and detail record, and the trailer.
                Numerador numerador = getInstance().getNextNumeradorInternal("CajaMadridRemesa");
                String contratoOriginario = numerador.Valor.ToString();
                decimal totalFichero = 0;
                // Starts at 2 for the header and the trailer, then adds one per provider record
                // and one per payment.
                int iRegistros = 2;                

                EmpresasDataBase empresaDataBase = new EmpresasDataBase(dataBaseAccess);
                empresaDataBase.setEMIBCOD(sCodOrdenante);
                if (!empresaDataBase.read())
                {
                    return "";
                }

                // Same nine-character CIF padding and cutting as in the Cuaderno 68 builder; the
                // company name goes only into the header.
                String cifOrdenante = empresaDataBase.getEMIBCIF().PadLeft(9, ' ').Substring(0, 9);
                String denominacionOrdenante = empresaDataBase.getEMIBDEN();

                // Cabecera del Ordenante
                VelvoRia.Core.Cartera.Pagos.ArchivoCajaMadrid.Cabecera registro1 = new VelvoRia.Core.Cartera.Pagos.ArchivoCajaMadrid.Cabecera(cifOrdenante, contratoOriginario, DateTime.Now, denominacionOrdenante);

                // Se agrega a la Cadena
                sb.AppendLine(registro1.ToString());                

                int iNroPago = Int32.Parse(nroPago);

                // Hashtable enumeration order is not defined, so the order of providers in the
                // file, and which key gets which payment number, follows the table's internal
                // order rather than the key text.
                foreach (string key in carPagoContainerHash.Keys)
                {

                    int isCodact = int.Parse(key.Split('|')[0]);
                    // The due date is parsed from the key; grouped receipts are not looked up in
                    // this builder.
                    DateTime fechaVto = DateUtil.parseCompleteDate(key.Split('|')[1], 0);                                   

                    ProveedorOrathor proveedor = getInstance().readProveedorOrathor(isCodact);

                    CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(dataBaseAccess);
                    cPostaleDataBase.setCPOSCOD(proveedor.CodPostal);
                    if (!cPostaleDataBase.read())
                    {
                        // A missing postal code abandons the whole file and gives the same empty
                        // result as a missing company.
                        return string.Empty;
                    }

                    string postalAcod = cPostaleDataBase.getCPOSACOD();
                    string codPoblacion = cPostaleDataBase.getCPOSPOB();
                    String[] codPaisYProv = getPaisYProvincia(proveedor.CodPostal);
                    string paisProveedor = codPaisYProv[0];
                    string provincia = codPaisYProv[1];
                    string codigoContable = codPaisYProv[2];

                    //(3) registro detalle de proveedores
                    DetalleProveedores registro2 = new DetalleProveedores(cifOrdenante, contratoOriginario, proveedor,codigoContable,provincia, codPoblacion, postalAcod);

                    // Se agrega a la Cadena
                    sb.AppendLine(registro2.ToString());
                    iRegistros++;

                    foreach (CarPago carPago in (CarPagoContainer)carPagoContainerHash[key])
                    {
                        
                        // The provider's bank account is read for every payment of the key, with
                        // the same arguments each time.
                        ProveedorCuenta cuentaBanProveedor = getInstance().readProveedorCuenta(proveedor.Codigo,sCodOrdenante);

                        DetallePagos detalle3 = new DetallePagos(cifOrdenante, contratoOriginario, proveedor, carPago, iNroPago.ToString(), medioPago,  sCodOrdenante, cuentaBanProveedor);
                        sb.AppendLine(detalle3.ToString());
                        iRegistros++;

                        // Amounts are added as absolute values, so payments of 100 and -30 give a
                        // trailer total of 130.
                        if (carPago.getImporte() < 0)
                        {
                            totalFichero += (-1 * carPago.getImporte());
                        }
                        else
                        {
                            totalFichero += carPago.getImporte();
                        }
                    }
                    // One payment number per key: the first key uses nroPago unchanged, the next
                    // nroPago + 1, and so on.
                    iNroPago++;
                }
               
                // Registro Totales de fichero
                ColaRemesa colaRemesa = new ColaRemesa(cifOrdenante, contratoOriginario, iRegistros, totalFichero);
                sb.AppendLine(colaRemesa.ToString());
                retorno = sb.ToString();                
                return retorno;
            }
            catch (Exception ex)
            {


                // Rethrows the original exception as it is, so callers can receive exceptions
                // other than OrathorException from this method.
                throw ex;
            }
            
        }


        /// <summary>
        /// Se consulta el siguiente número de pago
        /// </summary>
        /// <param name="codDomiciliacion">código de la domiciliación</param>
        /// <returns>el nro de pago</returns>
        public String getNroPago(String codDomiciliacion, String sDcpTip)
        {
            // Both arguments go straight to DomiciliDataBase.getNroPago, and any failure is
            // wrapped in OrathorException.
            try
            {
                
                DomiciliDataBase domiciliDataBase = new DomiciliDataBase(this.dataBaseAccess);
                return domiciliDataBase.getNroPago(codDomiciliacion, sDcpTip);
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

        #region Métodos Privados

        /// <summary>
        /// No exception handling here; failures propagate to the calling builder, whose catch block
        /// deals with them.
        /// </summary>
        private String getCuentaBancaria(String codDomiciliacion)
        {
            DomiciliDataBase domiciliDataBase = new DomiciliDataBase(this.dataBaseAccess);
            String cuentaBancaria = domiciliDataBase.getCuentaBancaria(codDomiciliacion);            
            return cuentaBancaria;
        }

        /// <summary>
        /// Returns the array that the file builders read by position: country, province and
        /// accounting code.
        /// </summary>
        private String[] getPaisYProvincia(long codPostal)
        {
            ReProDataBase reproDataBase = new ReProDataBase(dataBaseAccess);            
            return reproDataBase.getPaisYProvincia(codPostal);                      
        }

        /// <summary>
        /// Residence is decided by ReProDataBase from the company code and whatever the caller
        /// passes as the provider's country.
        /// </summary>
        private bool esProveedorResidente(String codEmpresa, String codPaisProveedor)
        {
            ReProDataBase reproDataBase = new ReProDataBase(dataBaseAccess);
            return reproDataBase.esProveedorResidente(codEmpresa,codPaisProveedor);                        
        }

        /// <summary>
        /// Counts the keys in the list that have the same provider and a due date equal to fecha,
        /// resolving each key's date from its grouped receipt record or from the key text. True
        /// needs at least two matches, and since the caller's list already contains the current
        /// key, that means an earlier key shares the provider and due date.
        /// </summary>
        private bool esMismoVencimiento(SortedList carPagoContainerHash, String sEmpresa, String scodact, DateTime fecha)
        {
            bool resultado = false;
            int iIgualCod = 0;

            // An empty list counts as a match; the Cuaderno 68 builder adds the current key before
            // calling, so its list is not empty here.
            if (carPagoContainerHash.Count == 0)
            {
                return true;
            }

            foreach (String key1 in carPagoContainerHash.Keys)
            {
                int codact = int.Parse(key1.Split('|')[0]);
                DateTime dFecVto = DateUtil.MinValue;
                long iReciboAgr = getReciboAgrupado((CarPagoContainer)carPagoContainerHash[key1]);
                if (iReciboAgr != 0)
                {
                    CarPago carPago = getInstance().readCarPago(sEmpresa, Convert.ToInt32(codact), " ", DateTime.MinValue, Convert.ToInt32(iReciboAgr));
                    dFecVto = carPago.getFechaVto();
                }
                else
                {
                    dFecVto = DateUtil.parseCompleteDate(key1.Split('|')[1], 0);
                }

                // The provider is compared as text against codact.ToString(), so the caller must
                // pass the int's plain string form, as the builder does with isCodact.ToString().
                if (scodact == codact.ToString() && fecha == dFecVto)
                {
                    iIgualCod++;
                }
            }

            if (iIgualCod >= 2)
            {
                resultado = true;

            }

            return resultado;
        }

        /// <summary>
        /// Receipt number 0 means ungrouped and never counts as a repeat. Otherwise the result is
        /// true when the number occurs at least twice in the list: [5, 0, 5] with current 5 gives 2
        /// and true, while [5, 0] gives 1 and false.
        /// </summary>
        private bool esReciboAgrupado(System.Collections.Generic.List<long> arrayRecibo, long icodReciboAct)
        {
                       
            int igual = 0;
            if (icodReciboAct == 0)
            {
                return false;
            }
            else
            {
               foreach (long icodRecibo in arrayRecibo)
                {
                    if (icodReciboAct == icodRecibo)
                    {
                        igual++;
                    }
                }

                if (igual >= 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }


        /// <summary>
        /// A single entry returns true without comparing anything, so the first key behaves as a
        /// repeat. Otherwise entries matching both date and provider are counted, and two or more
        /// give true. Example: entries for (d1, 7) and (d2, 9) with current d2 and 9 give 1, so
        /// false.
        /// </summary>
        private bool esIgualFechaVto(System.Collections.Generic.List<String> arrayVtos, DateTime dFechaAct, int iProvAct)
        {
            int igual = 0;
            
            if (arrayVtos.Count == 1)
            {
                return true;
            }
            else
            {
                foreach (String vtos in arrayVtos)
                {
                    // Entries were built as fechaVto.ToString() + "|" + provider, so the date is
                    // the first part and the provider the second.
                    DateTime dfecha = DateUtil.parseCompleteDate(vtos.Split('|')[0],0);
                    int iprovAnt = int.Parse(vtos.Split('|')[1]);
                    if (dfecha == dFechaAct && iprovAnt == iProvAct)
                    {
                        igual++;
                    }
                }

                if (igual >= 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Keeps the value of the last payment in the container, so when payments carry different
        /// receipt numbers only the last one counts; an empty container gives 0.
        /// </summary>
        private long getReciboAgrupado(CarPagoContainer carPagoContainer)
        {
            long iReciboAgrupado = 0;
            foreach (CarPago carPago in carPagoContainer)
            {
                iReciboAgrupado = carPago.getReciboAgrupado();
            }

            return iReciboAgrupado;
        }


        // Convierte DomiciliacionDataBase a Domiciliacion
        private Domiciliacion objectDataBaseToObject(DomiciliDataBase domiciliDataBase)
        {
            // Copies the stored domiciliation fields but not the bank account ones, and marks the
            // result PersistentObject because it comes from a read row.
            Domiciliacion domiciliacion = new Domiciliacion();
            domiciliacion.Codigo = domiciliDataBase.getDomCod();
            domiciliacion.Denominacion = domiciliDataBase.getDomDen();
            domiciliacion.BancoTercero = domiciliDataBase.getDomBTerc();
            domiciliacion.NroDomiciliacion = domiciliDataBase.getDomBTerDoc();
            domiciliacion.NroEspaciosBlancos = domiciliDataBase.getDomEspBlad();
            domiciliacion.CodPagareBanco = domiciliDataBase.getDomModPBCo();
            domiciliacion.CodCartaPagare = domiciliDataBase.getDomModCPCo();
            domiciliacion.CodCartaTalon = domiciliDataBase.getDomModCTCo();
            domiciliacion.Sufijo = domiciliDataBase.getComSub();
            domiciliacion.ArchivoControl = domiciliDataBase.getDomArchCon();            
            domiciliacion.PersistenceState = PersistenceStateEnum.PersistentObject;
            return domiciliacion;
        }


        /// <summary>
        /// Builds a fresh row object from the business fields only; PersistenceState and the bank
        /// account fields are not carried over, and callers set the state themselves after
        /// committing.
        /// </summary>
        private DomiciliDataBase objectToObjectDataBase(Domiciliacion domiciliacion)
        {
            DomiciliDataBase domiciliDataBase = new DomiciliDataBase(this.dataBaseAccess);
            domiciliDataBase.setDomCod(domiciliacion.Codigo);
            domiciliDataBase.setDomDen(domiciliacion.Denominacion);
            domiciliDataBase.setDomBTerc(domiciliacion.BancoTercero);
            domiciliDataBase.setDomBTerDoc(domiciliacion.NroDomiciliacion);
            domiciliDataBase.setDomEspBlad(domiciliacion.NroEspaciosBlancos);
            domiciliDataBase.setDomModPBCo(domiciliacion.CodPagareBanco);
            domiciliDataBase.setDomModCPCo(domiciliacion.CodCartaPagare);
            domiciliDataBase.setDomModCTCo(domiciliacion.CodCartaTalon);
            domiciliDataBase.setComSub(domiciliacion.Sufijo);
            domiciliDataBase.setDomArchCon(domiciliacion.ArchivoControl);
            
            return domiciliDataBase;
        }

        #endregion Métodos Privados
    }
}
