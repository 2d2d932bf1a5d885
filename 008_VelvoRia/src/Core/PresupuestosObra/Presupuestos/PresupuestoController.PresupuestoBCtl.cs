/*
 * Converts budgets between the business objects Presupuesto and PresupuestoBCtl and the
 * persistence object ObraPresDataBase. It also carries out the budget and chapter operations of
 * the partial PresupuestoController: existence checks, writes, updates, cascading deletes,
 * filtered reads and creation of default budgets for an obra. Reads load rows into a database
 * container and map each one through objectDataBaseToObjectBCtl, which marks it Stored. Writes and
 * updates validate first and throw an OrathorException with no message when the object is invalid.
 * Multi-step changes run between beginTransaction and commitTransaction on getInstance(). On an
 * exception they roll back and rethrow as OrathorException, with the original exception kept as
 * inner exception.
 */
using System;
using System.Collections;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core;
using VelvoRia.Utils;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Persistence.Facturacion;
using VelvoRia.Persistence.ImputacionCostos;
using VelvoRia.Core.ImputacionCostos;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos 
{        
    internal partial class PresupuestoController : BaseController
    {
        #region Logica conversion de objetos

        /// <summary>
        /// convierte un objecto Presupuesto que le entra por parametros a 
        /// un objeto Presupuesto de la capa de persitencia
        /// </summary>
        /// <param name="presupuesto"></param>
        /// <returns></returns>
        private ObraPresDataBase objectToObjectDataBase(Presupuesto presupuesto)
        {
            // Builds a new persistence object on the controller's shared dataBaseAccess and copies
            // the budget's storable fields into it. TPreDes, EmMonCod and EmMonDes are read back
            // in objectDataBaseToObjectCommon but are not copied here.
            ObraPresDataBase obraPresDataBase = new ObraPresDataBase(dataBaseAccess);

            obraPresDataBase.setObrCod(presupuesto.ObrCod);
            obraPresDataBase.setTPreCod(presupuesto.TPreCod);
            obraPresDataBase.setFinNumL(presupuesto.FinNumL);
            obraPresDataBase.setFinIvaLit(presupuesto.FinIvaLit);
            obraPresDataBase.setFinIvaPor(presupuesto.FinIvaPor);
            obraPresDataBase.setFinIvaLin(presupuesto.FinIvaLin);
            obraPresDataBase.setFinIvaBI(presupuesto.FinIvaBI);
            obraPresDataBase.setFinIvaTot(presupuesto.FinIvaTot);
            // The three flags are stored as single characters: true becomes "S" and false becomes
            // "N".
            obraPresDataBase.setObrTPreCer((bool)presupuesto.ObrTPreCer ? "S" : "N");
            obraPresDataBase.setObrTPreCos((bool)presupuesto.ObrTPreCos ? "S" : "N");
            obraPresDataBase.setTPreAISN((bool)presupuesto.TPreAISN ? "S" : "N");
            obraPresDataBase.setObrPNumL(presupuesto.ObrPNumL);
            obraPresDataBase.setObrCerDec(presupuesto.ObrCerDec);
            obraPresDataBase.setObrCosDec(presupuesto.ObrCosDec);
            obraPresDataBase.setObrCanDec(presupuesto.ObrCanDec);
            obraPresDataBase.setObrPCosDe(presupuesto.ObrPCosDe);
            obraPresDataBase.setObrPVenDe(presupuesto.ObrPVenDe);
            obraPresDataBase.setFinIvaCod(presupuesto.FinIvaCod);
            obraPresDataBase.setObrMonPC(presupuesto.ObrMonPC);

            return obraPresDataBase;
        }
            
        /// <summary>
        /// Pasa el resultado de buscar por todos los campos de un objeto Presupuesto
        /// de la capa de persistencia a un objeto de la capa de presentacion
        /// </summary>
        /// <param name="obraPresDataBase"></param>
        /// <returns></returns>
        private Presupuesto objectDataBaseToObjectCommon(Presupuesto presupuesto, ObraPresDataBase obraPresDataBase)
        {
            // Fills the instance passed in rather than creating one, and returns that same
            // instance. This lets objectDataBaseToObject and objectDataBaseToObjectBCtl share the
            // mapping while each chooses the concrete type.
            presupuesto.ObrCod =obraPresDataBase.getObrCod();
            presupuesto.TPreCod =obraPresDataBase.getTPreCod();
            presupuesto.FinNumL =obraPresDataBase.getFinNumL();
            presupuesto.FinIvaLit =obraPresDataBase.getFinIvaLit();
            presupuesto.FinIvaPor =obraPresDataBase.getFinIvaPor();
            presupuesto.FinIvaLin =obraPresDataBase.getFinIvaLin();
            presupuesto.FinIvaBI =obraPresDataBase.getFinIvaBI();
            presupuesto.FinIvaTot =obraPresDataBase.getFinIvaTot();
            // Only the exact string "S" maps to true; "N", null, a blank or any other stored value
            // maps to false. This is the reverse of the "S"/"N" encoding in
            // objectToObjectDataBase.
            presupuesto.ObrTPreCer = obraPresDataBase.getObrTPreCer() == "S" ? true : false;
            presupuesto.ObrTPreCos = obraPresDataBase.getObrTPreCos() == "S" ? true : false;
            presupuesto.TPreAISN = obraPresDataBase.getTPreAISN() == "S" ? true : false;
            presupuesto.ObrPNumL =obraPresDataBase.getObrPNumL();
            presupuesto.ObrCerDec =obraPresDataBase.getObrCerDec();
            presupuesto.ObrCosDec = obraPresDataBase.getObrCosDec();
            presupuesto.ObrCanDec = obraPresDataBase.getObrCanDec();
            presupuesto.ObrPCosDe =obraPresDataBase.getObrPCosDe();
            presupuesto.ObrPVenDe =obraPresDataBase.getObrPVenDe();
            presupuesto.FinIvaCod =obraPresDataBase.getFinIvaCod();
            presupuesto.ObrMonPC =obraPresDataBase.getObrMonPC();
            // The description and currency fields flow only in this direction;
            // objectToObjectDataBase has no setter call for them.
            presupuesto.TPreDes = obraPresDataBase.getTPreDes();
            presupuesto.EmMonCod = obraPresDataBase.getEmMonCod();
            presupuesto.EmMonDes = obraPresDataBase.getEmMonDes();

            // Marking the object Stored tells callers it mirrors an existing database row rather
            // than a new or edited object.
            presupuesto.PersistenceState = PersistenceStateEnum.Stored;
            
            return presupuesto;
        }

        /// <summary>
        /// Pasa el resultado de buscar por todos los campos de un objeto Presupuesto
        /// de la capa de persistencia a un objeto de la capa de presentacion
        /// </summary>
        /// <param name="obraPresDataBase"></param>
        /// <returns></returns>
        private Presupuesto objectDataBaseToObject(ObraPresDataBase obraPresDataBase)
        {
            // Returns a plain Presupuesto. Unlike the BCtl variant, it keeps single-space ObrMonPC
            // and FinIvaCod values exactly as read.
            Presupuesto presupuesto = new Presupuesto();
            return objectDataBaseToObjectCommon(presupuesto, obraPresDataBase);
        }

        /// <summary>
        /// Pasa el resultado de buscar por todos los campos de un objeto Presupuesto
        /// de la capa de persistencia a un objeto de la capa de presentacion
        /// </summary>
        /// <param name="obraPresDataBase"></param>
        /// <returns></returns>
        private PresupuestoBCtl objectDataBaseToObjectBCtl(ObraPresDataBase obraPresDataBase)
        {
            // The cast is valid because the instance handed to objectDataBaseToObjectCommon is
            // already a PresupuestoBCtl, and that same instance comes back.
            PresupuestoBCtl presupuestoBCtl = (PresupuestoBCtl)this.objectDataBaseToObjectCommon(new PresupuestoBCtl(),obraPresDataBase);
            // Correccion de espacio en blanco
            if (presupuestoBCtl.ObrMonPC == " ")
                presupuestoBCtl.ObrMonPC = string.Empty;
            // A code made of exactly one space becomes an empty string for both ObrMonPC and
            // FinIvaCod; two spaces or other padding are left unchanged. updatePresupuestoBCtl
            // applies the same rule before saving.
            if (presupuestoBCtl.FinIvaCod == " ")
                presupuestoBCtl.FinIvaCod = string.Empty;
            presupuestoBCtl.PersistenceState = PersistenceStateEnum.Stored;

            return presupuestoBCtl;
        }
        #endregion Logica conversion de objetos

        #region Logica PresupuestoBCtl
        /// <summary>
        /// Indica si el proyecto-presupuesto pasado existe en la base de datos 
        /// </summary>
        /// <param name="presupuesto"></param>
        /// <returns></returns>
        public bool existsPresupuestoBCtl(PresupuestoBCtl presupuesto)
        {
                        
            // Builds a full persistence object from the budget and asks it whether a matching row
            // exists. There is no try/catch here, so persistence exceptions reach the caller
            // unwrapped, unlike most public methods in this file.
            ObraPresDataBase opdb= this.objectToObjectDataBase(presupuesto); 
            
            return opdb.exists();
        
        }

        /// <summary>
        /// Escribe un proyecto-presupuesto en la base de datos
        /// </summary>
        /// <param name="presupuesto"></param>
        public void writePresupuestoBCtl(PresupuestoBCtl presupuesto)
        {
            // Validation runs before any database work; an invalid budget raises an
            // OrathorException with no message and nothing is written. This method neither begins
            // nor commits a transaction.
            if (isValidPresupuesto(presupuesto))
            {
                writePresupuestoObraInternal(presupuesto);
                
            }
            else
            {
                throw (new OrathorException());
            }
        }

        /// <summary>
        /// Saves every budget of an obra. Each budget is first stamped with the obra code, and its
        /// cost and certification flags are recomputed from the obra's keys.
        /// </summary>
        public void writePresupuestosBCtlObra(ObraBCtl obra)
        {
            try
            {
                // Running counts of the budgets flagged so far for cost control and for
                // certification. They are never reset, so once one exceeds 1 the duplicate error
                // is added again on every later iteration.
                int indiceCosto = 0, indiceCertificacion = 0;
                foreach (PresupuestoBCtl presupuesto in obra.PresupuestosBCtl)
                {
                    presupuesto.ObrCod = obra.Codigo;
                    if (!string.IsNullOrEmpty(obra.ControlCostoKey))
                    {
                        // The flag is true only for a budget whose TPreCod equals the obra's key.
                        // When the key is null or empty, the flag keeps its current value and is
                        // not counted. Example: TPreCod values A, B, A with ControlCostoKey A give
                        // counts 1, 1, 2, so the error is first added while processing the third
                        // budget.
                        presupuesto.ObrTPreCos = presupuesto.TPreCod.Equals(obra.ControlCostoKey);
                        indiceCosto = !presupuesto.ObrTPreCos ? indiceCosto : indiceCosto + 1;
                    }
                    if (!string.IsNullOrEmpty(obra.CertificacionKey))
                    {
                        presupuesto.ObrTPreCer = presupuesto.TPreCod.Equals(obra.CertificacionKey);
                        indiceCertificacion = !presupuesto.ObrTPreCer ? indiceCertificacion : indiceCertificacion + 1;
                    }
                    // A duplicate is reported on the obra through AddExternalError but does not
                    // stop the loop; the current budget and any after it are still written.
                    if (indiceCosto > 1)
                    {
                        obra.AddExternalError("", "Hay mas de un presupuesto marcado a costos.");
                    }
                    if (indiceCertificacion > 1)
                    {
                        obra.AddExternalError("", "Hay mas de un presupuesto marcado a certificación");
                    }
                    this.writePresupuestoBCtl(presupuesto);
                }                
            }
            catch (PersistenceException pe)
            {
                // Both catch branches roll back through the shared controller instance and rethrow
                // as OrathorException, although this method begins no transaction itself.
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Actualiza un proyecto-presupuesto en la base de datos
        /// </summary>
        /// <param name="presupuesto"></param>
        public void updatePresupuestoBCtl(PresupuestoBCtl presupuesto)
        {
            // An invalid budget skips the whole try block and raises an OrathorException with no
            // message.
            if (isValidPresupuesto(presupuesto))
            {
                try
                {
                    // A code holding exactly one space is saved as an empty string, matching the
                    // normalization objectDataBaseToObjectBCtl applies when reading.
                    if (presupuesto.FinIvaCod == " ")
                    {
                        presupuesto.FinIvaCod = string.Empty;
                    }
                    if (presupuesto.ObrMonPC == " ")
                    {
                        presupuesto.ObrMonPC = string.Empty;
                    }

                    // The update runs in its own transaction. The state is set to Stored only
                    // after the commit succeeds, so a failed update leaves the object's
                    // persistence state unchanged.
                    this.getInstance().beginTransaction();

                    //Transaccion                    
                    updatePresupuestoObraInternal(presupuesto);
                    //Fin Transaccion

                    this.getInstance().commitTransaction();

                    presupuesto.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    // Any failure rolls back and is rethrown as OrathorException, carrying the
                    // original message and keeping the original exception as inner exception.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else {
                throw (new OrathorException());
            }
        }
        
        /// <summary>
        /// Borra de la base de datos el proyeto-presupuesto recibido como parametro
        /// </summary>
        /// <param name="presupuesto"></param>
        public void deletePresupuestoBCtl(Presupuesto presupuesto)
        {
            try
            {
                // The whole delete runs in one transaction. Every guard check comes before the
                // first row is removed, so a blocked delete removes nothing.
                getInstance().beginTransaction();
                // campos relacionados ObraPres
                MedProduDataBaseContainer mdbc = new MedProduDataBaseContainer(dataBaseAccess);
                // A budget with measurements recorded against its (ObrCod, TPreCod) cannot be
                // deleted. The message is first attached to the budget with AddExternalError so
                // the caller can show it, then an exception stops the delete. Being a plain
                // Exception, it lands in the general catch below and is rethrown wrapped in
                // OrathorException.
                if (mdbc.countMedicionesByObraPresupuesto(presupuesto.ObrCod, presupuesto.TPreCod) > 0)
                {
                    presupuesto.AddExternalError(string.Empty, "El presupuesto tiene avances de proyecto relacionados");
                    throw new Exception("El presupuesto tiene avances de proyecto relacionados");
                }


                CabCertiDataBaseContainer cabCertiDataBaseContainer = new CabCertiDataBaseContainer(dataBaseAccess);
                // Certifications for the same obra and budget type also block the delete. This
                // PersistenceException likewise reaches the general catch and is wrapped.
                if (cabCertiDataBaseContainer.countCertificacionesByObraPresupuesto(presupuesto.ObrCod, presupuesto.TPreCod) > 0)
                {
                    presupuesto.AddExternalError(string.Empty, "El presupuesto tiene certificaciones de proyecto relacionadas");
                    throw new PersistenceException("El presupuesto tiene certificaciones de proyecto relacionadas");
                }

                ImfraDataBaseContainer imfra;
                // Both invoice checks run only for the budget flagged for certification. They
                // count invoices for the whole obra (with the company for issued certification
                // invoices), not for this budget type. Example: deleting a budget without the
                // certification flag skips both checks even if the obra has invoices.
                if (presupuesto.ObrTPreCer)
                {
                    imfra = new ImfraDataBaseContainer(dataBaseAccess);
                    if (imfra.countFacturasCertificacionEmitidasByEmpresaAndObra(presupuesto.Empresa, presupuesto.ObrCod) > 0)
                    {
                        presupuesto.AddExternalError(string.Empty, "El proyecto tiene facturas de certificaciones relacionadas");
                        throw new PersistenceException("El proyecto tiene facturas de certificaciones relacionadas");
                    }
                }

                Imfra1DataBaseContainer imfra1DataBaseContainer;
                if (presupuesto.ObrTPreCer)
                {
                    imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                    if (imfra1DataBaseContainer.countFacturasVentaManualesByObra(presupuesto.ObrCod) > 0)
                    {
                        presupuesto.AddExternalError(string.Empty, "El presupuesto tiene facturas de venta manuales relacionadas");
                        throw new PersistenceException("El presupuesto tiene facturas de venta manuales relacionadas");
                    }
                }

                CosfaolDataBaseContainer cosfaolDataBaseContainer;
                // The cost-imputation and work-part checks likewise run only for the budget
                // flagged for cost control, and they count records per obra.
                if (presupuesto.ObrTPreCos)
                {
                    cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                    if (cosfaolDataBaseContainer.countCostosImputadosFacturaByObra(presupuesto.ObrCod) > 0)
                    {
                        presupuesto.AddExternalError(string.Empty, "El presupuesto tiene imputaciones de costos relacionadas");
                        throw new PersistenceException("El presupuesto tiene imputaciones de costos relacionadas");
                    }
                }

                PartraDataBaseContainer partraDataBaseContainer;
                if (presupuesto.ObrTPreCos)
                {
                    partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                    if (partraDataBaseContainer.countCostosImputadosTrabajoByObra(presupuesto.ObrCod) > 0)
                    {
                        presupuesto.AddExternalError(string.Empty, "El presupuesto tiene partes de trabajo relacionados");
                        throw new PersistenceException("El presupuesto tiene partes de trabajo relacionados");
                    }
                }
                // With no blocking records, rows keyed by (ObrCod, TPreCod) are deleted from each
                // dependent table in this fixed sequence. The final-totals rows go last, and then
                // deletePresupuestoObraInternal removes the budget row itself.
                Pardesc4DataBaseContainer pardesc4DataBasecontainer = new Pardesc4DataBaseContainer(dataBaseAccess);
                pardesc4DataBasecontainer.delete(presupuesto.ObrCod, presupuesto.TPreCod);

                Pardesc3DataBaseContainer pardesc3DataBaseContainer = new Pardesc3DataBaseContainer(dataBaseAccess);
                pardesc3DataBaseContainer.delete(presupuesto.ObrCod, presupuesto.TPreCod);

                ParUnitDataBaseContainer parUnitDataBaseContainer = new ParUnitDataBaseContainer(dataBaseAccess);
                parUnitDataBaseContainer.delete(presupuesto.ObrCod, presupuesto.TPreCod);

                UnidadesDataBaseContainer unidadesDataBaseContainer = new UnidadesDataBaseContainer(dataBaseAccess);
                unidadesDataBaseContainer.delete(presupuesto.ObrCod, presupuesto.TPreCod);

                DescompDataBaseContainer descompDataBaseContainer = new DescompDataBaseContainer(dataBaseAccess);
                descompDataBaseContainer.delete(presupuesto.ObrCod, presupuesto.TPreCod);

                PardescoDataBaseContainer pardescDataBaseContainer = new PardescoDataBaseContainer(dataBaseAccess);
                pardescDataBaseContainer.delete(presupuesto.ObrCod, presupuesto.TPreCod);

                CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
                capituloDataBaseContainer.delete(presupuesto.ObrCod, presupuesto.TPreCod);

                FinalpreDataBaseContainer finalpreDataBaseContainer = new FinalpreDataBaseContainer(dataBaseAccess);
                finalpreDataBaseContainer.deleteByPresupuesto(presupuesto.ObrCod, presupuesto.TPreCod);

                deletePresupuestoObraInternal(presupuesto.ObrCod, presupuesto.TPreCod);

                // Only for the cost-control budget, AcopNece rows are deleted for the whole obra,
                // since this call receives just ObrCod.
                if (presupuesto.ObrTPreCos)
                {
                    AcopNeceDataBase acopNeceDb = new AcopNeceDataBase(dataBaseAccess);
                    acopNeceDb.deleteAcopNece(presupuesto.ObrCod);
                }

                //Fin campos relacionados ObraPres
                getInstance().commitTransaction();
                // The object is marked deleted only after the commit; on any failure it keeps its
                // previous state.
                presupuesto.setDeleted();
            }
            catch (OrathorException oe)
            {
                // An OrathorException is rolled back and rethrown as is. Everything else,
                // including the guard exceptions above, is wrapped in a new OrathorException.
                getInstance().rollbackTransaction();
                throw oe;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Devuelve la cantidad de registros en la base de datos sobre un proyecto que
        /// cumplen con las condiciones pasas por parametros
        /// </summary>
        /// <param name="sObra"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public int countPresupuestosBCtlByFilter(string sObra, string searchText)
        {
            try
            {
                // Counting goes through countByObraAndFilter without opening a transaction; any
                // error is rethrown as OrathorException.
                ObraPresDataBaseContainer obraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
                return obraPresDataBaseContainer.countByObraAndFilter(sObra, searchText);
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
        /// Reports the filtered read through a BusinessReadResult instead of throwing. Success
        /// fills Objects and Count and sets IsSuccess. Failure returns the result built by
        /// BusinessResultHelper from a translated message, the user code, the connection string and
        /// the exception.
        /// </summary>
        public BusinessReadResult<PresupuestoBCtl> processReadPresupuestoBCtlByFilter(string projectId, string searchText)
        {
            BusinessReadResult<PresupuestoBCtl> wbr;
            try
            {
                // Passes -1 for both begin and end, the same values cargarPresupuestosPorDefecto
                // uses when it rereads an obra's budgets.
                BusinessContainer<PresupuestoBCtl> buc = readPresupuestosBCtlByFilterAndPagination(projectId, searchText, -1, -1);
                wbr = new BusinessReadResult<PresupuestoBCtl>();
                // Count is the number of budgets actually read here, not a separate database count
                // such as countPresupuestosBCtlByFilter returns.
                wbr.Count = buc.Count;
                foreach (PresupuestoBCtl presupuesto in buc)
                {
                    wbr.Objects.Add(presupuesto);
                }
                wbr.IsSuccess = true;                
            }
            catch (Exception e)
            {
                wbr = BusinessResultHelper<PresupuestoBCtl>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los presupuestos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return wbr;
        }

        /// <summary>
        /// Devuelve un container de presupuestos NO POR DEFECTO de la base de datos sobre un proyecto 
        /// que cumplen con las condiciones pasas por parametros
        /// </summary>
        /// <param name="obra"></param>
        /// <param name="searchText"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public BusinessContainer<PresupuestoBCtl> readPresupuestosBCtlByFilterAndPagination(String obra, String searchText, int begin, int end)
        {
            // Each row is mapped through objectDataBaseToObjectBCtl, which marks it Stored and
            // turns single-space codes into empty strings.
            BusinessContainer<PresupuestoBCtl> presupuestosBCtl = new BusinessContainer<PresupuestoBCtl>();

            try
            {
                ObraPresDataBaseContainer obraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
                // This call loads the rows into the container, which is then walked with its
                // non-generic enumerator, so each Current is cast back to ObraPresDataBase.
                obraPresDataBaseContainer.readByObraAndFilterPagination(obra, searchText, begin, end);
                IEnumerator enumerator = obraPresDataBaseContainer.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    presupuestosBCtl.Add(objectDataBaseToObjectBCtl((ObraPresDataBase)enumerator.Current));
                }

                return presupuestosBCtl;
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
        /// Reads every budget of one obra. The declared element type is Presupuesto, but each
        /// element is built as a PresupuestoBCtl by objectDataBaseToObjectBCtl.
        /// </summary>
        public BusinessContainer<Presupuesto> readPresupuestosByObra(string codObra)
        {
            try
            {
                ObraPresDataBaseContainer obraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
                obraPresDataBaseContainer.readByObra(codObra);

                BusinessContainer<Presupuesto> bcPresupuesto = new BusinessContainer<Presupuesto>();
                IEnumerator enumerator = obraPresDataBaseContainer.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    bcPresupuesto.Add(objectDataBaseToObjectBCtl((ObraPresDataBase)enumerator.Current));
                }
                return bcPresupuesto;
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
        /// For the given obra, creates one budget for each type returned by readPorDefecto, then
        /// returns the obra's budgets read back from the database. crearPresupuestosPorDefecto
        /// repeats the creation steps without the final read.
        /// </summary>
        public BusinessContainer<PresupuestoBCtl> cargarPresupuestosPorDefecto(string obrcod)
        {
            try
            {
                // The obra row is read only to find its company. The company's MonedaLegal becomes
                // both EmMonCod and ObrMonPC of each new budget.
                ObrasDataBase dbo = new ObrasDataBase(dataBaseAccess);
                dbo.setOBRCOD(obrcod);
                dbo.read();
                EmpresaBCtl emp = getInstance().readEmpresaBCtl(dbo.getObrEmp()); 
                TipoPresDataBaseContainer tpdb = new TipoPresDataBaseContainer(dataBaseAccess);
                tpdb.readPorDefecto(); 
                PresupuestoBCtl presupuesto = null;
                foreach (TipoPresDataBase tp in tpdb)
                {
                    presupuesto = new PresupuestoBCtl();
                    presupuesto.ObrCod = obrcod;
                    presupuesto.TPreCod = tp.getTPreCod();
                    presupuesto.TPreDes = tp.getTPreDes();
                    presupuesto.EmMonCod = emp.MonedaLegal;
                    presupuesto.ObrMonPC = presupuesto.EmMonCod;
                    // New default budgets are flagged neither for certification nor for costs.
                    // Quantities get 3 decimals; the certification, cost and both price fields get
                    // 2.
                    presupuesto.ObrTPreCer = false;
                    presupuesto.ObrTPreCos = false;
                    presupuesto.ObrCanDec = 3;
                    presupuesto.ObrCerDec = 2;
                    presupuesto.ObrCosDec = 2;
                    presupuesto.ObrPCosDe = 2;
                    presupuesto.ObrPVenDe = 2;
                    // Each write is validated by writePresupuestoBCtl. An invalid budget throws,
                    // which ends the loop, and the exception is rethrown wrapped in
                    // OrathorException.
                    this.writePresupuestoBCtl(presupuesto);
                }
                // Rereads with an empty search text, so the returned container is built from
                // database rows rather than from the objects just created.
                return readPresupuestosBCtlByFilterAndPagination(obrcod, string.Empty, -1, -1);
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
        /// Performs the same creation steps as cargarPresupuestosPorDefecto but returns nothing. A
        /// change to the defaults has to be made in both methods for them to stay alike.
        /// </summary>
        public void crearPresupuestosPorDefecto(string obrcod) 
        {
            try
            {
                ObrasDataBase dbo = new ObrasDataBase(dataBaseAccess);
                dbo.setOBRCOD(obrcod);
                dbo.read();
                EmpresaBCtl emp = getInstance().readEmpresaBCtl(dbo.getObrEmp()); 
                TipoPresDataBaseContainer tpdb = new TipoPresDataBaseContainer(dataBaseAccess);
                tpdb.readPorDefecto(); 
                PresupuestoBCtl presupuesto = null;
                foreach (TipoPresDataBase tp in tpdb)
                {
                    presupuesto = new PresupuestoBCtl();
                    presupuesto.ObrCod = obrcod;
                    presupuesto.TPreCod = tp.getTPreCod();
                    presupuesto.TPreDes = tp.getTPreDes();
                    presupuesto.EmMonCod = emp.MonedaLegal;
                    presupuesto.ObrMonPC = presupuesto.EmMonCod;
                    presupuesto.ObrTPreCer = false;
                    presupuesto.ObrTPreCos = false;
                    presupuesto.ObrCanDec = 3;
                    presupuesto.ObrCerDec = 2;
                    presupuesto.ObrCosDec = 2;
                    presupuesto.ObrPCosDe = 2;
                    presupuesto.ObrPVenDe = 2;
                    this.writePresupuestoBCtl(presupuesto);
                }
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


        #endregion



        #region Logica Capitulo
        
        /// <summary>
        /// Crea una nueva instancia de Capitulo
        /// </summary>
        /// <returns></returns>
        public Capitulo createCapitulo()
        {
            // Returns a new Capitulo from its parameterless constructor; nothing is read or
            // written.
            return new Capitulo();
        }

        /// <summary>
        /// Indica si el <capitulo,presupuesto,proyecto>> pasado existe en la base de datos 
        /// </summary>
        /// <param name="capitulo"></param>
        /// <returns></returns>
        public bool existsCapitulo(string obrCod, string tPreCod, string capCod)
        {
            try
            {
                // Existence is checked by the three-part key of obra, budget type and chapter
                // code.
                CapituloDataBase capituloDataBase = new CapituloDataBase(dataBaseAccess);
                capituloDataBase.setObrCod(obrCod);
                capituloDataBase.setTPreCod(tPreCod);
                capituloDataBase.setCapCod(capCod);

                return capituloDataBase.exists();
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
        /// Lee un capitulo de la base de datos.
        /// </summary>
        /// <param name="capitulo"></param>
        public Capitulo readCapitulo(string obrCod, string tPreCod, string capCod)
        {
            try
            {
                // A blank budget type is replaced by the TPreCod of the budget that readObraPres
                // returns for the obra; if that returns null, the blank code is used as is. A null
                // tPreCod makes Trim throw, and that error is rethrown wrapped in
                // OrathorException.
                if (tPreCod.Trim().Equals(string.Empty))
                {
                    Presupuesto presu = getInstance().readObraPres(obrCod);
                    if (presu != null)
                        tPreCod = presu.TPreCod;
                }
                CapituloDataBase capituloDataBase = new CapituloDataBase(dataBaseAccess);
                capituloDataBase.setObrCod(obrCod);
                capituloDataBase.setTPreCod(tPreCod);
                capituloDataBase.setCapCod(capCod);
                // A chapter that is not found returns null rather than throwing.
                if (!capituloDataBase.read())
                {
                    return null;
                }
                Capitulo capitulo = objectDataBaseToObject(capituloDataBase);

                return capitulo;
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
        /// Verifica la validez de un objeto capitulo.
        /// </summary>
        /// <param name="capitulo"></param>
        public bool isValidCapitulo(Capitulo capitulo)
        {
            // Validation is delegated entirely to the chapter's own IsValid.
            return capitulo.IsValid();
        }

        /// <summary>
        /// Actualiza un capitulo en la base de datos.
        /// </summary>
        /// <param name="capitulo"></param>
        public void updateCapitulo(Capitulo capitulo)
        {
            // Validates first, then updates inside one transaction and sets Stored only after the
            // commit. Errors are rolled back and wrapped; an invalid chapter throws an
            // OrathorException with no message.
            if (isValidCapitulo(capitulo))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    CapituloDataBase capituloDataBase = objectToObjectDataBase(capitulo);
                    capituloDataBase.update();
                    this.getInstance().commitTransaction();
                    capitulo.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else 
            {
                throw (new OrathorException());
            }
        }

        /// <summary>
        /// Escribe un capitulo en la base de datos
        /// </summary>
        /// <param name="capitulo"></param>
        public void writeCapitulo(Capitulo capitulo)
        {
            // Inserts a new chapter row. Apart from calling write instead of update, it follows
            // updateCapitulo step for step.
            if (isValidCapitulo(capitulo))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    CapituloDataBase capituloDataBase = objectToObjectDataBase(capitulo);
                    capituloDataBase.write();

                    this.getInstance().commitTransaction();
                    capitulo.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else {
                throw (new OrathorException());
            }
        }

        /// <summary>
        /// Borra un capitulo de la base de datos
        /// </summary>
        /// <param name="capitulo"></param>
        public void deleteCapitulo(Capitulo capitulo)
        {
            try
            {
                // deleteCapituloInternal calls deleteCapitulo for each subchapter. Each nested
                // level therefore begins and commits through the shared instance while this outer
                // transaction is still open.
                this.getInstance().beginTransaction();
                this.deleteCapituloInternal(capitulo.Obra, capitulo.Presupuesto, capitulo.Codigo);
                capitulo.setDeleted();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                this.getInstance().rollbackTransaction();
                throw oe;
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes a chapter from the bottom up: first its subchapters (depth-first through
        /// deleteCapitulo), then its descompuestos, and last the chapter row. Example: for chapter
        /// 01 with subchapter 01.01, the descompuestos of 01.01 and then its row go first, followed
        /// by the descompuestos of 01 and then its row.
        /// </summary>
        public void deleteCapituloInternal(string sObrCod, string sTPreCod,string sCapCod)
        {
            BusinessContainer<Capitulo> bcsubCapitulo = readSubCapitulos(sObrCod, sTPreCod, sCapCod);
            foreach (Capitulo subCap in bcsubCapitulo)
            {
                deleteCapitulo(subCap);
            }
                    
            BusinessContainer<Descompuesto> listaDescompuestoBCtl = readDescompuestosDeCapitulo(sObrCod, sTPreCod, sCapCod);
            foreach (Descompuesto descompuesto in listaDescompuestoBCtl)
            {
                deleteDescompuesto(descompuesto);
            }
            // The chapter row is deleted last, by its three-part key, after its subchapters and
            // descompuestos have been processed.
            CapituloDataBase capituloDataBase = new CapituloDataBase(dataBaseAccess);
            capituloDataBase.setObrCod(sObrCod);
            capituloDataBase.setTPreCod(sTPreCod);
            capituloDataBase.setCapCod(sCapCod);
            capituloDataBase.delete();

        }
        #endregion



    }
}
