/*
 * Business-layer gateway for three related catalogues sharing one BaseController: currencies,
 * countries and tax zones. Currencies are read-only here, with an existence check, a read by code
 * and the list from readActivas. Countries and tax zones each get exists, read, count and paged
 * read by filter, read by description, validated write and update, and delete by code or by
 * object; countries also get a list ordered by code. Every public method wraps one row or
 * container call and rethrows any failure as OrathorException, and writes and deletes run inside
 * begin/commit on getInstance() with rollback on failure. Overloaded private mappers, chosen by
 * argument type, turn rows into business objects marked Consolidated and, for countries and zones,
 * back into rows.
 */
namespace VelvoRia.Core.WebVentas
{
    using System;
    using VelvoRia.Persistence;
    using VelvoRia.Core;
    using VelvoRia.Core.Instances;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.WebVentas;
    
    /// <summary>
    /// Keeps no fields; all data access goes through the inherited dataBaseAccess and the
    /// transaction object returned by getInstance().
    /// </summary>
    internal class SusZonasImpuestosController : BaseController
    {
        /// <summary>
        /// Hands both arguments to BaseController unchanged.
        /// </summary>
        public SusZonasImpuestosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAttributes) : base(dataBaseAccess, commonAttributes)
        {
        }

        /// <summary>
        /// True when a currency row with this code is stored; nothing is mapped into a SusMonedas.
        /// </summary>
        public bool existsSusMonedas(string codigo)
        {
            try
            {
                MonedasDataBase susMonedasDataBase = new MonedasDataBase(dataBaseAccess);
                susMonedasDataBase.setMonedaCodigo(codigo);
                return (susMonedasDataBase.exists());
            }
            catch (PersistenceException pe)
            {
                // Wrapping keeps the original exception as inner, so its type and stack stay
                // available to whoever catches the OrathorException.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null, rather than throwing, when read() finds no currency for the code; only a
        /// found row is mapped.
        /// </summary>
        public SusMonedas readSusMonedas(string codigo)
        {
            try
            {
                MonedasDataBase susMonedaDataBase = new MonedasDataBase(dataBaseAccess);
                susMonedaDataBase.setMonedaCodigo(codigo);
                if (!susMonedaDataBase.read())
                    return null;
                SusMonedas susMonedas = objectDataBaseToObject(susMonedaDataBase);
                return susMonedas;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Loads whatever currencies readActivas selects, since the selection rule lives in
        /// MonedasDataBaseContainer. Each row is mapped in container order, and an empty selection
        /// yields an empty container.
        /// </summary>
        public BusinessContainer<SusMonedas> readSusMonedasActivas()
        {
            try
            {
                MonedasDataBaseContainer monedasDataBaseContainer = new MonedasDataBaseContainer(dataBaseAccess);
                monedasDataBaseContainer.readActivas();
                BusinessContainer<SusMonedas> monedasContainer = new BusinessContainer<SusMonedas>();
                foreach (MonedasDataBase monedasDataBase in monedasDataBaseContainer)
                {
                    monedasContainer.Add(objectDataBaseToObject(monedasDataBase)); 
                }
                return monedasContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Currency rows are only ever mapped into objects; this controller has no method that
        /// writes a currency back.
        /// </summary>
        private SusMonedas objectDataBaseToObject(MonedasDataBase monedasDataBase)
        {
            SusMonedas susMonedas = new SusMonedas();
            susMonedas.Codigo = monedasDataBase.getMonedaCodigo();
            susMonedas.Nombre = monedasDataBase.getMonedaNombre();
            // Activa is true only for exactly "S"; "N", null or any other text gives false.
            susMonedas.Activa = monedasDataBase.getMonedaActiva() == "S";
            // Orden is copied as the row returns it, with no check or conversion here.
            susMonedas.Orden = monedasDataBase.getMonedaOrden();
            susMonedas.PersistenceState = PersistenceStateEnum.Consolidated;
            return susMonedas;
        }

        /// <summary>
        /// True when a country row with this code is stored; the row is keyed but not mapped.
        /// </summary>
        public bool existsSusPaises(string codigo)
        {
            try
            {
                PaisesDataBase susPaisesDataBase = new PaisesDataBase(dataBaseAccess);
                susPaisesDataBase.setPaisCodigo(codigo);
                return (susPaisesDataBase.exists());
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same null-on-missing rule as readSusMonedas, applied to countries.
        /// </summary>
        public SusPaises readSusPaises(string codigo)
        {
            try
            {
                PaisesDataBase susPaisDataBase = new PaisesDataBase(dataBaseAccess);
                susPaisDataBase.setPaisCodigo(codigo);
                if (!susPaisDataBase.read())
                    return null;
                SusPaises susPaises = objectDataBaseToObject(susPaisDataBase);
                return susPaises;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Counts countries matching searchText, the same filter argument that
        /// readSusPaisesByFilterPagination takes, and returns the container's figure as is.
        /// </summary>
        public int countSusPaisesByFilter(string searchText)
        {
            try
            {
                PaisesDataBaseContainer paisesDataBaseContainer = new PaisesDataBaseContainer(dataBaseAccess);
                return (paisesDataBaseContainer.countByFilter(searchText));
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }

        /// <summary>
        /// begin and end are handed to readByFilterAndPagination as given; each returned row is
        /// mapped and appended in order, and no match gives an empty container.
        /// </summary>
        public BusinessContainer<SusPaises> readSusPaisesByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                PaisesDataBaseContainer paisesDataBaseContainer = new PaisesDataBaseContainer(dataBaseAccess);
                paisesDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<SusPaises> susPaisesContainer = new BusinessContainer<SusPaises>();
                foreach (PaisesDataBase paisesDataBase in paisesDataBaseContainer)
                {
                    susPaisesContainer.Add(objectDataBaseToObject(paisesDataBase)); 
                }
                return susPaisesContainer;
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }
    
        /// <summary>
        /// IsValid runs outside the try. An invalid country raises "Objeto inválido" without
        /// opening a transaction, and a null argument raises a NullReferenceException that is not
        /// wrapped.
        /// </summary>
        public void updateSusPaises(SusPaises susPaises)
        {
            if (isValidSusPaises(susPaises))
            {
                try
                {
                    // Begin comes first, so every later failure, mapping included, falls into a
                    // catch that rolls back before wrapping.
                    getInstance().beginTransaction();
                    PaisesDataBase paisesDataBase = objectToObjectDataBase(susPaises);
                    paisesDataBase.update();
                    getInstance().commitTransaction();
                    // Set only after commit returns, so a failure leaves the caller's persistence
                    // state untouched.
                    susPaises.PersistenceState = PersistenceStateEnum.Consolidated;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(pe.Message, pe));
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(e.Message, e));
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }
    
        /// <summary>
        /// Identical to updateSusPaises, except that the row's write() is called instead of
        /// update().
        /// </summary>
        public void writeSusPaises(SusPaises susPaises)
        {
            if (isValidSusPaises(susPaises))
            {
                try
                {   
                    getInstance().beginTransaction();
                    PaisesDataBase paisesDataBase = objectToObjectDataBase(susPaises);
                    paisesDataBase.write();
                    getInstance().commitTransaction();
                    susPaises.PersistenceState = PersistenceStateEnum.Consolidated;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(pe.Message, pe));
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(e.Message, e));
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
   
        }
        /// <summary>
        /// Delegates entirely to SusPaises.IsValid; the validation rules themselves are not in this
        /// controller.
        /// </summary>
        public bool isValidSusPaises(SusPaises susPaises)
        {
            return susPaises.IsValid();
        }
        /// <summary>
        /// Deletes by code in its own transaction; whether a missing code counts as an error is
        /// decided by PaisesDataBase.delete().
        /// </summary>
        public void deleteSusPaises(string codigo)
        {
            try
            {
                getInstance().beginTransaction();
                PaisesDataBase paisesDataBase = new PaisesDataBase(dataBaseAccess);
                paisesDataBase.setPaisCodigo(codigo);
                paisesDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw (new OrathorException(e.Message, e));
            }
        }
        /// <summary>
        /// setDeleted is reached only when the delete by code returns normally. On failure the
        /// OrathorException propagates and the object is left as it was.
        /// </summary>
        public void deleteSusPaises(SusPaises susPaises)
        {
            deleteSusPaises(susPaises.Codigo);
            susPaises.setDeleted();
        }

        /// <summary>
        /// List read through readByDesc, with searchText and rows passed through unchanged. This
        /// overload differs from readSusPaises(string) only by the extra int parameter.
        /// </summary>
        public BusinessContainer<SusPaises> readSusPaises(string searchText, int rows)
        {
            try
            {
                PaisesDataBaseContainer paisesDataBaseContainer = new PaisesDataBaseContainer(dataBaseAccess);
                paisesDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<SusPaises> paisesContainer = new BusinessContainer<SusPaises>();
                foreach (PaisesDataBase paisesDataBase in paisesDataBaseContainer)
                {
                    paisesContainer.Add(objectDataBaseToObject(paisesDataBase));
                }
                return paisesContainer;
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }
        /// <summary>
        /// Takes no filter; returns the countries that readOrdByCodigo loads, keeping the
        /// container's order in the result.
        /// </summary>
        public BusinessContainer<SusPaises> readSusPaisesOrdByCodigo()
        {
            try
            {
                PaisesDataBaseContainer paisesDataBaseContainer = new PaisesDataBaseContainer(dataBaseAccess);
                paisesDataBaseContainer.readOrdByCodigo();
                BusinessContainer<SusPaises> paisesContainer = new BusinessContainer<SusPaises>();
                foreach (PaisesDataBase paisesDataBase in paisesDataBaseContainer)
                {
                    paisesContainer.Add(objectDataBaseToObject(paisesDataBase));
                }
                return paisesContainer;
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }
        
        /// <summary>
        /// Straight field copy. ZonaImpuestos and Moneda take the row's zone and currency values as
        /// given, with no lookup of the referenced tax zone or currency.
        /// </summary>
        private SusPaises objectDataBaseToObject(PaisesDataBase paisesDataBase)
        {
            SusPaises susPaises = new SusPaises();
            susPaises.Codigo = paisesDataBase.getPaisCodigo();
            susPaises.Nombre = paisesDataBase.getPaisNombre();
            susPaises.ZonaImpuestos = paisesDataBase.getPaisZona();
            susPaises.Moneda = paisesDataBase.getPaisMoneda();
			susPaises.Prefijo = paisesDataBase.getPaisPrefijo();
            susPaises.PersistenceState = PersistenceStateEnum.Consolidated;
            return susPaises;
        }

        /// <summary>
        /// Builds a fresh row keyed by Codigo for write or update. It sets the same five fields
        /// that the reader above fills, in the same pairing, with no conversion.
        /// </summary>
        private PaisesDataBase objectToObjectDataBase(SusPaises susPaises)
        {
            PaisesDataBase paisesDataBase = new PaisesDataBase(dataBaseAccess);
            paisesDataBase.setPaisCodigo(susPaises.Codigo);
            paisesDataBase.setPaisNombre(susPaises.Nombre);
            paisesDataBase.setPaisZona(susPaises.ZonaImpuestos);
            paisesDataBase.setPaisMoneda(susPaises.Moneda);
            paisesDataBase.setPaisPrefijo(susPaises.Prefijo);
            return paisesDataBase;
        }

        /// <summary>
        /// Despite the local variable's name, this checks for a tax-zone row with the given code.
        /// </summary>
        public bool existsSusZonasImpuestos(string codigo)
        {
            try
            {
                ZonasImpuestosDataBase susPaisesDataBase = new ZonasImpuestosDataBase(dataBaseAccess);
                susPaisesDataBase.setZonaCodigo(codigo);
                return(susPaisesDataBase.exists());
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }

        /// <summary>
        /// Returns null when no tax zone matches the code; a found row is mapped into a
        /// SusZonasImpuestos marked Consolidated.
        /// </summary>
        public SusZonasImpuestos readSusZonasImpuestos(string codigo)
        {
            try
            {
                ZonasImpuestosDataBase susPaisDataBase = new ZonasImpuestosDataBase(dataBaseAccess);
                susPaisDataBase.setZonaCodigo(codigo);
                if (!susPaisDataBase.read())
                    return null;
                SusZonasImpuestos susZonasImpuestos = objectDataBaseToObject(susPaisDataBase);
                return susZonasImpuestos;
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }

        /// <summary>
        /// Counts tax zones matching searchText, the same filter argument that
        /// readSusZonasImpuestosByFilterPagination takes.
        /// </summary>
        public int countSusZonasImpuestosByFilter(string searchText)
        {
            try
            {
                ZonasImpuestosDataBaseContainer zonasImpuestosDataBaseContainer = new ZonasImpuestosDataBaseContainer(dataBaseAccess);
                return (zonasImpuestosDataBaseContainer.countByFilter(searchText));
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }

        /// <summary>
        /// Paged list of tax zones; begin and end pass through unchanged. The result holds
        /// SusZonasImpuestos, even though the local variable is named after countries.
        /// </summary>
        public BusinessContainer<SusZonasImpuestos> readSusZonasImpuestosByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                ZonasImpuestosDataBaseContainer zonasImpuestosDataBaseContainer = new ZonasImpuestosDataBaseContainer(dataBaseAccess);
                zonasImpuestosDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<SusZonasImpuestos> susPaisesContainer = new BusinessContainer<SusZonasImpuestos>();
                foreach (ZonasImpuestosDataBase zonasImpuestosDataBase in zonasImpuestosDataBaseContainer)
                {
                    susPaisesContainer.Add(objectDataBaseToObject(zonasImpuestosDataBase)); 
                }
                return susPaisesContainer;
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }
    
        /// <summary>
        /// Validation comes before the transaction, so an invalid zone is refused with "Objeto
        /// inválido" and nothing is begun or rolled back.
        /// </summary>
        public void updateSusZonasImpuestos(SusZonasImpuestos susZonasImpuestos)
        {
            if (isValidSusZonasImpuestos(susZonasImpuestos))
            {
                try
                {
                    // The transaction opens before mapping, so any failure, including one from the
                    // flag conversion or setZonaPorcentajeIVA, is rolled back.
                    getInstance().beginTransaction();
                    ZonasImpuestosDataBase zonasImpuestosDataBase = objectToObjectDataBase(susZonasImpuestos);
                    zonasImpuestosDataBase.update();
                    getInstance().commitTransaction();
                    // Marked Consolidated only after a successful commit, never on the rollback
                    // path.
                    susZonasImpuestos.PersistenceState = PersistenceStateEnum.Consolidated;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(pe.Message, pe));
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(e.Message, e));
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }
    
        /// <summary>
        /// Same sequence as updateSusZonasImpuestos, with write() in place of update().
        /// </summary>
        public void writeSusZonasImpuestos(SusZonasImpuestos susZonasImpuestos)
        {
            if (isValidSusZonasImpuestos(susZonasImpuestos))
            {
                try
                {   
                    getInstance().beginTransaction();
                    ZonasImpuestosDataBase zonasImpuestosDataBase = objectToObjectDataBase(susZonasImpuestos);
                    zonasImpuestosDataBase.write();
                    getInstance().commitTransaction();
                    susZonasImpuestos.PersistenceState = PersistenceStateEnum.Consolidated;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(pe.Message, pe));
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(e.Message, e));
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
   
        }
        /// <summary>
        /// The rules come from SusZonasImpuestos.IsValid; a null argument throws
        /// NullReferenceException here, before any try block.
        /// </summary>
        public bool isValidSusZonasImpuestos(SusZonasImpuestos susZonasImpuestos)
        {
            return susZonasImpuestos.IsValid();
        }
        /// <summary>
        /// Deletes the tax zone by code inside its own transaction, rolling back and wrapping on
        /// any failure.
        /// </summary>
        public void deleteSusZonasImpuestos(string codigo)
        {
            try
            {
                getInstance().beginTransaction();
                ZonasImpuestosDataBase zonasImpuestosDataBase = new ZonasImpuestosDataBase(dataBaseAccess);
                zonasImpuestosDataBase.setZonaCodigo(codigo);
                zonasImpuestosDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw (new OrathorException(e.Message, e));
            }
        }
        /// <summary>
        /// The object is flagged deleted only after the delete by code returns without throwing.
        /// </summary>
        public void deleteSusZonasImpuestos(SusZonasImpuestos susZonasImpuestos)
        {
            deleteSusZonasImpuestos(susZonasImpuestos.Codigo);
            susZonasImpuestos.setDeleted();
        }

        /// <summary>
        /// Reads a limited list through readByDesc, passing searchText and rows through, and maps
        /// each row in container order.
        /// </summary>
        public BusinessContainer<SusZonasImpuestos> readSusZonasImpuestos(string searchText, int rows)
        {
            try
            {
                ZonasImpuestosDataBaseContainer zonasImpuestosDataBaseContainer = new ZonasImpuestosDataBaseContainer(dataBaseAccess);
                zonasImpuestosDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<SusZonasImpuestos> zonasImpuestosContainer = new BusinessContainer<SusZonasImpuestos>();
                foreach (ZonasImpuestosDataBase zonasImpuestosDataBase in zonasImpuestosDataBaseContainer)
                {
                    zonasImpuestosContainer.Add(objectDataBaseToObject(zonasImpuestosDataBase));
                }
                return zonasImpuestosContainer;
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }
        
        /// <summary>
        /// Two flags arrive as text. AplicacionIVA and ValidaIdFiscal are true only for exactly
        /// "S", so "N", null or lowercase "s" all give false.
        /// </summary>
        private SusZonasImpuestos objectDataBaseToObject(ZonasImpuestosDataBase zonasImpuestosDataBase)
        {
            SusZonasImpuestos susZonasImpuestos = new SusZonasImpuestos();
            susZonasImpuestos.Codigo = zonasImpuestosDataBase.getZonaCodigo();
            susZonasImpuestos.Nombre = zonasImpuestosDataBase.getZonaNombre();
            susZonasImpuestos.AplicacionIVA = zonasImpuestosDataBase.getZonaAplicaIVA() == "S";
            // PorcentajeIVA is copied as the row returns it, with no scaling or range check here.
            susZonasImpuestos.PorcentajeIVA = zonasImpuestosDataBase.getZonaPorcentajeIVA();
            susZonasImpuestos.ValidaIdFiscal = zonasImpuestosDataBase.getZonaValidaIdFiscal() == "S";
            susZonasImpuestos.PersistenceState = PersistenceStateEnum.Consolidated;
            return susZonasImpuestos;
        }

        /// <summary>
        /// Writes each flag as "S" when true and "N" when false. For example, a zone stored with
        /// AplicacionIVA "s" reads as false and is written back as "N".
        /// </summary>
        private ZonasImpuestosDataBase objectToObjectDataBase(SusZonasImpuestos susZonasImpuestos)
        {
            ZonasImpuestosDataBase zonasImpuestosDataBase = new ZonasImpuestosDataBase(dataBaseAccess);
            zonasImpuestosDataBase.setZonaCodigo(susZonasImpuestos.Codigo);
            zonasImpuestosDataBase.setZonaNombre(susZonasImpuestos.Nombre);
            zonasImpuestosDataBase.setZonaAplicaIVA((susZonasImpuestos.AplicacionIVA ? "S" : "N"));
            zonasImpuestosDataBase.setZonaPorcentajeIVA(susZonasImpuestos.PorcentajeIVA);
            zonasImpuestosDataBase.setZonaValidaIdFiscal((susZonasImpuestos.ValidaIdFiscal ? "S" : "N"));
            return zonasImpuestosDataBase;
        }   
    }
}
