using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Security.Cryptography;
using System.Collections;
using System.Data.Odbc;
using System.Resources;
using System.Data;

using NGenerics;

using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.PlanificacionObra;
using VelvoRia.Core.PlanificacionObra.Gantt;
using VelvoRia.Core.PlanificacionObra.MedidasDeProduccion;


namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region PLANIFICACIÓN CAPÍTULO

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto planifCapitulo está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="planifCapitulo">Objeto que contiene los valores a guardar.</param>
        public void writePlanifCapitulo(PlanifCapitulo planifCapitulo)
        {
            // The call is passed straight to the chapter controller. Objects flagged isDeleted are
            // skipped by the write, so nothing is stored for them.
            getPlanifCapituloController().writePlanifCapitulo(planifCapitulo);
        }

        /// <summary>
        /// Elimina de la base de datos los datos de un PlanifCapitulo a partir de sus claves.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del presupuesto.</param>
        /// <param name="idVersion">Identificador de versión.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        public void deletePlanifCapitulo(string codObra, string codPresupuesto, int idVersion, string codCapitulo)
        {
            // The four values together form the key of the row to delete. The order is obra,
            // presupuesto, version, capitulo.
            getPlanifCapituloController().deletePlanifCapitulo(codObra, codPresupuesto, idVersion, codCapitulo);
        }

        /// <summary>
        /// Lee la planificación de capítulos de una obra.
        /// </summary>
        /// <param name="codObra">Código de obra.</param>
        /// <param name="codPresupuesto">Código de presupuesto.</param>
        /// <param name="codVersion">Código de versión.</param>
        public string[][] getPlanifCapitulosObra(string codObra, string codPresupuesto, int codVersion)
        {
            // codVersion is passed to the controller as the idVersion used by the chapter key.
            return getPlanifCapituloController().getPlanifCapitulosObra(codObra, codPresupuesto, codVersion);
        }

        /// <summary>
        /// Devuelve la información de planificación de mano de obra de un descompuesto.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código de presupuesto.</param>
        /// <param name="codDescomp">Código de descomposto.</param>
        /// <param name="codVersion">Código de versión.</param>
        public string[][] getPlanifUnitarioObraDescompuesto(string codObra, string codPresupuesto, string codDescomp, int codVersion)
        {
            // This chapter-region method is served by the unitario controller, not the chapter
            // controller. It shares that controller's cached instance.
            return getPlanifUnitarioController().getPlanifUnitarioObraDescompuesto(codObra, codPresupuesto, codDescomp, codVersion);
        }
        #endregion PLANIFICACIÓN CAPÍTULO

        #region PLANIFICACIÓN PARTIDA DE DESCOMPUESTO

        /// <summary>
        /// Returns the instance of PlanifDescompController or create a new controller if doesn't exist.
        /// </summary>
        /// <returns>The instance of PlanifDescompController.</returns>
        public PlanifDescompController getPlanifDescompController()
        {
            // Each facade keeps at most one controller per key in controllersInstances, so every
            // call below reuses the same PlanifDescompController. That controller is built once
            // with this facade's dataBaseAccess and commonAttributes.
            if (controllersInstances.Contains("PlanifDescompController"))
            {
                // The cast assumes the object stored under this key is a PlanifDescompController.
                // Storing a different type under the same key would make this line throw
                // InvalidCastException.
                return (PlanifDescompController)controllersInstances["PlanifDescompController"];
            }
            else
            {
                // The controller is created lazily on first use. It shares the facade's database
                // access object, so it works through the same access object as the other
                // controllers.
                PlanifDescompController controller = new PlanifDescompController(this.dataBaseAccess, this.commonAttributes);
                // The key must match the one checked above. If the strings differ, Contains never
                // finds the cached instance, and a new controller is built and added on every
                // call.
                this.controllersInstances.Add("PlanifDescompController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Crea un objeto PlanifDescomp en memoria.
        /// </summary>
        /// <returns>Objeto creado.</returns>
        public PlanifDescomp createPlanifDescomp()
        {
            return getPlanifDescompController().createPlanifDescomp();
        }

        /// <summary>
        /// Comprueba si existe en el origen de datos un objeto con las claves especificadas.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del tipo de presupuesto.</param>
        /// <param name="idVersion">Identificador de la versión.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        /// <param name="codDescomp">Código del descompuesto.</param>
        /// <param name="codContrato">Código del contrato.</param>
        /// <returns>True si existe en el origen de datos, false en caso contrario.</returns>
        public bool existsPlanifDescomp(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato)
        {
            // The six values form the full key of a PlanifDescomp. Leaving out the contract code
            // would not identify a single row.
            return getPlanifDescompController().existsPlanifDescomp(codObra, codPresupuesto, idVersion, codCapitulo, codDescomp, codContrato);
        }

        /// <summary>
        /// Obtiene de la base de datos los valores correspondientes a los valores de las claves especificadas. 
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del tipo de presupuesto.</param>
        /// <param name="idVersion">Identificador de la versión.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        /// <param name="codDescomp">Código del descompuesto.</param>
        /// <param name="codContrato">Código del contrato.</param>
        /// <returns>Objeto que contiene los datos.</returns>
        public PlanifDescomp readPlanifDescomp(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato)
        {
            return getPlanifDescompController().readPlanifDescomp(codObra, codPresupuesto, idVersion, codCapitulo, codDescomp, codContrato);
        }

        /// <summary>
        /// Devuelve la colección de planificación de descompuestos de un capítulo de una obra.
        /// </summary>
        /// <param name="codObra">Código de obra.</param>
        /// <param name="codPresupuesto">Código tipo de presupuesto.</param>
        /// <param name="codCapitulo">Código de capítulo.</param>
        /// <param name="codVersion">Código de versión.</param>
        public string[][] getPlanifDescompObraCapitulo(string codObra, string codPresupuesto, string codCapitulo, int codVersion)
        {
            return getPlanifDescompController().getPlanifDescompObraCapitulo(codObra, codPresupuesto, codCapitulo, codVersion);
        }

        /// <summary>
        /// Devuelve una lista de unidades de obra a partir de un texto de búsqueda.
        /// </summary>
        /// <param name="searchText">Texto de búsqueda en las unidades de obra.</param>
        /// <param name="rows">Número de filas.</param>
        public string[][] getPlanifDescompByDesc(string searchText, int rows)
        {
            return getPlanifDescompController().getPlanifDescompByDesc(searchText, rows);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto planifDescomp está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="planifDescomp">Objeto que contiene los valores a guardar.</param>
        public void updatePlanifDescomp(PlanifDescomp planifDescomp)
        {
            // update and write share the same doc text here. They remain separate controller
            // calls, so an existing row goes through update and a new one through write.
            getPlanifDescompController().updatePlanifDescomp(planifDescomp);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto planifDescomp está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="planifDescomp">Objeto que contiene los valores a guardar.</param>
        public void writePlanifDescomp(PlanifDescomp planifDescomp)
        {
            getPlanifDescompController().writePlanifDescomp(planifDescomp);
        }

        /// <summary>
        /// Elimina de la base de datos los datos de un planifDescomp a partir de sus claves.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del tipo de presupuesto.</param>
        /// <param name="idVersion">Identificador de la versión.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        /// <param name="codDescomp">Código del descompuesto.</param>
        /// <param name="codContrato">Código del contrato.</param>
        public void deletePlanifDescomp(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato)
        {
            getPlanifDescompController().deletePlanifDescomp(codObra, codPresupuesto, idVersion, codCapitulo, codDescomp, codContrato);
        }

        /// <summary>
        /// Bloquea el objeto PlanifDescomp para evitar condiciones de competencia. 
        /// </summary>
        /// <param name="planifDescomp">Objeto que va a ser bloqueado.</param>
        /// <param name="bUpdate">Indica si el bloqueo es para una modificación.</param>
        /// <returns>Un valor del tipo LockingResult que indica si el bloqueo ha tenido éxito (Success) o el motivo del fracaso.</returns>
        /// <exception cref="BDExceptionLOCKING">Cuando el bloqueo falla por un error en el sistema gestor de base de datos.</exception>
        public LockingResult lockPlanifDescomp(PlanifDescomp planifDescomp, bool bUpdate)
        {
            // The lock result is returned rather than thrown. Callers must check for Success
            // before editing, and only a database error raises BDExceptionLOCKING.
            return getPlanifDescompController().lockPlanifDescomp(planifDescomp, bUpdate);
        }
    #endregion PLANIFICACIÓN PARTIDA DE DESCOMPUESTO

        #region PLANIFICACIÓN UNITARIO
        public PlanifUnitarioController getPlanifUnitarioController()
        {
            // Same lazy cache as the other getters, under the key "PlanifUnitarioController".
            // getPlanifUnitarioObraDescompuesto in the chapter region also goes through this
            // controller.
            if (controllersInstances.Contains("PlanifUnitarioController"))
            {
                // The cast relies on the key holding only a PlanifUnitarioController.
                return (PlanifUnitarioController)controllersInstances["PlanifUnitarioController"];
            }
            else
            {
                PlanifUnitarioController controller = new PlanifUnitarioController(this.dataBaseAccess, this.commonAttributes);
                // The check and the Add are separate steps. If the key were already present when
                // Add runs, a dictionary-style collection would throw instead of returning the
                // existing controller.
                this.controllersInstances.Add("PlanifUnitarioController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Crea un objeto PlanifUnitario en memoria.
        /// </summary>
        /// <returns>Objeto creado.</returns>
        public PlanifUnitario createPlanifUnitario()
        {
            return getPlanifUnitarioController().createPlanifUnitario();
        }

        /// <summary>
        /// Comprueba si existe en el origen de datos un objeto con las claves especificadas.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del tipo de presupuesto.</param>
        /// <param name="idVersion">Identificador de la versión.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        /// <param name="codDescomp">Código de descomposto.</param>
        /// <param name="codContrato">Código de contrato.</param>
        /// <param name="idUnitario">Identificador del unitario.</param>
        /// <returns>True si existe en el origen de datos, false en caso contrario.</returns>
        public bool existsPlanifUnitario(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato, int idUnitario)
        {
            // The seven values form the key of a PlanifUnitario: the PlanifDescomp key plus
            // idUnitario.
            return getPlanifUnitarioController().existsPlanifUnitario(codObra, codPresupuesto, idVersion, codCapitulo, codDescomp, codContrato, idUnitario);
        }

        /// <summary>
        /// Obtiene de la base de datos los valores correspondientes a los valores de las claves especificadas. 
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del tipo de presupuesto.</param>
        /// <param name="idVersion">Identificador de la versión.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        /// <param name="codDescomp">Código de descomposto.</param>
        /// <param name="codContrato">Código de contrato.</param>
        /// <param name="idUnitario">Identificador del unitario.</param>
        /// <returns>Objeto que contiene los datos.</returns>
        public PlanifUnitario readPlanifUnitario(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato, int idUnitario)
        {
            return getPlanifUnitarioController().readPlanifUnitario(codObra, codPresupuesto, idVersion, codCapitulo, codDescomp, codContrato, idUnitario);
        }

        /// <summary>
        /// Devuelve una lista de unidades de obra a partir de un texto de búsqueda.
        /// </summary>
        /// <param name="searchText">Texto de búsqueda en las unidades de obra.</param>
        /// <param name="rows">Número de filas.</param>
        public string[][] getPlanifUnitarioByDesc(string searchText, int rows)
        {
            return getPlanifUnitarioController().getPlanifUnitarioByDesc(searchText, rows);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto planifUnitario está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="planifUnitario">Objeto que contiene los valores a guardar.</param>
        public void updatePlanifUnitario(PlanifUnitario planifUnitario)
        {
            getPlanifUnitarioController().updatePlanifUnitario(planifUnitario);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto planifUnitario está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="planifUnitario">Objeto que contiene los valores a guardar.</param>
        public void writePlanifUnitario(PlanifUnitario planifUnitario)
        {
            getPlanifUnitarioController().writePlanifUnitario(planifUnitario);
        }

        /// <summary>
        /// Elimina de la base de datos los datos de un planifUnitario a partir de sus claves.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del tipo de presupuesto.</param>
        /// <param name="idVersion">Identificador de la versión.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        /// <param name="codDescomp">Código de descomposto.</param>
        /// <param name="codContrato">Código de contrato.</param>
        /// <param name="idUnitario">Identificador del unitario.</param>
        public void deletePlanifUnitario(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato, int idUnitario)
        {
            // The delete takes the same seven-part key as exists and read.
            getPlanifUnitarioController().deletePlanifUnitario(codObra, codPresupuesto, idVersion, codCapitulo, codDescomp, codContrato, idUnitario);
        }
        
        /// <summary>
        /// Lee la planificación de mano de obra de una obra dada.
        /// </summary>
        /// <param name="codObra">Código de obra.</param>
        /// <param name="codPresupuesto">Código de tipo de presupuesto.</param>
        /// <returns>Colección de códigos relacionados con la planificación: Código de la obra, Tipo de presupuesto, Código de capítulo, Código de descompuesto, Código de contrato, Código de versión, Código de mano de obra calendario, 
        /// Identificador de l unitario plantilla, Corresponde tanto a la unidad de mano de obra por convenio como al subcontrato, 
        /// Código de Objeto (mano de obra por convenio o subcontrato), Descripción, Fecha programada, Fecha programada original, Número de horas planificadas por unidad, Número de horas planificada en total, Fecha real.</returns>
        public string[][] getPlanifUnitarioObra(string codObra, string codPresupuesto)
        {
            return getPlanifUnitarioController().getPlanifUnitarioObra(codObra, codPresupuesto);
        }

        #endregion PLANIFICACIÓN UNITARIO

        #region MEDIDAS DE PRODUCCIÓN
        /// <summary>
        /// Returns the instance of MedProduController or create a new controller if doesn't exist.
        /// </summary>
        /// <returns>The instance of MedProduController.</returns>
        public MedProduController getMedProduController()
        {
            // Same lazy per-facade cache, under the key "MedProduController".
            if (controllersInstances.Contains("MedProduController"))
            {
                // The cast assumes this key holds only a MedProduController.
                return (MedProduController)controllersInstances["MedProduController"];
            }
            else
            {
                MedProduController controller = new MedProduController(this.dataBaseAccess, this.commonAttributes);
                // The first call stores the controller, and every later call gets the same
                // instance back.
                this.controllersInstances.Add("MedProduController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Crea un objeto MedProdu en memoria.
        /// </summary>
        /// <returns>Objeto creado.</returns>
        public MedProdu createMedProdu()
        {
            return getMedProduController().createMedProdu();
        }

        /// <summary>
        /// Comprueba si existe en el origen de datos un objeto con las claves especificadas.
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="tPreCod">Código de tipo de presupuesto.</param>
        /// <param name="medFecha">Fecha de medici&oacute;n.</param>
        /// <param name="medProlNum">N&uacute;mero de la medici&oacute;n.</param>
        /// <returns>True si existe en el origen de datos, false en caso contrario.</returns>
        public bool existsMedProdu(string obrCod, string tPreCod, DateTime medFecha, int medProlNum)
        {
            // This overload is matched by medProlNum and looks for one exact measurement on that
            // date.
            return getMedProduController().existsMedProdu(obrCod, tPreCod, medFecha, medProlNum);
        }

        /// <summary>
        /// Comprueba si existe alguna medici&oacute;n en la fecha indicada.
        /// </summary>
        /// <param name="obrCod">C&oacute;digo de la obra.</param>
        /// <param name="tPreCod">C&oacute;digo del tipo de presupuesto.</param>
        /// <param name="medFecha">Fecha en la que consultar.</param>
        /// <returns>True si existe en el origen de datos, false en caso contrario.</returns>
        public bool existsMedProdu(string obrCod, string tPreCod, DateTime medFecha)
        {
            // This overload has no medProlNum. It only asks whether any measurement exists on the
            // given date.
            return getMedProduController().existsMedProdu(obrCod, tPreCod, medFecha);
        }
        
        /// <summary>
        /// Cuenta las mediciones que hay registradas en una obra.
        /// </summary>
        /// <param name="obrCod">C&oacute;digo de la obra.</param>
        /// <param name="tPreCod">C&oacute;digo del tipo de presupuesto.</param>
        /// <returns>N&uacute;mero de mediciones</returns>
        public long countMedProdu(string obrCod, string tPreCod)
        {
            // The count is returned as long, matching the controller's result type.
            return getMedProduController().countMedProdu(obrCod, tPreCod);
        }

        /// <summary>
        /// Devuelve la fecha de la medición anterior
        /// </summary>
        /// <param name="obrCod">C&oacute;digo de la obra.</param>
        /// <param name="tPreCod">C&oacute;digo del tipo de presupuesto.</param>
        /// <param name="medFecha">Fecha actual</param>
        /// <returns>Fecha de la medición anterior</returns>
        public DateTime previousMedProdu(string obrCod, string tPreCod, DateTime medFecha)
        {
            // previous and next take the current date as the reference point. What comes back when
            // no earlier or later measurement exists is decided by the controller.
            return getMedProduController().previousMedProdu(obrCod, tPreCod, medFecha);
        }

        /// <summary>
        /// Devuelve la fecha de la medición posterior
        /// </summary>
        /// <param name="obrCod">C&oacute;digo de la obra.</param>
        /// <param name="tPreCod">C&oacute;digo del tipo de presupuesto.</param>
        /// <param name="medFecha">Fecha actual</param>
        /// <returns>Fecha de la medición posterior</returns>
        public DateTime nextMedProdu(string obrCod, string tPreCod, DateTime medFecha)
        {
            return getMedProduController().nextMedProdu(obrCod, tPreCod, medFecha);
        }

        /// <summary>
        /// Obtiene de la base de datos los valores correspondientes a los valores de las claves especificadas. 
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="tPreCod">Código de tipo de presupuesto.</param>
        /// <param name="medFecha">Fecha de medici&oacute;n.</param>
        /// <param name="medProlNum">N&uacute;mero de la medici&oacute;n.</param>
        /// <returns>Objeto que contiene los datos.</returns>
        public MedProdu readMedProdu(string obrCod, string tPreCod, DateTime medFecha, int medProlNum)
        {
            // Four reads share the name readMedProdu. This one uses the full key: obra,
            // presupuesto, date and sequence number.
            return getMedProduController().readMedProdu(obrCod, tPreCod, medFecha, medProlNum);
        }

        /// <summary>
        /// Lee una medición a partir del capítulo y la partida de descompuesto.
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="tPreCod">Tipo de presupuesto.</param>
        /// <param name="medFecha">Fecha de la medición.</param>
        /// <param name="sCapCod">Capítulo</param>
        /// <param name="sParDesCod">Partida de descompuesto</param>
        public MedProdu readMedProdu(string obrCod, string tPreCod, DateTime medFecha, string sCapCod, string sParDesCod)
        {
            // Without a contract code, this lookup is by chapter and decomposed item only.
            return getMedProduController().readMedProdu(obrCod, tPreCod, medFecha, sCapCod, sParDesCod);
        }

        /// <summary>
        /// Lee de la base de datos.
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="tPreCod">Tipo de presupuesto.</param>
        /// <param name="medFecha">Fecha de la medición.</param>
        /// <param name="sCapCod">Capítulo</param>
        /// <param name="sParDesCod">Descompuesto</param>
        /// <param name="sParDesCon">Contrato</param>
        public MedProdu readMedProdu(string obrCod, string tPreCod, DateTime medFecha, string sCapCod, string sParDesCod, int sParDesCon)
        {
            // This overload adds the contract code, which narrows the same lookup to one contract.
            return getMedProduController().readMedProdu(obrCod, tPreCod, medFecha, sCapCod, sParDesCod, sParDesCon);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. Lo modifica.
        /// </summary>
        /// <param name="medProdu">Objeto que contiene los valores a guardar.</param>
        /// <exception cref="BDExceptionUPDATE">Cuando ocurre un error actualizando en el sistema gestor de base de datos.</exception>
        public void updateMedProdu(MedProdu medProdu)
        {
            // update changes an existing measurement, while write creates one. A failure in the
            // database surfaces as BDExceptionUPDATE.
            getMedProduController().updateMedProdu(medProdu);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. Lo crea.
        /// 
        /// Si el objeto medProdu está marcado como Borrado (isDeleted == true), no se guarda en la base de datos. 
        /// </summary>
        /// <param name="medProdu">Objeto que contiene los valores a guardar.</param>
        /// <exception cref="BDExceptionINSERT">Cuando ocurre un error insertando en el sistema gestor de base de datos.</exception>
        public void writeMedProdu(MedProdu medProdu)
        {
            // Objects flagged isDeleted are not inserted. A failed insert surfaces as
            // BDExceptionINSERT.
            getMedProduController().writeMedProdu(medProdu);
        }

        /// <summary>
        /// Elimina de la base de datos los datos de un medProdu a partir de sus claves.
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="tPreCod">Código de tipo de presupuesto.</param>
        /// <param name="medFecha">Fecha de medici&oacute;n.</param>
        /// <param name="medProlNum">N&uacute;mero de la medici&oacute;n.</param>
        /// <exception cref="BDExceptionDELETE">Cuando ocurre un error eliminando en el sistema gestor de base de datos.</exception>
        public void deleteMedProdu(string obrCod, string tPreCod, DateTime medFecha, int medProlNum)
        {
            getMedProduController().deleteMedProdu(obrCod, tPreCod, medFecha, medProlNum);
        }

        /// <summary>
        /// Elimina de la base de datos el objeto medProdu especificado.
        /// </summary>
        /// <param name="medProdu">Objeto a eliminar.</param>
        /// <exception cref="BDExceptionDELETE">Cuando ocurre un error eliminando en el sistema gestor de base de datos.</exception>
        public void deleteMedProdu(MedProdu medProdu)
        {
            getMedProduController().deleteMedProdu(medProdu);
        }

        /// <summary>
        /// Bloquea el objeto MedProdu para evitar condiciones de competencia. 
        /// </summary>
        /// <param name="medProdu">Objeto que va a ser bloqueado.</param>
        /// <param name="bUpdate">Indica si el bloqueo es para una modificación.</param>
        /// <returns>Un valor del tipo LockingResult que indica si el bloqueo ha tenido éxito (Success) o el motivo del fracaso.</returns>
        /// <exception cref="BDExceptionLOCKING">Cuando el bloqueo falla por un error en el sistema gestor de base de datos.</exception>
        public LockingResult lockMedProdu(MedProdu medProdu, bool bUpdate)
        {
            // Callers should take the lock with bUpdate true before calling updateMedProdu on a
            // shared record.
            return getMedProduController().lockMedProdu(medProdu, bUpdate);
        }

        /// <summary>
        /// Lee la información de la última medicion realizada
        /// </summary>
        /// <param name="searchText">Texto para realizar la busqueda.</param>
        /// <param name="rows">Número de filas que se retornan.</param>
        /// <returns>Colección de objetos que satisfacen el texto de búsqueda.</returns>
        public BusinessContainer<MedProdu> readMedProdu(string searchText, int rows)
        {
            // This search overload returns a BusinessContainer rather than a single object. rows
            // limits how many entries the controller returns.
            return getMedProduController().readMedProdu(searchText, rows);
        }

        /// <summary>
        /// Obtiene las claves de cada una de las entidades de MedProdu. 
        /// </summary>
        /// <returns>Matriz con las claves de todos los objetos.</returns>
        public string[][] getKeysMedProdu()
        {
            return getMedProduController().getKeysMedProdu();
        }

        /// <summary>
        /// Obtiene la última fecha de medición realizada
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="tPreCod">Código de tipo de presupuesto.</param>
        /// <returns>Fecha de la última medición realizada</returns>
        public DateTime getUltimaMedicion(string obrCod, string tPreCod)
        {
            return getMedProduController().getUltimaMedicion(obrCod, tPreCod);
        }
        #endregion MEDIDAS DE PRODUCCIÓN

        #region PLANIFICACIÓN DE OBRA
        /// <summary>
        /// Returns the instance of PlanificacionObraController or create a new controller if doesn't exist.
        /// </summary>
        /// <returns>The instance of PlanificacionObraController.</returns>
        public PlanificacionObraController getPlanificacionObraController()
        {
            // Same lazy per-facade cache, under the key "PlanificacionObraController".
            if (controllersInstances.Contains("PlanificacionObraController"))
            {
                // The cast assumes this key holds only a PlanificacionObraController.
                return (PlanificacionObraController)controllersInstances["PlanificacionObraController"];
            }
            else
            {
                PlanificacionObraController controller = new PlanificacionObraController(this.dataBaseAccess, this.commonAttributes);
                // Once added, the controller stays in controllersInstances for the rest of the
                // facade's life.
                this.controllersInstances.Add("PlanificacionObraController", controller);
                return controller;
            }
        }

        /// <summary>
        /// This read goes to the planning controller, keyed by obra and presupuesto.
        /// </summary>
        public string[][] getCapitulosDeObra(string idObra, string idPresupuesto)
        {
            return getPlanificacionObraController().getCapitulosDeObra(idObra, idPresupuesto);
        }

        /// <summary>
        /// Resources are looked up by obra, chapter, decomposed item and contract. No presupuesto
        /// code is passed here.
        /// </summary>
        public string[][] getRecursosDeObra(string idObra, string idCapitulo, string idDescompuesto, int idContrato)
        {
            return getPlanificacionObraController().getRecursosDeObra(idObra, idCapitulo, idDescompuesto, idContrato);
        }

        /// <summary>
        /// The duration comes back as a long, with no presupuesto code in the lookup.
        /// </summary>
        public long getDuracionTareaUnidadDeObra(string idObra, string idCapitulo, string idDescompuesto, int idContrato)
        {
            return getPlanificacionObraController().getDuracionTareaUnidadDeObra(idObra, idCapitulo, idDescompuesto, idContrato);
        }

        /// <summary>
        /// This takes only the obra code and returns rows from the planning controller.
        /// </summary>
        public string[][] getObraIdPresupuestoACosto(string idObra)
        {
            return getPlanificacionObraController().getObraIdPresupuestoACosto(idObra);
        }

        /// <summary>
        /// The count is returned as int, unlike countMedProdu, which returns long.
        /// </summary>
        public int getCantDescompuestos(string idObra, string idPresupuesto, string idCapitulo)
        {
            return getPlanificacionObraController().getCantDescompuestos(idObra, idPresupuesto, idCapitulo);
        }

        /// <summary>
        /// Devuelve un array de las partidas de descompuesto de un capítulo.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del presupuesto.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        public string[][] getDescompuestosCapitulo(string codObra, string codPresupuesto, string codCapitulo)
        {
            return getPlanificacionObraController().getDescompuestosCapitulo(codObra, codPresupuesto, codCapitulo);
        }

        /// <summary>
        /// Devuelve un array con todos los unitarios de una obra.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del presupuesto.</param>
        public string[][] getUnitariosObra(string codObra, string codPresupuesto)
        {
            return getPlanificacionObraController().getUnitariosObra(codObra, codPresupuesto);
        }

        /// <summary>
        /// Devuelve una matriz de los unitarios de una obra.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del presupuesto.</param>
        /// <param name="codDescompuesto">Código del descompuesto.</param>
        public string[][] getUnitariosDescompuesto(string codObra, string codPresupuesto, string codDescompuesto)
        {
            return getPlanificacionObraController().getUnitariosDescompuesto(codObra, codPresupuesto, codDescompuesto);
        }

        /// <summary>
        /// Devuelve la fecha real de la última medicion en la que el descompuesto ha llegado a un 100%.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código del presupuesto.</param>
        /// <param name="codDescompuesto">Código del descompuesto.</param>
        /// <param name="codCapitulo">Código del capítulo.</param>
        /// <param name="codContrato">Código del contrato.</param>
        /// <returns>String vacio en caso de nunca llegar al 100% o no haber registros.</returns>
        public string getFechaRealDescompuestoObra(string codObra, string codPresupuesto, string codDescompuesto, string codCapitulo, int codContrato)
        {
            // An empty string, not null, signals that the item never reached 100% or has no
            // records. Callers should test for that value.
            return getPlanificacionObraController().getFechaRealDescompuestoObra(codObra, codPresupuesto, codDescompuesto, codCapitulo, codContrato);
        }

        /// <summary>
        /// Devuelve el porcentaje construido de un descompuesto.
        /// </summary>
        /// <param name="codObra">Código de la obra.</param>
        /// <param name="codPresupuesto">Código de presupuesto.</param>
        /// <param name="codDescompuesto">Código de descompuesto.</param>
        /// <param name="codCapitulo">Código de capítulo.</param>
        /// <param name="codContrato">Código de contrato.</param>
        /// <returns>String vacio en caso de nunca llegar al 100% o no haber registros.</returns>
        public string getPorcentConstruidoDescompuesto(string codObra, string codPresupuesto, string codDescompuesto, string codCapitulo, int codContrato)
        {
            // The result is a string. An empty value carries the same meaning as in
            // getFechaRealDescompuestoObra.
            return getPlanificacionObraController().getPorcentConstruidoDescompuesto(codObra, codPresupuesto, codDescompuesto, codCapitulo, codContrato);
        }
        #endregion PLANIFICACIÓN DE OBRA

        #region Acopio de Necesidades
        /// <summary>
        /// Returns the instance of AcopiodeNecesidadesController or create a new controller if doesn't exist.
        /// </summary>
        /// <returns>The instance of AcopiodeNecesidadesController.</returns>
        public PresupuestosObra.AcopiodeNecesidadesController getAcopNeceController()
        {
            // The cache key here is "AcopNeceController", not the class name
            // AcopiodeNecesidadesController. Any other lookup of this controller must use the same
            // key.
            if (controllersInstances.Contains("AcopNeceController"))
            {
                // The cast assumes this key holds only a
                // PresupuestosObra.AcopiodeNecesidadesController.
                return (PresupuestosObra.AcopiodeNecesidadesController)controllersInstances["AcopNeceController"];
            }
            else
            {
                // The controller comes from the PresupuestosObra namespace but is built with the
                // same dataBaseAccess and commonAttributes as the rest.
                PresupuestosObra.AcopiodeNecesidadesController controller = new PresupuestosObra.AcopiodeNecesidadesController(this.dataBaseAccess, this.commonAttributes);
                // This stores the controller under the short key checked above.
                this.controllersInstances.Add("AcopNeceController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Crea un objeto AcopiodeNecesidades en memoria.
        /// </summary>
        /// <returns>Objeto creado.</returns>
        public PresupuestosObra.AcopiodeNecesidades createAcopiodeNecesidades()
        {
            return getAcopNeceController().createAcopNece();
        }

        /// <summary>
        /// Lee datos del AcopiodeNecesidadesControlador
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra por la que buscar</param>
        /// <param name="sCodigoPresupuesto">Código del presupuesto por el que buscar</param>
        /// <returns>Listado de datos del AcopiodeNecesidadesControlador que concuerdan con los parámetros de entrada</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> readAcopioNecesidades(string sCodigoObra, string sCodigoPresupuesto)
        {
            return getAcopNeceController().readAcopioNecesidades(sCodigoObra, sCodigoPresupuesto);
        }
        
        /// <summary>
        /// Lee un resumen de los datos del AcopiodeNecesidadesControlador
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra por la que buscar</param>
        /// <param name="sCodigoPresupuesto">Código del presupuesto por el que buscar</param>
        /// <returns>Listado de datos que concuerdan con los parámetros de entrada agrupados por capítulo</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> readAcopioNecesidadesResumen(string sCodigoObra, string sCodigoPresupuesto)
        {
            return getAcopNeceController().readAcopioNecesidadesResumen(sCodigoObra, sCodigoPresupuesto);
        }
        
        /// <summary>
        /// Comprueba si existe en el origen de datos un objeto con las claves especificadas.
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="anCont">Anual contable.</param>
        /// <returns>True si existe en el origen de datos, false en caso contrario.</returns>
        public bool existsAcopiodeNecesidades(string obrCod, long anCont)
        {
            // anCont is a long here, while the other keys in this region use int.
            return getAcopNeceController().existsAcopNece(obrCod, anCont);
        }

        /// <summary>
        /// Obtiene de la base de datos los valores correspondientes a los valores de las claves especificadas. 
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="anCont">Anual contable.</param>
        /// <returns>Objeto que contiene los datos.</returns>
        public PresupuestosObra.AcopiodeNecesidades readAcopNece(string obrCod, long anCont)
        {
            return getAcopNeceController().readAcopNece(obrCod, anCont);
        }

        /// <summary>
        /// This overload is chosen by a string unit code instead of the long anCont. Passing a
        /// number selects the other readAcopNece.
        /// </summary>
        public PresupuestosObra.AcopiodeNecesidades readAcopNece(string obrCod, string sCodUnitario)
        {
            // The call is passed through to the controller's matching overload.
            return getAcopNeceController().readAcopNece(obrCod, sCodUnitario);
        }
        
        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto acopNece está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="acopNece">Objeto que contiene los valores a guardar.</param>
        public void updateAcopiodeNecesidades(PresupuestosObra.AcopiodeNecesidades acopNece)
        {
            getAcopNeceController().updateAcopNece(acopNece);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto acopNece está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="acopNece">Objeto que contiene los valores a guardar.</param>
        public void writeAcopiodeNecesidades(PresupuestosObra.AcopiodeNecesidades acopNece)
        {
            getAcopNeceController().writeAcopNece(acopNece);
        }

        /// <summary>
        /// Elimina de la base de datos los datos de un acopNece a partir de sus claves.
        /// </summary>
        /// <param name="obrCod">Código de la obra.</param>
        /// <param name="anCont">Anual contable.</param>
        public void deleteAcopiodeNecesidades(string obrCod, long anCont)
        {
            getAcopNeceController().deleteAcopNece(obrCod, anCont);
        }

        /// <summary>
        /// Elimina de la base de datos el objeto acopNece especificado.
        /// </summary>
        /// <param name="acopNece">Objeto a eliminar.</param>
        public void deleteAcopiodeNecesidades(PresupuestosObra.AcopiodeNecesidades acopNece)
        {
            getAcopNeceController().deleteAcopNece(acopNece);
        }

        /// <summary>
        /// Elimina el acopio de necesidades de una obra
        /// </summary>
        /// <param name="sObra">Codigo de la obra</param>
        public void deleteAcopNeceObra(string sObra)
        {
            // This overload has no iNivel, so it clears the obra's supply tracking as a whole. The
            // overload below limits the delete to one concept.
            getAcopNeceController().deleteAcopNeceObra(sObra);
        }

        /// <summary>
        /// Elimina el acopio de necesidades de una obra para un concepto determinado
        /// </summary>
        /// <param name="sObra">Código de la obra</param>
        /// <param name="iNivel">Concepto a eliminar</param>
        public void deleteAcopNeceObra(string sObra, int iNivel)
        {
            // iNivel selects the concept whose rows are removed. Other concepts of the same obra
            // stay.
            getAcopNeceController().deleteAcopNeceObra(sObra, iNivel);
        }

        /// <summary>
        /// Bloquea el objeto AcopiodeNecesidades para evitar condiciones de competencia. 
        /// </summary>
        /// <param name="acopNece">Objeto que va a ser bloqueado.</param>
        /// <param name="bUpdate">Indica si el bloqueo es para una modificación.</param>
        /// <returns>Un valor del tipo LockingResult que indica si el bloqueo ha tenido éxito (Success) o el motivo del fracaso.</returns>
        /// <exception cref="BDExceptionLOCKING">Cuando el bloqueo falla por un error en el sistema gestor de base de datos.</exception>
        public LockingResult lockAcopiodeNecesidades(PresupuestosObra.AcopiodeNecesidades acopNece, bool bUpdate)
        {
            return getAcopNeceController().lockAcopNece(acopNece, bUpdate);
        }

        /// <summary>
        /// Lee las unidades de un acopio dado un texto de búsqueda.
        /// </summary>
        /// <param name="searchText">Texto para realizar la busqueda.</param>
        /// <param name="rows">Número de filas que se retornan.</param>
        /// <returns>Colección de objetos con sus datos. </returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> readAcopNece(string searchText, int rows)
        {
            return getAcopNeceController().readAcopNece(searchText, rows);
        }

        /// <summary>
        /// Devuelve el acopio de necesidades de una obra según código de obra, presupuesto, capítulo, descompuesto y contrato.
        /// </summary>
        /// <param name="sObra">Código de obra.</param>
        /// <param name="sTPreCod">Código de de tipo de presupuesto.</param>
        /// <param name="sCapitulo">Código de capítulo.</param>
        /// <param name="sDescompuesto">Código de descompuesto.</param>
        /// <param name="iContrato">Código de contrato.</param>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> readAcopNece(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato)
        {
            return getAcopNeceController().readAcopNece(sObra, sTPreCod, sCapitulo, sDescompuesto, iContrato);
        }
       
        /// <summary>
        /// Devuelve el acopio de necesidades de una obra según código de obra, presupuesto, capítulo, descompuesto, contrato, filtro de seguimiento y todo ello limitando de manera paginada el resultado.
        /// </summary>
        /// <param name="sObra">Codigo de obra.</param>
        /// <param name="sTPreCod">Código de tipo de presupuesto.</param>
        /// <param name="sCapitulo">Código del capitulo.</param>
        /// <param name="sDescompuesto">Código del descompuesto.</param>
        /// <param name="iContrato">Código de contrato.</param>
        /// <param name="filtro">Cadena de texto que se utilizará para realizar el filtro.</param>
        /// <param name="begin">Número inicial que se retornarán empezando por la posición 1.</param>
        /// <param name="end">Número final de registros que se retornarán finalizando en la última posición de los registros existentes</param>
        /// <returns>Acopios de necesidades cumpliendo los criterios.</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> readAcopNecePagination(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato, string filtro, int begin, int end)
        {
            // begin starts at 1, and end is capped at the last existing record. Both are passed
            // unchanged to the controller.
            return getAcopNeceController().readAcopNecePagination(sObra, sTPreCod, sCapitulo, sDescompuesto, iContrato, filtro, begin, end);
        }
        
        /// <summary>
        /// Devuelve el número de elementos del acopio de necesidades de una obra según código de obra, presupuesto, capítulo, descompuesto, contrato y filtro de seguimiento
        /// </summary>
        /// <param name="sObra">Código de obra.</param>
        /// <param name="sTPreCod">Código de de tipo de presupuesto.</param>
        /// <param name="sCapitulo">Código de capítulo.</param>
        /// <param name="sDescompuesto">Código de descompuesto.</param>
        /// <param name="iContrato">Código de contrato.</param>
        /// <param name="filtro">Filtro de seguimiento de inventario.</param>
        public int countAcopiodeNecesidades(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato, string filtro)
        {
            // Pass the same filter as readAcopNecePagination so that the count matches the pages.
            return getAcopNeceController().countAcopiodeNecesidades(sObra, sTPreCod, sCapitulo, sDescompuesto, iContrato, filtro);
        }
        
        /// <summary>
        /// Lee el acopio de necesidades de una obra en función del concepto, que puede ser: Total de obra (TODA), Capítulo, Descompuesto, Contrato o Recurso
        /// </summary>
        /// <param name="sObra">Código de la obra</param>
        /// <param name="iNivel">Concepto que se trata</param>
        /// <param name="sTipo">Tipo de implantado (PedidoPlanta o presupuesto según los valores tipoPedidoPlanta y tipoPresupuesto de la BD)</param>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> readAcopNeceObra(string sObra, int iNivel, string sTipo, string sTpreCod)
        {
            // sTipo must be one of the database values tipoPedidoPlanta or tipoPresupuesto, per
            // the summary.
            return getAcopNeceController().readAcopNeceObra(sObra, iNivel, sTipo, sTpreCod);
        }
        
        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto está marcado como Borrado, no se guarda en la base de datos.
        /// </summary>
        /// <param name="acopNeceDataBaseContainer">Objeto que contiene los valores a guardar.</param>
        public void writeAcopNeceObra(BusinessContainer<PresupuestosObra.AcopiodeNecesidades> acopNeceDataBaseContainer)
        {
            // Both write variants take a whole container. Elements flagged as deleted are not
            // stored.
            getAcopNeceController().writeAcopNeceObra(acopNeceDataBaseContainer);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto está marcado como Borrado, no se guarda en la base de datos.
        /// </summary>
        /// <param name="acopNeceDataBaseContainer">Objeto que contiene los valores a guardar.</param>
        public void writeAcopNeceObraBCtl(BusinessContainer<PresupuestosObra.AcopiodeNecesidades> acopNeceDataBaseContainer)
        {
            // This variant goes to a different controller method from writeAcopNeceObra, with the
            // same input type.
            getAcopNeceController().writeAcopNeceObraBCtl(acopNeceDataBaseContainer);
        }

        /// <summary>
        /// Obtiene las claves de cada una de las entidades de AcopiodeNecesidades. 
        /// </summary>
        /// <returns>Matriz con las claves de todos los objetos.</returns>
        public string[][] getKeysAcopNece()
        {
            return getAcopNeceController().getKeysAcopNece();
        }

        /// <summary>
        /// This three-string overload is told apart from readAcopNece(obrCod, sCodUnitario) by the
        /// extra sTipo argument.
        /// </summary>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> readAcopNece(string sObra, string sUnitario, string sTipo)
        {
            // The call is passed through to the controller's three-argument overload.
            return getAcopNeceController().readAcopNece(sObra, sUnitario, sTipo);
        }

        /// <summary>
        /// Obtiene el acopio de necesidades de una unidad de obra introducida por parámetro.
        /// </summary>
        /// <param name="sObra">Código de la obra por el que buscar</param>
        /// <param name="sPresupuesto">Código del presupuesto por el que buscar</param>
        /// <param name="sCapitulo">Código del capítulo</param>
        /// <param name="sDescompuesto">Código del descompuesto</param>
        /// <param name="iContrato">Código del contrato</param>
        /// <param name="dConsumo">Consumo de la obra</param>
        /// <param name="consideraSubContratados">Considera o no los unitarios subcontratados</param>
        /// <returns>Listado del acopio que satisfacen los parámetros de entrada</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> getAcopioNecesidadesUnidadObra(string sObra, string sPresupuesto, string sCapitulo, string sDescompuesto, int iContrato, decimal dConsumo, bool consideraSubContratados)
        {
            // dConsumo and consideraSubContratados are passed through. Whether subcontracted
            // unitarios count is decided by the flag.
            return getAcopNeceController().getAcopioNecesidadesUnidadObra(sObra, sPresupuesto, sCapitulo, sDescompuesto, iContrato, dConsumo, consideraSubContratados);
        }
        
        /// <summary>
        /// Obtiene el acopio de necesidades de un capítulo introducido por parámetro.
        /// </summary>
        /// <param name="sObra">Código de la obra por el que buscar</param>
        /// <param name="sPresupuesto">Código del presupuesto por el que buscar</param>
        /// <param name="sCapitulo">Código del capítulo por el que buscar</param>
        /// <param name="consideraSubContratados">Considera o no los unitarios subcontratados</param>
        /// <returns>Acopio de necesidades encontrado</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> getAcopioNecesidadesCapitulo(string sObra, string sPresupuesto, string sCapitulo, bool consideraSubContratados)
        {
            return getAcopNeceController().getAcopioNecesidadesCapitulo(sObra, sPresupuesto, sCapitulo, consideraSubContratados);
        }
        
        /// <summary>
        /// Obtiene el acopio de necesidades de un obra introducida por parámetro.
        /// </summary>
        /// <param name="sObra">Código de la obra por el que buscar</param>
        /// <param name="sPresupuesto">Código del presupuesto por el que buscar</param>
        /// <param name="consideraSubContratados">Considera o no los unitarios subcontratados</param>
        /// <returns>Acopio de necesidades encontrado</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> getAcopioNecesidadesGlobal(string sObra, string sPresupuesto, bool consideraSubContratados)
        {
            return getAcopNeceController().getAcopioNecesidadesGlobal(sObra, sPresupuesto, consideraSubContratados);
        }

        /// <summary>
        /// Obtiene el acopio de necesidades por unidad de obra para el tipo de implantado presupuesto y pedidoPlanta
        /// </summary>
        /// <param name="sObra">Código de la obra</param>
        /// <param name="sPresupuesto">Código del presupuesto</param>
        /// <param name="consideraSubContratados">Considera o no los unitarios subcontratados</param>
        /// <returns>Acopio de necesidades encontrado</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> getAcopioNecesidadesUnidadObra(string sObra, string sPresupuesto, bool consideraSubContratados)
        {
            // This shorter overload has no chapter, decomposed item or contract code, so it covers
            // the whole presupuesto.
            return getAcopNeceController().getAcopioNecesidadesUnidadObra(sObra, sPresupuesto, consideraSubContratados);
        }
        
        /// <summary>
        /// Obtiene el acopio de necesidades por capítulo para los tipos de implantado presupuesto y pedidoPlanta
        /// </summary>
        /// <param name="sObra">Código de la obra</param>
        /// <param name="sPresupuesto">Código del presupuesto</param>
        /// <param name="consideraSubContratados">Considera o no los unitarios subcontratados</param>
        /// <returns>Acopio de necesidades encontrado</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> getAcopioNecesidadesCapitulo(string sObra, string sPresupuesto, bool consideraSubContratados)
        {
            // This chapter overload has no chapter code, so it covers every chapter of the
            // presupuesto.
            return getAcopNeceController().getAcopioNecesidadesCapitulo(sObra, sPresupuesto, consideraSubContratados);
        }
        
        /// <summary>
        /// Calcula el total del acopio de necesidades a partir de las cantidades obtenidas de pedido/planta y de albarán
        /// </summary>
        /// <param name="objAcopNeceContainer">Objeto que recoge las necesidades</param>
        /// <returns>Total del acopio</returns>
        public decimal getTotalAcopNece(BusinessContainer<PresupuestosObra.AcopiodeNecesidades> objAcopNeceContainer)
        {
            // The total is computed from the container passed in, not read from storage.
            return getAcopNeceController().getTotalAcopNece(objAcopNeceContainer);
        }

        /// <summary>
        /// Realiza un ajuste manual de las cantidades de un presupuesto en comparación con el acopio realizado
        /// </summary>
        /// <param name="objUnitarios">Diccionario de presupuestos a ajustar los precios</param>
        public void getAjusteManual(Dictionary<string, PresupuestosObra.AcopiodeNecesidades> objUnitarios)
        {
            // The method name begins with "get", but it returns nothing. Any result must come
            // through changes to the dictionary's entries.
            getAcopNeceController().getAjusteManual(objUnitarios);
        }

        /// <summary>
        /// Realiza un ajuste masico de las cantidades a partir del porcentaje especificado en el acopio
        /// </summary>
        /// <param name="dPorcentaje">Porcentaje en el que se ajustan las cantidades</param>
        /// <param name="objAcopNeceContainer">Lista de storage del acopio</param>
        public void getAjusteMasivo(decimal dPorcentaje, BusinessContainer<PresupuestosObra.AcopiodeNecesidades> objAcopNeceContainer)
        {
            // The method returns nothing. Any adjustment by dPorcentaje must show up in the
            // container passed in.
            getAcopNeceController().getAjusteMasivo(dPorcentaje, objAcopNeceContainer);
        }

        /// <summary>
        /// Obtiene el codigo del presupuesto que proporciona los precios de costo para una obra
        /// </summary>
        /// <param name="sObra">Código de la obra en la que buscar</param>
        /// <returns>Código del presupuesto a coste para esa obra</returns>
        public string getCodigoPresupuestoCosto(string sObra)
        {
            return getAcopNeceController().getCodigoPresupuestoCosto(sObra);
        }

        /// <summary>
        /// Obtiene las unidades que ya han sido recibidas para el acopio de necesidades seleccionado
        /// </summary>
        /// <param name="objAcopNeceContainer">Contenedor del acopio de necesidades</param>
        /// <param name="sNivel">Tipo de implantado que se captura (capítulo, descompuesto, recurso, pedido/planta, presupuesto...)</param>
        public void getAcopNeceUnidadesRecibidas(BusinessContainer<PresupuestosObra.AcopiodeNecesidades> objAcopNeceContainer, string sNivel)
        {
            // The method returns nothing. Received units are added to the container that is passed
            // in.
            getAcopNeceController().getAcopNeceUnidadesRecibidas(objAcopNeceContainer, sNivel);
        }

        /// <summary>
        /// Obtiene las unidades de la base de datos que han sido pedidas para un comprometido del acopio de necesidades
        /// </summary>
        /// <param name="objAcopNeceContainer">Contenedor del acopio de necesidades</param>
        /// <param name="sNivel">Tipo de implantado que se captura (capítulo, descompuesto, recurso, pedido/planta, presupuesto...)</param>
        public void getAcopNeceUnidadesPedidas(BusinessContainer<PresupuestosObra.AcopiodeNecesidades> objAcopNeceContainer, string sNivel)
        {
            // The method returns nothing. Ordered units are added to the container that is passed
            // in.
            getAcopNeceController().getAcopNeceUnidadesPedidas(objAcopNeceContainer, sNivel);
        }

        /// <summary>
        /// Obtiene un dataset que contiene el objeto pasado por parámetro y datos a añadir
        /// </summary>
        /// <param name="objBusinessContainer">Contenedor del acopio de necesidades</param>
        /// <param name="sNivel">Nivel a tratar</param>
        /// <param name="sDescripcion">Descripción del presupuesto</param>
        /// <param name="sPresupuestoDesc">Descripción del tipo de presupuesto</param>
        /// <param name="sTotal">Total del acopio</param>
        /// <returns>Dataset con la información del objeto y los campos introducidos</returns>
        public DataSet getDataSetAcopioNecesidades(BusinessContainer<PresupuestosObra.AcopiodeNecesidades> objBusinessContainer, string sNivel, string sDescripcion, string sPresupuestoDesc, string sTotal)
        {
            return getAcopNeceController().getDataSetAcopioNecesidades(objBusinessContainer, sNivel, sDescripcion, sPresupuestoDesc, sTotal);
        }

        /// <summary>
        /// Comprueba la existencia de un acopio con los datos especificados
        /// </summary>
        /// <param name="sCodigoObra">Codigo de la obra por el que buscar</param>
        /// <param name="sCodigoCapitulo">Código del capítulo por el que buscar</param>
        /// <param name="sTPreCod">Código del tipo de presupuesto por el que buscar</param>
        /// <param name="sCodigoDescompuesto">Código del DE por el que buscar</param>
        /// <param name="iCodigoContrato">Código del contrato de la obra por el que buscar</param>
        /// <param name="sCodigoUnitario">Código del unitario por el que buscar</param>
        /// <returns>True si existe en origen de datos con los parámetros pasados</returns>
        public bool existsAcopeNece(string sCodigoObra, string sCodigoCapitulo, string sTPreCod, string sCodigoDescompuesto, long iCodigoContrato, string sCodigoUnitario)
        {
            // iCodigoContrato is a long here, while other contract codes in this facade are int.
            return getAcopNeceController().existsAcopeNece(sCodigoObra, sCodigoCapitulo, sTPreCod, sCodigoDescompuesto, iCodigoContrato, sCodigoUnitario);
        }

        /// <summary>
        /// Comprueba si existe en base el unitario solicitado
        /// </summary>
        /// <param name="sCodigoUnitario">Código de unitario a buscar</param>
        /// <returns>True si el unitario existe en origen de datos</returns>
        public bool existsAcopeNece(string sCodigoUnitario)
        {
            // This overload checks the unit code alone, across every obra.
            return getAcopNeceController().existsAcopeNece(sCodigoUnitario);
        }
        
        /// <summary>
        /// Obtiene el acopio de necesidades de los capítulos de la obra seleccionados
        /// </summary>
        /// <param name="obra">Obra seleccionada</param>
        /// <param name="unitario">Unitario que se busca en los capítulos</param>
        /// <param name="presupuesto">Presupuesto de la obra</param>
        /// <returns>Información de los capítulos encontrados</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> getAcopiodeNecesidadesNivelCapitulos(string obra, string unitario, string presupuesto)
        {
            return getAcopNeceController().getAcopiodeNecesidadesNivelCapitulos(obra, unitario, presupuesto);
        }
        
        /// <summary>
        /// Obtiene el acopio de necesidades del unitario seleccionado
        /// </summary>
        /// <param name="obra">Obra seleccionada</param>
        /// <param name="unitario">Unitario a seleccionar</param>
        /// <param name="capitulo">Capitulo a seleccionar</param>
        /// <param name="presupuesto">Presupuesto de la obra</param>
        /// <returns>Información del unitario</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> getAcopiodeNecesidadesNivelUnidadDeObra(string obra, string unitario, string capitulo, string presupuesto)
        {
            return getAcopNeceController().getAcopiodeNecesidadesNivelUnidadDeObra(obra, unitario, capitulo, presupuesto);
        }
        
        /// <summary>
        /// Obtiene el acopio de necesidades de los recursos de un unitario
        /// </summary>
        /// <param name="obra">Obra de los unitarios</param>
        /// <param name="presupuesto">Presupuesto de la obra</param>
        /// <param name="capitulo">Capítulo seleccionado</param>
        /// <param name="unidadObra">Unidad de obra seleccionada</param>
        /// <param name="contrato">Contrato de los unitarios</param>
        /// <returns>Recursos del unitario en cuestión</returns>
        public BusinessContainer<PresupuestosObra.AcopiodeNecesidades> getAcopiodeNecesidadesRecursos(string obra, string presupuesto, string capitulo, string unidadObra, int contrato)
        {
            return getAcopNeceController().getAcopiodeNecesidadesRecursos(obra, presupuesto, capitulo, unidadObra, contrato);
        }
        #endregion Acopio de Necesidades

        #region AMORTIZACIONES
        /// <summary>
        /// Returns the instance of AmortizacionController or create a new controller if doesn't exist.
        /// </summary>
        /// <returns>The instance of AmortizacionController.</returns>
        public PresupuestosObra.AmortizacionController getAmortizacionController()
        {
            // Same lazy per-facade cache, under the key "AmortizacionController".
            if (controllersInstances.Contains("AmortizacionController"))
            {
                // The cast assumes this key holds only a PresupuestosObra.AmortizacionController.
                return (PresupuestosObra.AmortizacionController)controllersInstances["AmortizacionController"];
            }
            else
            {
                PresupuestosObra.AmortizacionController controller = new PresupuestosObra.AmortizacionController(this.dataBaseAccess, this.commonAttributes);
                // The first call stores the controller, and later calls reuse it.
                this.controllersInstances.Add("AmortizacionController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Crea un objeto Amortizacion en memoria.
        /// </summary>
        /// <returns>Objeto creado.</returns>
        public PresupuestosObra.Amortizacion createAmortizacion()
        {
            return getAmortizacionController().createAmortizacion();
        }

        /// <summary>
        /// Comprueba si existe en el origen de datos un objeto con las claves especificadas.
        /// </summary>
        /// <param name="codInmovilizado">Código de inmovilizado</param>
        /// <param name="codLineas">Código de líneas</param>
        /// <param name="codAmortizacion">Código de amortización</param>
        /// <returns>True si existe en el origen de datos, false en caso contrario.</returns>
        public bool existsAmortizacion(string codInmovilizado, int codLineas, int codAmortizacion)
        {
            // The key has three parts: inmovilizado code, line code and amortización code.
            return getAmortizacionController().existsAmortizacion(codInmovilizado, codLineas, codAmortizacion);
        }

        /// <summary>
        /// Obtiene de la base de datos los valores correspondientes a los valores de las claves especificadas. 
        /// </summary>
        /// <param name="codInmovilizado">Código de inmovilizado</param>
        /// <param name="codLineas">Código de líneas</param>
        /// <param name="codAmortizacion">Código de amortización</param>
        /// <returns>Objeto que contiene los datos.</returns>
        public PresupuestosObra.Amortizacion readAmortizacion(string codInmovilizado, int codLineas, int codAmortizacion)
        {
            return getAmortizacionController().readAmortizacion(codInmovilizado, codLineas, codAmortizacion);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto amortizacion está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="amortizacion">Objeto que contiene los valores a guardar.</param>
        public void updateAmortizacion(PresupuestosObra.Amortizacion amortizacion)
        {
            getAmortizacionController().updateAmortizacion(amortizacion);
        }

        /// <summary>
        /// Guarda en el origen de datos los valores del objeto especificado. 
        /// Si el objeto amortizacion está marcado como Borrado (isDeleted == true), no se guarda en la base de datos.
        /// </summary>
        /// <param name="amortizacion">Objeto que contiene los valores a guardar.</param>
        public void writeAmortizacion(PresupuestosObra.Amortizacion amortizacion)
        {
            getAmortizacionController().writeAmortizacion(amortizacion);
        }

        /// <summary>
        /// Elimina de la base de datos los datos de un amortizacion a partir de sus claves.
        /// </summary>
        /// <param name="codInmovilizado">Código de inmovilizado</param>
        /// <param name="codLineas">Código de líneas</param>
        /// <param name="codAmortizacion">Código de amortización</param>
        public void deleteAmortizacion(string codInmovilizado, int codLineas, int codAmortizacion)
        {
            getAmortizacionController().deleteAmortizacion(codInmovilizado, codLineas, codAmortizacion);
        }

        /// <summary>
        /// Elimina de la base de datos el objeto amortizacion especificado.
        /// </summary>
        /// <param name="amortizacion">Objeto a eliminar.</param>
        public void deleteAmortizacion(PresupuestosObra.Amortizacion amortizacion)
        {
            getAmortizacionController().deleteAmortizacion(amortizacion);
        }
        
        /// <summary>
        /// Bloquea el objeto Amortizacion para evitar condiciones de competencia. 
        /// </summary>
        /// <param name="amortizacion">Objeto que va a ser bloqueado.</param>
        /// <param name="bUpdate">Indica si el bloqueo es para una modificación.</param>
        /// <returns>Un valor del tipo LockingResult que indica si el bloqueo ha tenido éxito (Success) o el motivo del fracaso.</returns>
        /// <exception cref="BDExceptionLOCKING">Cuando el bloqueo falla por un error en el sistema gestor de base de datos.</exception>
        public LockingResult lockAmortizacion(PresupuestosObra.Amortizacion amortizacion, bool bUpdate)
        {
            return getAmortizacionController().lockAmortizacion(amortizacion, bUpdate);
        }

        /// <summary>
        /// Lee los datos de la tabla amortizaciones a partir de un texto de búsqueda
        /// </summary>
        /// <param name="searchText">Texto para realizar el filtro.</param>
        /// <param name="rows">Número de filas que se devolverán.</param>
        /// <returns>Resultados que concuerdan con los parámetros dados.</returns>
        public BusinessContainer<PresupuestosObra.Amortizacion> readAmortizacion(string searchText, int rows)
        {
            return getAmortizacionController().readAmortizacion(searchText, rows);
        }

        /// <summary>
        /// Obtiene las claves de cada una de las entidades de Amortizacion. 
        /// </summary>
        /// <returns>Matriz con las claves de todos los objetos.</returns>
        public string[][] getKeysAmortizacion()
        {
            return getAmortizacionController().getKeysAmortizacion();
        }

        /// <summary>
        /// Obtiene la lista de amortizaciones filtrando en función de un tipo de centro de coste, un centro de coste, una fecha de inicio de enlace, una fecha de fin de enlace y una empresa en la que se despliega el centro de coste.
        /// </summary>
        /// <param name="tipoCentroCostos">Tipo de centro de coste.</param>
        /// <param name="codCentroCostos">Código de centro de coste.</param>
        /// <param name="fechaIni">Fecha inicial de enlace.</param>
        /// <param name="fechaFin">Fecha final de enlace.</param>
        /// <param name="empresaCC">Empresa en la que se despliega el centro de coste.</param>
        /// <returns>Arraylist con la colección de todas las amortizaciones cuyas características cumplan los criterios de filtrado del método.</returns>
        public ArrayList getAmortizaciones(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            // The result is a non-generic ArrayList. Callers must cast each element themselves.
            return getAmortizacionController().getAmortizaciones(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, empresaCC);
        }
        #endregion AMORTIZACIONES

        #region Informe de análisis de costos
        /// <summary>
        /// Returns the instance of AnalisisDeCostosController or create a new controller if doesn't exist.
        /// </summary>
        /// <returns>The instance of AnalisisDeCostosController.</returns>
        public PresupuestosObra.Informes.AnalisisDeCostosController getAnalisisDeCostosController()
        {
            // Same lazy per-facade cache, under the key "AnalisisDeCostosController".
            if (controllersInstances.Contains("AnalisisDeCostosController"))
            {
                // The cast assumes this key holds only a
                // PresupuestosObra.Informes.AnalisisDeCostosController.
                return (PresupuestosObra.Informes.AnalisisDeCostosController)controllersInstances["AnalisisDeCostosController"];
            }
            else
            {
                PresupuestosObra.Informes.AnalisisDeCostosController controller = new PresupuestosObra.Informes.AnalisisDeCostosController(this.dataBaseAccess, this.commonAttributes);
                // The first call stores the controller, and later calls reuse it.
                this.controllersInstances.Add("AnalisisDeCostosController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Crea un objeto NodoAnalisisCostos en memoria.
        /// </summary>
        /// <returns>Objeto creado.</returns>
        public PresupuestosObra.Informes.NodoAnalisisCostos createNodoAnalisisCostos()
        {
            return getAnalisisDeCostosController().createNodoAnalisisCostos();
        }

        /// <summary>
        /// Crea un objeto NodoAnalisisDetallado en memoria.
        /// </summary>
        /// <returns>Objeto creado.</returns>
        public PresupuestosObra.Informes.NodoAnalisisDetallado createNodoAnalisisDetallado()
        {
            return getAnalisisDeCostosController().createNodoAnalisisDetallado();
        }

        /// <summary>
        /// Crea un objeto NodoAnalisisGlobal en memoria.
        /// </summary>
        /// <returns>Objeto creado.</returns>
        public PresupuestosObra.Informes.NodoAnalisisGlobal createNodoAnalisisGlobal()
        {
            return getAnalisisDeCostosController().createNodoAnalisisGlobal();
        }

        /// <summary>
        /// Obtiene el análisis para una obra en particular del modo indicado por parámetro.
        /// </summary>
        /// <param name="nodoCostos">Nodo de costos.</param>
        /// <param name="capitulo">Nombre del capítulo.</param>
        /// <param name="descompuesto">Nombre del descompuesto.</param>
        /// <returns>El análisis de costos para el nodo indicado.</returns>
        public PresupuestosObra.Informes.NodoAnalisisCostos readAnalisisDeCostosObra(PresupuestosObra.Informes.NodoAnalisisCostos nodoCostos, string capitulo, string descompuesto)
        {
            // The node passed in drives the query. capitulo and descompuesto narrow it to one
            // chapter or decomposed item.
            return getAnalisisDeCostosController().readAnalisisDeCostosObra(nodoCostos, capitulo, descompuesto);
        }

        /// <summary>
        /// Obtiene el análisis para una obra en particular del modo indicado por parámetro.
        /// </summary>
        /// <param name="nodoCostos">Nodo de costos.</param>
        /// <returns>El análisis de costos para el nodo indicado.</returns>
        public PresupuestosObra.Informes.NodoAnalisisCostos readAnalisisDeCostosObra(PresupuestosObra.Informes.NodoAnalisisCostos nodoCostos)
        {
            return getAnalisisDeCostosController().readAnalisisDeCostosObra(nodoCostos);
        }

        /// <summary>
        /// Obtiene el análisis de costo global.
        /// </summary>
        /// <param name="nodoCostos">Nodo de costo.</param>
        /// <param name="eTipo">Tipo de nodo (a nivel de capítulo, descompuesto o contrato).</param>
        /// <param name="fecInicio">Fecha de inicio.</param>
        /// <param name="fecFin">Fecha de fin.</param>
        /// <returns>Último análisis de costo global realizado.</returns>
        public BusinessContainer<PresupuestosObra.Informes.NodoAnalisisGlobal> readAnalisisDeCostosGlobal(PresupuestosObra.Informes.NodoAnalisisCostos nodoCostos, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // eTipo is a string naming the level: chapter, decomposed item or contract. fecInicio
            // and fecFin bound the period.
            return getAnalisisDeCostosController().readAnalisisDeCostosGlobal(nodoCostos, eTipo, fecInicio, fecFin);
        }

        /// <summary>
        /// Obtiene el análisis de costo global.
        /// </summary>
        /// <param name="nodoCostos">Nodo de costo.</param>
        /// <param name="eTipo">Tipo de nodo (a nivel de capítulo, descompuesto o contrato).</param>
        /// <param name="fecInicio">Fecha de inicio.</param>
        /// <param name="fecFin">Fecha de fin.</param>
        /// <returns>Último análisis de costo global realizado.</returns>
        public BusinessContainer<PresupuestosObra.Informes.NodoAnalisisGlobal> readAnalisisDeCostosGlobalBC(PresupuestosObra.Informes.NodoAnalisisCostos nodoCostos, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // This BC variant takes the same arguments as readAnalisisDeCostosGlobal but goes to a
            // separate controller method.
            return getAnalisisDeCostosController().readAnalisisDeCostosGlobalBC(nodoCostos, eTipo, fecInicio, fecFin);
        }
        
         /// <summary>
        /// Obtiene el análisis de costo detallado.
        /// </summary>
        /// <param name="sObrCod">Código de obra.</param>
        /// <param name="sCapCod">Código de capítulo.</param>
        /// <param name="sDesCod">Código de descompuesto.</param>
        /// <param name="eTipo">Tipo de análisis de costo detallado que se desea obtener.</param>
        /// <param name="fecInicio">Fecha de inicio.</param>
        /// <param name="fecFin">Fecha de fin.</param>
        /// <returns>El análisis de costo global detallado.</returns>
        public BusinessContainer<PresupuestosObra.Informes.NodoAnalisisDetallado> readAnalisisDeCostosDetallado(string sObrCod, string sCapCod, string sDesCod, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            return getAnalisisDeCostosController().readAnalisisDeCostosDetallado(sObrCod, sCapCod, sDesCod, eTipo, fecInicio, fecFin);
        }

        /// <summary>
        /// Obtiene el análisis de costo detallado.
        /// </summary>
        /// <param name="sObrCod">Código de obra.</param>
        /// <param name="sCapCod">Código de capítulo.</param>
        /// <param name="sDesCod">Código de descompuesto.</param>
        /// <param name="eTipo">Tipo de análisis de costo detallado que se desea obtener.</param>
        /// <param name="fecInicio">Fecha de inicio.</param>
        /// <param name="fecFin">Fecha de fin.</param>
        /// <returns>El análisis de costo global detallado.</returns>
        public BusinessContainer<PresupuestosObra.Informes.NodoAnalisisDetallado> readAnalisisDeCostosDetalladoBC(string sObrCod, string sCapCod, string sDesCod, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // This BC variant takes the same arguments as readAnalisisDeCostosDetallado but goes
            // to a separate controller method.
            return getAnalisisDeCostosController().readAnalisisDeCostosDetalladoBC(sObrCod, sCapCod, sDesCod, eTipo, fecInicio, fecFin);
        }
#endregion Informe de análisis de costos
    }
}
