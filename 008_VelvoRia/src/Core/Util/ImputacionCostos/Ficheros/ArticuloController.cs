/*
 * Maps article rows and their formula lines between the persistence classes (GArticulDataBase,
 * GAFormulDataBase and their containers) and the business types Articulo and ArticuloFormula. It
 * covers existence checks, reads, searches, inserts, updates and deletes. Most read paths build an
 * Articulo through objectDataBaseToObject and then attach its formula lines with a second read
 * keyed by company and article code. Writes and updates validate first, open a transaction through
 * getInstance, save the article row and then each formula line, and commit, rolling back on any
 * exception. After a successful commit the saved objects have their PersistenceState reset to
 * Unchanged.
 */
using System;
using VelvoRia.Core.ImputacionCostos.Ficheros;

namespace VelvoRia.Core.Util.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Business operations on articles and their formula lines for one company. Every database
    /// error reaches callers wrapped in OrathorException with the original as inner exception;
    /// getPrecioCostoArticulo is the one exception to this.
    /// </summary>
    internal class ArticuloController : BaseController
    {
        #region Constructor

        /// <summary>
        /// Every persistence object built in this class receives the dataBaseAccess handed to the
        /// base here, so all reads and writes go through that one access object.
        /// </summary>
        public ArticuloController(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess, VelvoRia.Core.Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) { }
        #endregion

        #region Articulo
        /// <summary>
        /// Only builds an empty Articulo in memory; nothing is read from or written to the
        /// database.
        /// </summary>
        public Articulo createArticulo()
        {
            return new Articulo();
        }

        /// <summary>
        /// Sets only the two key fields, company code and article code, before exists(); no other
        /// column takes part in the check.
        /// </summary>
        public bool existsArticulo(string eMIBCOD, string aRTCOD)
        {
            try
            {

                Persistence.ImputacionCostos.Ficheros.GArticulDataBase artic = new Persistence.ImputacionCostos.Ficheros.GArticulDataBase(dataBaseAccess);

                artic.setEMIBCOD(eMIBCOD);
                artic.setARTCOD(aRTCOD);
                return artic.exists();
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when read() finds no row, not an exception. Otherwise it maps the row,
        /// loads the article's formula lines with a separate readArticuloFormulaByFilter call, and
        /// as its last step calls setUnchanged after Formula is attached, although
        /// objectDataBaseToObject has already set the state to Unchanged.
        /// </summary>
        public Articulo readArticulo(string eMIBCOD, string aRTCOD)
        {
            try
            {
                Persistence.ImputacionCostos.Ficheros.GArticulDataBase artic = new Persistence.ImputacionCostos.Ficheros.GArticulDataBase(dataBaseAccess);

                artic.setEMIBCOD(eMIBCOD);
                artic.setARTCOD(aRTCOD);
                if (!artic.read())
                    return null;
                Articulo articulo = objectDataBaseToObject(artic);
                articulo.Formula = readArticuloFormulaByFilter(eMIBCOD, aRTCOD);
                articulo.setUnchanged();
                return articulo;
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }


        }

        /// <summary>
        /// Does the same keyed lookup as readArticulo and also returns null for a missing row. It
        /// skips both the formula read and the setUnchanged call, so Formula keeps whatever value
        /// Articulo gives it on construction.
        /// </summary>
        public Articulo readArticuloSinFormula(string codEmp, string codArt)
        {


            try
            {
                Persistence.ImputacionCostos.Ficheros.GArticulDataBase artic = new Persistence.ImputacionCostos.Ficheros.GArticulDataBase(dataBaseAccess);

                artic.setEMIBCOD(codEmp);
                artic.setARTCOD(codArt);
                if (!artic.read())
                    return null;

                Articulo articulo = objectDataBaseToObject(artic);
                return articulo;
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Searches by description text with an active-only flag and a row limit, and the meaning
        /// of both is left to readByDesc. After the search, each returned article gets its own
        /// formula read, so a result of 50 articles is followed by 50 calls to
        /// readArticuloFormulaByFilter.
        /// </summary>
        public BusinessContainer<Articulo> readArticulos(String searchText, bool activos, int rows)
        {
            try
            {
                Persistence.ImputacionCostos.Ficheros.GArticulDataBaseContainer articuls = new Persistence.ImputacionCostos.Ficheros.GArticulDataBaseContainer(dataBaseAccess);
                // readByDesc fills the container in place. The loop below then walks the rows it
                // loaded.
                articuls.readByDesc(searchText, activos, rows);
                BusinessContainer<Articulo> articulosContainer = new BusinessContainer<Articulo>();
                foreach (Persistence.ImputacionCostos.Ficheros.GArticulDataBase articul in articuls)
                {
                    Articulo articulo = objectDataBaseToObject(articul);
                    // Uses the keys of the mapped article, not the search arguments, so each
                    // article gets only its own lines.
                    articulo.Formula = readArticuloFormulaByFilter(articulo.CodEmpresa, articulo.CodArticulo);
                    articulosContainer.Add(articulo);
                }

                return articulosContainer;
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Overload without the activos flag: readByDesc(searchText, rows) decides on its own which
        /// rows qualify. Building each result works the same way, with one formula read per
        /// article.
        /// </summary>
        public BusinessContainer<Articulo> readArticulos(String searchText, int rows)
        {
            try
            {
                Persistence.ImputacionCostos.Ficheros.GArticulDataBaseContainer articuls = new Persistence.ImputacionCostos.Ficheros.GArticulDataBaseContainer(dataBaseAccess);
                articuls.readByDesc(searchText, rows);
                BusinessContainer<Articulo> articulosContainer = new BusinessContainer<Articulo>();
                foreach (Persistence.ImputacionCostos.Ficheros.GArticulDataBase articul in articuls)
                {
                    Articulo articulo = objectDataBaseToObject(articul);
                    articulo.Formula = readArticuloFormulaByFilter(articulo.CodEmpresa, articulo.CodArticulo);
                    articulosContainer.Add(articulo);
                }

                return articulosContainer;
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Filters by company code and search text, and passes no row limit, so the result size
        /// depends only on what readByFilter matches. Each article again gets its formula lines
        /// attached one by one.
        /// </summary>
        public BusinessContainer<Articulo> readArticulosByFilter(string codEmpresa, string searchText)
        {
            try
            {
                Persistence.ImputacionCostos.Ficheros.GArticulDataBaseContainer articuls = new Persistence.ImputacionCostos.Ficheros.GArticulDataBaseContainer(dataBaseAccess);
                articuls.readByFilter(codEmpresa, searchText);
                BusinessContainer<Articulo> articulosContainer = new BusinessContainer<Articulo>();
                foreach (Persistence.ImputacionCostos.Ficheros.GArticulDataBase articul in articuls)
                {
                    Articulo articulo = objectDataBaseToObject(articul);
                    articulo.Formula = readArticuloFormulaByFilter(articulo.CodEmpresa, articulo.CodArticulo);
                    articulosContainer.Add(articulo);
                }

                return articulosContainer;
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Unlike the other reads, this has no try/catch, so persistence errors reach the caller as
        /// thrown, not wrapped in OrathorException.
        /// </summary>
        public decimal getPrecioCostoArticulo(string codEmp, string codArt)
        {
            // Sets only the two key fields and returns readPrecioCosto's decimal directly. No
            // read() or exists() runs first, so the value for a missing article is whatever
            // readPrecioCosto gives.
            Persistence.ImputacionCostos.Ficheros.GArticulDataBase artic = new Persistence.ImputacionCostos.Ficheros.GArticulDataBase(dataBaseAccess);

            artic.setEMIBCOD(codEmp);
            artic.setARTCOD(codArt);
            return artic.readPrecioCosto();
        }

        /// <summary>
        /// Builds flat string rows for the same company and search filter as readArticulosByFilter,
        /// without formula lines. Numeric fields are turned into text with parameterless ToString,
        /// which formats with the current culture, so decimal separators follow the thread's
        /// culture.
        /// </summary>
        public string[][] getArticulosByFilter(string empresa, string searchText)
        {
            try
            {
                Persistence.ImputacionCostos.Ficheros.GArticulDataBaseContainer articuls = new Persistence.ImputacionCostos.Ficheros.GArticulDataBaseContainer(dataBaseAccess);
                articuls.readByFilter(empresa, searchText);
                // The outer array is sized once from Count before the loop, and j fills it in
                // enumeration order. Entry j therefore holds the j-th row the container yields.
                string[][] articulosContainer = new string[articuls.Count][];
                int j = 0;
                foreach (Persistence.ImputacionCostos.Ficheros.GArticulDataBase articul in articuls)
                {
                    // Each row has 24 fixed positions: 0 and 1 hold the company and article keys,
                    // 2 and 3 the family and subfamily codes, 4 the description, and 23 the state.
                    // This order differs from the field order in objectDataBaseToObject, so a new
                    // column must be placed here on purpose.
                    string[] row = new string[24];
                    row[0] = articul.getEMIBCOD();
                    row[1] = articul.getARTCOD();
                    row[2] = articul.getFAMCOD();
                    row[3] = articul.getFAMSCOD();
                    row[4] = articul.getARTDES();
                    // Fields read through getters that already return strings go in as they are.
                    // All the others, like this one, go through ToString.
                    row[5] = articul.getARTPVP().ToString();
                    row[6] = articul.getARTUENV().ToString();
                    row[7] = articul.getARTSTINI().ToString();
                    row[8] = articul.getARTSTMIN().ToString();
                    row[9] = articul.getARTCPTES().ToString();
                    row[10] = articul.getARTMTEO().ToString();
                    row[11] = articul.getARTMREA().ToString();
                    row[12] = articul.getARTDSTINI().ToString();
                    row[13] = articul.getARTTIVC();
                    row[14] = articul.getARTCOMSN();
                    row[15] = articul.getARTTFAC();
                    row[16] = articul.getARTCASILLE();
                    row[17] = articul.getARTNLDTO().ToString();
                    row[18] = articul.getARTCTAVTA();
                    row[19] = articul.getARTCTACOM();
                    row[20] = articul.getARTPBRUTO().ToString();
                    row[21] = articul.getARTPNETO().ToString();
                    row[22] = articul.getARTTARTI();
                    row[23] = articul.getARTEST();

                    articulosContainer[j] = row;
                    j++;
                }

                return articulosContainer;
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Only delegates to Articulo.IsValid. writeArticulo and updateArticulo call it before any
        /// transaction is opened, so an invalid article never touches the database.
        /// </summary>
        public bool isValidArticulo(Articulo articulo)
        {
            return articulo.IsValid();
        }

        /// <summary>
        /// Throws OrathorException with no message when IsValid fails. That check happens before
        /// any transaction is opened.
        /// </summary>
        public void updateArticulo(Articulo articulo)
        {

            if (isValidArticulo(articulo))
            {
                try
                {
                    //Open Transaction
                    getInstance().beginTransaction();

                    // The row object is built fresh from the Articulo's current fields, without
                    // reading the stored row first. update() therefore sends the in-memory values
                    // of all 24 mapped fields.
                    Persistence.ImputacionCostos.Ficheros.GArticulDataBase garticulDataBase = objectToObjectDataBase(articulo);
                    garticulDataBase.update();

                    // Each formula line goes by its own PersistenceState: a new line is written,
                    // a line marked for deletion is deleted and any other is updated. Each call
                    // begins and commits its own transaction while this one is still open.
                    foreach (ArticuloFormula f in articulo.Formula)
                    {
                        if (f.PersistenceState == PersistenceStateEnum.New)
                            writeArticuloFormula(f);
                        else if (f.PersistenceState == PersistenceStateEnum.MarkedForDeletion)
                            deleteArticuloFormula(f.CodEmpresa, f.CodArticulo, f.CodArtFormula);
                        else
                            updateArticuloFormula(f);
                    }
                    //Commit Transaction
                    getInstance().commitTransaction();

                    // Only the article's own state is reset here. Lines that were written or
                    // updated reset their own state inside their helpers, while deleted lines stay
                    // in Formula still marked for deletion.
                    articulo.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (Persistence.PersistenceException e)
                {
                    //Rollback Transaction
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    //Rollback Transaction
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new OrathorException();

        }
        /// <summary>
        /// Insert path: it writes the article row, then passes every line in Formula to
        /// writeArticuloFormula whatever that line's PersistenceState is. Only updateArticulo picks
        /// write, update or delete per line.
        /// </summary>
        public void writeArticulo(Articulo articulo)
        {

            if (isValidArticulo(articulo))
            {
                try
                {
                    //Open Transaction
                    getInstance().beginTransaction();

                    Persistence.ImputacionCostos.Ficheros.GArticulDataBase garticulDataBase = objectToObjectDataBase(articulo);
                    // write() is used here where updateArticulo uses update(). The row object
                    // comes from the same objectToObjectDataBase mapping in both paths.
                    garticulDataBase.write();

                    foreach (ArticuloFormula f in articulo.Formula)
                    {
                        // Each line is validated on its own. One invalid line throws
                        // OrathorException, and the catch block below rolls back.
                        writeArticuloFormula(f);
                    }

                    //Commit Transaction
                    getInstance().commitTransaction();

                    // Reached only when the article row and every line have been written and the
                    // commit has returned. Any earlier throw skips this line, so the article keeps
                    // its previous state.
                    articulo.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (Persistence.PersistenceException e)
                {
                    //Rollback Transaction
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    //Rollback Transaction
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new OrathorException();

        }

        /// <summary>
        /// Does not check that the article exists first. Inside the outer transaction it removes
        /// all formula lines for the two keys through deleteArticuloFormulaByArt, which opens and
        /// commits a transaction of its own. It then deletes the article row. An exception from
        /// either step rolls back the outer transaction and is wrapped.
        /// </summary>
        public void deleteArticulo(string eMIBCOD, string aRTCOD)
        {
            try
            {
                getInstance().beginTransaction();
                //Borramos la formula del articulo
                deleteArticuloFormulaByArt(eMIBCOD, aRTCOD);
                Persistence.ImputacionCostos.Ficheros.GArticulDataBase artic = new Persistence.ImputacionCostos.Ficheros.GArticulDataBase(dataBaseAccess);

                artic.setEMIBCOD(eMIBCOD);
                artic.setARTCOD(aRTCOD);
                artic.delete();
                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException e)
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
        /// Copies the 24 columns onto a new Articulo one by one and marks it Unchanged. It never
        /// sets Formula, so each caller that needs the lines attaches them afterwards.
        /// </summary>
        private Articulo objectDataBaseToObject(Persistence.ImputacionCostos.Ficheros.GArticulDataBase garticulDataBase)
        {
            Articulo garticul = new Articulo();

            garticul.CodEmpresa = garticulDataBase.getEMIBCOD();
            garticul.CodArticulo = garticulDataBase.getARTCOD();
            garticul.Descripcion = garticulDataBase.getARTDES();
            garticul.PrecioVenta = garticulDataBase.getARTPVP();
            garticul.UnidadesEnvase = garticulDataBase.getARTUENV();
            garticul.StockInicial = garticulDataBase.getARTSTINI();
            garticul.StockMinimo = garticulDataBase.getARTSTMIN();
            garticul.CantPendServir = garticulDataBase.getARTCPTES();
            garticul.MargenTeorico = garticulDataBase.getARTMTEO();
            garticul.MargenReal = garticulDataBase.getARTMREA();
            garticul.DiasVtaStockMin = garticulDataBase.getARTDSTINI();
            garticul.TipoIva = garticulDataBase.getARTTIVC();
            garticul.Comision = garticulDataBase.getARTCOMSN();
            garticul.TipoFactura = garticulDataBase.getARTTFAC();
            garticul.Casillero = garticulDataBase.getARTCASILLE();
            garticul.NroLineasDto = garticulDataBase.getARTNLDTO();
            garticul.CuentaVentas = garticulDataBase.getARTCTAVTA();
            garticul.CuentaCompras = garticulDataBase.getARTCTACOM();
            garticul.PesoBruto = garticulDataBase.getARTPBRUTO();
            garticul.PesoNeto = garticulDataBase.getARTPNETO();
            garticul.TipoArticulo = garticulDataBase.getARTTARTI();
            garticul.CodFamilia = garticulDataBase.getFAMCOD();
            garticul.CodSubFamilia = garticulDataBase.getFAMSCOD();
            garticul.Estado = garticulDataBase.getARTEST();
            garticul.PersistenceState = PersistenceStateEnum.Unchanged;

            return garticul;

        }
        /// <summary>
        /// Inverse of the mapping above, covering the same 24 fields. A field added to Articulo
        /// must be added here, in objectDataBaseToObject and in getArticulosByFilter's row to stay
        /// in step. Neither Formula nor PersistenceState is read.
        /// </summary>
        private Persistence.ImputacionCostos.Ficheros.GArticulDataBase objectToObjectDataBase(Articulo garticul)
        {
            Persistence.ImputacionCostos.Ficheros.GArticulDataBase garticulDataBase = new Persistence.ImputacionCostos.Ficheros.GArticulDataBase(dataBaseAccess);

            garticulDataBase.setEMIBCOD(garticul.CodEmpresa);
            garticulDataBase.setARTCOD(garticul.CodArticulo);
            garticulDataBase.setARTDES(garticul.Descripcion);
            garticulDataBase.setARTPVP(garticul.PrecioVenta);
            garticulDataBase.setARTUENV(garticul.UnidadesEnvase);
            garticulDataBase.setARTSTINI(garticul.StockInicial);
            garticulDataBase.setARTSTMIN(garticul.StockMinimo);
            garticulDataBase.setARTCPTES(garticul.CantPendServir);
            garticulDataBase.setARTMTEO(garticul.MargenTeorico);
            garticulDataBase.setARTMREA(garticul.MargenReal);
            garticulDataBase.setARTDSTINI(garticul.DiasVtaStockMin);
            garticulDataBase.setARTTIVC(garticul.TipoIva);
            garticulDataBase.setARTCOMSN(garticul.Comision);
            garticulDataBase.setARTTFAC(garticul.TipoFactura);
            garticulDataBase.setARTCASILLE(garticul.Casillero);
            garticulDataBase.setARTNLDTO(garticul.NroLineasDto);
            garticulDataBase.setARTCTAVTA(garticul.CuentaVentas);
            garticulDataBase.setARTCTACOM(garticul.CuentaCompras);
            garticulDataBase.setARTPBRUTO(garticul.PesoBruto);
            garticulDataBase.setARTPNETO(garticul.PesoNeto);
            garticulDataBase.setARTTARTI(garticul.TipoArticulo);
            garticulDataBase.setFAMCOD(garticul.CodFamilia);
            garticulDataBase.setFAMSCOD(garticul.CodSubFamilia);
            garticulDataBase.setARTEST(garticul.Estado);

            return garticulDataBase;
        }

        #endregion

        #region ArticuloFormula
        /// <summary>
        /// Only builds an empty ArticuloFormula in memory; nothing is read from or written to the
        /// database.
        /// </summary>
        public ArticuloFormula createArticuloFormula()
        {
            return new ArticuloFormula();
        }

        /// <summary>
        /// A formula line is identified by three keys: company, parent article and the component
        /// article code ARTCODF. All three must be set before exists().
        /// </summary>
        public bool existsArticuloFormula(string EMIBCOD, string ARTCOD, string ARTCODF)
        {
            try
            {

                Persistence.ImputacionCostos.Ficheros.GAFormulDataBase artic = new Persistence.ImputacionCostos.Ficheros.GAFormulDataBase(dataBaseAccess);

                artic.setEMIBCOD(EMIBCOD);
                artic.setARTCOD(ARTCOD);
                artic.setARTCODF(ARTCODF);
                return artic.exists();
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when no line matches the three keys. Otherwise it returns the single mapped
        /// line with its state Unchanged.
        /// </summary>
        public ArticuloFormula readArticuloFormula(string EMIBCOD, string ARTCOD, string ARTCODF)
        {
            try
            {
                Persistence.ImputacionCostos.Ficheros.GAFormulDataBase artic = new Persistence.ImputacionCostos.Ficheros.GAFormulDataBase(dataBaseAccess);

                artic.setEMIBCOD(EMIBCOD);
                artic.setARTCOD(ARTCOD);
                artic.setARTCODF(ARTCODF);
                if (!artic.read())
                    return null;
                ArticuloFormula articuloFormula = objectDataBaseToObject(artic);
                return articuloFormula;
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }


        }

        /// <summary>
        /// Loads every formula line of one article by company and article code. When nothing
        /// matches, the loop adds nothing and an empty container is returned, never null.
        /// </summary>
        public BusinessContainer<ArticuloFormula> readArticuloFormulaByFilter(String codEmpresa, string codArt)
        {
            try
            {
                Persistence.ImputacionCostos.Ficheros.GAFormulDataBaseContainer artfInst = new Persistence.ImputacionCostos.Ficheros.GAFormulDataBaseContainer(dataBaseAccess);
                artfInst.readByFilter(codEmpresa, codArt);

                BusinessContainer<ArticuloFormula> artfContainer = new BusinessContainer<ArticuloFormula>();
                foreach (Persistence.ImputacionCostos.Ficheros.GAFormulDataBase artFormula in artfInst)
                {
                    // Calls the GAFormulDataBase overload of objectDataBaseToObject, chosen by the
                    // argument type, not the article overload.
                    artfContainer.Add(this.objectDataBaseToObject(artFormula));
                }

                return artfContainer;
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Only delegates to ArticuloFormula.IsValid. Both writeArticuloFormula and
        /// updateArticuloFormula check it before opening their transaction.
        /// </summary>
        public bool isValidArticuloFormula(ArticuloFormula formula)
        {
            return formula.IsValid();
        }
        /// <summary>
        /// Called from updateArticulo for each line that is neither new nor marked for deletion. An
        /// invalid line throws OrathorException with no message before its own transaction begins.
        /// </summary>
        private void updateArticuloFormula(ArticuloFormula formula)
        {

            if (isValidArticuloFormula(formula))
            {
                try
                {
                    //Open Transaction
                    getInstance().beginTransaction();

                    // Like the article mapping, the row is rebuilt from the in-memory line.
                    // update() therefore sends its current Consumo for the three-key row.
                    Persistence.ImputacionCostos.Ficheros.GAFormulDataBase gformulDataBase = objectToObjectDataBase(formula);
                    gformulDataBase.update();

                    //Commit Transaction
                    getInstance().commitTransaction();

                    // The line is marked Unchanged only after its own commit has returned. A
                    // failed line keeps its previous state.
                    formula.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (Persistence.PersistenceException e)
                {
                    //Rollback Transaction
                    getInstance().rollbackTransaction();
                    // After this rollback the wrapped exception reaches the catch in
                    // updateArticulo, which rolls back again and wraps it once more. The original
                    // persistence exception therefore ends up at InnerException.InnerException of
                    // what the outside caller receives.
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    //Rollback Transaction
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new OrathorException();

        }

        /// <summary>
        /// Called once per line from writeArticulo, and from updateArticulo for a new line, with the
        /// same validity rule as updateArticuloFormula.
        /// </summary>
        private void writeArticuloFormula(ArticuloFormula formula)
        {

            // An invalid line throws here with no message. writeArticulo's general catch then
            // wraps that exception using its default message.
            if (isValidArticuloFormula(formula))
            {
                try
                {
                    //Open Transaction
                    getInstance().beginTransaction();

                    Persistence.ImputacionCostos.Ficheros.GAFormulDataBase garticulDataBase = objectToObjectDataBase(formula);
                    garticulDataBase.write();

                    //Commit Transaction
                    getInstance().commitTransaction();

                    // Reset only after this line's own commit. A line written during writeArticulo
                    // is already Unchanged even if a later line fails and the outer transaction is
                    // rolled back.
                    formula.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (Persistence.PersistenceException e)
                {
                    //Rollback Transaction
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    //Rollback Transaction
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new OrathorException();

        }

        /// <summary>
        /// Public, and also used by updateArticulo for lines marked for deletion. It deletes one
        /// line by its three keys inside its own transaction and does not remove the line object
        /// from any Formula container.
        /// </summary>
        public void deleteArticuloFormula(string EMIBCOD, string ARTCOD, string ARTCODF)
        {
            try
            {
                getInstance().beginTransaction();
                Persistence.ImputacionCostos.Ficheros.GAFormulDataBase artic = new Persistence.ImputacionCostos.Ficheros.GAFormulDataBase(dataBaseAccess);

                artic.setEMIBCOD(EMIBCOD);
                artic.setARTCOD(ARTCOD);
                artic.setARTCODF(ARTCODF);
                artic.delete();
                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException e)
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
        /// Removes all lines of one article by company and article code through the container's
        /// deleteByArt, inside its own transaction. Within this class only deleteArticulo calls it,
        /// always before deleting the article row.
        /// </summary>
        private void deleteArticuloFormulaByArt(string EMIBCOD, string ARTCOD)
        {
            try
            {
                getInstance().beginTransaction();
                Persistence.ImputacionCostos.Ficheros.GAFormulDataBaseContainer artic = new Persistence.ImputacionCostos.Ficheros.GAFormulDataBaseContainer(dataBaseAccess);

                artic.deleteByArt(EMIBCOD, ARTCOD);
                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException e)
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
        /// Maps the four line columns, the three keys and Consumo, onto a new ArticuloFormula and
        /// marks it Unchanged.
        /// </summary>
        private ArticuloFormula objectDataBaseToObject(Persistence.ImputacionCostos.Ficheros.GAFormulDataBase garticulDataBase)
        {
            ArticuloFormula gformul = new ArticuloFormula();

            gformul.CodEmpresa = garticulDataBase.getEMIBCOD();
            gformul.CodArticulo = garticulDataBase.getARTCOD();
            gformul.CodArtFormula = garticulDataBase.getARTCODF();
            gformul.Consumo = garticulDataBase.getARTCONS();
            


            gformul.PersistenceState = PersistenceStateEnum.Unchanged;

            return gformul;

        }
        /// <summary>
        /// Copies the same four fields back into a new row object. PersistenceState is not carried
        /// over, so choosing insert, update or delete stays with the callers.
        /// </summary>
        private Persistence.ImputacionCostos.Ficheros.GAFormulDataBase objectToObjectDataBase(ArticuloFormula articulo)
        {
            Persistence.ImputacionCostos.Ficheros.GAFormulDataBase garticulDataBase = new Persistence.ImputacionCostos.Ficheros.GAFormulDataBase(dataBaseAccess);

            garticulDataBase.setEMIBCOD(articulo.CodEmpresa);
            garticulDataBase.setARTCOD(articulo.CodArticulo);
            garticulDataBase.setARTCODF(articulo.CodArtFormula);
            garticulDataBase.setARTCONS(articulo.Consumo);

            return garticulDataBase;
        }

        #endregion
    }
}
