/*
 * Exposes web-subscription, administrative-task, workflow design, workflow instance, assigned-task
 * and tracking operations on the core facade by forwarding each call to a dedicated controller.
 * Each controller comes from a get...Controller method that looks it up by a fixed string key in
 * the controllersInstances map. On the first request only, that method builds the controller from
 * the facade's dataBaseAccess and commonAttributes and stores it, so later calls on the same
 * facade reuse one controller per key. The forwarding methods add no logic: arguments, return
 * values and exceptions pass straight through, so null, empty or unknown keys get whatever
 * handling the controller gives them. Several entity groups share one controller, such as
 * subscription history, payments and invoice nodes, which all go through the subscriptions
 * controller.
 */
using System;
using System.Data;
using System.Collections;

using System.Reflection.Emit;


using VelvoRia.Core;
using VelvoRia.Persistence.Access;

using VelvoRia.Core.WebVentas;
using VelvoRia.Core.Util.Workflow;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.WorkFlow.Designer;
using VelvoRia.Core.WorkFlow.Instances;
using VelvoRia.Core.WorkFlow.Tracking;
using VelvoRia.Core.Workflow.Tareas;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region WebRegistro

        /// <summary>
        /// Hands the registration to the web-registration controller. The method returns nothing,
        /// so callers see the outcome only through that controller's side effects or an exception
        /// it throws.
        /// </summary>
        public void integrarConCRMNuevoRegistro2(WebRegistro webRegistro)
        {
            getWebRegistroController().integrarConCRMNuevoRegistro2(webRegistro);
        }

        #endregion

        #region WebSuscripciones

        /// <summary>
        /// Lazily creates and caches the subscriptions controller under the key
        /// "WebSuscripcionesController". The first call builds it, and each later call on this
        /// facade gets that same object back. The key string appears three times, in the lookup,
        /// the cast and the Add. If they stopped matching, a new controller would be built on every
        /// call, or the cast would meet some other entry.
        /// </summary>
        public VelvoRia.Core.WebVentas.WebSuscripcionesController getWebSuscripcionesController()
        {
            if (controllersInstances.Contains("WebSuscripcionesController"))
            {
                // The cast expects the entry under this key to have been stored by the else
                // branch. A value of another type under the same key would make this line throw
                // InvalidCastException.
                return (WebSuscripcionesController)controllersInstances["WebSuscripcionesController"];
            }
            else
            {
                // The new controller is given the facade's dataBaseAccess and commonAttributes, so
                // it works with whatever those fields hold when the controller is first requested.
                VelvoRia.Core.WebVentas.WebSuscripcionesController proxy = new VelvoRia.Core.WebVentas.WebSuscripcionesController(dataBaseAccess, commonAttributes);
                // Storing the controller before returning it makes the next call take the cached
                // branch above instead of building a second instance.
                controllersInstances.Add("WebSuscripcionesController", proxy);
                return proxy;
            }
        }

        public WebSuscripciones createWebSuscripciones()
        {
            return getWebSuscripcionesController().createWebSuscripciones();
        }

        /// <summary>
        /// Subscriptions are identified by the pair regId and susId. The same pair, in the same
        /// order, is used by the read, delete and cancel methods below.
        /// </summary>
        public bool existsWebSuscripciones(long regId, long susId)
        {
            return getWebSuscripcionesController().existsWebSuscripciones(regId, susId);
        }

        public WebSuscripciones readWebSuscripciones(long regId, long susId)
        {
            return getWebSuscripcionesController().readWebSuscripciones(regId, susId);
        }

        public WebSuscripciones readWebSuscripcionesCab(long regId, long susId)
        {
            return getWebSuscripcionesController().readWebSuscripcionesCab(regId, susId);
        }

        /// <summary>
        /// Finds a subscription by the two PayPal-side identifiers instead of by regId and susId.
        /// Both strings are forwarded unchanged.
        /// </summary>
        public WebSuscripciones readWebSuscripcionByPaypalSubscr(string subscrId, string payerId)
        {
            return getWebSuscripcionesController().readWebSuscripcionByPaypalSubscr(subscrId, payerId);
        }

        public void updateWebSuscripciones(WebSuscripciones webSuscripciones)
        {
            getWebSuscripcionesController().updateWebSuscripciones(webSuscripciones);
        }

        /// <summary>
        /// Declared internal, so only code in this assembly can reach the controller's internal
        /// update. Outside callers go through the public updateWebSuscripciones above.
        /// </summary>
        internal void updateWebSuscripcionesInternal(WebSuscripciones webSuscripciones)
        {
            getWebSuscripcionesController().updateWebSuscripcionesInternal(webSuscripciones);
        }
        
        public void writeWebSuscripciones(WebSuscripciones webSuscripciones)
        {
            getWebSuscripcionesController().writeWebSuscripciones(webSuscripciones);
        }

        /// <summary>
        /// Same split as the update pair: this internal method reaches the controller's internal
        /// write, while the public writeWebSuscripciones serves other callers.
        /// </summary>
        internal void writeWebSuscripcionesInternal(WebSuscripciones webSuscripciones)
        {
            getWebSuscripcionesController().writeWebSuscripcionesInternal(webSuscripciones);
        }
        
        /// <summary>
        /// The first of two delete overloads. This one removes by the regId and susId pair, and the
        /// next one by entity. Each forwards to the controller overload with the same parameter
        /// list.
        /// </summary>
        public  void deleteWebSuscripciones(long regId, long susId)
        {
            getWebSuscripcionesController().deleteWebSuscripciones(regId, susId);
        }
        
        public void deleteWebSuscripciones(WebSuscripciones webSuscripciones)
        {
            getWebSuscripcionesController().deleteWebSuscripciones(webSuscripciones);
        }

        public void cancelarProcesoSuscripcion(long regId, long susId)
        {
            getWebSuscripcionesController().cancelarProcesoSuscripcion(regId, susId);
        }
        
        /// <summary>
        /// bUpdate is passed through untouched. The LockingResult comes straight from the
        /// controller, so the caller decides what to do with it.
        /// </summary>
        public LockingResult lockWebSuscripciones(WebSuscripciones webSuscripciones, bool bUpdate)
        {
            return getWebSuscripcionesController().lockWebSuscripciones(webSuscripciones, bUpdate);
        }

        /// <summary>
        /// Takes the registration id as an encrypted string, not as the long used by the key-based
        /// methods. The string is forwarded as received, together with the search text and the row
        /// count.
        /// </summary>
        public BusinessContainer<WebSuscripciones> readWebSuscripcionesByRegId(string encryptedRegId, string searchText, int rows)
        {
            return getWebSuscripcionesController().readWebSuscripcionesByRegId(encryptedRegId, searchText, rows);
        }
        
        public BusinessContainer<WebSuscripciones> readWebSuscripciones(string searchText, int rows)
        {
            return getWebSuscripcionesController().readWebSuscripciones(searchText, rows);
        }

        /// <summary>
        /// Returns the jagged string array exactly as the controller builds it. This method sets no
        /// row or column layout.
        /// </summary>
        public string[][] readInfoWebSuscripcionesUsuario(long regID)
        {
            return getWebSuscripcionesController().readInfoWebSuscripcionesUsuario(regID);
        }

        /// <summary>
        /// All thirteen arguments are forwarded positionally, in declaration order. Several
        /// neighbours share a type: ivaPorcentaje, ivaImporte and importeTotal are decimals, and
        /// ahorroAnual and regGratuitoPrevio are bools. A swapped pair would therefore still
        /// compile, so when a parameter is added or reordered, the call below must change in step.
        /// </summary>
        public string[] iniciarSuscripcionEnPaypal(string suscrKey, string idFiscal, string codPromocion,
            string codPais, decimal ivaPorcentaje, decimal ivaImporte, SusProductoEdicion susProductoEdicion,
            string codMoneda, long cantidadUsuarios, decimal importeTotal, bool ahorroAnual, string idioma,
            bool regGratuitoPrevio)
        {
            return getWebSuscripcionesController().iniciarSuscripcionEnPaypal(suscrKey, idFiscal, codPromocion,
                                                 codPais, ivaPorcentaje, ivaImporte, susProductoEdicion, codMoneda,
                                                 cantidadUsuarios, importeTotal, ahorroAnual, idioma, regGratuitoPrevio);
        }

        /// <summary>
        /// Compared with iniciarSuscripcionEnPaypal, this takes nombre and email and has no
        /// regGratuitoPrevio. The fourteen arguments pass through positionally, and the first six
        /// are all strings, so any change to their order must be mirrored in the call.
        /// </summary>
        public string[] modificarSuscripcionEnPaypal(string suscrKey, string nombre, string email, string idFiscal, string codPromocion,
            string codPais, decimal ivaPorcentaje, decimal ivaImporte, SusProductoEdicion susProductoEdicion,
            string codMoneda, long cantidadUsuarios, decimal importeTotal, bool ahorroAnual, string idioma)
        {
            return getWebSuscripcionesController().modificarSuscripcionEnPaypal(suscrKey, nombre, email, idFiscal, codPromocion,
                                                 codPais, ivaPorcentaje, ivaImporte, susProductoEdicion, codMoneda,
                                                 cantidadUsuarios, importeTotal, ahorroAnual, idioma);
        }

        /// <summary>
        /// cantidad (a long) and periodo (a string) are forwarded as received, along with the
        /// agreement description, the two keys, the currency and the total.
        /// </summary>
        public string[] startPaypalBillingAgreement(string billAgreementDescription, string suscrKey, string productoEdicionKey,
            string codMoneda, decimal importeTotal, long cantidad, string periodo)
        {
            return getWebSuscripcionesController().startPaypalBillingAgreement(billAgreementDescription, suscrKey, productoEdicionKey,
                                                 codMoneda, importeTotal, cantidad, periodo);
        }

        #endregion

        #region WebSuscripcionesHistorico

        /// <summary>
        /// History records have no controller of their own. They are created through the cached
        /// subscriptions controller.
        /// </summary>
        public WebSuscripcionesHistorico createWebSuscripcionesHistorico()
        {
            return getWebSuscripcionesController().createWebSuscripcionesHistorico();
        }

        #endregion

        #region WebSuscripcionesPagos

        /// <summary>
        /// Payment records are also created by the subscriptions controller, which shares its
        /// single cached instance with every other subscription operation.
        /// </summary>
        public WebSuscripcionesPagos createWebSuscripcionesPagos()
        {
            return getWebSuscripcionesController().createWebSuscripcionesPagos();
        }

        #endregion

        #region View NodoWebSuscripcionFactura

        /// <summary>
        /// The invoice view is read through the subscriptions controller, using the same encrypted
        /// registration id form as readWebSuscripcionesByRegId.
        /// </summary>
        public BusinessContainer<NodoWebSuscripcionFactura> readNodoWebSuscripcionFacturaByRegId(string encryptedRegId)
        {
            return getWebSuscripcionesController().readNodoWebSuscripcionFacturaByRegId(encryptedRegId);
        }

        #endregion

        #region FicheroTareasAdmin

        /// <summary>
        /// Uses the same lazy-cache pattern, keyed by "FicheroTareasAdminController". Because the
        /// getter is public, callers outside the facade can take the cached controller directly and
        /// bypass the forwarding methods.
        /// </summary>
        public VelvoRia.Core.Workflow.Tareas.FicheroTareasAdminController getFicheroTareasAdminController()
        {
            if (controllersInstances.Contains("FicheroTareasAdminController"))
            {
                return (VelvoRia.Core.Workflow.Tareas.FicheroTareasAdminController)controllersInstances["FicheroTareasAdminController"];
            }
            else
            {
                VelvoRia.Core.Workflow.Tareas.FicheroTareasAdminController proxy = new VelvoRia.Core.Workflow.Tareas.FicheroTareasAdminController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("FicheroTareasAdminController", proxy);
                return proxy;
            }
        }


        public VelvoRia.Core.Workflow.Tareas.FicheroTareasAdmin createFicheroTareasAdmin()
        {
            return getFicheroTareasAdminController().createFicheroTareasAdmin();
        }

        /// <summary>
        /// Entries are addressed by the triple codigo, codigoTarea and nroItem. The read and delete
        /// methods below use the same triple in the same order.
        /// </summary>
        public bool existsFicheroTareasAdmin(string codigo, string codigoTarea, int nroItem)
        {
            return getFicheroTareasAdminController().existsFicheroTareasAdmin(codigo, codigoTarea, nroItem);
        }

        public VelvoRia.Core.Workflow.Tareas.FicheroTareasAdmin readFicheroTareasAdmin(string codigo, string codigoTarea, int nroItem)
        {
            return getFicheroTareasAdminController().readFicheroTareasAdmin(codigo, codigoTarea, nroItem);
        }

        public void updateFicheroTareasAdmin(VelvoRia.Core.Workflow.Tareas.FicheroTareasAdmin ficheroTareasAdmin)
        {
            getFicheroTareasAdminController().updateFicheroTareasAdmin(ficheroTareasAdmin);
        }

        public void writeFicheroTareasAdmin(VelvoRia.Core.Workflow.Tareas.FicheroTareasAdmin ficheroTareasAdmin)
        {
            getFicheroTareasAdminController().writeFicheroTareasAdmin(ficheroTareasAdmin);
        }

        public void deleteFicheroTareasAdmin(string codigo, string codigoTarea, int nroItem)
        {
            getFicheroTareasAdminController().deleteFicheroTareasAdmin(codigo, codigoTarea, nroItem);
        }

        public void deleteFicheroTareasAdmin(VelvoRia.Core.Workflow.Tareas.FicheroTareasAdmin ficheroTareasAdmin)
        {
            getFicheroTareasAdminController().deleteFicheroTareasAdmin(ficheroTareasAdmin);
        }

        public LockingResult lockFicheroTareasAdmin(VelvoRia.Core.Workflow.Tareas.FicheroTareasAdmin ficheroTareasAdmin, bool bUpdate)
        {
            return getFicheroTareasAdminController().lockFicheroTareasAdmin(ficheroTareasAdmin, bUpdate);
        }


        /// <summary>
        /// Overloads the keyed read by parameter list alone. Passing a string and an int selects
        /// this search form, which returns a container instead of a single entity.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Workflow.Tareas.FicheroTareasAdmin> readFicheroTareasAdmin(string searchText, int rows)
        {
            return getFicheroTareasAdminController().readFicheroTareasAdmin(searchText, rows);
        }
        
        public BusinessContainer<VelvoRia.Core.Workflow.Tareas.FicheroTareasAdmin> readFicheroTareasAdminInstance(string sInstance)
        {
            return getFicheroTareasAdminController().readFicheroTareasAdminInstance(sInstance);
        }



        /// <summary>
        /// Returns the keys as a jagged string array built by the controller.
        /// </summary>
        public string[][] getKeysFicheroTareasAdmin()
        {
            return getFicheroTareasAdminController().getKeysFicheroTareasAdmin();
        }


        #endregion

        #region Tarea Administrativa

        /// <summary>
        /// Cached under "TareasAdministrativasController". Only this method's lookup, cast and Add
        /// use that key.
        /// </summary>
        public VelvoRia.Core.Workflow.Tareas.TareasAdministrativasController getTareasAdministrativasController()
        {
            if (controllersInstances.Contains("TareasAdministrativasController"))
            {
                return (VelvoRia.Core.Workflow.Tareas.TareasAdministrativasController)controllersInstances["TareasAdministrativasController"];
            }
            else
            {
                VelvoRia.Core.Workflow.Tareas.TareasAdministrativasController proxy = new VelvoRia.Core.Workflow.Tareas.TareasAdministrativasController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("TareasAdministrativasController", proxy);
                return proxy;
            }
        }


        public VelvoRia.Core.Workflow.Tareas.TareasAdministrativas createTareasAdministrativas()
        {
            return getTareasAdministrativasController().createTareasAdministrativas();
        }

        /// <summary>
        /// Administrative tasks are keyed by a single codigo string, which is shared by the read
        /// and delete methods below.
        /// </summary>
        public bool existsTareasAdministrativas(string codigo)
        {
            return getTareasAdministrativasController().existsTareasAdministrativas(codigo);
        }

        public VelvoRia.Core.Workflow.Tareas.TareasAdministrativas readTareasAdministrativas(string codigo)
        {
            return getTareasAdministrativasController().readTareasAdministrativas(codigo);
        }

        /// <summary>
        /// Finds the administrative task from a workflow code and a task number, not from its
        /// codigo. This gives workflow-side code a way to reach the task without knowing its key.
        /// </summary>
        public VelvoRia.Core.Workflow.Tareas.TareasAdministrativas readTareaAdministrativaByActivity(string workflow, int nroTarea)
        {
            return getTareasAdministrativasController().readTareaAdministrativaByActivity(workflow, nroTarea);
        }
        

        /// <summary>
        /// Takes the same searchText and rows as readTareasAdministrativas(string, int) further
        /// down. The result, however, is a jagged string array instead of a business container.
        /// </summary>
        public string[][] getTareasAdministrativasByDesc(string searchText, int rows)
        {
            return getTareasAdministrativasController().getTareasAdministrativasByDesc(searchText, rows);
        }

        public void updateTareasAdministrativas(VelvoRia.Core.Workflow.Tareas.TareasAdministrativas tareasAdministrativas)
        {
            getTareasAdministrativasController().updateTareasAdministrativas(tareasAdministrativas);
        }

        public void writeTareasAdministrativas(VelvoRia.Core.Workflow.Tareas.TareasAdministrativas tareasAdministrativas)
        {
            getTareasAdministrativasController().writeTareasAdministrativas(tareasAdministrativas);
        }

        public void deleteTareasAdministrativas(string codigo)
        {
            getTareasAdministrativasController().deleteTareasAdministrativas(codigo);
        }

        public void deleteTareasAdministrativas(VelvoRia.Core.Workflow.Tareas.TareasAdministrativas tareasAdministrativas)
        {
            getTareasAdministrativasController().deleteTareasAdministrativas(tareasAdministrativas);
        }

        public LockingResult lockTareasAdministrativas(VelvoRia.Core.Workflow.Tareas.TareasAdministrativas tareasAdministrativas, bool bUpdate)
        {
            return getTareasAdministrativasController().lockTareasAdministrativas(tareasAdministrativas, bUpdate);
        }


        /// <summary>
        /// With a string and an int this overload is chosen over the single-string keyed read, and
        /// it returns a container of matches.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Workflow.Tareas.TareasAdministrativas> readTareasAdministrativas(string searchText, int rows)
        {
            return getTareasAdministrativasController().readTareasAdministrativas(searchText, rows);
        }



        public string[][] getKeysTareasAdministrativas()
        {
            return getTareasAdministrativasController().getKeysTareasAdministrativas();
        }


        #endregion

        #region TareasAdminLin

        /// <summary>
        /// Lazily builds and caches the line controller under "TareasAdminLinController". The
        /// controller type comes from VelvoRia.Core.Util.Workflow, not from the Tareas namespace of
        /// the entities it handles.
        /// </summary>
        public VelvoRia.Core.Util.Workflow.TareasAdminLinController getTareasAdminLinController()
        {
            if (controllersInstances.Contains("TareasAdminLinController"))
            {
                return (VelvoRia.Core.Util.Workflow.TareasAdminLinController)controllersInstances["TareasAdminLinController"];
            }
            else
            {
                VelvoRia.Core.Util.Workflow.TareasAdminLinController proxy = new VelvoRia.Core.Util.Workflow.TareasAdminLinController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("TareasAdminLinController", proxy);
                return proxy;
            }
        }


        public VelvoRia.Core.Workflow.Tareas.TareasAdminLin createTareasAdminLin()
        {
            return getTareasAdminLinController().createTareasAdminLin();
        }

        /// <summary>
        /// Lines are keyed by the integer id together with codigoTareaAdmin, with the int first.
        /// The read and delete methods keep that order.
        /// </summary>
        public bool existsTareasAdminLin(int id, string codigoTareaAdmin)
        {
            return getTareasAdminLinController().existsTareasAdminLin(id, codigoTareaAdmin);
        }

        public VelvoRia.Core.Workflow.Tareas.TareasAdminLin readTareasAdminLin(int id, string codigoTareaAdmin)
        {
            return getTareasAdminLinController().readTareasAdminLin(id, codigoTareaAdmin);
        }

        public void updateTareasAdminLin(VelvoRia.Core.Workflow.Tareas.TareasAdminLin tareasAdminLin)
        {
            getTareasAdminLinController().updateTareasAdminLin(tareasAdminLin);
        }

        public void writeTareasAdminLin(VelvoRia.Core.Workflow.Tareas.TareasAdminLin tareasAdminLin)
        {
            getTareasAdminLinController().writeTareasAdminLin(tareasAdminLin);
        }

        public void deleteTareasAdminLin(int id, string codigoTareaAdmin)
        {
            getTareasAdminLinController().deleteTareasAdminLin(id, codigoTareaAdmin);
        }

        public void deleteTareasAdminLin(VelvoRia.Core.Workflow.Tareas.TareasAdminLin tareasAdminLin)
        {
            getTareasAdminLinController().deleteTareasAdminLin(tareasAdminLin);
        }

        public LockingResult lockTareasAdminLin(VelvoRia.Core.Workflow.Tareas.TareasAdminLin tareasAdminLin, bool bUpdate)
        {
            return getTareasAdminLinController().lockTareasAdminLin(tareasAdminLin, bUpdate);
        }


        public BusinessContainer<VelvoRia.Core.Workflow.Tareas.TareasAdminLin> readTareasAdminLin(string searchText, int rows)
        {
            return getTareasAdminLinController().readTareasAdminLin(searchText, rows);
        }



        public string[][] getKeysTareasAdminLin()
        {
            return getTareasAdminLinController().getKeysTareasAdminLin();
        }


        #endregion

        #region Workflow

        /// <summary>
        /// Private, like getWorkflowInstanceController and unlike the other six getters here. As a
        /// result, designer, custom-activity, activity-role and structure operations are reachable
        /// only through the forwarding methods below, which all share this one cached controller.
        /// </summary>
        private WfDesignerController getWfDesignerController()
        {
            if (controllersInstances.Contains("WfDesignerController"))
            {
                return (VelvoRia.Core.Util.Workflow.WfDesignerController)controllersInstances["WfDesignerController"];
            }
            else
            {
                VelvoRia.Core.Util.Workflow.WfDesignerController proxy = new VelvoRia.Core.Util.Workflow.WfDesignerController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("WfDesignerController", proxy);
                return proxy;
            }
        }


        public WfDesigner createWfDesigner()
        {
            return getWfDesignerController().createWfDesigner();
        }

        /// <summary>
        /// Workflow designs are keyed by a single code string.
        /// </summary>
        public bool existsWfDesigner(string code)
        {
            return getWfDesignerController().existsWfDesigner(code);
        }

        public WfDesigner readWfDesigner(string code)
        {
            return getWfDesignerController().readWfDesigner(code);
        }

        public void updateWfDesigner(WfDesigner wfDesigner)
        {
            getWfDesignerController().updateWfDesigner(wfDesigner);
        }

        public void writeWfDesigner(WfDesigner wfDesigner)
        {
            getWfDesignerController().writeWfDesigner(wfDesigner);
        }

        public void deleteWfDesigner(string code)
        {
            getWfDesignerController().deleteWfDesigner(code);
        }

        /// <summary>
        /// rolesAsignados is forwarded as given. How it narrows the search is left to the
        /// controller.
        /// </summary>
        public String[][] getWfDesignerByDesc(String searchText, Boolean rolesAsignados, int rows)
        {
            return getWfDesignerController().getWfDesignerByDesc(searchText, rolesAsignados, rows);
        }

        /// <summary>
        /// Returns a WfDesignerContainer rather than the jagged arrays used by the search methods.
        /// </summary>
        public WfDesignerContainer getAllWorkflows()
        {
            return getWfDesignerController().getAllWorkflows();
        }
        #endregion

        #region WorkflowCustomAct

        /// <summary>
        /// Custom activities have no controller of their own. They are built by the designer
        /// controller.
        /// </summary>
        public WorkflowCustomAct createWorkflowCustomAct()
        {
            return getWfDesignerController().createWorkflowCustomAct();
        }



        #endregion

        #region WorkflowCustomActContainer
        /// <summary>
        /// Crea el contenedor de actividades
        /// </summary>
        public WorkflowCustomActContainer createWorkflowCustomActContainer()
        {
            return getWfDesignerController().createWorkflowCustomActContainer();
        }

        /// <summary>
        /// Searches custom activities with the usual searchText and rows pair and returns a jagged
        /// string array.
        /// </summary>
        public String[][] getWorkflowCustomActByDesc(String searchText, int rows)
        {
            return getWfDesignerController().getWorkflowCustomActByDesc(searchText, rows);
        }

        /// <summary>
        /// Obtiene la actividad que se debe ejecutar
        /// </summary>
        public String getActivityToExecute(string workflow, int ordenEjecucion, string activityName)
        {
            return getWfDesignerController().getActivityToExecute(workflow, ordenEjecucion, activityName);
        }

        public string getCustomActivityName(string workflow, int ordenEjecucion)
        {
            return getWfDesignerController().getCustomActivityName(workflow, ordenEjecucion);
        }

        /// <summary>
        /// Takes the same workflow and ordenEjecucion pair as getCustomActivityName. That method
        /// returns only a name, while this one returns the whole WorkflowCustomAct.
        /// </summary>
        public WorkflowCustomAct getCustomActivity(string workflow, int ordenEjecucion)
        {
            return getWfDesignerController().getCustomActivity(workflow, ordenEjecucion);
        }

        #endregion

        #region WorkflowCustomActRol
        /// <summary>
        /// Crea la estructura Actividad/Rol
        /// </summary>
        /// <returns>Actividad con la que se trabaja</returns>
        public WorkflowCustomActRol createWorkflowCustomActRol()
        {
            return getWfDesignerController().createWorkflowCustomActRol();
        }

        /// <summary>
        /// Returns void, so anything loaded reaches the caller only through the wfDesigner argument
        /// or the controller's side effects.
        /// </summary>
        public void loadWorkflowCustomActRolContainer(WfDesigner wfDesigner)
        {
            getWfDesignerController().loadWorkflowCustomActRolContainer(wfDesigner);
        }

        #endregion
        
        #region Estructuras

        /// <summary>
        /// The table-name array is forwarded unchanged, so an empty or null array gets whatever
        /// handling the designer controller gives it.
        /// </summary>
        public DataSet getDataSetFromTableNames(String[] tableNames)
        {
            return getWfDesignerController().getDataSetFromTableNames(tableNames);
        }

        /// <summary>
        /// Runs in the opposite direction to the two DataSet getters beside it: a DataSet and a
        /// path string go in, and nothing comes back.
        /// </summary>
        public void fillTablesFromDataSet(DataSet dataSet, string path)
        {
            getWfDesignerController().fillTablesFromDataSet(dataSet, path);
        }

        /// <summary>
        /// Builds a DataSet from a single workflow code instead of a list of table names.
        /// </summary>
        public DataSet getDataSetFromWfCode(String wfCode)
        {
            return getWfDesignerController().getDataSetFromWfCode(wfCode);
        }
        #endregion

        #region WorkflowInstance

        /// <summary>
        /// Cached under "WorkflowInstanceController". Being private, it is used only by the
        /// instance methods that follow.
        /// </summary>
        private WorkflowInstanceController getWorkflowInstanceController()
        {
            if (controllersInstances.Contains("WorkflowInstanceController"))
            {
                return (VelvoRia.Core.Util.Workflow.WorkflowInstanceController)controllersInstances["WorkflowInstanceController"];
            }
            else
            {
                VelvoRia.Core.Util.Workflow.WorkflowInstanceController proxy = new VelvoRia.Core.Util.Workflow.WorkflowInstanceController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("WorkflowInstanceController", proxy);
                return proxy;
            }
        }

        public WorkflowInstance createWorkflowInstance()
        {
            return getWorkflowInstanceController().createWorkflowInstance();
        }

        public WorkflowInstanceContainer createWorkflowInstanceContainer()
        {
            return getWorkflowInstanceController().createWorkflowInstanceContainer();
        }

        /// <summary>
        /// Workflow instances are keyed by the pair guid and contextId. The read and delete methods
        /// use the same pair.
        /// </summary>
        public bool existsWorkflowInstance(String guid, string contextId)
        {
            return getWorkflowInstanceController().existsWorkflowInstance(guid, contextId);
        }

        public WorkflowInstance readWorkflowInstanceByGuid(String guid, string contextId)
        {
            return getWorkflowInstanceController().readWorkflowInstanceByGuid(guid, contextId);
        }

        public void updateWorkflowInstance(WorkflowInstance WorkflowInstance)
        {
            getWorkflowInstanceController().updateWorkflowInstance(WorkflowInstance);
        }

        public void writeWorkflowInstance(WorkflowInstance WorkflowInstance)
        {
            getWorkflowInstanceController().writeWorkflowInstance(WorkflowInstance);
        }

        public void deleteWorkflowInstance(String guid, string contextId)
        {
            getWorkflowInstanceController().deleteWorkflowInstance(guid, contextId);
        }

        public String[][] getWorkflowInstanceByDesc(String searchText, int rows)
        {
            return getWorkflowInstanceController().getWorkflowInstanceByDesc(searchText, rows);
        }

        /// <summary>
        /// Takes only the guid, with no contextId, unlike the keyed instance methods above.
        /// </summary>
        public String getWorkflowStatusByGuid(String guid)
        {
            return getWorkflowInstanceController().getWorkflowStatusByGuid(guid);
        }

        #endregion

        #region WorkflowTareas

        /// <summary>
        /// Public getter cached under "WorkflowTareasController". Assigned tasks and workflow
        /// comments both go through this one controller.
        /// </summary>
        public WorkflowTareasController getWorkflowTareasController()
        {
            if (controllersInstances.Contains("WorkflowTareasController"))
            {
                return (VelvoRia.Core.Util.Workflow.WorkflowTareasController)controllersInstances["WorkflowTareasController"];
            }
            else
            {
                VelvoRia.Core.Util.Workflow.WorkflowTareasController proxy = new VelvoRia.Core.Util.Workflow.WorkflowTareasController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("WorkflowTareasController", proxy);
                return proxy;
            }
        }

        public TareaAsignada createTareaAsignada()
        {
            return getWorkflowTareasController().createTareaAsignada();
        }

        public TareaAsignadaContainer createTareaAsignadaContainer()
        {
            return getWorkflowTareasController().createTareaAsignadaContainer();
        }

        /// <summary>
        /// Assigned tasks are keyed by the triple workflow, nroTarea and guid, in that order for
        /// exists, read and delete.
        /// </summary>
        public bool existsTareaAsignada(string workflow, int nroTarea, string guid)
        {
            return getWorkflowTareasController().existsTareaAsignada(workflow, nroTarea, guid);
        }

        public TareaAsignada readTareaAsignada(string workflow, int nroTarea, string guid)
        {
            return getWorkflowTareasController().readTareaAsignada(workflow, nroTarea, guid);
        }

        public void updateTareaAsignada(TareaAsignada tareaAsignada)
        {
            getWorkflowTareasController().updateTareaAsignada(tareaAsignada);
        }

        /// <summary>
        /// Kept separate from updateTareaAsignada and forwards to a distinct controller method.
        /// Callers choose which update path the TareaAsignada takes.
        /// </summary>
        public void updateParametrosTareaAsignada(TareaAsignada tareaAsignada)
        {
            getWorkflowTareasController().updateParametrosTareaAsignada(tareaAsignada);
        }
        
        public void writeTareaAsignada(TareaAsignada tareaAsignada)
        {
            getWorkflowTareasController().writeTareaAsignada(tareaAsignada);
        }

        public void deleteTareaAsignada(string workflow, int nroTarea, string guid)
        {
            getWorkflowTareasController().deleteTareaAsignada(workflow, nroTarea, guid);
        }

        /// <summary>
        /// All six filters are forwarded unchanged. The result is an untyped ArrayList, so callers
        /// must cast its elements.
        /// </summary>
        public ArrayList readTareasAsignadas(string usuario, string workflow, string rol, string estado, DateTime dateIni, DateTime dateFin)
        {
            return getWorkflowTareasController().readTareasAsignadas(usuario, workflow, rol, estado, dateIni, dateFin);
        }

        /// <summary>
        /// Takes the same six filters as readTareasAsignadas but reaches the controller's report
        /// variant, which also returns an untyped ArrayList.
        /// </summary>
        public ArrayList readTareasAsignadasInforme(string usuario, string workflow, string rol, string estado, DateTime dateIni, DateTime dateFin)
        {
            return getWorkflowTareasController().readTareasAsignadasInforme(usuario, workflow, rol, estado, dateIni, dateFin);
        }

        /// <summary>
        /// Passes both the task and a TareaAsignadaTracking object, so the tracking record for the
        /// step back is supplied by the caller.
        /// </summary>
        public void regresarActividadAnterior(TareaAsignada tareaAsignada, TareaAsignadaTracking tareaAsignadaTracking)
        {
            getWorkflowTareasController().regresarActividadAnterior(tareaAsignada, tareaAsignadaTracking);
        }
                        
        /// <summary>
        /// Looks a task up by workflow-instance guid and a qualified name instead of by the
        /// workflow, nroTarea and guid triple.
        /// </summary>
        public TareaAsignada readTareaAsignadaByWFInstance(string guid, string qualifiedName)
        {
            return getWorkflowTareasController().readTareaAsignadaByWFInstance(guid, qualifiedName);
        }

        /// <summary>
        /// Comments are created and written through the tasks controller, not through a controller
        /// of their own.
        /// </summary>
        public WfComentarios createWfComentarios()
        {
            return getWorkflowTareasController().createWfComentarios();
        }

        public void writeWfComentarios(WfComentarios wfComentarios)
        {
            getWorkflowTareasController().writeWfComentarios(wfComentarios);
        }

        /// <summary>
        /// Returns the comments for one instance as a jagged string array built by the controller.
        /// </summary>
        public String[][] readWfComentariosByInstance(string instance)
        {
            return getWorkflowTareasController().readWfComentariosByInstance(instance);
        }
           

        #endregion

        #region WorkflowTracking

        /// <summary>
        /// Public getter cached under "WorkflowTrackingController". The three methods after this
        /// region also use this controller.
        /// </summary>
        public WorkflowTrackingController getWorkflowTrackingController()
        {
            if (controllersInstances.Contains("WorkflowTrackingController"))
            {
                return (VelvoRia.Core.Util.Workflow.WorkflowTrackingController)controllersInstances["WorkflowTrackingController"];
            }
            else
            {
                VelvoRia.Core.Util.Workflow.WorkflowTrackingController proxy = new VelvoRia.Core.Util.Workflow.WorkflowTrackingController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("WorkflowTrackingController", proxy);
                return proxy;
            }
        }

        public WorkflowTracking createWorkflowTracking()
        {
            return getWorkflowTrackingController().createWorkflowTracking();
        }

        public WorkflowTrackingContainer createWorkflowTrackingContainer()
        {
            return getWorkflowTrackingController().createWorkflowTrackingContainer();
        }

        /// <summary>
        /// Tracking records are keyed by an integer id.
        /// </summary>
        public bool existsWorkflowTracking(int id)
        {
            return getWorkflowTrackingController().existsWorkflowTracking(id);
        }

        public WorkflowTracking readWorkflowTracking(int id)
        {
            return getWorkflowTrackingController().readWorkflowTracking(id);
        }

        public String[][] getWorkflowTrackingByDesc(String searchText, int rows)
        {
            return getWorkflowTrackingController().getWorkflowTrackingByDesc(searchText, rows);
        }

        public void updateWorkflowTracking(WorkflowTracking WorkflowTracking)
        {
            getWorkflowTrackingController().updateWorkflowTracking(WorkflowTracking);
        }

        public void writeWorkflowTracking(WorkflowTracking WorkflowTracking)
        {
            getWorkflowTrackingController().writeWorkflowTracking(WorkflowTracking);
        }

        public void deleteWorkflowTracking(int id)
        {
            getWorkflowTrackingController().deleteWorkflowTracking(id);
        }

        //Obtiene la lista WorkflowTracking que cumplen cune determinados parámetros
        public ArrayList getAllWorkflowProcess(string nombre, string evento, string guid, DateTime fecha, String status)
        {
            return getWorkflowTrackingController().getAllWorkflowProcess(nombre, evento, guid, fecha, status);
        }

        /// <summary>
        /// Returns an untyped ArrayList, as does getTrakingStatus below. Callers cast the elements
        /// themselves.
        /// </summary>
        public ArrayList getTrakingEvents()
        {
            return getWorkflowTrackingController().getTrakingEvents();
        }
        public ArrayList getTrakingStatus()
        {
            return getWorkflowTrackingController().getTrakingStatus();
        }
        #endregion


        /// <summary>
        /// Placed outside the tracking region, but still served by the tracking controller. It is
        /// keyed by guid, wfcode and ordenEjecucion.
        /// </summary>
        public Boolean isCustomActivityExecuting(String guid, String wfcode, int ordenEjecucion)
        {
            return getWorkflowTrackingController().isCustomActivityExecuting(guid, wfcode, ordenEjecucion);    
        }




        /// <summary>
        /// The bool result is the controller's answer for the given guid, step order and user. This
        /// method does not change it.
        /// </summary>
        public bool siguienteTarea(string guid, int ordenEjecucion, string usuario)
        {
            return getWorkflowTrackingController().siguienteTarea(guid, ordenEjecucion, usuario);
        }

        /// <summary>
        /// Returns a DateTime, which is a value type and cannot be null. How a step that has not
        /// finished is reported depends on the controller.
        /// </summary>
        public DateTime getFechaTareaFinalizada(string guid, string workflow, int ordenEjecucion)
        {
            return getWorkflowTrackingController().getFechaTareaFinalizada(guid, workflow, ordenEjecucion);
        }

        private static Hashtable _controllersFullInstances = new Hashtable();
    }

}
