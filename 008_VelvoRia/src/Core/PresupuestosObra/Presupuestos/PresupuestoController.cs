/*
 * Manages construction budgets, each keyed by a work code and a budget type. It imports and
 * exports them in BC3 form through LogicaBC3, deletes their detail rows, recalculates cost and
 * sale totals, and reads, writes and locks the header row held by ObraPresDataBase. The import,
 * delete, recalculation, update and lock entry points open a transaction on getInstance(). They
 * then delegate to private or *Internal helpers that expect a transaction to be open already, and
 * commit or roll back. Persistence and general errors are wrapped in OrathorException, while
 * BC3Exception from the file import and export passes through with its own type. Recalculation
 * walks chapters, subchapters and decompositions depth first, sharing two dictionaries so each
 * code's totals are worked out once per run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VelvoRia.Core.PresupuestosObra.BC3;
using VelvoRia.Core.PresupuestosObra.BC3.Excepciones;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    
    internal partial class PresupuestoController : BaseController
    {
        #region Constructor        
        /// <summary>
        /// Only hands the database access and shared attributes to BaseController; dataBaseAccess
        /// and getInstance() used throughout come from there.
        /// </summary>
        public PresupuestoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {}
        #endregion Constructor
        /// <summary>
        /// Prepares the budget header before an import and records the import in the log table. It
        /// does not begin or commit a transaction, so it relies on the caller's transaction, which
        /// importarPresupuestoBC3 opens first.
        /// </summary>
        private void mantenerTablasAuxiliares(string obra, string presupuesto, string usr, string empresa, bool bACosto, int iDecCant, int iDecPCosto)
        {
            // The header row is addressed by both keys, work code and budget type, set before
            // read().
            ObraPresDataBase obrapres = new ObraPresDataBase(dataBaseAccess);
            obrapres.setObrCod(obra);
            obrapres.setTPreCod(presupuesto);
            // When no header row exists for this work and budget, nothing is updated, but the log
            // row below is still written.
            if (obrapres.read())
            {
                // Stores the quantity and cost-price decimals chosen for the import;
                // getDecimalesCantidadPresupuesto and getDecimalesCostoPresupuesto later return
                // these same two fields.
                obrapres.setObrCanDec(iDecCant);
                obrapres.setObrPCosDe(iDecPCosto);
                ObraPresDataBaseContainer obarespcont = new ObraPresDataBaseContainer(dataBaseAccess);
                // The flag is the inverse of the check: "N" when the work already has a certified
                // budget, "S" when it has none.
                if (obarespcont.hayPresupuestoCertificado(obra) == true)
                {
                    obrapres.setObrTPreCer("N");
                }
                else
                {
                    obrapres.setObrTPreCer("S");                   
                }
                // Same inversion for the cost budget: "N" if one already exists for the work, "S"
                // otherwise.
                if (obarespcont.hayPresupuestoCosto(obra) == true)
                {
                    obrapres.setObrTPreCos("N");                    
                }
                else
                {
                    obrapres.setObrTPreCos("S");                    
                }
                // One update writes the two decimal settings and both flags together.
                obrapres.update();
            }
            // Written on every call, whether or not the header row was found, with program code
            // IMPORT_BC3.
            LogsSgDataBase logs = new LogsSgDataBase(dataBaseAccess);
			logs.setLogsFec(DateTime.Now);
			// Date and time are stored in separate fields; the time uses the short time format of
			// the current culture.
			logs.setLogsHor(System.DateTime.Now.ToShortTimeString());            
            logs.setUserCod(usr);
            logs.setLogsEmp(empresa);
            logs.setProgCod("IMPORT_BC3");            
            logs.write();
        }
        /// <summary>
        /// Replaces the contents of an existing budget with the BC3 file at path, all inside one
        /// transaction. Any failure, including a BC3 parse error, rolls back the header changes,
        /// the log row and the deletion, so the previous budget stays intact.
        /// </summary>
        public EstadoImportarBC3 importarPresupuestoBC3(string path, string obra, string presupuesto, string usr, string empresa, bool bACosto, int iDecCant, int iDecPCosto)
        {
            try
            {
                // Opened before the header update so that the header changes, log, deletion and
                // import commit or roll back as one unit.
                getInstance().beginTransaction();
                // Must run before the import so the decimal settings it stores are in place; the
                // import itself also receives iDecCant and iDecPCosto directly.
                mantenerTablasAuxiliares(obra, presupuesto, usr, empresa, bACosto, iDecCant, iDecPCosto);
                // Clears every detail table of this budget so imported rows do not collide with
                // old ones; the header row is kept.
                deletePresupuestoInternal(obra, presupuesto);
                LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);                
                logicaBC3.cargarArchivo(path);
                EstadoImportarBC3 estadoRetorno = logicaBC3.importarPresupuesto(obra, presupuesto, iDecCant, iDecPCosto);
                // When bACosto is false the imported prices are turned into sale prices before
                // commit; when true they stay as cost.
                if (bACosto == false)
                {
                    logicaBC3.convertirVenta(obra, presupuesto);
                }
                // The status from importarPresupuesto is returned only after a successful commit.
                getInstance().commitTransaction();
                return estadoRetorno;
            }
            catch (BC3Exception bc3Ex)
            {
                // Rolled back before rethrowing, so no partial import stays in the database.
                getInstance().rollbackTransaction();
                // BC3 errors reach the caller with their own type so the specific failure stays
                // visible. Every other error becomes a OrathorException.
                throw bc3Ex;
            }
            catch (PersistenceException persEx)
            {
                // Persistence failures are wrapped in OrathorException after rollback, keeping the
                // original as inner exception.
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }            
        }
        /// <summary>
        /// Imports from a directory instead of a file. Unlike importarPresupuestoBC3 it writes no
        /// decimal settings, flags or import log. Read errors, duplicate records, duplicate roots
        /// and too many levels are rolled back and returned as status values instead of thrown. Any
        /// other error is wrapped in OrathorException.
        /// </summary>
        public EstadoImportarBC3 importarPresupuestoBC3_BC(string path, string obra, string presupuesto, string usr, string empresa, bool bACosto, int iDecCant, int iDecPCosto)
        {
            // Declared outside the try so the finally block can tell whether the directory held
            // files and should be removed.
            string[] files = null;
            try
            {
                // Only files directly in path are listed; subdirectories are not searched.
                files = Directory.GetFiles(path);
                if (files.Length > 0)
                {
                    // Takes the first entry of the array returned by Directory.GetFiles; any other
                    // files in the directory are ignored but still removed by the finally block.
                    string pathFile = files[0];
                    // The transaction starts only once a file is found, so an empty directory
                    // returns a status without touching the database.
                    getInstance().beginTransaction();
                    deletePresupuestoInternal(obra, presupuesto);
                    LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);                    
                    // Only the four BC3 errors caught here become status values; any other
                    // BC3Exception falls to the outer catch (Exception) and is wrapped in
                    // OrathorException.
                    try
                    {
                        logicaBC3.cargarArchivo(pathFile);
                        EstadoImportarBC3 estadoRetorno = logicaBC3.importarPresupuesto(obra, presupuesto, iDecCant, iDecPCosto);
                        if (bACosto == false)
                        {
                            logicaBC3.convertirVenta(obra, presupuesto);
                        }
                        getInstance().commitTransaction();
                        return estadoRetorno;
                    }
                    catch (BC3ErrorDeLectura)
                    {
                        getInstance().rollbackTransaction();
                        return EstadoImportarBC3.ErrorLectura;
                    }
                    catch (BC3RegistroDuplicado)
                    {
                        getInstance().rollbackTransaction();
                        return EstadoImportarBC3.RegistroDuplicado;
                    }
                    catch (BC3RaizDuplicada)
                    {
                        getInstance().rollbackTransaction();
                        return EstadoImportarBC3.RaizDuplicada;
                    }
                    catch (BC3DemasiadosNiveles)
                    {
                        getInstance().rollbackTransaction();
                        return EstadoImportarBC3.DemasiadosNiveles;
                    }                    
                }                
                // Reached only when the directory exists but has no files; a missing directory
                // throws from GetFiles instead and is wrapped below.
                return EstadoImportarBC3.SinDirectorioAImportar;
            }
            catch (PersistenceException persEx)
            {
                // Persistence errors from the deletion or import are rolled back and wrapped,
                // unlike the BC3 errors above which return a status.
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            finally
            {
                // The directory and everything in it are deleted recursively whenever it held at
                // least one file, whether the import succeeded, returned an error status or threw.
                // An empty directory is left in place.
                if ((files != null) && (files.Length > 0))
                {
                    Directory.Delete(path, true);
                }
            }
        }
        /// <summary>
        /// Writes the budget identified by work and budget codes to a BC3 file at sPath through
        /// LogicaBC3.grabarArchivo; no transaction is begun here. Error handling matches
        /// importarPresupuestoBC3: BC3Exception is rethrown with its own type, others are wrapped.
        /// </summary>
        public void exportarPresupuestoBC3(string sPath, string sObrCod, string sTPreCod)
        {
            try
            {
                LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);
                logicaBC3.grabarArchivo(sPath, sObrCod, sTPreCod);
            }
            catch (BC3Exception bc3Ex)
            {
                getInstance().rollbackTransaction();
                throw bc3Ex;
            }
            catch (PersistenceException persEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }            
        }
        /// <summary>
        /// Same export as the file overload, but LogicaBC3.grabarMemoryStream returns the BC3
        /// content as a byte array instead of writing to disk.
        /// </summary>
        public byte[] exportarPresupuestoBC3(string sObrCod, string sTPreCod)
        {
            byte[] arrayPresupuesto = null;
            try
            {
                LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);
                arrayPresupuesto = logicaBC3.grabarMemoryStream(sObrCod, sTPreCod);
            }
            catch (BC3Exception bc3Ex)
            {
                getInstance().rollbackTransaction();
                throw bc3Ex;
            }
            catch (PersistenceException persEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }            
            // Only reached when grabarMemoryStream did not throw, so the value returned is
            // whatever it produced.
            return arrayPresupuesto;
        }        
        /// <summary>
        /// Public, transactional form of deletePresupuestoInternal: removes all detail rows of one
        /// budget and commits, or rolls back everything on any error.
        /// </summary>
        public void deletePresupuesto(string sObrCod, string sTPreCod)
        {
            try
            {
                getInstance().beginTransaction();
                deletePresupuestoInternal(sObrCod, sTPreCod);
                getInstance().commitTransaction();
            }
            catch (PersistenceException persEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }            
        }
        #region deletePresupuesto
        /// <summary>
        /// Deletes the rows of one budget from each detail table, running the deletes in a fixed
        /// order with the chapter table last. It does not delete the ObraPres header row
        /// (deletePresupuestoObraInternal does that) and opens no transaction, so callers must wrap
        /// it, as deletePresupuesto and both imports do.
        /// </summary>
        public void deletePresupuestoInternal(string sObrCod, string sTPreCod)
        {
            // Each container is created fresh and deletes by work code and budget type; a budget
            // with no rows in a table simply deletes nothing there.
            Pardesc1DataBaseContainer pardesc1cont = new Pardesc1DataBaseContainer(dataBaseAccess);
            pardesc1cont.delete(sObrCod, sTPreCod);
            Pardesc2DataBaseContainer pardesc2cont = new Pardesc2DataBaseContainer(dataBaseAccess);
            pardesc2cont.delete(sObrCod, sTPreCod);
            Pardesc3DataBaseContainer pardesc3cont = new Pardesc3DataBaseContainer(dataBaseAccess);
            pardesc3cont.delete(sObrCod, sTPreCod);
            Pardesc4DataBaseContainer pardesc4cont = new Pardesc4DataBaseContainer(dataBaseAccess);
            pardesc4cont.delete(sObrCod, sTPreCod);            
            Parunit1DataBaseContainer parunit1cont = new Parunit1DataBaseContainer(dataBaseAccess);
            parunit1cont.delete(sObrCod, sTPreCod);
            Parauxi1DataBaseContainer parauxi1cont = new Parauxi1DataBaseContainer(dataBaseAccess);
            parauxi1cont.delete(sObrCod, sTPreCod);
            Parauxi3DataBaseContainer parauxi3cont = new Parauxi3DataBaseContainer(dataBaseAccess);
            parauxi3cont.delete(sObrCod, sTPreCod);
            ParauxilDataBaseContainer parauxilcont = new ParauxilDataBaseContainer(dataBaseAccess);
            parauxilcont.delete(sObrCod, sTPreCod);
            UnidadesDataBaseContainer unicont = new UnidadesDataBaseContainer(dataBaseAccess);
            unicont.delete(sObrCod, sTPreCod);            
            ParUnitDataBaseContainer parUnitCont = new ParUnitDataBaseContainer(dataBaseAccess);
            parUnitCont.delete(sObrCod, sTPreCod);
            DescompDataBaseContainer descompCont = new DescompDataBaseContainer(dataBaseAccess);
            descompCont.delete(sObrCod, sTPreCod);
            PardescoDataBaseContainer pardescoCont = new PardescoDataBaseContainer(dataBaseAccess);
            pardescoCont.delete(sObrCod, sTPreCod);
            // Chapters are removed after every table above.
            CapituloDataBaseContainer capituloCont = new CapituloDataBaseContainer(dataBaseAccess);
            capituloCont.delete(sObrCod, sTPreCod);
        }
        /// <summary>
        /// Recomputes and stores cost and sale prices for every decomposition reachable from the
        /// budget's chapters, in one transaction. A failure anywhere rolls back all updates,
        /// including the redundant sale price update.
        /// </summary>
        public void recalcularTotalesPresupuesto(string sObra, string sPresupuesto)
        {
            try
            {
                // Defaults of 2 decimals are used for all five settings when the header row for
                // this work and budget is missing.
                int iDigsTotCosto = 2;
                int iDigsTotVenta = 2;
                int iDigsCant = 2;
                int iDigsPCosto = 2;
                int iDigsPVenta = 2;
                // Shared by the whole recursive walk: totales maps a decomposition code to its
                // computed cost, totalesVenta to its sale price, so a code used in several
                // chapters is computed only once.
                Dictionary<string, decimal> totales = new Dictionary<string, decimal>();
                Dictionary<string, decimal> totalesVenta = new Dictionary<string, decimal>();
                // Opened before the header is read, so the read and all updates run in the same
                // transaction.
                getInstance().beginTransaction();
                ObraPresDataBase obrapresdata = new ObraPresDataBase(dataBaseAccess);
                obrapresdata.setObrCod(sObra);
                obrapresdata.setTPreCod(sPresupuesto);
                if (obrapresdata.read())
                {
                    // Field mapping: total cost from ObrCosDec, total sale from ObrCerDec,
                    // quantity from ObrCanDec, unit cost from ObrPCosDe, unit sale from ObrPVenDe;
                    // the getDecimales* methods below use the same mapping.
                    iDigsTotCosto = obrapresdata.getObrCosDec();
                    iDigsTotVenta = obrapresdata.getObrCerDec();
                    iDigsCant = obrapresdata.getObrCanDec();
                    iDigsPCosto = obrapresdata.getObrPCosDe();
                    iDigsPVenta = obrapresdata.getObrPVenDe();
                }
                DescompDataBaseContainer descompDBC = new DescompDataBaseContainer(dataBaseAccess);
                // Runs before the walk so the sale prices it updates are in place when
                // decompositions are read and their PrecioVentaPartida values are copied into the
                // caches.
                descompDBC.updatePreciosVentaRedundantes(sObra, sPresupuesto);
                BusinessContainer<Capitulo> capitulos = readCapitulos(sObra, sPresupuesto);
                // Each chapter returned by readCapitulos starts a depth-first walk; the two
                // dictionaries carry results from one chapter to the next.
                foreach (Capitulo capitulo in capitulos)
                {
                    recalcularTotalesCapituloInternal(capitulo, totales, totalesVenta, iDigsTotCosto, iDigsTotVenta,
                                                      iDigsCant, iDigsPCosto, iDigsPVenta);
                }                
                getInstance().commitTransaction();
            }
            catch (PersistenceException persEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }        
        /// <summary>
        /// Handles one chapter: recurses into all its subchapters first, then into the
        /// decompositions attached directly to this chapter, so the deepest chapters are processed
        /// before their parents' own decompositions.
        /// </summary>
        private void recalcularTotalesCapituloInternal(Capitulo capitulo, Dictionary<string, decimal> totales, 
                                              Dictionary<string, decimal> totalesVenta, int iDigsTotCosto, int iDigsTotVenta, 
                                              int iDigsCant, int iDigsPCosto, int iDigsPVenta)
        {
            // The subchapter query uses the parent's work, budget and code; a chapter with no
            // subchapters yields an empty container and the loop is skipped.
            BusinessContainer<Capitulo> subCapitulos = readSubCapitulos(capitulo.Obra, capitulo.Presupuesto, capitulo.Codigo);
            foreach (Capitulo subCapitulo in subCapitulos)
            {
                recalcularTotalesCapituloInternal(subCapitulo, totales, totalesVenta, iDigsTotCosto, iDigsTotVenta, iDigsCant, 
                                                  iDigsPCosto, iDigsPVenta);
            }
            {
                // The extra braces only limit the scope of descompuestos; the loop runs after
                // every subchapter is finished.
                BusinessContainer<Descompuesto> descompuestos = readDescompuestosDeCapitulo(capitulo.Obra, capitulo.Presupuesto, capitulo.Codigo);
                foreach (Descompuesto descompuesto in descompuestos)
                {
                    recalcularTotalesDescompuestoInternal(descompuesto, totales, totalesVenta, iDigsTotCosto, iDigsTotVenta, iDigsCant,
                                                      iDigsPCosto, iDigsPVenta);
                }
            }
        }
        /// <summary>
        /// Computes, caches and saves the cost and sale price of one decomposition, after first
        /// handling its children. Nodes with EsPartida equal to 1 are skipped entirely: they are
        /// not read for children, not cached and not updated.
        /// </summary>
        private void recalcularTotalesDescompuestoInternal(Descompuesto descompuesto, Dictionary<string, decimal> totales, 
                                              Dictionary<string, decimal> totalesVenta, int iDigsTotCosto, int iDigsTotVenta,
                                              int iDigsCant, int iDigsPCosto, int iDigsPVenta)
        {
            string codigo = string.Empty;
            if (descompuesto.EsPartida != 1)
            {
                BusinessContainer<Descompuesto> hijos = readDescompuestosDeDescompuesto(descompuesto);
                foreach (Descompuesto nodo in hijos)
                {
                    // A child's cache key depends on its type: for Tipo "1" it is the unit-of-work
                    // code, for any other type the subdecomposition code.
                    codigo = (nodo.Tipo == "1") ? nodo.CodigoUnidadObra : nodo.CodigoSubdescompuesto;
                    // Children already in totales are not recursed into again. A child reached
                    // twice, say under two parents, is only handled on its first visit.
                    if (totales.ContainsKey(codigo) == false)
                    {
                        recalcularTotalesDescompuestoInternal(nodo, totales, totalesVenta, iDigsTotCosto, iDigsTotVenta, iDigsCant,
                                                      iDigsPCosto, iDigsPVenta);
                    }
                }
                codigo = descompuesto.Codigo;
                // First time a code is seen: its cost is calculated and cached. Example: code A
                // computes 12.50 here and stores it; a later node with code A goes to the else
                // branch and copies 12.50 without calling getTotalCosto again.
                if (totales.ContainsKey(codigo) == false)
                {
                    // getTotalCosto receives the total cost, quantity and unit cost decimal counts
                    // read from the header (or the default of 2).
                    descompuesto.PrecioCostoReal = getTotalCosto(descompuesto, iDigsTotCosto, iDigsCant, iDigsPCosto);
                    descompuesto.PrecioCostoPartida = descompuesto.PrecioCostoReal; 
                    // On first sight the sale price kept is the node's own PrecioVentaPartida,
                    // copied to PrecioVentaManual and cached.
                    descompuesto.PrecioVentaManual = descompuesto.PrecioVentaPartida;
                    totales.Add(codigo, descompuesto.PrecioCostoReal);
                    totalesVenta.Add(codigo, descompuesto.PrecioVentaManual);
                }
                else
                {
                    // For a cached code both cost fields and both sale fields are overwritten from
                    // the caches, so every occurrence of the code ends with the values of its
                    // first occurrence.
                    descompuesto.PrecioCostoReal = totales[codigo];
                    descompuesto.PrecioCostoPartida = descompuesto.PrecioCostoReal;
                    descompuesto.PrecioVentaManual = totalesVenta[codigo];
                    descompuesto.PrecioVentaPartida = descompuesto.PrecioVentaManual;
                }
                // Each non-partida node is written back, on both the first and repeated visits of
                // its code.
                updateDescompuesto(descompuesto);
            }        
        }
        #endregion deletePresupuesto
        /// <summary>
        /// Sums TotalVenta over the nodes returned by readNodosPresupuesto; returns 0 when there
        /// are none. No transaction is opened and errors are not wrapped here.
        /// </summary>
        public decimal getTotalVentaPresupuesto(string sObra, string sPresupuesto)
        {
            decimal presupuestoVenta = 0;
            BusinessContainer<NodoPresupuesto> capitulos = getInstance().readNodosPresupuesto(sObra, sPresupuesto);
            foreach (NodoPresupuesto capitulo in capitulos)
            {
                presupuestoVenta += capitulo.TotalVenta;
            }
            return presupuestoVenta;
        }
        /// <summary>
        /// Converts the stored prices of a budget to sale prices through three containers. It opens
        /// no transaction, so it runs inside the caller's transaction if one is open, and errors do
        /// not trigger a rollback here.
        /// </summary>
        public void convertirAVentaPresupuesto(string sObra, string sPresupuesto)
        {
            try
            {
                PardescoDataBaseContainer pardescoDB = new PardescoDataBaseContainer(dataBaseAccess);
                DescompDataBaseContainer descompDB = new DescompDataBaseContainer(dataBaseAccess);
                ParUnitDataBaseContainer parunitDB = new ParUnitDataBaseContainer(dataBaseAccess);
                // The three conversions run in this order: pardesco rows, then decomposition rows,
                // then unit rows; a failure part way leaves the earlier ones done unless the
                // caller rolls back.
                pardescoDB.convertirAVenta(sObra, sPresupuesto);
                descompDB.convertirAVenta(sObra, sPresupuesto);
                parunitDB.convertirAVenta(sObra, sPresupuesto);
            }
            catch (OrathorException orEx)
            {
                throw (orEx);
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }        
        #region Presupuesto
        /// <summary>
        /// Returns a new in-memory Presupuesto; nothing is written until
        /// writePresupuestoObraInternal or updateObraPres is called.
        /// </summary>
        public Presupuesto createPresupuesto()
        {
            return new Presupuesto();
        }
        public bool isValidPresupuesto(Presupuesto presupuesto)
        {
            return presupuesto.IsValid();
        }
        /// <summary>
        /// Deletes only the ObraPres header row of the budget, inside its own transaction; detail
        /// tables are not touched, unlike deletePresupuesto(string, string).
        /// </summary>
        public void deletePresupuesto(Presupuesto presupuesto)
        {
            try
            {
                getInstance().beginTransaction();
                // deletePresupuestoObraInternal wraps every error it meets in OrathorException, so
                // the first catch below handles those and only rethrows after rollback.
                deletePresupuestoObraInternal(presupuesto.ObrCod, presupuesto.TPreCod);
                getInstance().commitTransaction();
                // The object is marked deleted only after the commit succeeds, so a failed delete
                // leaves its state unchanged.
                presupuesto.setDeleted();
            }
            catch (OrathorException orEx)
            {
                getInstance().rollbackTransaction();
                throw (orEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Writes the changed header of a budget in its own transaction, refusing invalid objects
        /// before any database work.
        /// </summary>
        public void updateObraPres(Presupuesto presupuesto)
        {
            // An invalid budget throws an OrathorException with no message, and no transaction is
            // started.
            if (!isValidPresupuesto(presupuesto))
            {
                throw new OrathorException();
            }
            try
            {
                getInstance().beginTransaction();
                ObraPresDataBase presupuestoObraDb = objectToObjectDataBase(presupuesto);
                presupuestoObraDb.update();
                getInstance().commitTransaction();
                // Set only after commit, so a failed update leaves the previous persistence state.
                presupuesto.PersistenceState = PersistenceStateEnum.PersistedChanged;
            }
            catch (PersistenceException persEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Checks for the header row by both keys without a transaction; any error comes back as
        /// OrathorException.
        /// </summary>
        public bool existsObraPres(string obrCod, string tpreCod)
        {
            try
            {
                ObraPresDataBase presupuestoObraDb = new ObraPresDataBase(dataBaseAccess);
                presupuestoObraDb.setObrCod(obrCod);
                presupuestoObraDb.setTPreCod(tpreCod);
                return presupuestoObraDb.exists();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Reads a header by work code only, with no budget type set; returns null when read finds
        /// nothing.
        /// </summary>
        public Presupuesto readObraPres(string obrCod)
        {
            try
            {
                ObraPresDataBase record = new ObraPresDataBase(dataBaseAccess);
                record.setObrCod(obrCod);
                if (record.read() == false)
                {
                    return null;
                }
                Presupuesto presupuesto = objectDataBaseToObject(record);
                return presupuesto;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Same as the single-key readObraPres but uses readPresCertificacion, so which row is
        /// returned is decided by that query; null when none is found.
        /// </summary>
        public Presupuesto readObraPresCertificacion(string obrCod)
        {
            try
            {
                ObraPresDataBase record = new ObraPresDataBase(dataBaseAccess);
                record.setObrCod(obrCod);
                if (record.readPresCertificacion() == false)
                {
                    return null;
                }
                Presupuesto presupuesto = objectDataBaseToObject(record);
                return presupuesto;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns every header row of a work mapped to Presupuesto objects; the container is empty
        /// when the work has none.
        /// </summary>
        public BusinessContainer<Presupuesto> readAllPresupuestosObra(string obrCod)
        {
            try
            {
                ObraPresDataBaseContainer dataBaseContaier = new ObraPresDataBaseContainer(dataBaseAccess);
                dataBaseContaier.readAllPresupuestoObra(obrCod);
                BusinessContainer<Presupuesto> businessContainer = new BusinessContainer<Presupuesto>();
                foreach (VelvoRia.Persistence.PresupuestosObra.Presupuestos.ObraPresDataBase record in dataBaseContaier)
                {
                    businessContainer.Add(objectDataBaseToObject(record));
                }
                return businessContainer;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Reads one header by work code and budget type; returns null when that pair has no row.
        /// </summary>
        public Presupuesto readObraPres(string obrCod, string tPreCod)
        {
            try
            {
                ObraPresDataBase record = new ObraPresDataBase(dataBaseAccess);
                record.setObrCod(obrCod);
                record.setTPreCod(tPreCod);
                if (record.read() == false)
                {
                    return null;
                }
                Presupuesto presupuesto = objectDataBaseToObject(record);
                return presupuesto;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #region Internal methods
        /// <summary>
        /// Updates the header without opening a transaction or changing PersistenceState; callers
        /// own the transaction, unlike updateObraPres.
        /// </summary>
        public void updatePresupuestoObraInternal(Presupuesto presupuesto)
        {
            try
            {
                ObraPresDataBase presupuestoObraDb = objectToObjectDataBase(presupuesto);
                presupuestoObraDb.update();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Inserts a new header row, with no transaction of its own; errors are wrapped in
        /// OrathorException.
        /// </summary>
        public void writePresupuestoObraInternal(Presupuesto presupuesto)
        {
            try
            {
                ObraPresDataBase presupuestoObraDb = objectToObjectDataBase(presupuesto);
                presupuestoObraDb.write();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Deletes one header row by work code and budget type, inside the caller's transaction;
        /// the detail tables are left to deletePresupuestoInternal.
        /// </summary>
        public void deletePresupuestoObraInternal(string codObra, string codPres)
        {
            try
            {
                ObraPresDataBase presupuestoObraDb = new ObraPresDataBase(dataBaseAccess);
                presupuestoObraDb.setObrCod(codObra);
                presupuestoObraDb.setTPreCod(codPres);
                presupuestoObraDb.delete();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message,persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion Internal methods
        /// <summary>
        /// Tries to lock the header row of a budget and reports the outcome as a LockingResult. On
        /// Success the transaction begun here is left open, so the lock lasts until the caller
        /// commits or rolls back.
        /// </summary>
        public LockingResult lockObraPres(Presupuesto presupuesto, bool bUpdate)
        {
            LockingResult result = LockingResult.FailByOther;
            try
            {
                getInstance().beginTransaction();
                ObraPresDataBase presupuestoObraDb = objectToObjectDataBase(presupuesto);
                // When Lock returns false the transaction is rolled back at once, then an
                // existence check tells a missing row (DoesntExist) from one held elsewhere
                // (AlreadyLocked).
                if (presupuestoObraDb.Lock() == false)
                {
                    getInstance().rollbackTransaction();
                    if (existsObraPres(presupuesto.ObrCod, presupuesto.TPreCod) == false)
                    {
                        result = LockingResult.DoesntExist;
                    }
                    else
                    {
                        result = LockingResult.AlreadyLocked;
                    }
                }
                else
                {
                    // No commit here: the open transaction is what keeps the row locked for the
                    // caller.
                    result = LockingResult.Success;
                }
            }
            catch (PersistenceException persEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException renrerixEx)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains ORA-00054 is returned as
                // AlreadyLocked instead of thrown; any other message is rethrown wrapped in a new
                // OrathorException.
                if (renrerixEx.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.AlreadyLocked;
                }
                else
                {
                    throw new OrathorException(renrerixEx.Message, renrerixEx);
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }
        /// <summary>
        /// Returns the total cost decimals (ObrCosDec) of the budget, or 2 when its header row does
        /// not exist. The getDecimales* methods below follow the same pattern, differing only in
        /// the field read.
        /// </summary>
        public int getDecimalesCalculoCostoPresupuesto(string sObra, string sPresupuesto)
        {
            int iDigsRet = 2;
            ObraPresDataBase obrapresdata = new ObraPresDataBase(dataBaseAccess);
            obrapresdata.setObrCod(sObra);
            obrapresdata.setTPreCod(sPresupuesto);
            if (obrapresdata.read())
            {
                iDigsRet = obrapresdata.getObrCosDec();               
            }
            return iDigsRet;
        }
        /// <summary>
        /// Quantity decimals (ObrCanDec), the field mantenerTablasAuxiliares sets from iDecCant
        /// during an import; 2 when the row is missing.
        /// </summary>
        public int getDecimalesCantidadPresupuesto(string sObra, string sPresupuesto)
        {
            int iDigsRet = 2;
            ObraPresDataBase obrapresdata = new ObraPresDataBase(dataBaseAccess);
            obrapresdata.setObrCod(sObra);
            obrapresdata.setTPreCod(sPresupuesto);
            if (obrapresdata.read())
            {
                iDigsRet = obrapresdata.getObrCanDec();
            }
            return iDigsRet;
        }
        /// <summary>
        /// Unit cost decimals (ObrPCosDe), set from iDecPCosto during an import; 2 when the row is
        /// missing.
        /// </summary>
        public int getDecimalesCostoPresupuesto(string sObra, string sPresupuesto)
        {
            int iDigsRet = 2;
            ObraPresDataBase obrapresdata = new ObraPresDataBase(dataBaseAccess);
            obrapresdata.setObrCod(sObra);
            obrapresdata.setTPreCod(sPresupuesto);
            if (obrapresdata.read())
            {
                iDigsRet = obrapresdata.getObrPCosDe();
            }
            return iDigsRet;
        }
        /// <summary>
        /// Total sale decimals, read from ObrCerDec; 2 when the row is missing.
        /// </summary>
        public int getDecimalesCalculoVentaPresupuesto(string sObra, string sPresupuesto)
        {
            int iDigsRet = 2;
            ObraPresDataBase obrapresdata = new ObraPresDataBase(dataBaseAccess);
            obrapresdata.setObrCod(sObra);
            obrapresdata.setTPreCod(sPresupuesto);
            if (obrapresdata.read())
            {
                iDigsRet = obrapresdata.getObrCerDec();
            }
            return iDigsRet;
        }
        /// <summary>
        /// Unit sale price decimals, read from ObrPVenDe; 2 when the row is missing.
        /// </summary>
        public int getDecimalesVentaPresupuesto(string sObra, string sPresupuesto)
        {
            int iDigsRet = 2;
            ObraPresDataBase obrapresdata = new ObraPresDataBase(dataBaseAccess);
            obrapresdata.setObrCod(sObra);
            obrapresdata.setTPreCod(sPresupuesto);
            if (obrapresdata.read())
            {
                iDigsRet = obrapresdata.getObrPVenDe();
            }
            return iDigsRet;
        }
        #endregion Presupuesto
    }
}
