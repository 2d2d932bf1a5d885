/*
 * Controller for DetalleCostoEstimadoAFinDeObra objects, built on BaseController with the shared
 * database access and common attributes. createDetalleCostoEstimadoAFinDeObra returns a new
 * object, and readDetalleCostoEstimadoAFinDeObra stores a new container in the field and returns
 * that same instance.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;

namespace VelvoRia.Core.PresupuestosObra
{
    class DetalleCostoEstimadoAFinDeObraController : BaseController
    {
        #region Atributos
        /// <summary>
        /// Holds the container last returned by the read method; callers get this same instance,
        /// not a copy.
        /// </summary>
        private BusinessContainer<DetalleCostoEstimadoAFinDeObra> objDetalleCostoEstimadoAFinDeObraContainer;
        #endregion

        #region Constructor
        public DetalleCostoEstimadoAFinDeObraController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }
        #endregion

        #region Metodos Publicos

        #region Create

        public DetalleCostoEstimadoAFinDeObra createDetalleCostoEstimadoAFinDeObra()
        {
            DetalleCostoEstimadoAFinDeObra objDetalleCostoEstimadoAFinDeObra = new DetalleCostoEstimadoAFinDeObra();
            return objDetalleCostoEstimadoAFinDeObra;
        }
        #endregion

        #region Read
        /// <summary>
        /// Each call replaces the field with a new container, built without using the arguments,
        /// and returns it.
        /// </summary>
        public BusinessContainer<DetalleCostoEstimadoAFinDeObra> readDetalleCostoEstimadoAFinDeObra(String sCodigoObra, String sPTpreCod, DateTime objDateTimeMedProduccion)
        {
            DescompDataBase objDescompDataBase = new DescompDataBase(this.dataBaseAccess);
            this.objDetalleCostoEstimadoAFinDeObraContainer = new BusinessContainer<DetalleCostoEstimadoAFinDeObra>();
            return this.objDetalleCostoEstimadoAFinDeObraContainer;
        }
        #endregion        
        #endregion
    }
}
