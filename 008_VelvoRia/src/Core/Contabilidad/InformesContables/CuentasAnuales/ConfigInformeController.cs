/*
 * Manages configurable accounting report definitions: a header, a tree of NIV, DET and TOT nodes,
 * the ledger accounts attached to DET nodes, the node references held by TOT nodes and, for BS
 * reports, special accounts split between a debtor node and a creditor node. Paired
 * objectToObjectDataBase/objectDataBaseToObject overloads map each business object to a
 * persistence record, and most public methods rethrow failures as the application exception, with
 * the original as inner exception. readConfigInforme loads the whole tree into memory.
 * generarTotalesConfigInforme then fills per-column SubTotales in three ordered passes and builds
 * the Encabezados list. The XML and DataSet exporters read those arrays by header position, so the
 * column count, the headers and the array lengths must stay in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using NGenerics.DataStructures.General;

using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales
{
/// <summary>
/// Controller for report configurations. It declares no fields, so each method creates fresh
/// persistence objects from the database access handed to the base class.
/// </summary>
internal class ConfigInformeController: BaseController
{
    public ConfigInformeController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
        : base(dataBaseAccess, commonAtributes)
	{
    }

    /// <summary>
    /// Builds an unsaved report whose id is one past the highest stored id; a stored maximum of 41
    /// gives 42. The id is not reserved in the database, and nothing is stored until
    /// writeConfigInforme persists the header and the tree.
    /// </summary>
    public ConfigInforme createConfigInforme()
    {            
        ConfigInforme objCInforme = null;
        try
        {
            Net04InformesDataBase data = new Net04InformesDataBase(this.dataBaseAccess);

            // Obtener numeracion informe
            long idInforme = data.getMaxIdInforme();
            idInforme++;

            objCInforme = new ConfigInforme();                            
            objCInforme.IdInforme = idInforme;

            // Crear el nodo raiz
            NodoInforme root = new NodoInforme(
                idInforme,                              // long idInforme
                1,                                      // long idNodo
                0,                                      // long idNodoPadre
                "NIV",                                  // String tipoNodo
                0,                                      // int orden
                idInforme.ToString(),                   // String codigo
                string.Empty,                           // String descripcion
                false,                                  // boolean negrita
                false,                                  // boolean cursiva
                false,                                  // boolean subrayado
                9,                                      // int tamañoLetra
                0,                                      // int saltoLineas
                false,                                  // boolean saltoPagina
                true);                                  // boolean totales
            // The root is a NIV node with IdNodo 1, parent 0, the report id as its code and font
            // size 9. readConfigInforme, calcularNiveles and formaCicloTotalInforme rely on id 1
            // and parent 0 to find the root and the first level.
            objCInforme.RaizArbol = root;

            // Marked Unchanged although nothing is stored yet, so persisting it depends on the
            // caller calling writeConfigInforme.
            objCInforme.PersistenceState = PersistenceStateEnum.Unchanged;
            return objCInforme;
        }
        catch( PersistenceException ex )
        {
            throw new OrathorException( ex.Message, ex );
        }
        catch(Exception ex)
        {
            throw new OrathorException( ex.Message, ex );
        }
    }

    /// <summary>
    /// Checks only the header row. A header with no root node still counts as existing here,
    /// although readConfigInforme returns null for it.
    /// </summary>
    public bool existsConfigInforme(long idInforme)
    {
        try
        {
            Net04InformesDataBase data = new Net04InformesDataBase(this.dataBaseAccess);                                    
            data.setIdInforme(idInforme);            
            return data.exists();
        }
        catch( PersistenceException ex )
        {
            throw new OrathorException( ex.Message, ex );
        }
        catch(Exception ex)
        {
            throw new OrathorException( ex.Message, ex );
        }
    }

    /// <summary>
    /// Returns null when the header or the root node (IdNodo 1) is missing. Otherwise it returns
    /// the full tree: each loaded node is indexed by IdNodo in Nodos, DET nodes carry their
    /// accounts, TOT nodes carry their references and, for BS reports, the special accounts are
    /// loaded as well.
    /// </summary>
    public ConfigInforme readConfigInforme(long idInforme)
    {
        try
        {            
            // Cabecera del informe
            Net04InformesDataBase data = new Net04InformesDataBase(this.dataBaseAccess);                                    
            data.setIdInforme(idInforme);
            if (!data.read())
                return null;
            ConfigInforme objConfig = this.objectDataBaseToObject(data);
            
            // Obtener el maxIdNodo
            Net04InformesEstructuraDataBase estructuraData = new Net04InformesEstructuraDataBase(this.dataBaseAccess);           
            // MaxIdNodo comes from the stored structure rows of this report, independently of the
            // nodes loaded below.
            objConfig.MaxIdNodo = estructuraData.getMaxIdNodoInforme(objConfig.IdInforme);

            // Nodo Raiz
            estructuraData.setIdInforme(objConfig.IdInforme);
            // The root is looked up by the fixed id 1 that createConfigInforme gives it.
            estructuraData.setIdNodo(1);
            if (!estructuraData.read())
                return null;

            // CuentasEspecialeInforme
            if (objConfig.TipoInforme == "BS")
            {
                // Only BS reports load special accounts; for other report types
                // CuentasEspecialesInforme keeps whatever the ConfigInforme constructor put in it.
                Net04InformesCuentasEspecialesDataBaseContainer contCEspe = new Net04InformesCuentasEspecialesDataBaseContainer(dataBaseAccess);
                contCEspe.readInforme(objConfig.IdInforme);
                foreach (Net04InformesCuentasEspecialesDataBase cuentasEspDB in contCEspe)
                {
                    CuentasEspecialesInforme cuentasEsp = this.objectDataBaseToObject(cuentasEspDB);
                    objConfig.CuentasEspecialesInforme.Add(cuentasEsp);
                }

            }
            // Cargar toda la estructura
            NodoInforme raiz = this.objectDataBaseToObject(estructuraData);
            // The root is registered in Nodos as well, so the totals pass can resolve a TOT
            // reference that points at the root by id.
            objConfig.Nodos.Add(raiz.IdNodo, raiz);
            // Raiz del arbol
            objConfig.RaizArbol = raiz;

            // Loads every descendant depth-first, adding each node to both its parent's child list
            // and the id map.
            this.readRecursivoNodoInforme(objConfig, raiz);

            return objConfig;
        }
        catch( PersistenceException ex )
        {
            throw new OrathorException( ex.Message, ex );
        }
        catch(Exception ex)
        {
            throw new OrathorException( ex.Message, ex );
        }
    }

    /// <summary>
    /// Reads the direct children of objNodo in container order and attaches each one to
    /// objNodo.Nodos and to the report-wide Nodos map. A NIV child is expanded recursively before
    /// it is attached, so its descendants enter the map ahead of it. DET children get their
    /// accounts, TOT children get their total references, and a child of any other type is attached
    /// with no extra data.
    /// </summary>
    public void readRecursivoNodoInforme(ConfigInforme objInforme, NodoInforme objNodo)
    {
        Net04InformesEstructuraDataBaseContainer contEstructura = new Net04InformesEstructuraDataBaseContainer(this.dataBaseAccess);
        contEstructura.readNodosHijos(objInforme.IdInforme, objNodo.IdNodo);

        foreach (Net04InformesEstructuraDataBase estructuraDB in contEstructura)
        {
            NodoInforme nodo = this.objectDataBaseToObject(estructuraDB);

            // The type strings are matched exactly, as C# string switches are case-sensitive, so a
            // differently cased type falls through every branch and is attached bare.
            switch (nodo.TipoNodo)
            { 
                case "NIV":
                    this.readRecursivoNodoInforme(objInforme, nodo);
                    break;

                case "DET":
                    // Cargar las CuentaInforme asociadas al Nodo
                    Net04InformesCuentasDataBaseContainer contCuentas = new Net04InformesCuentasDataBaseContainer(this.dataBaseAccess);
   					// Account rows are read by report and node id, so each DET node receives only
   					// its own accounts.
   					contCuentas.readCuentas(nodo.IdInforme, nodo.IdNodo);
                    foreach (Net04InformesCuentasDataBase cuentasDB in contCuentas)
                    {
                        CuentaInforme cuenta = this.objectDataBaseToObject(cuentasDB);
                        nodo.CuentasInforme.Add(cuenta);
                    }
                    break;

                case "TOT":
                    Net04InformesTotalesDataBaseContainer contTotales = new Net04InformesTotalesDataBaseContainer(this.dataBaseAccess);
                    // Each TotalInforme names, through IdNodoTotal, another node whose subtotals
                    // this TOT node adds up in generarSubTotalesTotal.
                    contTotales.readTotales(nodo.IdInforme, nodo.IdNodo);
                    foreach (Net04InformesTotalesDataBase totalDB in contTotales)
                    { 
                        TotalInforme total = this.objectDataBaseToObject(totalDB);
                        nodo.TotalesInforme.Add(total);
                    }
                    break;
            }

            // The node goes into both structures so later passes can either walk the tree from the
            // root or jump straight to a node by id.
            objNodo.Nodos.Add(nodo);
            objInforme.Nodos.Add(nodo.IdNodo, nodo);
        }
    }

    /// <summary>
    /// Delegates to the object's own IsValid. The write and update methods silently do nothing when
    /// this returns false.
    /// </summary>
    public bool isValidConfigInforme(ConfigInforme objConfigInforme)
    {
        bool isValid = objConfigInforme.IsValid();
        return isValid;
    }

    /// <summary>
    /// Inserts the header and then the whole node tree inside one transaction. An invalid report is
    /// skipped without an exception, so callers must check validity themselves if they need to
    /// know.
    /// </summary>
    public void writeConfigInforme(ConfigInforme objConfigInforme)
    {
        if( this.isValidConfigInforme(objConfigInforme) )
        {
            try
            {
                this.getInstance().beginTransaction();

                // Cabecera
                Net04InformesDataBase data = this.objectToObjectDataBase(objConfigInforme);
                data.write();

                // Arbol
                objConfigInforme.RaizArbol.Codigo = objConfigInforme.IdInforme.ToString();
                // Before writing, the root's code is reset to the report id and its description to
                // the report description, which keeps the root row in step with the header.
                objConfigInforme.RaizArbol.Descripcion =objConfigInforme.Descripcion;
                // Only structure rows are written here. Accounts of DET nodes and references of
                // TOT nodes have their own write methods and are not stored by this call.
                this.writeNodoInformeRec(objConfigInforme.RaizArbol);

                // Fin
                this.getInstance().commitTransaction();
                objConfigInforme.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            catch( PersistenceException ex )
            {
                this.getInstance().rollbackTransaction();
                // When the persistence layer flags the error for the UI, the message is attached
                // to the report's IdInforme field and the rethrown exception carries Show;
                // otherwise it carries Ignore.
                ActionOnCatch action = ( ( ex.PropagateToUI ) ? ActionOnCatch.Show : ActionOnCatch.Ignore );
                if ( ex.PropagateToUI )
                {
                    objConfigInforme.AddExternalError( "IdInforme", ex.Message );
                }
                throw new OrathorException( ex.Message, ex, action );
            }
            catch(Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException( ex.Message, ex );
            }
        }
    }

    /// <summary>
    /// Updates only the header and the root's structure row in one transaction. Changes to other
    /// nodes, accounts or totals need their own update calls.
    /// </summary>
    public void updateConfigInforme(ConfigInforme objConfigInforme)
    {
        if( this.isValidConfigInforme(objConfigInforme) )
        {
            try
            {
                this.getInstance().beginTransaction();

                Net04InformesDataBase data = this.objectToObjectDataBase(objConfigInforme);
                data.update();

                // The root row is stored with whatever code and description it currently holds;
                // unlike writeConfigInforme, they are not first reset from the header.
                Net04InformesEstructuraDataBase estructuraDB = this.objectToObjectDataBase(objConfigInforme.RaizArbol);
                estructuraDB.update();

                this.getInstance().commitTransaction();
                objConfigInforme.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            catch( PersistenceException ex )
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException( ex.Message, ex );
            }
            catch(Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException( ex.Message, ex );
            }
        }
    }

    /// <summary>
    /// Deletes a report and everything hanging off it in one transaction, in this order: totals,
    /// node accounts, special accounts, structure rows and finally the header. Special accounts are
    /// read and deleted one by one, while the other tables use deleteAll by report id.
    /// </summary>
    public void deleteConfigInforme(long idInforme)
    {
        try
        {
            this.getInstance().beginTransaction();

            // Cabecera del informe
            Net04InformesDataBase data = new Net04InformesDataBase(this.dataBaseAccess);
            // Only the key is set at this point; the header row itself is deleted last.
            data.setIdInforme(idInforme);          

            // Cuentas del Comparativo
            Net04InformesEstructuraDataBaseContainer containerEstructura = new Net04InformesEstructuraDataBaseContainer(dataBaseAccess);
            Net04InformesCuentasDataBaseContainer containerCuentas = new Net04InformesCuentasDataBaseContainer(dataBaseAccess);
            Net04InformesTotalesDataBaseContainer containerTotales = new Net04InformesTotalesDataBaseContainer(dataBaseAccess);

            // Totals and accounts go before the structure rows whose node ids they refer to.
            containerTotales.deleteAll(idInforme);
            containerCuentas.deleteAll(idInforme);
            Net04InformesCuentasEspecialesDataBaseContainer containerCEspe = new Net04InformesCuentasEspecialesDataBaseContainer(dataBaseAccess);
            containerCEspe.readInforme(idInforme);
            foreach (Net04InformesCuentasEspecialesDataBase cuentaEspDB in containerCEspe)
            {
                cuentaEspDB.delete();
            }
            // Structure rows are removed only after every table that refers to node ids has been
            // cleared.
            containerEstructura.deleteAll(idInforme);

            data.delete();

            this.getInstance().commitTransaction();
        }
        catch( PersistenceException ex )
        {
            this.getInstance().rollbackTransaction();
            ActionOnCatch action = ( ( ex.PropagateToUI ) ? ActionOnCatch.Show : ActionOnCatch.Ignore );
            throw new OrathorException( ex.Message, ex, action );
        }
        catch(Exception ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException( ex.Message, ex );
        }
    }

    /// <summary>
    /// Copies the five header fields. The tree, MaxIdNodo and special accounts are filled in
    /// afterwards by readConfigInforme.
    /// </summary>
    private ConfigInforme objectDataBaseToObject(Net04InformesDataBase net04InformesDataBase)
    {
        ConfigInforme objConfigInforme = new ConfigInforme();

        objConfigInforme.IdInforme = net04InformesDataBase.getIdInforme();
        objConfigInforme.TipoInforme = net04InformesDataBase.getTipoInforme();
        objConfigInforme.Descripcion = net04InformesDataBase.getDescripcion();
        objConfigInforme.MaestroCuentas = net04InformesDataBase.getMaestroCuentas();
        objConfigInforme.Columnas = net04InformesDataBase.getColumnas();

        objConfigInforme.PersistenceState = PersistenceStateEnum.Unchanged;
        return objConfigInforme;
    }

    /// <summary>
    /// Builds a header record holding only the five header fields; the tree is written separately
    /// by writeNodoInformeRec.
    /// </summary>
    private Net04InformesDataBase objectToObjectDataBase(ConfigInforme configInforme)
    {
        Net04InformesDataBase floatingMovementConfDataBase = new Net04InformesDataBase(this.dataBaseAccess);

        floatingMovementConfDataBase.setIdInforme(configInforme.IdInforme);
        floatingMovementConfDataBase.setTipoInforme(configInforme.TipoInforme);       
        floatingMovementConfDataBase.setDescripcion(configInforme.Descripcion);
        floatingMovementConfDataBase.setMaestroCuentas(configInforme.MaestroCuentas);
        floatingMovementConfDataBase.setColumnas(configInforme.Columnas);

        return floatingMovementConfDataBase;
    }

    /// <summary>
    /// Returns one string row per report found by the description search, with columns in the order
    /// id, type, description, account master and Columnas. The rows limit is applied by the
    /// container.
    /// </summary>
    public string[][] getConfigInformeByDesc(String searchText, int rows)
    {
        try
        {
            Net04InformesDataBaseContainer net04InformesContainer = new Net04InformesDataBaseContainer(this.dataBaseAccess);            
            net04InformesContainer.readByDesc(searchText, rows);

            // The result array is sized from Count before filling, so the loop fills each slot
            // exactly once.
            string[][] informesResult = new string[net04InformesContainer.Count][];
            int i = 0;
            foreach (Net04InformesDataBase net04InformesDataBase in net04InformesContainer)
            {
                String[] element = { 
                    net04InformesDataBase.getIdInforme().ToString(), 
                    net04InformesDataBase.getTipoInforme(),
                    net04InformesDataBase.getDescripcion(), 
                    net04InformesDataBase.getMaestroCuentas(), 
                    net04InformesDataBase.getColumnas().ToString(),                    
                };
                informesResult[i] = element;
                i++;
            }
            return informesResult;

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
    /// Column order here is id, description, type, master and master description, which differs
    /// from getConfigInformeByDesc, so callers must index each result by its own layout.
    /// </summary>
    public string[][] getSearchInformes(string searchText, int rows)
    {
        try
        {
            Net04InformesDataBaseContainer dataContainer = new Net04InformesDataBaseContainer(this.dataBaseAccess);
            dataContainer.readInformes(searchText);

            string[][] informesResult = new string[dataContainer.Count][];
            int i = 0;
            foreach (Net04InformesDataBase data in dataContainer)
            {
                String[] element = { 
                    data.getIdInforme().ToString(),                    
                    data.getDescripcion(),
                    data.getTipoInforme(), 
                    data.getMaestroCuentas(), 
                    data.getMaestroCuentaDesc(),
                };
                informesResult[i] = element;
                i++;
            }
            return informesResult;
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
    /// Same column layout as getSearchInformes, restricted to the reports the container links to
    /// the company code sEmibcod.
    /// </summary>
    public string[][] getSearchInformesByEmpresa(string searchText, int rows, string sEmibcod)
    {
        try
        {
            Net04InformesDataBaseContainer dataContainer = new Net04InformesDataBaseContainer(this.dataBaseAccess);
            dataContainer.readInformesByEmpresa(sEmibcod, searchText);

            string[][] informesResult = new string[dataContainer.Count][];
            int i = 0;
            foreach (Net04InformesDataBase data in dataContainer)
            {
                String[] element = { 
                    data.getIdInforme().ToString(),                    
                    data.getDescripcion(),
                    data.getTipoInforme(), 
                    data.getMaestroCuentas(), 
                    data.getMaestroCuentaDesc(),
                };
                informesResult[i] = element;
                i++;
            }
            return informesResult;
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
     /// Delegates the account count for the report to the persistence layer.
     /// </summary>
     public int getCantidadCuentas(long IdInforme) 
     {
        try
        {                       
            Net04InformesCuentasDataBase data = new Net04InformesCuentasDataBase(this.dataBaseAccess);
            return data.getCantidadCuentas(IdInforme);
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
     /// True when at least one row links this report id to the company. It has no catch block, so
     /// persistence errors reach the caller without being wrapped.
     /// </summary>
     public bool existeRelacionEmpresaConfigInforme(long IdInforme, string sEmibCod)     
     {
         Net04InformesDataBaseContainer dataContainer = new Net04InformesDataBaseContainer(this.dataBaseAccess);
         dataContainer.readInformes(IdInforme, sEmibCod);
         return (dataContainer.Count > 0);
     }

     /// <summary>
       /// Calcula y guarda los totales de cada uno de los nodos detalles.
       /// </summary>
       /// <param name="objConfigInforme"></param>
       /// <param name="sEmibcod"></param>
       /// <param name="sEjercicio"></param>
       /// <param name="fDesde"></param>
       /// <param name="fHasta"></param>
       /// <returns></returns>
    public int generarTotalesConfigInforme(ConfigInforme objConfigInforme, String sEmibcod, String sEjercicio, DateTime fDesde, DateTime fHasta)
    {
        // 0 - Ok
        // 1 - Hay ejercicios en blanco
        // 2 - Para informe BS no se encontraron cuentas definidas para calcular el resultado del ejercicio
        // 3 - Para informe BS es mayor a 1 cuenta definida para calcular el resultado del ejercicio
        int iRC = 0;

        // Determinar los encabezados de los ejercicios
        ArrayList ejercicios = new ArrayList();
        // Shared by the whole BS special-account pass, so each special account's balances are
        // fetched once, even though the account is looked up again for its creditor node after its
        // debtor node.
        Dictionary<String, decimal[]> dicSaldos = new Dictionary<string,decimal[]>();

        // Besides returning the codes, crearArrayEjercicios appends one header per usable column
        // to Encabezados, so calling this method twice on the same report appends the headers a
        // second time.
        String[] sAEjercicios = this.crearArrayEjercicios(objConfigInforme, sEmibcod, sEjercicio, fDesde, fHasta);

        foreach (String ej in sAEjercicios)
        {
            // -1 marks a previous exercise that does not exist, and that column is dropped. For
            // example, Columnas 1 with no previous exercise gives {"09","-1"}, which leaves one
            // column and makes the return code 1.
            if (ej != "-1")
                ejercicios.Add(ej);
        }
        if (ejercicios.Count < sAEjercicios.Length)
            iRC = 1;

        // Actualizar objeto ConfigInforme
        objConfigInforme.ColumnasSubTotales = ejercicios.Count;
        // sEjerciciosOk holds only real columns, so its length equals both ColumnasSubTotales and
        // the number of headers just added. Every SubTotales array and both exporters depend on
        // that equality.
        String[] sEjerciciosOk = (String[])ejercicios.ToArray(typeof(String));

        if (objConfigInforme.TipoInforme == "BS")
        { 
            // A BS report must have exactly one account the container reads as a result account:
            // none returns 2 and more than one returns 3. Both return before any subtotal is
            // computed, though Encabezados and ColumnasSubTotales have already been set.
            Net04InformesCuentasDataBaseContainer container = new Net04InformesCuentasDataBaseContainer(this.dataBaseAccess);
            container.readCuentasConResultado(objConfigInforme.IdInforme);
            if (container.Count == 0)
               return 2;
            if (container.Count > 1)
                return 3;
        }
        // Calcular los subtotales
        this.generarSubTotalesNodosNivelDetalle(objConfigInforme, objConfigInforme.RaizArbol, sEmibcod, sEjerciciosOk, fDesde, fHasta);
        // The order matters: special accounts add onto the sums of the first pass, and TOT nodes
        // read the finished sums of the nodes they reference.
        if (objConfigInforme.TipoInforme == "BS")
             this.generarSubTotalesCuentasEspeciales(objConfigInforme, objConfigInforme.RaizArbol, sEmibcod, sEjerciciosOk, fDesde, fHasta, dicSaldos);
        // The first pass clears each DET node's CuentasInforme and the third clears each visited
        // TOT node's TotalesInforme. The in-memory tree therefore cannot be recomputed; reload it
        // with readConfigInforme before running the totals again.
        this.generarSubTotalesNodosTotales(objConfigInforme, objConfigInforme.RaizArbol);

        
        return iRC;
    }

    /// <summary>
    /// Recorrido recursivo del arbol de la configuracion del informe
    /// Primero busca o calcula los subtotales del Nivel detalle
    /// Para luego hacer la suma de todos los subtotales del nivel por nivel 
    /// </summary>    
    private void generarSubTotalesNodosNivelDetalle(ConfigInforme objConfigInforme, NodoInforme objNodo, String sEmibcod, String[] ejercicios, DateTime fDesde, DateTime fHasta)
    {
        // DET nodes compute their sums from ledger balances and then drop their account list. NIV
        // nodes sum their children. TOT nodes, and any other type, get no arrays in this pass and
        // are handled by the totals pass.
        switch (objNodo.TipoNodo)
        { 
            case "DET":
                this.generarSubTotalesDetalle(objConfigInforme, objNodo, sEmibcod, ejercicios, fDesde, fHasta);
                objNodo.CuentasInforme.Clear();
                return;                
        
            case "NIV": 
                break;

            default:
                return;
        }

        // Inicializar array de subTotales del Nivel
        this.crearArrayTotalesNodo(objConfigInforme, objNodo);

        // Each child is computed before it is added in, and TOT children are left out of the sum.
        // For example, children DET 100, NIV 50 and TOT 150 give the level 150.
        foreach (NodoInforme objHijo in objNodo.Nodos)
        {
            this.generarSubTotalesNodosNivelDetalle(objConfigInforme, objHijo, sEmibcod, ejercicios, fDesde, fHasta);

            for (int i = 0; i < objNodo.SubTotales.Length; i++)
            {
                if (objHijo.TipoNodo != "TOT")
                {
                    objNodo.SubTotales[i] += objHijo.SubTotales[i];
                }
            }
        }
    }

    /// <summary>
    /// Recorrido recursivo del arbol de la configuracion del informe
    /// Solo para Informes tipo Balance de Situación
    /// En donde hay que considerar las CUENTAS ESELCIALES
    /// </summary>   
    private void generarSubTotalesCuentasEspeciales(ConfigInforme objConfigInforme, NodoInforme objNodo, String sEmibcod, String[] ejercicios, DateTime fDesde, DateTime fHasta, Dictionary<string, decimal[]> saldos)
    {
        // Second pass, for BS reports only. DET nodes add their special-account balances into both
        // SubTotales and SubTotalesEspeciales. Each NIV node then adds only its children's
        // SubTotalesEspeciales, so the increment moves upward without adding the first pass's sums
        // again.
        switch (objNodo.TipoNodo)
        {
            case "DET":
                this.actualizarSubTotalesDetalleCuentasEspeciales(objConfigInforme, objNodo, sEmibcod, ejercicios, fDesde, fHasta, saldos);
                return;

            case "NIV":
                break;

            default:
                return;
        }

        foreach (NodoInforme objHijo in objNodo.Nodos)
        {
            this.generarSubTotalesCuentasEspeciales(objConfigInforme, objHijo, sEmibcod, ejercicios, fDesde, fHasta, saldos);

            // For example, a DET node that gains 300 from a special account passes 300 to its NIV
            // parent's two arrays, and the parent passes its 300 on to the grandparent. NIV
            // SubTotalesEspeciales start at zero because the first pass allocated them.
            for (int i = 0; i < objNodo.SubTotalesEspeciales.Length; i++)
            {
                if (objHijo.TipoNodo != "TOT")
                {
                    objNodo.SubTotales[i] += objHijo.SubTotalesEspeciales[i];
                    objNodo.SubTotalesEspeciales[i] += objHijo.SubTotalesEspeciales[i];
                }
            }
        }
    }

    /// <summary>
    /// Recorrido recursivo del arbol de la configuracion del informe
    /// Con el objetivo principal de generale los Tatales e intertotales
    /// </summary>    
    private void generarSubTotalesNodosTotales(ConfigInforme objConfigInforme, NodoInforme objNodo)
    {
        // Third pass: walks down through NIV nodes, computes each TOT node it meets and then
        // clears that node's reference list. DET nodes are not entered. A TOT node that another
        // total references is computed on demand inside generarSubTotalesTotal if the walk has not
        // reached it yet.
        switch (objNodo.TipoNodo)
        {
            case "TOT":
                this.generarSubTotalesTotal(objConfigInforme, objNodo);
                objNodo.TotalesInforme.Clear();
                return;

            case "NIV":
                break;

            default:
                return;
        }
        foreach (NodoInforme objHijo in objNodo.Nodos)
        {
            this.generarSubTotalesNodosTotales(objConfigInforme, objHijo);
        }
    }

    /// <summary>
    /// Fills a DET node's SubTotales column by column. For each attached account it adds the
    /// balance after applying the sign rule for the report type and account type. Column 0 uses
    /// exercise ejercicios[0], or the fDesde–fHasta range when that code is empty, and later
    /// columns use their own exercise. An account missing from the report's master throws
    /// NO_CUENTA.
    /// </summary>
    private void generarSubTotalesDetalle(ConfigInforme objConfigInforme, NodoInforme objNodo, String sEmibcod, String[] ejercicios, DateTime fDesde, DateTime fHasta)
    {
        decimal dSaldo = 0;
        // Holds the summed balances of all result accounts of the master for the current column.
        // It is added only for accounts flagged CtaResultado in a BS report and is reset after
        // each column.
        decimal dSaldoCtaResultado = 0;
        
        bool isBS = (objConfigInforme.TipoInforme == "BS");

        MovimienDataBase movimButest = new MovimienDataBase(this.dataBaseAccess);
        EjerciciDataBase ejerButest = new EjerciciDataBase(this.dataBaseAccess);

        // Resets this node's two arrays to ColumnasSubTotales zeros; ejercicios has the same
        // length, so both can be indexed by i.
        this.crearArrayTotalesNodo(objConfigInforme, objNodo);

        MaeCuSelDataBase objCuenta = new MaeCuSelDataBase(this.dataBaseAccess);
        MaeCuSelDataBaseContainer contMaeCuenta = new MaeCuSelDataBaseContainer(this.dataBaseAccess);

        String cTipoInforme = objConfigInforme.TipoInforme;
        foreach (CuentaInforme objCInforme in objNodo.CuentasInforme)
        {
            // One MaeCuSelDataBase object is reused for every account, with only its key fields
            // changed before each read.
            objCuenta.setMACUCOD(objConfigInforme.MaestroCuentas);
            objCuenta.setMACUCTA(objCInforme.CuentaContable);
            if (!objCuenta.read())
                throw new Exception("NO_CUENTA");

            // cTipo is the account type stored in the master, and it drives the sign rule applied
            // further down.
            String cTipo = objCuenta.getMACUTIP();
            bool isCtaResultado = objCInforme.CtaResultado;

            // ejFechaDesdee - ejFechaHastaa  
            for (int i = 0; i < objNodo.SubTotales.Length; i++)
            {
                if (i == 0)
                {
                    if (ejercicios[i] != String.Empty)
                    {
                        dSaldo = movimButest.getSaldoByEjercicio(sEmibcod, ejercicios[i], objCInforme.CuentaContable, cTipoInforme);
                        if (isCtaResultado)
                        {
                            if (isBS)
                            {                                                                
                                // For a result account in a BS report, the balances of every
                                // result account the master lists are summed for this exercise and
                                // later added to this account's own balance.
                                contMaeCuenta.readCuentasResultados(objConfigInforme.MaestroCuentas);
                                foreach (MaeCuSelDataBase obj in contMaeCuenta)
                                {                                    
                                    dSaldoCtaResultado += movimButest.getSaldoCtaResultadoByEjercicio(sEmibcod, ejercicios[i], obj.getMACUCTA() );
                                }
                                // Cleared after use, before the next column reads the result
                                // accounts again.
                                contMaeCuenta.Clear();
                            }
                        }
                    }
                    else
                    {
                        // An empty ejercicios[0] means the report runs on a date range rather than
                        // on an exercise.
                        dSaldo = movimButest.getSaldoByRangoFecha(sEmibcod, fDesde, fHasta, objCInforme.CuentaContable, cTipoInforme);
                        if (isCtaResultado)
                        {
                            if (isBS)
                            {                                                                
                                contMaeCuenta.readCuentasResultados(objConfigInforme.MaestroCuentas);
                                foreach (MaeCuSelDataBase obj in contMaeCuenta)
                                {
                                    dSaldoCtaResultado += movimButest.getSaldoCtaResultadoByRangoFecha(sEmibcod, fDesde, fHasta, obj.getMACUCTA());
                                }
                                contMaeCuenta.Clear();
                            }

                        }
                    }
                }
                else
                {
                    dSaldo = movimButest.getSaldoByEjercicio(sEmibcod, ejercicios[i], objCInforme.CuentaContable, cTipoInforme);
                    if (isCtaResultado)
                    {
                        if (isBS)
                        {                            
                            contMaeCuenta.readCuentasResultados(objConfigInforme.MaestroCuentas);
                            foreach (MaeCuSelDataBase obj in contMaeCuenta)
                            {
                                dSaldoCtaResultado += movimButest.getSaldoCtaResultadoByEjercicio(sEmibcod, ejercicios[i], obj.getMACUCTA());
                            }
                            contMaeCuenta.Clear();
                        }

                    }
                }

                // Calculo Cuentas RESULTADOS
                if (isCtaResultado)
                {
                    // The result-account sum enters with its sign inverted; for example, result
                    // accounts summing to 1200 add -1200 to the column.
                    if (isBS)
                    {
                        dSaldoCtaResultado *= -1;
                    }
                }

                // Si el informe es BS o PG o CP
                if (cTipoInforme == "BS" && cTipo == "A")
                {
                    // nothing
                }
                else if (cTipoInforme == "BS" && cTipo == "P")
                {
                    // Invertir el signo de la cuenta
                    dSaldo *= -1;
                }
                else if (cTipoInforme == "PG" && cTipo == "G")
                {
                    // Invertir el signo de la cuenta
                    dSaldo *= -1;
                }
                else if (cTipoInforme == "PG" && cTipo == "I")
                {
                    // Invertir el signo de la cuenta
                    dSaldo *= -1;
                }
                else if (cTipoInforme == "CP" && cTipo == "G")
                {
                    // Invertir el signo de la cuenta
                    dSaldo *= -1;
                }
                else if (cTipoInforme == "CP" && cTipo == "I")
                {
                    // Invertir el signo de la cuenta
                    dSaldo *= -1;
                }
                else if (cTipo == "N")
                {
                    // Error la cuenta informe no tiene asignado un tipo en Maestro sectorial de cuentas
                    throw new Exception("CUENTA_SIN_TIPO_ASOCIADO");
                }

                // Sign rule applied just above: BS keeps type A and inverts type P, while PG and
                // CP invert both G and I. Type N throws CUENTA_SIN_TIPO_ASOCIADO, and any other
                // pairing is added as read. For example, a BS account of type P with balance 500
                // adds -500.
                objNodo.SubTotales[i] += dSaldo + dSaldoCtaResultado;
                // Both accumulators are reset so the next column starts from zero.
                dSaldo = 0;
                dSaldoCtaResultado = 0;
            }
        }
    }

    /// <summary>
    /// When this DET node is the debtor node of a special account, it adds that account's balance
    /// only when the balance is zero or positive. When it is the creditor node, it adds the
    /// absolute value of a negative balance. For example, -300 adds nothing on the debtor side and
    /// 300 on the creditor side, while 200 adds 200 to the debtor node only.
    /// </summary>
    private void actualizarSubTotalesDetalleCuentasEspeciales(ConfigInforme objConfigInforme, NodoInforme objNodo, String sEmibcod, String[] ejercicios, DateTime fDesde, DateTime fHasta, Dictionary<string, decimal[]> saldos)
    {
        // CASO EXCEPCION CUANDO EL NODO ES NODO ESPECIAL
        List<String> cuentasDeudoras = this.getCuentasDeudoras(objConfigInforme, objNodo);
        foreach(String cuenta in cuentasDeudoras)
        {
            for (int i = 0; i < objNodo.SubTotales.Length; i++)
            {
                // Balances come from the shared saldos cache. An account is fetched on the first
                // column it is needed and reused for later columns and for the other node.
                if (!saldos.ContainsKey(cuenta))
                {
                    decimal[] decimals = this.generarSaldo(objConfigInforme, objNodo, cuenta, sEmibcod, ejercicios, fDesde, fHasta);
                    saldos.Add(cuenta, decimals);
                }
                decimal dSaldo = saldos[cuenta][i];
                if (dSaldo >= 0)
                {
                    objNodo.SubTotales[i] += dSaldo;
                    objNodo.SubTotalesEspeciales[i] += dSaldo;
                }
            }
        }

        // Creditor accounts use the same cache, so an account already fetched for its debtor node
        // is not queried again.
        List<String> cuentasAcreedoras = this.getCuentasAcreedoras(objConfigInforme, objNodo);
        foreach (String cuenta in cuentasAcreedoras)
        {
            for (int i = 0; i < objNodo.SubTotales.Length; i++)
            {
                if (!saldos.ContainsKey(cuenta))
                {
                    decimal[] decimals = this.generarSaldo(objConfigInforme, objNodo, cuenta, sEmibcod, ejercicios, fDesde, fHasta);
                    saldos.Add(cuenta, decimals);
                }
                decimal dSaldo = saldos[cuenta][i];
                if (dSaldo < 0)
                {
                    objNodo.SubTotales[i] += -1 * dSaldo;
                    objNodo.SubTotalesEspeciales[i] += -1 * dSaldo;
                }
            }
        }
    }

    /// <summary>
    /// Sets a TOT node's SubTotales to the column-by-column sum of the SubTotales of each node its
    /// TotalesInforme points to, found by id in Nodos. For example, TOT 30 referencing node 12
    /// (100) and node 15 (40) gets 140.
    /// </summary>
    private void generarSubTotalesTotal(ConfigInforme objConfigInforme, NodoInforme objNodo)
    {
        // SubTotal is zeroed; only the SubTotales array is filled below.
        objNodo.SubTotal = 0;

        // Crear el array de subtotales
        this.crearArrayTotalesNodo(objConfigInforme, objNodo);
        
        foreach (TotalInforme objTotal in objNodo.TotalesInforme)
        {
            // Obtener el nodo con el que hay que agregar
            NodoInforme nodoTotal = objConfigInforme.Nodos[objTotal.IdNodoTotal];

            for (int i = 0; i < objNodo.SubTotales.Length; i++)
            {
                // A null array marks a referenced TOT node not computed yet. The recursive call
                // fills it on column 0, so later columns take the first branch.
                if (nodoTotal.SubTotales != null)
                    objNodo.SubTotales[i] += nodoTotal.SubTotales[i];
                else
                {
                    generarSubTotalesTotal(objConfigInforme, nodoTotal);                    
                    objNodo.SubTotales[i] += nodoTotal.SubTotales[i];  
                }
            }
        }        
    }

    /// <summary>
    /// Allocates fresh zero-filled arrays of ColumnasSubTotales entries and discards any earlier
    /// values, which is how each pass resets a node before summing into it.
    /// </summary>
    private void crearArrayTotalesNodo(ConfigInforme objConfigInforme, NodoInforme objNodo)
    {
        objNodo.SubTotales = new decimal[objConfigInforme.ColumnasSubTotales];
        objNodo.SubTotalesEspeciales = new decimal[objConfigInforme.ColumnasSubTotales];
    }

    /// <summary>
    /// Returns one special account's raw balance per column, choosing between exercise and date
    /// range exactly as generarSubTotalesDetalle does. No sign inversion or result-account sum is
    /// applied. Throws NO_CUENTA when the account is not in the report's master.
    /// </summary>
    private decimal[] generarSaldo(ConfigInforme objConfigInforme, NodoInforme objNodo, String ctaEspecial, String sEmibcod, String[] ejercicios, DateTime fDesde, DateTime fHasta)
    {
        decimal dSaldo = 0;
        
        MovimienDataBase movimButest = new MovimienDataBase(this.dataBaseAccess);
        EjerciciDataBase ejerButest = new EjerciciDataBase(this.dataBaseAccess);

        // The length follows this node's SubTotales, which equals ColumnasSubTotales after the
        // first pass.
        decimal[] saldos = new decimal[objNodo.SubTotales.Length];

        MaeCuSelDataBase objCuenta = new MaeCuSelDataBase(this.dataBaseAccess);
        MaeCuSelDataBaseContainer contMaeCuenta = new MaeCuSelDataBaseContainer(this.dataBaseAccess);

        String cTipoInforme = objConfigInforme.TipoInforme;
        objCuenta.setMACUCOD(objConfigInforme.MaestroCuentas);
        objCuenta.setMACUCTA(ctaEspecial);
        if (!objCuenta.read())
            throw new Exception("NO_CUENTA");

        String cTipo = objCuenta.getMACUTIP();

        // ejFechaDesdee - ejFechaHastaa  
        for (int i = 0; i < objNodo.SubTotales.Length; i++)
        {
            if (i == 0)
            {
                if (ejercicios[i] != String.Empty)
                {
                    dSaldo = movimButest.getSaldoByEjercicio(sEmibcod, ejercicios[i], ctaEspecial, cTipoInforme);
                }
                else
                {
                    dSaldo = movimButest.getSaldoByRangoFecha(sEmibcod, fDesde, fHasta, ctaEspecial, cTipoInforme);
                }
            }
            else
            {
                dSaldo = movimButest.getSaldoByEjercicio(sEmibcod, ejercicios[i], ctaEspecial, cTipoInforme);
            }            
            
            saldos[i] = dSaldo;
            dSaldo = 0;
        }
        return saldos;
    }

    /// <summary>
    /// Collects the special accounts whose debtor node is this node. The same account normally also
    /// appears in the creditor list of another node, since validation rejects equal debtor and
    /// creditor nodes.
    /// </summary>
    private List<String> getCuentasDeudoras(ConfigInforme objConfigInforme, NodoInforme objNodo)
    {
        List<String> cuentas = new List<string>();
        foreach (CuentasEspecialesInforme especiales in objConfigInforme.CuentasEspecialesInforme)
        {
            if (especiales.IdNodoDeudor == objNodo.IdNodo)
            {
                cuentas.Add(especiales.Cuenta);
            }
        }
        return cuentas;
    }

    /// <summary>
    /// Mirror of getCuentasDeudoras, matching on IdNodoAcreedor instead.
    /// </summary>
    private List<String> getCuentasAcreedoras(ConfigInforme objConfigInforme, NodoInforme objNodo)
    {
        List<String> cuentas = new List<string>();
        foreach (CuentasEspecialesInforme especiales in objConfigInforme.CuentasEspecialesInforme)
        {
            if (especiales.IdNodoAcreedor == objNodo.IdNodo)
            {
                cuentas.Add(especiales.Cuenta);
            }
        }
        return cuentas;
    }

    /// <summary>
    /// Returns the exercise codes for the report columns and appends a header for each usable
    /// column to Encabezados. Columnas 1 gives two slots, the given exercise and the one before it,
    /// while Columnas 2 and 3 give one slot.
    /// </summary>
    private String[] crearArrayEjercicios(ConfigInforme objConfigInforme, String sEmibcod, String sEjercicio, DateTime fDesde, DateTime fHasta)
    {
        String[] ejercicios = null;
        switch (objConfigInforme.Columnas)
        {
                // Añade una columna mas con el ejercicio anterior
            case 1:
                ejercicios = new String[2];
                break;
            case 2:
                ejercicios = new String[1];
                break;
                // Para crear las columnas del Ejercicio Actual, el ejercicio anterior, y el ejercicio anterior del anterior
            case 3:
                ejercicios = new String[1];
                break;
        }

        // Slot 0 holds the requested exercise as given, which may be empty when the report runs on
        // a date range.
        ejercicios[0] = sEjercicio;

        if (ejercicios.Length > 1)
        {
            EjerciciDataBase ejerButest = new EjerciciDataBase(this.dataBaseAccess);            
            
            // The previous exercise is found from the exercise code when there is one, and from
            // fDesde otherwise.
            if (sEjercicio != String.Empty)
            {
                ejercicios[1] = ejerButest.getEjercicioAnterior(sEmibcod, sEjercicio);
            }
            else
            {
                ejercicios[1] = ejerButest.getEjercicioAnterior(sEmibcod, fDesde);
            }

            // A missing previous exercise is stored as -1 so that generarTotalesConfigInforme can
            // drop the column and return 1.
            if (ejercicios[1] == String.Empty)
            {
                // En este caso quiere decir que el ejercicio es mayor al dado que el ejercicio anterior esta en blanco
                ejercicios[1] = "-1";
            }
        }

        // An empty slot 0 becomes the range text: fDesde and fHasta in the current culture's short
        // date format, joined by a hyphen. Other slots become four-digit years through
        // getAñoFromEjercicio, and -1 slots add no header.
        for (int i = 0; i < ejercicios.Length; i++)
        {
            if (i == 0 && ejercicios[i] == String.Empty)
            {
                String c = fDesde.ToShortDateString() + "-" + fHasta.ToShortDateString();
                objConfigInforme.Encabezados.Add(c);
            }
            else
            {
                if (ejercicios[i] != "-1")
                {
                    String año = this.getAñoFromEjercicio(ejercicios[i]);
                    objConfigInforme.Encabezados.Add(año);
                }
            }
        }
        return ejercicios;
    }

    /// <summary>
       /// Conversión de código del ejercicio a año
       /// Si el ej es 90 o mayor el año + 1900
       /// Si es menor de 90 el año es se añade el 2000
       /// </summary>
       /// <param name="sEjercicio"></param>
       /// <returns></returns>
    private String getAñoFromEjercicio(String sEjercicio)
    {
        String sAño = String.Empty;
        // Int32.Parse throws on a non-numeric code. For example, 95 gives 1995 and 07 gives 2007,
        // because the original text, with its leading zero, is what gets prefixed.
        int inAño = Int32.Parse(sEjercicio);
        // A partir de 1990
        if (inAño >= 90 && inAño <= 99)
        {
            sAño = "19" + sEjercicio;
        }
        else
        {
            sAño = "20" + sEjercicio;
        }
        return sAño;
    }

    /// <summary>
    /// Serialises the computed tree as XML: one element per node, named after its TipoNodo and
    /// nested like the tree, with the root as the document element. It needs Encabezados and each
    /// node's SubTotales as produced by generarTotalesConfigInforme.
    /// </summary>
    public XmlDocument generarXmlFromConfigInforme(ConfigInforme objConfigInforme)
    {
        XmlDocument doc = new XmlDocument();

        // Create the XML Declaration, and append it to XML document
        XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", "");
        // DocumentElement is still null at this point, so InsertBefore places the declaration as
        // the document's first child.
        doc.InsertBefore(dec, doc.DocumentElement);

        convertirInformeToXmlDocument(doc, objConfigInforme, objConfigInforme.RaizArbol);

        return doc;
    }

    /// <summary>
    /// Root overload: appends the root element directly to the document, then hands each child to
    /// the overload that appends under a parent.
    /// </summary>
    private void convertirInformeToXmlDocument(XmlDocument doc, ConfigInforme objConfigInforme, NodoInforme objNodo)
    {
        XmlElement element = convertirNodoToXmlNode(doc, objConfigInforme, objNodo);
        doc.AppendChild(element);

        foreach (NodoInforme objNHijo in objNodo.Nodos)
        {
            this.convertirInformeToXmlDocument(doc, element, objConfigInforme, objNHijo);
        }
    }

    /// <summary>
    /// Recursive overload: appends the node under its parent element and descends, keeping the
    /// order of the child list.
    /// </summary>
    private void convertirInformeToXmlDocument(XmlDocument doc, XmlNode parent, ConfigInforme objConfigInforme, NodoInforme objNodo)
    {
        XmlNode childNode = convertirNodoToXmlNode(doc, objConfigInforme, objNodo);
        parent.AppendChild(childNode);

        foreach (NodoInforme objNHijo in objNodo.Nodos)
        {
            this.convertirInformeToXmlDocument(doc, childNode, objConfigInforme, objNHijo);
        }
    }

    /// <summary>
    /// Builds one element with an attribute for each node field, plus one attribute per column
    /// holding that column's subtotal.
    /// </summary>
    private XmlElement convertirNodoToXmlNode(XmlDocument doc, ConfigInforme objConfigInforme, NodoInforme objNodo)
    {
        // The element name is the node type itself, such as NIV, DET or TOT.
        XmlElement element = doc.CreateElement(String.Empty, objNodo.TipoNodo, String.Empty);
     
        element.Attributes.Append(doc.CreateAttribute("IdNodo"));
        element.Attributes.Append(doc.CreateAttribute("IdNodoPadre"));
        element.Attributes.Append(doc.CreateAttribute("TipoNodo"));
        element.Attributes.Append(doc.CreateAttribute("Orden"));
        element.Attributes.Append(doc.CreateAttribute("Codigo"));
        element.Attributes.Append(doc.CreateAttribute("Descripcion"));
        element.Attributes.Append(doc.CreateAttribute("DescripcionCuenta"));
        element.Attributes.Append(doc.CreateAttribute("Negrita"));
        element.Attributes.Append(doc.CreateAttribute("Cursiva"));
        element.Attributes.Append(doc.CreateAttribute("Subrayado"));
        element.Attributes.Append(doc.CreateAttribute("TamañoLetra"));
        element.Attributes.Append(doc.CreateAttribute("SaltoLineas"));
        element.Attributes.Append(doc.CreateAttribute("SaltoPagina"));
        // One attribute is added per column, named "Ej" followed by its header, encoded as a valid XML name.
        for (int i = 0; i < objConfigInforme.Encabezados.Count; i++)
            element.Attributes.Append(doc.CreateAttribute(XmlConvert.EncodeLocalName("Ej" + objConfigInforme.Encabezados[i])));

        // Boolean fields are written with bool.ToString, so they read True or False.
        element.Attributes["IdNodo"].InnerText = objNodo.IdNodo.ToString();
        element.Attributes["IdNodoPadre"].InnerText = objNodo.IdNodoPadre.ToString();
        element.Attributes["TipoNodo"].InnerText = objNodo.TipoNodo;
        element.Attributes["Orden"].InnerText = objNodo.Orden.ToString();
        element.Attributes["Codigo"].InnerText = objNodo.Codigo;
        element.Attributes["Descripcion"].InnerText = objNodo.Descripcion;
        element.Attributes["DescripcionCuenta"].InnerText = objNodo.DescripcionCuenta;
        element.Attributes["Negrita"].InnerText = objNodo.Negrita.ToString();
        element.Attributes["Cursiva"].InnerText = objNodo.Cursiva.ToString();
        element.Attributes["Subrayado"].InnerText = objNodo.Subrayado.ToString();
        element.Attributes["TamañoLetra"].InnerText = objNodo.TamañoLetra.ToString();
        element.Attributes["SaltoLineas"].InnerText = objNodo.SaltoLineas.ToString();
        element.Attributes["SaltoPagina"].InnerText = objNodo.SaltoPagina.ToString();

        // Column values are matched to headers by position, so SubTotales must have at least
        // Encabezados.Count entries. Each name is encoded the same way as when the attribute was
        // created, so the lookup finds it even for date-range headers.
        for (int i = 0; i < objConfigInforme.Encabezados.Count; i++)
            element.Attributes[XmlConvert.EncodeLocalName("Ej" + objConfigInforme.Encabezados[i])].InnerText = objNodo.SubTotales[i].ToString();
                        
        return element;
    }

    /// <summary>
    /// Flattens the computed tree into one table, stores each row's depth, then splits the rows
    /// into one table per depth linked by parent-child relations.
    /// </summary>
    public DataSet generarDataSetFromConfigInforme(ConfigInforme objConfigInforme)
    {        
        DataTable dt = this.crearDataTableNodos(objConfigInforme, "NodoInforme");

        this.generarDataTableFromConfigInforme(objConfigInforme, objConfigInforme.RaizArbol, dt);
        // calcularNiveles needs the whole tree in dt first, because it resolves parents through
        // primary-key lookups on the same table.
        int iMaxNivel = this.calcularNiveles(dt);
        
        DataSet ds = this.crearDataSetJerarquico(dt, iMaxNivel);
        return ds;

    }

    /// <summary>
    /// Produces one flat table for printing: the root row is removed, descriptions are indented by
    /// depth, and rows are repeated to reproduce SaltoLineas line breaks.
    /// </summary>
    public DataSet generarDataSetReportConfigInforme(ConfigInforme objConfigInforme)
    {
        DataSet ds = new DataSet();

        DataTable dt1 = this.crearDataTableNodos(objConfigInforme, "ReporteInforme");

        this.generarDataTableFromConfigInforme(objConfigInforme, objConfigInforme.RaizArbol, dt1);
        // Levels are computed while the root row (IdNodo 1) is still present, since the parent
        // walk passes through it; the root is removed just after.
        this.calcularNiveles(dt1);
 
        // ELiminar Nodo Informe para la busqueda jerarquica
        dt1.Rows.Find(1).Delete();


        // Agregar espacios en blanco donde corresponde
        string espe = new string(' ', 6);
        // The rows were never accepted, so Delete removed the root from the collection outright
        // and this loop never sees it. Each row gets six spaces per level above 1; for example,
        // level 3 is indented by 12 spaces.
        foreach (DataRow row in dt1.Rows)
        {             
            for (int i = 1; i < (int)row["Nivel"]; i++)
            {                
                row["DescripcionCuenta"] = espe + row["DescripcionCuenta"];
            }
        }
        // Crear nuevo Data Table para borrar o añadir filas en blanco para los saltos de lineas
        long iIncNodo = 1;
        // dt2 receives the rows renumbered from 1 in tree order, with padding rows placed after
        // any row whose SaltoLineas exceeds 1.
        DataTable dt2 = this.crearDataTableNodos(objConfigInforme, "ReporteInforme");
        foreach (DataRow row in dt1.Rows)
        {
            DataRow newRow = dt2.NewRow();
            newRow.ItemArray = row.ItemArray;
            // Column 0 is IdNodo, the first column crearDataTableNodos defines. Renumbering keeps
            // the key unique once the padding rows are added, while IdNodoPadre keeps the original
            // tree id.
            newRow[0] = iIncNodo;
            dt2.Rows.Add(newRow);
            int iSaltoLinea = (int)newRow["SaltoLineas"];

            // SaltoLineas n adds n-1 copies of the row, each with a new IdNodo and IdNodoPadre -1.
            // For example, row 4 with SaltoLineas 3 is followed by copies 5 and 6, and the next
            // real row becomes 7; values 0 and 1 add no copies.
            for (int i = 1; i < iSaltoLinea; i++)
            { 
                iIncNodo++;

                newRow = dt2.NewRow();
                newRow.ItemArray = row.ItemArray;
                newRow["IdNodo"] = iIncNodo;
                newRow["IdNodoPadre"] = -1;
                dt2.Rows.Add(newRow);
            }
            iIncNodo++;
        }

        ds.Tables.Add(dt2);
        return ds;
    }

    /// <summary>
    /// Adds rows in pre-order, each parent before its children, so the row order matches the
    /// printed layout. Each node must already have SubTotales.
    /// </summary>
    public void generarDataTableFromConfigInforme(ConfigInforme objConfigInforme, NodoInforme objNodo, DataTable dt)
    {
        DataRow nodoInforme = convertirNodoToDataRow(objConfigInforme, objNodo, dt);
        dt.Rows.Add(nodoInforme);

        foreach (NodoInforme objNHijo in objNodo.Nodos)
        {
            this.generarDataTableFromConfigInforme(objConfigInforme, objNHijo, dt);
        }
    }

    /// <summary>
    /// Builds a one-column table of node ids: a row for id 0, then one row per key of the report's
    /// Nodos map. The Unique flag makes Rows.Add throw if a key repeats the 0 row.
    /// </summary>
    private DataTable crearDataTableParent(ConfigInforme objConfigInforme, string sNombreTabla)
    {        
        DataTable table = new DataTable(sNombreTabla);

        DataColumn dtColumn = new DataColumn("IdNodo", typeof(long));
        dtColumn.Unique = true;
        table.Columns.Add(dtColumn);

        DataRow rootRow = table.NewRow();
        rootRow["IdNodo"] = 0;
        table.Rows.Add(rootRow);

        foreach (long key in objConfigInforme.Nodos.Keys)
        {            
            DataRow newRow = table.NewRow();
            newRow["IdNodo"] = key;
            table.Rows.Add(newRow);
        }

        return table;
    }

    /// <summary>
    /// Writes each row's depth into Nivel by following IdNodoPadre through primary-key lookups
    /// until it reaches 0, then returns the deepest level found. For example, the root (parent 0)
    /// is level 0, its children are level 1, and their children are level 2.
    /// </summary>
    private int calcularNiveles(DataTable dt)
    {
        int iMaxNivel = 0;
        foreach (DataRow row in dt.Rows)
        {
            // Calcular nivel
            int iNivel = 0;
            long idNodoPadre = (long)row["IdNodoPadre"];
            while (idNodoPadre != 0)
            {               
                DataRow r = dt.Rows.Find(idNodoPadre);
                // A parent id that is not in the table ends the walk, and that missing parent is
                // not counted.
                if (r == null)
                {
                    idNodoPadre = 0;
                }
                else
                {
                    idNodoPadre = (long)r["IdNodoPadre"];
                    iNivel++;
                }
            }
            row["Nivel"] = iNivel;
            iMaxNivel = (iNivel > iMaxNivel) ? iNivel : iMaxNivel;
        }
        return iMaxNivel;
    }

    /// <summary>
        /// Raliza busquedas jerarquicas por DatsaSet en base al nivel de cada Nodo
        /// No incluye el Nodo informe
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="maxNivel"></param>
        /// <returns></returns>
    private DataSet crearDataSetJerarquico(DataTable dt, int maxNivel)
    { 
         // Create data set first.
        DataSet dataSet = new DataSet("DataSetJerarquico");

        //
        // Create a table for each level in the hierarchy.
        // 
        for (int currentLevel = 0; currentLevel <= maxNivel; currentLevel++)
        {
            // Copies the rows of one depth into a clone of dt named NivelN, keyed by IdNodo;
            // Nivel0 holds the root row.
            DataRow[] rows = dt.Select("Nivel=" + currentLevel);
            if (rows != null)
            {
                // CREO CLONO DE TABLA
                DataTable dataTable = new DataTable();
                dataTable = dt.Clone();
                // CAMBIO DE NOMBRE A CLONO
                dataTable.TableName = "Nivel" + currentLevel;
                
                // CREO FILAS Y LAS ASIGNO A CLON
                foreach (DataRow row in rows)
                {
                    DataRow newRow = dataTable.NewRow();                  
                    // ASIGNACION DE CADA VALOR DE FILAS
                    foreach (DataColumn column in dt.Columns)
                    {
                        // Values are copied column by column because a DataRow belongs to a single
                        // table and cannot be added to the clone directly.
                        newRow[column.ColumnName] = row[column.ColumnName];
                    }
                    dataTable.Rows.Add(newRow);
                }                                  

                dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["IdNodo"] };
                
                // AGREGO A DATASET
                dataSet.Tables.Add(dataTable);
                
            }
        }     

        // 
        // Create the parent-child links in the data set.
        // 
        for (int currentLevel = 1; currentLevel <= maxNivel ; currentLevel++)
        {
            // Each relation links IdNodo in the parent-level table to IdNodoPadre in the
            // child-level table, and it is named after the child table. A node's parent sits
            // exactly one level up, because levels were counted along that same parent chain.
            int parentLevel = currentLevel - 1;
            string curTableName = "Nivel" + currentLevel;
            string parentTableName = "Nivel" + parentLevel;
            DataRelation relation = new DataRelation(curTableName,
            dataSet.Tables[parentTableName].Columns["IdNodo"],
            dataSet.Tables[curTableName].Columns["IdNodoPadre"]);
            dataSet.Relations.Add(relation);
        }
        
        return dataSet;
    }

    /// <summary>
    /// Defines the row layout shared by both exporters: IdNodo as primary key, the node's layout
    /// fields, a Nivel column filled later, and one decimal column per report column named Ej plus
    /// its header.
    /// </summary>
    private DataTable crearDataTableNodos(ConfigInforme objConfigInforme, string sNombreTabla)
    {
        DataTable table = new DataTable(sNombreTabla);

        DataColumn[] keys = new DataColumn[1];

        DataColumn dtColumn = new DataColumn("IdNodo", typeof(long));
        dtColumn.Unique = true;
        table.Columns.Add(dtColumn);
        keys[0] = dtColumn;
        table.PrimaryKey = keys;

        dtColumn = new DataColumn("IdNodoPadre", typeof(long));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("TipoNodo", typeof(String));
        table.Columns.Add(dtColumn);

        // Orden is a text column, so a numeric Orden is converted on assignment.
        dtColumn = new DataColumn("Orden", typeof(String));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("Codigo", typeof(String));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("Descripcion", typeof(String));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("DescripcionCuenta", typeof(String));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("Negrita", typeof(bool));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("Cursiva", typeof(bool));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("Subrayado", typeof(bool));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("TamañoLetra", typeof(int));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("SaltoLineas", typeof(int));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("SaltoPagina", typeof(bool));
        table.Columns.Add(dtColumn);
        
        dtColumn = new DataColumn("Totales", typeof(bool));
        table.Columns.Add(dtColumn);

        dtColumn = new DataColumn("Nivel", typeof(int));
        table.Columns.Add(dtColumn);
        
        foreach (String encabezado in objConfigInforme.Encabezados)
        {
            // Column names use the raw header text; unlike the XML exporter, no encoding is
            // applied.
            dtColumn = new DataColumn("Ej" + encabezado, System.Type.GetType("System.Decimal"));
            table.Columns.Add(dtColumn);
        }
        
        return table;
    }

    /// <summary>
    /// Returns a row detached from the table that holds the node's fields and its subtotals in
    /// header order; the caller adds it.
    /// </summary>
    private DataRow convertirNodoToDataRow(ConfigInforme objConfigInforme, NodoInforme objNodo, DataTable dt)
    {
        DataRow row = dt.NewRow();

        row["IdNodo"] = objNodo.IdNodo;
        row["IdNodoPadre"] = objNodo.IdNodoPadre;
        row["TipoNodo"] = objNodo.TipoNodo;
        row["Orden"] = objNodo.Orden;
        row["Codigo"] = objNodo.Codigo;
        row["Descripcion"] = objNodo.Descripcion;
        row["DescripcionCuenta"] = objNodo.DescripcionCuenta;
        row["Negrita"] = objNodo.Negrita;
        row["Cursiva"] = objNodo.Cursiva;
        row["Subrayado"] = objNodo.Subrayado;
        row["TamañoLetra"] = objNodo.TamañoLetra;
        row["SaltoLineas"] = objNodo.SaltoLineas;
        row["SaltoPagina"] = objNodo.SaltoPagina;
        row["Totales"] = objNodo.Totales;
        
        // Subtotals are matched to headers by position, so SubTotales must be at least as long as
        // Encabezados.
        int i = 0;
        foreach (String encabezado in objConfigInforme.Encabezados)
            row["Ej" + encabezado] = objNodo.SubTotales[i++];
  
        return row;
    }

    public DataSet generarDataSetCtasSinConfigInforme(ConfigInforme objInforme, String sCodEmpresa, String sEjercicio, DateTime fIni, DateTime fFin)
    {
        try
        { 
            DataSet ds = new DataSet();
            DataTable dt = this.crearDataTableCtasSinConfig("CuentasSinConfiguracion");

            List<string> cuentasIgnar = new List<string>();

            //INFORME - CUENTAS INFORME - CUENTAS IGNORAR             
            // Obtener las cuentas ya definidas
            foreach (NodoInforme nodoInf in objInforme.Nodos.Values)
            {
                // Configured accounts are re-read from the database for each DET node rather than
                // taken from in-memory lists, so this works even after generarTotalesConfigInforme
                // has cleared those lists.
                if (nodoInf.TipoNodo == "DET")
                {
                    Net04InformesCuentasDataBaseContainer dataContainer = new Net04InformesCuentasDataBaseContainer(dataBaseAccess);
                    dataContainer.readCuentas(nodoInf.IdInforme, nodoInf.IdNodo);
                    foreach (Net04InformesCuentasDataBase data in dataContainer)
                    {
                        String s = data.getCuentaContable();
                        cuentasIgnar.Add(s);
                    }
                }
            }
            // Solo para informe de balance se añade las cuentas de las CuentasEspecialesInforme
            if (objInforme.TipoInforme == "BS")
            {
                // For BS reports the special accounts count as configured too, so they are
                // excluded from the movement query as well.
                foreach (CuentasEspecialesInforme objCEspe in objInforme.CuentasEspecialesInforme)
                {
                    cuentasIgnar.Add(objCEspe.Cuenta);
                }
            }

            MovimienDataBaseContainer movimientDataContainer = new MovimienDataBaseContainer(dataBaseAccess);
            // An empty sEjercicio switches the movement query to the fIni–fFin range.
            if (sEjercicio != String.Empty) {
                movimientDataContainer.readMovsCtasSinInformePorEmpresaEjercicio(sCodEmpresa, sEjercicio, objInforme.TipoInforme, cuentasIgnar);
            } else {
                movimientDataContainer.readMovsCtasSinInformePorEmpresaRagoFecha(sCodEmpresa, fIni, fFin, objInforme.TipoInforme, cuentasIgnar);
            }
            
            // Agrupar por Cuentas Contables
            Dictionary<String, string> mapCuenta = new Dictionary<string, string>();             
            foreach (MovimienDataBase data in movimientDataContainer)
            {
                // The dictionary acts as a set of distinct, non-blank account codes; its values
                // are left null.
                if (!mapCuenta.ContainsKey(data.getMovCtaC()) && data.getMovCtaC().Trim() != String.Empty)
                {
                    mapCuenta.Add(data.getMovCtaC(), null);
                }                

            }            

            // Buscar si la cuenta existe
            // Buscar el Tipo de la Cuenta y ver si tiene sentido por el tipo de informe
            String codMaestro = objInforme.MaestroCuentas;
            String codInforme = objInforme.TipoInforme;
            foreach (String ctaMovim in mapCuenta.Keys)
            {                    
                bool buscarError = false;
                string sMensajError = String.Empty;
                
                // Prefixes strictly shorter than the code are tried, longest first and at most
                // five characters, stopping at the first one found in the master. For example,
                // 4300001 tries 43000, 4300, 430, 43 and 4; a five-character code starts at four
                // characters; and 43 tries only 4.
                int cantidadLargoCuenta = 5;
                bool bCuentaExisteMaestro = false;
                while(!bCuentaExisteMaestro && cantidadLargoCuenta > 0)
                { 
                    if (ctaMovim.Length > cantidadLargoCuenta)
                    {
                        // The post-decrement uses the current length for this substring and
                        // shortens the next attempt.
                        String cuenta = ctaMovim.Substring(0, cantidadLargoCuenta--);
                        MaeCuSelDataBase objCuenta = new MaeCuSelDataBase(this.dataBaseAccess);
                        objCuenta.setMACUCOD(codMaestro);
                        objCuenta.setMACUCTA(cuenta);
                        if (objCuenta.read())
                        {                           
                            bCuentaExisteMaestro = true;
                            String tipo = objCuenta.getMACUTIP();
                            // Comprobar si en el Maestro Sectorial de Cuentas el Tipo es Válido
                            if (tipo == "A" || tipo == "P" || tipo == "G" || tipo == "I")
                            {
                                // Comprobar si el tipo de cuenta es correcto para el informe
                                switch (codInforme)
                                { 
                                    // Here buscarError marks an account whose type belongs in this
                                    // report, so it is listed as unconfigured. A report type other
                                    // than BS, PG or CP lists no account on type grounds.
                                    case "BS":
                                        buscarError = (tipo == "A" || tipo == "P");
                                        break;

                                    case "PG":
                                    case "CP":
                                        buscarError = (tipo == "G" || tipo == "I");
                                        break;                                    
                                }
                            }
                            else
                            {
                                // El tipo es erroneo para el sectorial
                                buscarError = true;
                                sMensajError = "Cuenta sin tipo asociado en Maestro Sectorial";
                            }
                        }
                    }
                    else
                    {
                        cantidadLargoCuenta--;
                    }
                }
                // When no prefix is found in the master, the account is listed with this separate
                // message.
                if (!bCuentaExisteMaestro)
                {
                    // No existe la cuenta en el Maestro Sectorial
                    buscarError = true;
                    sMensajError = "Cuenta no existe en el Maestro Sectorial";
                }
                                
                if (buscarError)
                {
                    //Imprimir ctaMovim y en Comentario el mensaje de error
                    DataRow dtRow = dt.NewRow();
                    dtRow["Cuenta"] = ctaMovim;
                    dtRow["Comentario"] = sMensajError;
                    dt.Rows.Add(dtRow);
                }
            }

            ds.Tables.Add(dt);
            return ds;           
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
    /// Two text columns, Cuenta and Comentario. Comentario stays empty for accounts listed only
    /// because their type fits the report.
    /// </summary>
    private DataTable crearDataTableCtasSinConfig(string sNombreTabla)
    {
        DataTable dt = new DataTable(sNombreTabla);
        DataColumn dc = new DataColumn("Cuenta", typeof(String));
        dt.Columns.Add(dc);
        dc = new DataColumn("Comentario", typeof(String));
        dt.Columns.Add(dc);
        return dt;
    }

    /// <summary>
    /// Lists the DET-node accounts, and for BS reports the special accounts, that are not found in
    /// the report's account master. Node accounts are labelled with the node id and description;
    /// special accounts get a fixed label.
    /// </summary>
    public DataSet generarDataSetCtasOtroMaestro(ConfigInforme objInforme)
    {
        try
        {
            DataSet ds = new DataSet();
            DataTable dt = this.crearDataTableCtasOtroMaestro("CuentasOtroMaestro");

            MaeCuSelDataBase objCuenta = new MaeCuSelDataBase(dataBaseAccess);

            // Comprobar las cuentas informes que tiene un maestro diferente
            foreach (NodoInforme nodoInf in objInforme.Nodos.Values)
            {
                if (nodoInf.TipoNodo == "DET")
                {
                    // Reads the in-memory CuentasInforme lists, so it must run before
                    // generarTotalesConfigInforme, whose first pass clears them.
                    foreach (CuentaInforme ctaInf in nodoInf.CuentasInforme)
                    {
                        objCuenta.setMACUCOD(objInforme.MaestroCuentas);
                        objCuenta.setMACUCTA(ctaInf.CuentaContable);                        
                        if (!objCuenta.read())
                        {
                            DataRow dtRow = dt.NewRow();
                            dtRow["Cuenta"] = ctaInf.CuentaContable;
                            dtRow["Nodo"] = nodoInf.IdNodo.ToString() + " " + nodoInf.Descripcion;
                            dt.Rows.Add(dtRow);
                        }   
                    }
                }
            }
            // Comprobar si las CuentasEspecialesInforme con coinciden con el maestro
            if (objInforme.TipoInforme == "BS")
            {
                foreach (CuentasEspecialesInforme objCEInforme in objInforme.CuentasEspecialesInforme)
                {
                    objCuenta.setMACUCOD(objInforme.MaestroCuentas);
                    objCuenta.setMACUCTA(objCEInforme.Cuenta);
                    if (!objCuenta.read())
                    {
                        DataRow dtRow = dt.NewRow();
                        dtRow["Cuenta"] = objCEInforme.Cuenta;
                        dtRow["Nodo"] = "Cuenta especial.";
                        dt.Rows.Add(dtRow);
                    }
                }
            }             
            ds.Tables.Add(dt);
            return ds; 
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
    /// Two text columns, Cuenta and Nodo.
    /// </summary>
    private DataTable crearDataTableCtasOtroMaestro(string sNombreTabla)
    {
        DataTable dt = new DataTable(sNombreTabla);
        DataColumn dc = new DataColumn("Cuenta", typeof(String));
        dt.Columns.Add(dc);
        dc = new DataColumn("Nodo", typeof(String));
        dt.Columns.Add(dc);
        return dt;
    }
    public NodoInforme createNodoInforme()
    {        
        NodoInforme objNodo = new NodoInforme();                    
        return objNodo;
    }

    /// <summary>
    /// Prepares an unsaved child of IdNodoPadre. IdNodo is one past the report's highest stored
    /// node id, and Orden is one past the highest stored sibling order; for example, highest id 12
    /// and sibling orders up to 4 give IdNodo 13 and Orden 5. Both values come only from stored
    /// rows, so write each node before preparing the next.
    /// </summary>
    public NodoInforme createNodoInforme(long IdInforme, long IdNodoPadre)
    {
        NodoInforme objNodo = new NodoInforme();

        objNodo.IdInforme = IdInforme;
        objNodo.IdNodoPadre = IdNodoPadre;

        // Calcular el IdNodo
        Net04InformesEstructuraDataBase informadataBase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);
        objNodo.IdNodo = informadataBase.getMaxIdNodoInforme(IdInforme) + 1;

        // Para calcular el orden interno del Nodo a insertar
        objNodo.Orden = informadataBase.getMaxOrdenInternoNodoInforme(IdInforme, IdNodoPadre) + 1;

        return objNodo;
    }

    /// <summary>
    /// Checks a single structure row by report id and node id.
    /// </summary>
    public bool existsNodoInforme(long idInforme, long idNodo)
    {
        try
        {
            Net04InformesEstructuraDataBase net04InformesEstructuraDataBase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);
            net04InformesEstructuraDataBase.setIdInforme(idInforme);
            net04InformesEstructuraDataBase.setIdNodo(idNodo);
            return net04InformesEstructuraDataBase.exists();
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
    /// Returns the node alone, without children, accounts or totals, or null when the row is
    /// missing.
    /// </summary>
    public NodoInforme readNodoInforme(long idInforme, long idNodo)
    {
        try
        {
            Net04InformesEstructuraDataBase net04InformesEstructuraDataBase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);
            net04InformesEstructuraDataBase.setIdInforme(idInforme);
            net04InformesEstructuraDataBase.setIdNodo(idNodo);
            if (!net04InformesEstructuraDataBase.read())
                return null;
            NodoInforme nodoInforme = this.objectDataBaseToObject(net04InformesEstructuraDataBase);
            return nodoInforme;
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

    public bool isValidNodoInforme(NodoInforme nodoInforme)
    {
        bool isValid = nodoInforme.IsValid();
        return isValid;
    }

    /// <summary>
    /// Updates one structure row in its own transaction; an invalid node is skipped without an
    /// exception.
    /// </summary>
    public void updateNodoInforme(NodoInforme nodoInforme)
    {
        if (this.isValidNodoInforme(nodoInforme))
        {
            try
            {
                this.getInstance().beginTransaction();
                Net04InformesEstructuraDataBase net04InformesEstructuraDataBase = this.objectToObjectDataBase(nodoInforme);
                net04InformesEstructuraDataBase.update();
                this.getInstance().commitTransaction();
                nodoInforme.PersistenceState = PersistenceStateEnum.Unchanged;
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
    /// Inserts a single structure row in its own transaction. Unlike writeNodoInformeRec, it does
    /// not descend into children.
    /// </summary>
    public void writeNodoInforme(NodoInforme objNodo)
    {
        if (this.isValidNodoInforme(objNodo))
        {
            try
            {
                this.getInstance().beginTransaction();
                Net04InformesEstructuraDataBase data = this.objectToObjectDataBase(objNodo);
                data.write();
                this.getInstance().commitTransaction();
                objNodo.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = ((ex.PropagateToUI) ? ActionOnCatch.Show : ActionOnCatch.Ignore);
                if (ex.PropagateToUI)
                {
                    objNodo.AddExternalError("IdInforme", ex.Message);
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
    /// Writes the node and, for NIV nodes, all of its descendants depth-first. It neither begins
    /// nor commits a transaction; writeConfigInforme provides one. On failure it rolls back before
    /// rethrowing.
    /// </summary>
    public void writeNodoInformeRec(NodoInforme objNodo)
    {
        try
        {
            Net04InformesEstructuraDataBase data = this.objectToObjectDataBase(objNodo);
            data.write();
            if (objNodo.TipoNodo == "NIV")
            {
                foreach (NodoInforme objNodoHijo in objNodo.Nodos)
                {
                    writeNodoInformeRec(objNodoHijo);
                }
            }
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

    /// <summary>
    /// Deletes only this structure row; the node's children, accounts and totals are not touched
    /// here.
    /// </summary>
    public void deleteNodoInforme(long idInforme, long idNodo)
    {
        try
        {
            this.getInstance().beginTransaction();
            Net04InformesEstructuraDataBase net04InformesEstructuraDataBase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);
            net04InformesEstructuraDataBase.setIdInforme(idInforme);
            net04InformesEstructuraDataBase.setIdNodo(idNodo);

            net04InformesEstructuraDataBase.delete();
            this.getInstance().commitTransaction();
        }
        catch (PersistenceException ex)
        {
            this.getInstance().rollbackTransaction();
            ActionOnCatch action = ((ex.PropagateToUI) ? ActionOnCatch.Show : ActionOnCatch.Ignore);
            throw new OrathorException(ex.Message, ex, action);
        }
        catch (Exception ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
        }

    }

    /// <summary>
    /// Lowest Orden among the children of idNodo, as computed by the persistence layer.
    /// </summary>
    public int getMinOrdenInternoNodoInforme(long idInforme, long idNodo)
    {
        try
        {
            Net04InformesEstructuraDataBase net04InformesEstructuraDataBase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);

            int min = net04InformesEstructuraDataBase.getMinOrdenInternoNodoInforme(idInforme, idNodo);
            return min;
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
    /// Highest Orden among the children of idNodo; createNodoInforme adds one to the same query to
    /// place a new child last.
    /// </summary>
    public int getMaxOrdenInternoNodoInforme(long idInforme, long idNodo)
    {
        try
        {
            Net04InformesEstructuraDataBase net04InformesEstructuraDataBase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);

            int max = net04InformesEstructuraDataBase.getMaxOrdenInternoNodoInforme(idInforme, idNodo);
            return max;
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
    /// Renumbers the children of idNodo to 1, 2, 3 and so on, in the order readNodosHijos returns
    /// them, and saves them in one transaction, so gaps or repeats in Orden disappear.
    /// </summary>
    public void recalcularOrdenesNodoInforme(long idInforme, long idNodo)
    {
        try
        {
            this.getInstance().beginTransaction();

            Net04InformesEstructuraDataBaseContainer container = new Net04InformesEstructuraDataBaseContainer(dataBaseAccess);
            container.readNodosHijos(idInforme, idNodo);
            int i = 1;
            foreach (Net04InformesEstructuraDataBase data in container)
            {
                data.setOrden(i++);                
            }
            container.update();            
            this.getInstance().commitTransaction();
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

    /// <summary>
    /// Maps a structure row to a node. Flags are stored as S or N, and only an exact S reads as
    /// true. DescripcionCuenta and the subtotal arrays are not set here.
    /// </summary>
    private NodoInforme objectDataBaseToObject(Net04InformesEstructuraDataBase net04InformesEstructuraDataBase)
    {
        NodoInforme objNodoInforme = new NodoInforme();

        objNodoInforme.IdInforme = net04InformesEstructuraDataBase.getIdInforme();
        objNodoInforme.IdNodo = net04InformesEstructuraDataBase.getIdNodo();
        objNodoInforme.IdNodoPadre = net04InformesEstructuraDataBase.getIdNodoPadre();
        objNodoInforme.TipoNodo = net04InformesEstructuraDataBase.getTipoNodo();
        objNodoInforme.Orden = net04InformesEstructuraDataBase.getOrden();        
        objNodoInforme.Codigo = net04InformesEstructuraDataBase.getCodigo();
        objNodoInforme.Descripcion = net04InformesEstructuraDataBase.getDescripcion();        
        objNodoInforme.Negrita = net04InformesEstructuraDataBase.getNegrita() == "S";
        objNodoInforme.Cursiva = net04InformesEstructuraDataBase.getCursiva() == "S";
        objNodoInforme.Subrayado = net04InformesEstructuraDataBase.getSubrayado() == "S";
        objNodoInforme.TamañoLetra = net04InformesEstructuraDataBase.getTamañoLetra();
        objNodoInforme.SaltoLineas = net04InformesEstructuraDataBase.getSaltoLineas();
        objNodoInforme.SaltoPagina = net04InformesEstructuraDataBase.getSaltoPagina() == "S";
        objNodoInforme.Totales = net04InformesEstructuraDataBase.getTotales() == "S";
        objNodoInforme.PersistenceState = PersistenceStateEnum.Unchanged;

        return objNodoInforme;
    }

    /// <summary>
    /// Writes flags back as S or N, the inverse of the reading mapping. DescripcionCuenta and the
    /// subtotals are not persisted.
    /// </summary>
    private Net04InformesEstructuraDataBase objectToObjectDataBase(NodoInforme nodoInforme)
    {
        Net04InformesEstructuraDataBase nodoInformeDataBase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);

        nodoInformeDataBase.setIdInforme(nodoInforme.IdInforme);
        nodoInformeDataBase.setIdNodo(nodoInforme.IdNodo);
        nodoInformeDataBase.setIdNodoPadre(nodoInforme.IdNodoPadre);
        nodoInformeDataBase.setTipoNodo(nodoInforme.TipoNodo);
        nodoInformeDataBase.setOrden(nodoInforme.Orden);
        nodoInformeDataBase.setCodigo(nodoInforme.Codigo);
        nodoInformeDataBase.setDescripcion(nodoInforme.Descripcion);
        nodoInformeDataBase.setNegrita(nodoInforme.Negrita ? "S" : "N");
        nodoInformeDataBase.setCursiva(nodoInforme.Cursiva ? "S" : "N");
        nodoInformeDataBase.setSubrayado(nodoInforme.Subrayado ? "S" : "N");
        nodoInformeDataBase.setTamañoLetra(nodoInforme.TamañoLetra);
        nodoInformeDataBase.setSaltoLineas(nodoInforme.SaltoLineas);
        nodoInformeDataBase.setSaltoPagina(nodoInforme.SaltoPagina ? "S" : "N");
        nodoInformeDataBase.setTotales(nodoInforme.Totales ? "S" : "N");

        return nodoInformeDataBase;
    }

    public CuentaInforme createCuentaInforme()
    {
        return new CuentaInforme();
    }

    /// <summary>
    /// Checks the account row keyed by report id, node id and account code.
    /// </summary>
    public bool existsCuentaInforme(long idInforme, long idNodo, String cuentaContable)
    {
        try
        {
            Net04InformesCuentasDataBase net04InformesCuentasDataBase = new Net04InformesCuentasDataBase(this.dataBaseAccess);
            net04InformesCuentasDataBase.setIdInforme(idInforme);
            net04InformesCuentasDataBase.setIdNodo(idNodo);
            net04InformesCuentasDataBase.setCuentaContable(cuentaContable);
            return net04InformesCuentasDataBase.exists();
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
    /// Returns null when the row is missing. DescripcionCuenta is not filled here, unlike in
    /// getCuentasNodoInforme.
    /// </summary>
    public CuentaInforme readCuentaInforme(long idInforme, long idNodo, String cuentaContable)
    {
        try
        {
            Net04InformesCuentasDataBase net04InformesCuentasDataBase = new Net04InformesCuentasDataBase(this.dataBaseAccess);
            net04InformesCuentasDataBase.setIdInforme(idInforme);
            net04InformesCuentasDataBase.setIdNodo(idNodo);
            net04InformesCuentasDataBase.setCuentaContable(cuentaContable);
            if (!net04InformesCuentasDataBase.read())
                return null;
            CuentaInforme cuentaInforme = this.objectDataBaseToObject(net04InformesCuentasDataBase);
            return cuentaInforme;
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

    public bool isValidCuentaInforme(CuentaInforme cuentaInforme)
    {
        bool isValid = cuentaInforme.IsValid();
        return isValid;
    }

    /// <summary>
    /// Updates one account row in its own transaction; an invalid account is skipped without an
    /// exception.
    /// </summary>
    public void updateCuentaInforme(CuentaInforme cuentaInforme)
    {
        if (this.isValidCuentaInforme(cuentaInforme))
        {
            try
            {
                this.getInstance().beginTransaction();
                Net04InformesCuentasDataBase net04InformesCuentasDataBase = this.objectToObjectDataBase(cuentaInforme);
                net04InformesCuentasDataBase.update();
                this.getInstance().commitTransaction();
                cuentaInforme.PersistenceState = PersistenceStateEnum.Unchanged;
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
    /// On a UI-flagged persistence error, the message is attached to the account's IdInforme field
    /// before the exception is rethrown with Show.
    /// </summary>
    public void writeCuentaInforme(CuentaInforme cuentaInforme)
    {
        if (this.isValidCuentaInforme(cuentaInforme))
        {
            try
            {
                this.getInstance().beginTransaction();
                Net04InformesCuentasDataBase net04InformesCuentasDataBase = this.objectToObjectDataBase(cuentaInforme);
                net04InformesCuentasDataBase.write();
                this.getInstance().commitTransaction();
                cuentaInforme.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = ((ex.PropagateToUI) ? ActionOnCatch.Show : ActionOnCatch.Ignore);
                if (ex.PropagateToUI)
                {
                    cuentaInforme.AddExternalError("IdInforme", ex.Message);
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
    /// Deletes in its own transaction. The rethrown exception carries Show or Ignore, taken from
    /// the persistence error.
    /// </summary>
    public void deleteCuentaInforme(long idInforme, long idNodo, String cuentaContable)
    {
        try
        {
            this.getInstance().beginTransaction();
            Net04InformesCuentasDataBase net04InformesCuentasDataBase = new Net04InformesCuentasDataBase(this.dataBaseAccess);
            net04InformesCuentasDataBase.setIdInforme(idInforme);
            net04InformesCuentasDataBase.setIdNodo(idNodo);
            net04InformesCuentasDataBase.setCuentaContable(cuentaContable);
            net04InformesCuentasDataBase.delete();
            this.getInstance().commitTransaction();
        }
        catch (PersistenceException ex)
        {
            this.getInstance().rollbackTransaction();
            ActionOnCatch action = ((ex.PropagateToUI) ? ActionOnCatch.Show : ActionOnCatch.Ignore);
            throw new OrathorException(ex.Message, ex, action);
        }
        catch (Exception ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Object overload: the object is marked deleted only after the row delete succeeds. On a Show
    /// failure the message is attached to its IdInforme field and the same exception is rethrown.
    /// </summary>
    public void deleteCuentaInforme(CuentaInforme objCuentaInforme)
    {
        try
        {
            this.deleteCuentaInforme(objCuentaInforme.IdInforme, objCuentaInforme.IdNodo, objCuentaInforme.CuentaContable);
            objCuentaInforme.setDeleted();
        }
        catch (OrathorException exception)
        {
            if (exception.Action == ActionOnCatch.Show)
            {
                objCuentaInforme.AddExternalError("IdInforme", exception.Message);
            }
            throw exception;
        }
    }

    /// <summary>
    /// Only S sets CtaResultado to true, and that flag decides whether generarSubTotalesDetalle
    /// adds the BS result-account sum for this account.
    /// </summary>
    private CuentaInforme objectDataBaseToObject(Net04InformesCuentasDataBase net04InformesCuentasDataBase)
    {
        CuentaInforme objCuentaInforme = new CuentaInforme();

        objCuentaInforme.IdInforme = net04InformesCuentasDataBase.getIdInforme();
        objCuentaInforme.IdNodo = net04InformesCuentasDataBase.getIdNodo();
        objCuentaInforme.CuentaContable = net04InformesCuentasDataBase.getCuentaContable();        
        objCuentaInforme.CtaResultado = net04InformesCuentasDataBase.getCtaResultado() == "S";
        objCuentaInforme.PersistenceState = PersistenceStateEnum.Unchanged;

        return objCuentaInforme;
    }

    /// <summary>
    /// Inverse of the mapping above, writing CtaResultado back as S or N.
    /// </summary>
    private Net04InformesCuentasDataBase objectToObjectDataBase(CuentaInforme cuentaInforme)
    {
        Net04InformesCuentasDataBase net04InformesCuentasDataBase = new Net04InformesCuentasDataBase(this.dataBaseAccess);

        net04InformesCuentasDataBase.setIdInforme(cuentaInforme.IdInforme);
        net04InformesCuentasDataBase.setIdNodo(cuentaInforme.IdNodo);
        net04InformesCuentasDataBase.setCuentaContable(cuentaInforme.CuentaContable);       
        net04InformesCuentasDataBase.setCtaResultado(cuentaInforme.CtaResultado ? "S" : "N");
        return net04InformesCuentasDataBase;
    }

    /// <summary>
    /// Loads one node's accounts and fills DescripcionCuenta from the given master. An account
    /// absent from that master is returned without a description.
    /// </summary>
    public BusinessContainer<CuentaInforme> getCuentasNodoInforme(long IdInforme, long IdNodo, String sMaestroCuenta)
    {
        BusinessContainer<CuentaInforme> objCuentaInformes = new BusinessContainer<CuentaInforme>();
        try
        {            
            MaeCuSelDataBase objCuenta = new MaeCuSelDataBase(this.dataBaseAccess);

            Net04InformesCuentasDataBaseContainer dataContainer = new Net04InformesCuentasDataBaseContainer(this.dataBaseAccess);
            dataContainer.readCuentas(IdInforme, IdNodo);
            foreach (Net04InformesCuentasDataBase data in dataContainer)
            {                
                CuentaInforme cInforme = this.objectDataBaseToObject(data);
                objCuenta.setMACUCOD(sMaestroCuenta);
                objCuenta.setMACUCTA(cInforme.CuentaContable);
                if (objCuenta.read())
                {
                    cInforme.DescripcionCuenta = objCuenta.getMACUCDS();
                }
                objCuentaInformes.Add(cInforme);
            }
            return objCuentaInformes;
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
    /// Returns the report's account rows that the container matches against cuentaContable; the
    /// matching rule lives in the container's query.
    /// </summary>
    public BusinessContainer<CuentaInforme> getCuentasYaAsignadasInforme(long IdInforme, String cuentaContable)
    {        
        BusinessContainer<CuentaInforme> objCuentaInformes = new BusinessContainer<CuentaInforme>();
        try
        {            
            Net04InformesCuentasDataBaseContainer dataContainer = new Net04InformesCuentasDataBaseContainer(this.dataBaseAccess);
            dataContainer.readCuentasYaAsignadas(IdInforme, cuentaContable);
            foreach(Net04InformesCuentasDataBase data in dataContainer)
            {
                objCuentaInformes.Add(this.objectDataBaseToObject(data));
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
        return objCuentaInformes;
    }

    /// <summary>
    /// Returns the report's account rows that the container's same-prefix query matches for
    /// cuentaContable.
    /// </summary>
    public BusinessContainer<CuentaInforme> getCuentasMismoPrefijoInforme(long IdInforme, String cuentaContable)
    {
        BusinessContainer<CuentaInforme> objCuentaInformes = new BusinessContainer<CuentaInforme>();
        try
        {
            Net04InformesCuentasDataBaseContainer dataContainer = new Net04InformesCuentasDataBaseContainer(this.dataBaseAccess);
            dataContainer.readCuentasMismoPrefijo(IdInforme, cuentaContable);
            foreach (Net04InformesCuentasDataBase data in dataContainer)
            {
                objCuentaInformes.Add(this.objectDataBaseToObject(data));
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
        return objCuentaInformes;
    }

    /// <summary>
    /// Queries each shorter prefix of the code, longest first, and concatenates all the results.
    /// For example, 4300 queries 430, 43 and 4, while a one-character or empty code queries
    /// nothing.
    /// </summary>
    public BusinessContainer<CuentaInforme> getCuentasLargoMenorMismoPrefijoInforme(long IdInforme, String cuentaContable)
    {
        BusinessContainer<CuentaInforme> objCuentaInformes = new BusinessContainer<CuentaInforme>();
        try
        {
            int iLargo = cuentaContable.Length;
            Net04InformesCuentasDataBaseContainer dataContainer = new Net04InformesCuentasDataBaseContainer(this.dataBaseAccess);
            for(int i = iLargo - 1 ; i > 0; i--)
            {
                dataContainer.Clear();
                dataContainer.readCuentasLargoMenorMismoPrefijo(IdInforme, cuentaContable.Substring(0, i));
                foreach (Net04InformesCuentasDataBase data in dataContainer)
                {
                    objCuentaInformes.Add(this.objectDataBaseToObject(data));
                }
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
        return objCuentaInformes;
    }

    /// <summary>
    /// Opens a transaction and locks the account row. On success the transaction is left open and
    /// the result is Ok, so the caller must end it later with ReleaseCuentaInforme. When the lock
    /// fails, the transaction is rolled back and the result is NoRecord if the row no longer
    /// exists, or OtherCorrection if it does.
    /// </summary>
    public LockingResult LockCuentaInforme(CuentaInforme objCuenta, bool bUpdate)
    {
        LockingResult lockResult = LockingResult.OtherError;
        
        try
        {
            this.getInstance().beginTransaction();

            Net04InformesCuentasDataBase objCuentaDataBase = this.objectToObjectDataBase(objCuenta);
           
            if (!objCuentaDataBase.Lock())
            {
                this.getInstance().rollbackTransaction();

                if (!this.existsCuentaInforme(objCuenta.IdInforme, objCuenta.IdNodo, objCuenta.CuentaContable))
                {
                    lockResult = LockingResult.NoRecord;
                }
                else
                {
                    lockResult = LockingResult.OtherCorrection;
                }
            }
            else
            {
                lockResult = LockingResult.Ok;
            }
        }
        catch (PersistenceException ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
        }
        catch (OrathorException ex)
        {
            this.getInstance().rollbackTransaction();
            // An application exception whose message contains this database error code becomes
            // OtherCorrection instead of being rethrown; any other such exception is wrapped
            // again.
            if (!ex.Message.Contains("ORA-00054"))
            {
                throw new OrathorException(ex.Message, ex);
            }
            lockResult = LockingResult.OtherCorrection;
        }
        catch (Exception ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
        }

        return lockResult;
    }

    /// <summary>
    /// Ends the transaction left open by a successful lock: it commits when bCommitParam is true,
    /// rolls back otherwise, then clears IsUserHandledTransaction. It does nothing when
    /// bLockingResult is false, so pass whether the lock returned Ok.
    /// </summary>
    public void ReleaseCuentaInforme(bool bCommitParam, bool bLockingResult)
    {
        if (bLockingResult)
        {
            if (bCommitParam)
            {
                dataBaseAccess.commitTransaction();
            }
            else
            {
                dataBaseAccess.rollbackTransaction();
            }
            commonAttributes.IsUserHandledTransaction = false;
        }
    }



    public TotalInforme createTotalInforme()
    {        
        return new TotalInforme();
    }

    /// <summary>
    /// Loads one TOT node's references and fills each DescripcionNodo with the referenced node's
    /// code and description, separated by a space. A reference to a missing node keeps no
    /// description.
    /// </summary>
    public BusinessContainer<TotalInforme> getTotalesNodoInforme(long IdInforme, long IdNodo)
    {
        BusinessContainer<TotalInforme> objTotalInformes = new BusinessContainer<TotalInforme>();
        try
        {
            Net04InformesEstructuraDataBase estrucDatabase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);

            Net04InformesTotalesDataBaseContainer dataContainer = new Net04InformesTotalesDataBaseContainer(this.dataBaseAccess);
            dataContainer.readTotales(IdInforme, IdNodo);
            foreach (Net04InformesTotalesDataBase data in dataContainer)
            {
                TotalInforme element = this.objectDataBaseToObject(data);

                // Leer el Nodo IdNodoTotal para saber el codigo y descripcion
                estrucDatabase.setIdInforme(element.IdInforme);
                estrucDatabase.setIdNodo(element.IdNodoTotal);
                if (estrucDatabase.read())
                {
                    element.DescripcionNodo = estrucDatabase.getCodigo() + " " + estrucDatabase.getDescripcion();
                }

                objTotalInformes.Add(element);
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
        return objTotalInformes;
    }

    /// <summary>
    /// Returns true when IdNodo is a TOT node, or when IdNodoSobrino's parent has the same parent
    /// as IdNodo, meaning IdNodoSobrino is a child of IdNodo or of one of its siblings. For
    /// example, node 5 under 1 and node 9 under 7 under 1 give true. Any failed read gives false.
    /// </summary>
    public bool esNodoSobrinoInforme(long IdInforme, long IdNodo, long IdNodoSobrino)
    {
        bool bSobrinos = false;
        try
        {
            // Comprobar que el IdNodo sea total y que los dos Nodos tengan el mismo IdNodoPadre
            Net04InformesEstructuraDataBase estrucDatabase = new Net04InformesEstructuraDataBase(this.dataBaseAccess);
            estrucDatabase.setIdInforme(IdInforme);
            estrucDatabase.setIdNodo(IdNodo);
            if (estrucDatabase.read())
            { 
                // El nodo Total siempre sera sobrino
                if (estrucDatabase.getTipoNodo() == "TOT")
                {
                    return true;
                }
                Net04InformesEstructuraDataBase estrucDatabaseSobrino = new Net04InformesEstructuraDataBase(this.dataBaseAccess);
                estrucDatabaseSobrino.setIdInforme(IdInforme);
                estrucDatabaseSobrino.setIdNodo(IdNodoSobrino);
                if (estrucDatabaseSobrino.read())
                {
                    estrucDatabaseSobrino.setIdInforme(IdInforme);
                    // The same record object is reused to read the nephew's parent, so after this
                    // read it holds the parent's row.
                    estrucDatabaseSobrino.setIdNodo(estrucDatabaseSobrino.getIdNodoPadre());     
                    if (estrucDatabaseSobrino.read())
                    {
                        bSobrinos = estrucDatabase.getIdNodoPadre() == estrucDatabaseSobrino.getIdNodoPadre();
                    }
                }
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
        return bSobrinos;
    }

    public bool existsTotalInforme(long idInforme, long idNodo, long idNodoTotal)
    {
        try
        {
            Net04InformesTotalesDataBase net04InformesTotalesDataBase = new Net04InformesTotalesDataBase(this.dataBaseAccess);
            net04InformesTotalesDataBase.setIdInforme(idInforme);
            net04InformesTotalesDataBase.setIdNodo(idNodo);
            net04InformesTotalesDataBase.setIdNodoTotal(idNodoTotal);
            return net04InformesTotalesDataBase.exists();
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
    /// Returns null when the row is missing; DescripcionNodo is left unset.
    /// </summary>
    public TotalInforme readTotalInforme(long idInforme, long idNodo, long idNodoTotal)
    {
        try
        {
            Net04InformesTotalesDataBase net04InformesTotalesDataBase = new Net04InformesTotalesDataBase(this.dataBaseAccess);
            net04InformesTotalesDataBase.setIdInforme(idInforme);
            net04InformesTotalesDataBase.setIdNodo(idNodo);
            net04InformesTotalesDataBase.setIdNodoTotal(idNodoTotal);
            if (!net04InformesTotalesDataBase.read())
                return null;
            TotalInforme totalInforme = this.objectDataBaseToObject(net04InformesTotalesDataBase);
            return totalInforme;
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

    public bool isValidTotalInforme(TotalInforme totalInforme)
    {
        bool isValid = totalInforme.IsValid();
        return isValid;
    }

    /// <summary>
    /// Updates one reference row in its own transaction; an invalid total is skipped without an
    /// exception.
    /// </summary>
    public void updateTotalInforme(TotalInforme totalInforme)
    {
        if (this.isValidTotalInforme(totalInforme))
        {
            try
            {
                this.getInstance().beginTransaction();
                Net04InformesTotalesDataBase net04InformesTotalesDataBase = this.objectToObjectDataBase(totalInforme);
                net04InformesTotalesDataBase.update();
                this.getInstance().commitTransaction();
                totalInforme.PersistenceState = PersistenceStateEnum.Unchanged;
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
    /// Writes one reference in its own transaction. This method does not call
    /// formaCicloTotalInforme, so any cycle check happens before it is called.
    /// </summary>
    public void writeTotalInforme(TotalInforme totalInforme)
    {
        if (this.isValidTotalInforme(totalInforme))
        {
            try
            {
                this.getInstance().beginTransaction();
                Net04InformesTotalesDataBase net04InformesTotalesDataBase = this.objectToObjectDataBase(totalInforme);
                net04InformesTotalesDataBase.write();
                this.getInstance().commitTransaction();
                totalInforme.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = ((ex.PropagateToUI) ? ActionOnCatch.Show : ActionOnCatch.Ignore);
                if (ex.PropagateToUI)
                {
                    totalInforme.AddExternalError("IdInforme", ex.Message);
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
    /// Deletes one reference row by report, node and referenced node id, in its own transaction.
    /// </summary>
    public void deleteTotalInforme(long idInforme, long idNodo, long idNodoTotal)
    {
        try
        {
            this.getInstance().beginTransaction();
            Net04InformesTotalesDataBase net04InformesTotalesDataBase = new Net04InformesTotalesDataBase(this.dataBaseAccess);
            net04InformesTotalesDataBase.setIdInforme(idInforme);
            net04InformesTotalesDataBase.setIdNodo(idNodo);
            net04InformesTotalesDataBase.setIdNodoTotal(idNodoTotal);
            net04InformesTotalesDataBase.delete();
            this.getInstance().commitTransaction();
        }
        catch (PersistenceException ex)
        {
            this.getInstance().rollbackTransaction();
            ActionOnCatch action = ((ex.PropagateToUI) ? ActionOnCatch.Show : ActionOnCatch.Ignore);
            throw new OrathorException(ex.Message, ex, action);
        }
        catch (Exception ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Object overload: marks the object deleted only after the row delete succeeds, and on a Show
    /// failure attaches the message to its IdInforme field.
    /// </summary>
    public void deleteTotalInforme(TotalInforme objTotalInforme)
    {
        try
        {
            this.deleteTotalInforme(objTotalInforme.IdInforme, objTotalInforme.IdNodo, objTotalInforme.IdNodoTotal);
            objTotalInforme.setDeleted();
        }
        catch (OrathorException exception)
        {
            if (exception.Action == ActionOnCatch.Show)
            {
                objTotalInforme.AddExternalError("IdInforme", exception.Message);
            }
            throw exception;
        }
    }

    /// <summary>
    /// Tells whether adding a reference from idNodo to iNodoTotal would close a loop among
    /// first-level TOT nodes, the children of the root. It builds a directed graph with one vertex
    /// per such node and one edge per stored reference between them, adds the proposed edge, and
    /// asks the graph whether it is cyclic. For example, if 20 already references 21, proposing 21
    /// to 20 returns true.
    /// </summary>
    public bool formaCicloTotalInforme(long idInforme, long idNodo, long iNodoTotal)
    {
        // Si el total no esta asignado a un nodo de primer nivel no hay ciclo posible
        NodoInforme nodo = this.readNodoInforme(idInforme, iNodoTotal);
        if (nodo.IdNodoPadre != 1)
            return false;

        // The true argument makes the graph directed, so an edge from A to B does not imply one
        // from B to A.
        Graph<long> graph = new Graph<long>(true);

        Net04InformesEstructuraDataBaseContainer estrucContainer = new Net04InformesEstructuraDataBaseContainer(dataBaseAccess);
        estrucContainer.readNodosTotales(idInforme);
        foreach (Net04InformesEstructuraDataBase estrucData in estrucContainer)
        {
            if(estrucData.getIdNodoPadre() == 1)
                graph.AddVertex( estrucData.getIdNodo() );            
        }

        // Crear Aristas
        Net04InformesTotalesDataBaseContainer totalesContainer = new Net04InformesTotalesDataBaseContainer(dataBaseAccess);
 
        foreach (Vertex<long> vertex1 in graph.Vertices)
        {
            // Reads the references held by this vertex's node and adds an edge to each referenced
            // node. ContainsEdge keeps the same pair from being added twice, and the container is
            // cleared before the next vertex reuses it.
            totalesContainer.readTotalesNivel1AsignadosTotal(idInforme, vertex1.Data);
            foreach (Net04InformesTotalesDataBase totalData in totalesContainer)
            { 
                Vertex<long> vertex2 = graph.GetVertex( totalData.getIdNodoTotal() );
                if(!graph.ContainsEdge( vertex1, vertex2 ))
                    graph.AddEdge(vertex1, vertex2);
            }
            totalesContainer.Clear();
        }

        // Añadir arista a comprobar
        Vertex<long> idNodoVertex = graph.GetVertex(idNodo);
        Vertex<long> iNodoTotalVertex = graph.GetVertex(iNodoTotal);
        // When either end of the proposed edge is not a first-level TOT node, no cycle is
        // reported.
        if (idNodoVertex == null || iNodoTotalVertex == null)
            return false;
        if(!graph.ContainsEdge(idNodoVertex, iNodoTotalVertex))
            graph.AddEdge(idNodoVertex, iNodoTotalVertex);
            

        // comprobar
        return graph.IsCyclic();
    }

    /// <summary>
    /// Maps a reference row to a TotalInforme. DescripcionNodo is filled only by
    /// getTotalesNodoInforme.
    /// </summary>
    private TotalInforme objectDataBaseToObject(Net04InformesTotalesDataBase net04InformesTotalesDataBase)
    {
        TotalInforme objTotalInforme = new TotalInforme();

        objTotalInforme.IdInforme = net04InformesTotalesDataBase.getIdInforme();
        objTotalInforme.IdNodo = net04InformesTotalesDataBase.getIdNodo();
        objTotalInforme.IdNodoTotal = net04InformesTotalesDataBase.getIdNodoTotal();
        objTotalInforme.PersistenceState = PersistenceStateEnum.Unchanged;

        return objTotalInforme;
    }

    private Net04InformesTotalesDataBase objectToObjectDataBase(TotalInforme totalInforme)
    {
        Net04InformesTotalesDataBase net04InformesTotalesDataBase = new Net04InformesTotalesDataBase(this.dataBaseAccess);

        net04InformesTotalesDataBase.setIdInforme(totalInforme.IdInforme);
        net04InformesTotalesDataBase.setIdNodo(totalInforme.IdNodo);
        net04InformesTotalesDataBase.setIdNodoTotal(totalInforme.IdNodoTotal);
        return net04InformesTotalesDataBase;
    }

    public CuentasEspecialesInforme createCuentasEspecialesInforme()
    {
        return new CuentasEspecialesInforme();
    }

    /// <summary>
    /// Looks up a special account by report id (codigo) and account code.
    /// </summary>
    public bool existsCuentasEspecialesInforme(long codigo, String cuenta)
    {
        try
        {
            Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesDataBase = new Net04InformesCuentasEspecialesDataBase(this.dataBaseAccess);
            net04InformesCuentasEspecialesDataBase.setIdInforme(codigo);
            net04InformesCuentasEspecialesDataBase.setCuentaContable( cuenta);
            return net04InformesCuentasEspecialesDataBase.exists();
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

    public CuentasEspecialesInforme readCuentasEspecialesInforme(long codigo, String cuenta)
    {
        try
        {
            Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesDataBase = new Net04InformesCuentasEspecialesDataBase(this.dataBaseAccess);
            net04InformesCuentasEspecialesDataBase.setIdInforme(codigo);
            net04InformesCuentasEspecialesDataBase.setCuentaContable(cuenta);
            if (!net04InformesCuentasEspecialesDataBase.read())
                return null;
            CuentasEspecialesInforme informesCuentasEspeciales = this.objectDataBaseToObject(net04InformesCuentasEspecialesDataBase);
            return informesCuentasEspeciales;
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
    /// Adds one rule to the object's own validation: the debtor and creditor nodes must differ. For
    /// example, setting both to node 14 records the error on IdNodoDeudor and returns false.
    /// </summary>
    public bool isValidCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales)
    {
        bool isValid = informesCuentasEspeciales.IsValid();
        if (informesCuentasEspeciales.IdNodoDeudor == informesCuentasEspeciales.IdNodoAcreedor || informesCuentasEspeciales.IdNodoAcreedor == informesCuentasEspeciales.IdNodoDeudor)
        {
            String message = "No es posible asignar un nodos detalle iguales."; 
            informesCuentasEspeciales.AddExternalError("IdNodoDeudor", message);
            isValid = false;
        }
        return isValid;
    }

    /// <summary>
    /// Updates one special-account row in its own transaction; an invalid object is skipped without
    /// an exception.
    /// </summary>
    public void updateCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales)
    {
        if (this.isValidCuentasEspecialesInforme(informesCuentasEspeciales))
        {
            try
            {
                this.getInstance().beginTransaction();
                Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesDataBase = this.objectToObjectDataBase(informesCuentasEspeciales);
                net04InformesCuentasEspecialesDataBase.update();
                this.getInstance().commitTransaction();
                informesCuentasEspeciales.PersistenceState = PersistenceStateEnum.Unchanged;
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
    /// A UI-flagged error is attached to the Codigo field here, not to IdInforme.
    /// </summary>
    public void writeCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales)
    {
        if (this.isValidCuentasEspecialesInforme(informesCuentasEspeciales))
        {
            try
            {
                this.getInstance().beginTransaction();
                Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesDataBase = this.objectToObjectDataBase(informesCuentasEspeciales);
                net04InformesCuentasEspecialesDataBase.write();
                this.getInstance().commitTransaction();
                informesCuentasEspeciales.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = ((ex.PropagateToUI) ? ActionOnCatch.Show : ActionOnCatch.Ignore);
                if (ex.PropagateToUI)
                {
                    informesCuentasEspeciales.AddExternalError("Codigo", ex.Message);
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
    /// Deletes one special-account row, keyed by report id and account code, in its own
    /// transaction.
    /// </summary>
    public void deleteCuentasEspecialesInforme(long codigo, String cuenta)
    {
        try
        {
            this.getInstance().beginTransaction();
            Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesDataBase = new Net04InformesCuentasEspecialesDataBase(this.dataBaseAccess);
            net04InformesCuentasEspecialesDataBase.setIdInforme(codigo);
            net04InformesCuentasEspecialesDataBase.setCuentaContable(cuenta);
            net04InformesCuentasEspecialesDataBase.delete();
            this.getInstance().commitTransaction();
        }
        catch (PersistenceException ex)
        {
            this.getInstance().rollbackTransaction();
            ActionOnCatch action = ((ex.PropagateToUI) ? ActionOnCatch.Show : ActionOnCatch.Ignore);
            throw new OrathorException(ex.Message, ex, action);
        }
        catch (Exception ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Codigo is passed as the report id.
    /// </summary>
    public void deleteCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales)
    {
        try
        {
            this.deleteCuentasEspecialesInforme(informesCuentasEspeciales.Codigo, informesCuentasEspeciales.Cuenta);
            informesCuentasEspeciales.setDeleted();
        }
        catch (OrathorException exception)
        {
            if (exception.Action == ActionOnCatch.Show)
            {
                informesCuentasEspeciales.AddExternalError("Codigo", exception.Message);
            }
            throw exception;
        }
    }

    /// <summary>
    /// Same protocol and result values as LockCuentaInforme: the transaction stays open only when
    /// the result is Ok.
    /// </summary>
    public LockingResult lockCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales, bool bUpdate)
    {
        LockingResult lockResult = LockingResult.OtherError;

        try
        {
            this.getInstance().beginTransaction();

            Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesDataBase = this.objectToObjectDataBase(informesCuentasEspeciales);

            if (!net04InformesCuentasEspecialesDataBase.Lock())
            {
                this.getInstance().rollbackTransaction();

                if (!this.existsCuentasEspecialesInforme(informesCuentasEspeciales.Codigo, informesCuentasEspeciales.Cuenta))
                {
                    lockResult = LockingResult.NoRecord;
                }
                else
                {
                    lockResult = LockingResult.OtherCorrection;
                }
            }
            else
            {
                lockResult = LockingResult.Ok;
            }
        }
        catch (PersistenceException ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
        }
        catch (OrathorException ex)
        {
            this.getInstance().rollbackTransaction();
            if (!ex.Message.Contains("ORA-00054"))
            {
                throw new OrathorException(ex.Message, ex);
            }
            lockResult = LockingResult.OtherCorrection;
        }
        catch (Exception ex)
        {
            this.getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
        }

        return lockResult;
    }

    /// <summary>
    /// Searches special accounts through the container's description query and returns them without
    /// account or node descriptions.
    /// </summary>
    public BusinessContainer<CuentasEspecialesInforme> readCuentasEspecialesInforme(String searchText, int rows)
    {
        try
        {
            Net04InformesCuentasEspecialesDataBaseContainer informesCuentasEspecialesContainer = new Net04InformesCuentasEspecialesDataBaseContainer(this.dataBaseAccess);            
            informesCuentasEspecialesContainer.readByDesc(searchText, rows);

            BusinessContainer<CuentasEspecialesInforme> result = new BusinessContainer<CuentasEspecialesInforme>();

            foreach (Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesData in informesCuentasEspecialesContainer)
            {
                result.Add(this.objectDataBaseToObject(net04InformesCuentasEspecialesData));

            }
            return result;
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
    /// Loads a report's special accounts and fills in the account description from the report's
    /// master, plus the debtor and creditor node descriptions as code and description. In this
    /// method the full configuration is read only for its MaestroCuentas.
    /// </summary>
    public BusinessContainer<CuentasEspecialesInforme> readCuentasEspecialesInforme(long icodInforme)
    {
        try
        {
            ConfigInforme objInforme = this.readConfigInforme(icodInforme);
            MaeCuSelDataBase objCuenta = new MaeCuSelDataBase(this.dataBaseAccess);
            Net04InformesCuentasEspecialesDataBaseContainer informesCuentasEspecialesContainer = new Net04InformesCuentasEspecialesDataBaseContainer(this.dataBaseAccess);
            informesCuentasEspecialesContainer.readInforme(icodInforme);
            Net04InformesEstructuraDataBase objNodo = new Net04InformesEstructuraDataBase(this.dataBaseAccess);

            BusinessContainer<CuentasEspecialesInforme> result = new BusinessContainer<CuentasEspecialesInforme>();

            foreach (Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesData in informesCuentasEspecialesContainer)
            {
                CuentasEspecialesInforme objCuentaEspecial = this.objectDataBaseToObject(net04InformesCuentasEspecialesData);
                
                // Datos de la cuenta Contable
                objCuenta.setMACUCOD(objInforme.MaestroCuentas);
                objCuenta.setMACUCTA(objCuentaEspecial.Cuenta);
                if (objCuenta.read())
                {
                    objCuentaEspecial.DescripcionCuenta = objCuenta.getMACUCDS();
                }

                // Datos Nodo Deudor
                objNodo.setIdInforme( objCuentaEspecial.Codigo );
                objNodo.setIdNodo(objCuentaEspecial.IdNodoDeudor);
                if (objNodo.read())
                {
                    objCuentaEspecial.DescripcionNodoDeudor = objNodo.getCodigo() + " " + objNodo.getDescripcion();
                }

                // Datos Nodo Acreedor
                objNodo.setIdInforme(objCuentaEspecial.Codigo);
                objNodo.setIdNodo(objCuentaEspecial.IdNodoAcreedor);
                if (objNodo.read())
                {
                    objCuentaEspecial.DescripcionNodoAcreedor = objNodo.getCodigo() + " " + objNodo.getDescripcion();
                }
                // Reset to Unchanged after the display fields are set, so each returned object
                // starts Unchanged whatever those setters did to its state.
                objCuentaEspecial.setUnchanged();
                result.Add(objCuentaEspecial);
            }
            return result;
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
    /// Returns the special-account rows that the container matches for this report and account
    /// code.
    /// </summary>
    public BusinessContainer<CuentasEspecialesInforme> getCuentasEspecialesYaAsignadasInforme(long IdInforme, String cuentaContable)
    {
        BusinessContainer<CuentasEspecialesInforme> objCuentasEspeciales = new BusinessContainer<CuentasEspecialesInforme>();
        try
        {
            Net04InformesCuentasEspecialesDataBaseContainer dataContainer = new Net04InformesCuentasEspecialesDataBaseContainer(this.dataBaseAccess);
            dataContainer.readCuentasYaAsignadas(IdInforme, cuentaContable);
            foreach (Net04InformesCuentasEspecialesDataBase data in dataContainer)
            {
                objCuentasEspeciales.Add(this.objectDataBaseToObject(data));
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
        return objCuentasEspeciales;
    }

    // codigo - cuenta
    public String[][] getKeysCuentasEspecialesInforme()
    {
        // Obtener todos los codigo de informes asociados con una cuenta contable,
        // en esta tabla debe existir un único codigo de informe asociado a una cuenta contable.

        try
        {
            Net04InformesCuentasEspecialesDataBaseContainer dataContainer = new Net04InformesCuentasEspecialesDataBaseContainer(this.dataBaseAccess);

            // Calls the description query with an empty text and 0 rows. Each returned pair is the
            // report id followed by the account code.
            dataContainer.readByDesc(String.Empty, 0);

            String[][] result = new String[dataContainer.Count][];
            int i = 0;
            foreach (Net04InformesCuentasEspecialesDataBase data in dataContainer)
            {
                String[] element = {
                    data.getIdInforme().ToString(),
                    data.getCuentaContable(),
                };
                result[i] = element;
                i++;
            }
            return result;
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
    /// Codigo receives the report id. The description fields are filled only by
    /// readCuentasEspecialesInforme(long).
    /// </summary>
    private CuentasEspecialesInforme objectDataBaseToObject(Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesDataBase)
    {
        CuentasEspecialesInforme objCuentasEspecialesInforme = new CuentasEspecialesInforme();

        objCuentasEspecialesInforme.Codigo = net04InformesCuentasEspecialesDataBase.getIdInforme();
        objCuentasEspecialesInforme.Cuenta = net04InformesCuentasEspecialesDataBase.getCuentaContable();
        objCuentasEspecialesInforme.IdNodoDeudor = net04InformesCuentasEspecialesDataBase.getIdNodoDeudor();
        objCuentasEspecialesInforme.IdNodoAcreedor = net04InformesCuentasEspecialesDataBase.getIdNodoAcreedor();

        objCuentasEspecialesInforme.PersistenceState = PersistenceStateEnum.Unchanged;

        return objCuentasEspecialesInforme;
    }

    /// <summary>
    /// Inverse of the mapping above; the description fields are not persisted.
    /// </summary>
    private Net04InformesCuentasEspecialesDataBase objectToObjectDataBase(CuentasEspecialesInforme informesCuentasEspeciales)
    {
        Net04InformesCuentasEspecialesDataBase net04InformesCuentasEspecialesDataBase = new Net04InformesCuentasEspecialesDataBase(this.dataBaseAccess);

        net04InformesCuentasEspecialesDataBase.setIdInforme(informesCuentasEspeciales.Codigo);
        net04InformesCuentasEspecialesDataBase.setCuentaContable(informesCuentasEspeciales.Cuenta);
        net04InformesCuentasEspecialesDataBase.setIdNodoDeudor(informesCuentasEspeciales.IdNodoDeudor);
        net04InformesCuentasEspecialesDataBase.setIdNodoAcreedor(informesCuentasEspeciales.IdNodoAcreedor);

        return net04InformesCuentasEspecialesDataBase;
    }


}
}
