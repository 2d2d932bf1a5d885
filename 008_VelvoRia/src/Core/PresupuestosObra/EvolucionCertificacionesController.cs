/*
 * Builds, for one obra, budget code and measurement number, a per-line report of how much of each
 * decomposed item was certified before that measurement, in it, to date and still to go, both as
 * quantities and sale amounts. readEvolucionCertificaciones walks the decomposed lines, prices
 * each from the pardesco table and reads the measured quantities from the medcerti table for the
 * given and previous measurement numbers. The built container is kept in a field that the five
 * total getters share. Each getter refills it when forced or when it is still null, then sums one
 * amount column over its rows.
 */
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Core.Instances;
using VelvoRia.Core;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Controller that turns decomposed budget lines and their certified measurements into
    /// EvolucionCertificaciones rows and totals over them.
    /// </summary>
    class EvolucionCertificacionesController : BaseController
    {

        /// <summary>
        /// Container from the last readEvolucionCertificaciones run; reused by the total getters
        /// until a forced read replaces it.
        /// </summary>
        private BusinessContainer<EvolucionCertificaciones> objEvolucionCertificacionesContainer;

        public EvolucionCertificacionesController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// Returns an empty row with no values filled in and no database access.
        /// </summary>
        public EvolucionCertificaciones createEvolucionCertificaciones()
        {

            return new EvolucionCertificaciones();

        }

        /// <summary>
        /// Builds one row per decomposed line of the obra and budget code for measurement
        /// dMedcercod, storing the result in the shared field before returning it.
        /// </summary>
        public BusinessContainer<EvolucionCertificaciones> readEvolucionCertificaciones( string sCodigoObra,
                                                                                         string sPTpreCod,
                                                                                         decimal dMedcercod)
        {

          

            // A fresh container is made on each call, so earlier rows are dropped rather than
            // merged.
            objEvolucionCertificacionesContainer = new BusinessContainer<EvolucionCertificaciones>();

            DescompDataBaseContainer descompDBContainer = new DescompDataBaseContainer(dataBaseAccess);
           
            // Reads contract unit prices.
            PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
            // Reads measured quantities for a measurement number.
            MedCertiDataBase medCertiDataBase = new MedCertiDataBase(dataBaseAccess);
           
            decimal dCantidadMedicionActual = 0;


             // Row order follows the order in which readDescompuestos yields the decomposed lines.
             foreach (Descompuesto currDes in getInstance().readDescompuestos(sCodigoObra, sPTpreCod))
             {

                 EvolucionCertificaciones evolucionCertificacion = new EvolucionCertificaciones();
                 evolucionCertificacion.Capitulo = currDes.Capitulo;
                 // Key of chapter, work-unit code and contract, the same three values used for the
                 // measurement lookups below.
                 evolucionCertificacion.CapDescCont = currDes.Capitulo + "." + currDes.CodigoUnidadObra + "." + currDes.Contrato;
                

                evolucionCertificacion.Item = currDes.Capitulo + "." + currDes.CodigoDeLinea;
                evolucionCertificacion.Descripcion = currDes.Descripcion;
                evolucionCertificacion.UM = currDes.TipoDescompuesto;
                evolucionCertificacion.Cantidad = currDes.UnidadesUnidadObra;
                // Price is looked up by the work-unit code, so lines sharing that code get the
                // same price.
                evolucionCertificacion.PrecioVentaContrato = pardescoDataBase.readPrecioByObrCodTPrecodParDesCod(sCodigoObra,
                                                                                                          sPTpreCod,
                                                                                                          currDes.CodigoUnidadObra);

                // Contract amount is the full budgeted quantity times the unit price.
                evolucionCertificacion.ImporteVentaContrato = evolucionCertificacion.Cantidad * evolucionCertificacion.PrecioVentaContrato;


                // Measurement 1 has no earlier measurement, so nothing counts as certified before
                // it.
                if (dMedcercod == 1)
                {
                    evolucionCertificacion.CantidadAnterior = 0;
                }
                else
                {

                    // Otherwise the previous measurement (dMedcercod - 1) gives the quantity
                    // certified up to that point.
                    evolucionCertificacion.CantidadAnterior = medCertiDataBase.read(sCodigoObra,
                                                                                    sPTpreCod,
                                                                                    dMedcercod - 1,
                                                                                    currDes.Capitulo,
                                                                                    currDes.CodigoUnidadObra,
                                                                                    currDes.Contrato);


                }

                // Each percentage is guarded against a zero budgeted quantity, which yields 0
                // instead of a division by zero; e.g. 50 earlier out of 200 gives 25.
                evolucionCertificacion.PorcentajeAnterior = (evolucionCertificacion.Cantidad == 0 ? 0 : evolucionCertificacion.CantidadAnterior / evolucionCertificacion.Cantidad) * 100;
                evolucionCertificacion.ImporteVentaAnterior = evolucionCertificacion.CantidadAnterior * evolucionCertificacion.PrecioVentaContrato;


                // The quantity stored for this measurement is read as a running total, which the
                // next step turns into a difference.
                dCantidadMedicionActual = medCertiDataBase.read(sCodigoObra,
                                                                     sPTpreCod,
                                                                     dMedcercod,
                                                                     currDes.Capitulo,
                                                                     currDes.CodigoUnidadObra,
                                                                     currDes.Contrato);

                // Quantity for this measurement alone is the running total minus the previous one;
                // e.g. totals 80 and 50 give 30.
                evolucionCertificacion.CantidadActual = dCantidadMedicionActual - evolucionCertificacion.CantidadAnterior;
                evolucionCertificacion.PorcentajeActual = (evolucionCertificacion.Cantidad == 0 ? 0 : evolucionCertificacion.CantidadActual / evolucionCertificacion.Cantidad) * 100;
                evolucionCertificacion.ImporteVentaActual = evolucionCertificacion.CantidadActual * evolucionCertificacion.PrecioVentaContrato;

                // Adds back to the running total read above, e.g. 50 + 30 = 80.
                evolucionCertificacion.CantidadOrigen = evolucionCertificacion.CantidadAnterior + evolucionCertificacion.CantidadActual;
                evolucionCertificacion.PorcentajeOrigen = (evolucionCertificacion.Cantidad == 0 ? 0 : evolucionCertificacion.CantidadOrigen / evolucionCertificacion.Cantidad) * 100;

                // Amount to date is built from the two partial amounts rather than quantity times
                // price, giving the same value, e.g. 500 + 300 = 800 at price 10.
                evolucionCertificacion.ImporteVentaOrigen = evolucionCertificacion.ImporteVentaActual + evolucionCertificacion.ImporteVentaAnterior;

                // Remaining quantity is budget minus to date, e.g. 200 - 80 = 120 (60 %); it goes
                // negative if more has been measured than budgeted.
                evolucionCertificacion.CantidadEjecutar = evolucionCertificacion.Cantidad - evolucionCertificacion.CantidadOrigen;
                evolucionCertificacion.PorcentajeEjecutar = (evolucionCertificacion.Cantidad == 0 ? 0 : evolucionCertificacion.CantidadEjecutar / evolucionCertificacion.Cantidad) * 100;
                // Remaining amount is contract amount minus amount to date, e.g. 2000 - 800 =
                // 1200.
                evolucionCertificacion.ImporteVentaEjecutar = evolucionCertificacion.ImporteVentaContrato - evolucionCertificacion.ImporteVentaOrigen;
                
                 
                // Sets the row state to unchanged before it is added to the container.
                evolucionCertificacion.setUnchanged();
                objEvolucionCertificacionesContainer.Add(evolucionCertificacion);
             }
            return objEvolucionCertificacionesContainer;
        }
        
        #region Métodos Relacionadas con el Containter

        /// <summary>
        /// Obtiene el argumento ImporteVentaTotalContrato, que es la suma de los article:PresupuestosObra.EvolucionCertificaciones.ImporteVentaContrato del
        /// container objEvolucionCertificacionesContainer, cualquier modificación en el container o en los article:PresupuestosObra.EvolucionCertificaciones deberá ser salvado.
        /// </summary>
        public decimal getImporteVentaTotalContrato(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {

            // Sum of ImporteVentaContrato over the cached rows; the remaining getters follow the
            // same steps with a different column.
            decimal dTotal = 0;

            // A forced read always rebuilds the rows from the database with the given arguments.
            if (bForzarConsulta)
            {
                objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
            }
            else
            {
                // When not forced, the arguments only matter if no container exists yet; an
                // existing one is summed as is, even if it was built for another obra or
                // measurement.
                if (objEvolucionCertificacionesContainer == null)
                {
                    objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
                }
            }

            // An empty container gives a total of 0.
            foreach (EvolucionCertificaciones currEvoluC in objEvolucionCertificacionesContainer)
            {
                dTotal += currEvoluC.ImporteVentaContrato;
            }

            return dTotal;


        }


        /// <summary>
        /// Obtiene el argumento ImporteVentaMedicionesAnteriores, que es la suma de los article:PresupuestosObra.EvolucionCertificaciones.ImporteVentaAnterior del
        /// container objEvolucionCertificacionesContainer, cualquier modificación en el container o en los article:PresupuestosObra.EvolucionCertificaciones deberá ser salvado.
        /// </summary>
        public decimal getImporteVentaMedicionesAnteriores(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {

            // Sum of ImporteVentaAnterior, the amount certified before this measurement.
            decimal dTotal = 0;

            // Same refill rule as getImporteVentaTotalContrato: forced reads rebuild, otherwise
            // the cached container is kept if present.
            if (bForzarConsulta)
            {
                objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
            }
            else
            {
                if (objEvolucionCertificacionesContainer == null)
                {
                    objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
                }
            }

            foreach (EvolucionCertificaciones currEvoluC in objEvolucionCertificacionesContainer)
            {
                dTotal += currEvoluC.ImporteVentaAnterior;
            }

            return dTotal;


        }

        /// <summary>
        /// Obtiene el argumento ImporteVentaMedicionActual, que es la suma de los article:PresupuestosObra.EvolucionCertificaciones.ImporteVentaActual del
        /// container objEvolucionCertificacionesContainer, cualquier modificación en el container o en los article:PresupuestosObra.EvolucionCertificaciones deberá ser salvado.
        /// </summary>
        public decimal getImporteVentaMedicionActual(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {

            // Sum of ImporteVentaActual, the amount for this measurement alone.
            decimal dTotal = 0;

            // Rebuilds on force or when nothing is cached; otherwise the existing rows are used
            // unchanged.
            if (bForzarConsulta)
            {
                objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
            }
            else
            {
                if (objEvolucionCertificacionesContainer == null)
                {
                    objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
                }
            }

            foreach (EvolucionCertificaciones currEvoluC in objEvolucionCertificacionesContainer)
            {
                dTotal += currEvoluC.ImporteVentaActual;
            }

            return dTotal;


        }
       

        /// <summary>
        /// Obtiene el argumento ImporteVentaAOrigen, que es la suma de los article:PresupuestosObra.EvolucionCertificaciones.ImporteVentaOrigen del
        /// container objEvolucionCertificacionesContainer, cualquier modificación en el container o en los article:PresupuestosObra.EvolucionCertificaciones deberá ser salvado.
        /// </summary>
        public decimal getImporteVentaAOrigen(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {

            // Sum of ImporteVentaOrigen; it equals the previous and current totals added together
            // for the same rows.
            decimal dTotal = 0;

            // The refill decision happens before summing, so a forced call also replaces the
            // container seen by later unforced calls.
            if (bForzarConsulta)
            {
                objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
            }
            else
            {
                if (objEvolucionCertificacionesContainer == null)
                {
                    objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
                }
            }

            foreach (EvolucionCertificaciones currEvoluC in objEvolucionCertificacionesContainer)
            {
                dTotal += currEvoluC.ImporteVentaOrigen;
            }

            return dTotal;


        }


        /// <summary>
        /// Obtiene el argumento ImporteVentaPorejecutar, que es la suma de los article:PresupuestosObra.EvolucionCertificaciones.ImporteVentaEjecutar del
        /// container objEvolucionCertificacionesContainer, cualquier modificación en el container o en los article:PresupuestosObra.EvolucionCertificaciones deberá ser salvado.
        /// </summary>
        public decimal getImporteVentaPorejecutar(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {

            // Sum of ImporteVentaEjecutar; over the same rows it equals the contract total minus
            // the total to date.
            decimal dTotal = 0;

            // Same refill rule as the other getters; the five totals only agree with each other
            // when they read the same cached container.
            if (bForzarConsulta)
            {
                objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
            }
            else
            {
                if (objEvolucionCertificacionesContainer == null)
                {
                    objEvolucionCertificacionesContainer = getInstance().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
                }
            }

            foreach (EvolucionCertificaciones currEvoluC in objEvolucionCertificacionesContainer)
            {
                dTotal += currEvoluC.ImporteVentaEjecutar;
            }

            return dTotal;


        }
        #endregion
    
    }
}
