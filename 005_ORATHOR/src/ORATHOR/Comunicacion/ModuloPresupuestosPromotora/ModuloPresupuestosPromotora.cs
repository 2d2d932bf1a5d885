using System;
using System.Windows.Forms;
using ORATHOR.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos;


namespace ORATHOR.Comunicacion.ModuloPresupuestosPromotora
{
    /// <summary>
    /// Fuerza a la comunicación entre los Forms del módulo de PRESUPUESTOS DE PROMOCIÓN.
    /// </summary>
    public class ModuloPresupuestosPromotora
    {

        /// <summary>
        /// Form de Análisis de viabilidad económica.
        /// </summary>
        private static FormAnalisisViabilidad objAnalisisViabilidad;

        ///<summary>
        /// Form de Análisis de viabilidad económica.
        ///</summary>
        private static FormAnalisisDeViabilidad objFormAnalisisDeViabilidad;

        /// <summary>
        /// Form para copiar el análisis de viabilidad
        /// </summary>
        private static FormAnalisisViabilidadCopia objFormAnalisisViabilidadCopia;

        /// <summary>
        /// Get del Form de Análisis de viabilidad económica.
        /// </summary>
        /// <returns>El Form de Análisis de viabilidad económica.</returns>
        public static FormAnalisisViabilidad getFormAnalisisViabilidad()
        {
            // Shares its field with the overload with parameters, so whichever runs first decides
            // which constructor built the instance.
            if (objAnalisisViabilidad == null)
            {
                objAnalisisViabilidad = new FormAnalisisViabilidad();
                objAnalisisViabilidad.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objAnalisisViabilidad;
        }

        /// <summary>
        /// Get del Form de Análisis de viabilidad económica.
        /// </summary>
        /// <returns>El Form de Análisis de viabilidad económica.</returns>
        public static FormAnalisisViabilidad getFormAnalisisViabilidad(string sCodPresu, decimal dValVenta, decimal dValTerreno, decimal dValCons)
        {
            // Budget code and sale, land and construction values are used only when the form is
            // created. Later calls keep the first figures until "FormAnalisisViabilidad" is
            // released.
            if (objAnalisisViabilidad == null )
            {
                objAnalisisViabilidad = new FormAnalisisViabilidad(sCodPresu,dValVenta,dValTerreno,dValCons);
                objAnalisisViabilidad.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objAnalisisViabilidad;
        }


        /// <summary>
        /// Single-instance getter for a different viability form class, kept in its own field.
        /// </summary>
        public static FormAnalisisDeViabilidad getFormAnalisisDeViabilidad()
        {
            if (objFormAnalisisDeViabilidad == null)
            {
                objFormAnalisisDeViabilidad = new FormAnalisisDeViabilidad();
                objFormAnalisisDeViabilidad.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormAnalisisDeViabilidad;
        }

        /// <summary>
        /// The source budget and the three values apply only on creation. Note the argument order
        /// here is land, construction, sale, unlike the analysis getter above.
        /// </summary>
        public static FormAnalisisViabilidadCopia getFormAnalisisViabilidadCopia(string sPresuOrigen, decimal decValorTerreno, decimal decValorConstruccion, decimal decValorVenta)
        {
            if (objFormAnalisisViabilidadCopia == null)
            {
                objFormAnalisisViabilidadCopia = new FormAnalisisViabilidadCopia(sPresuOrigen,decValorTerreno,decValorConstruccion,decValorVenta);
                objFormAnalisisViabilidadCopia.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormAnalisisViabilidadCopia;
        }


        /// <summary>
        /// Libera la referencia del Form que se le pasa como parámetro.
        /// </summary>
        public static void LiberarReferencia(string sNombreForm)
        {
            // A null name throws here. The names must match exactly, and an unknown name has no
            // effect.
            if (sNombreForm.Equals("FormAnalisisViabilidad"))
            {
                objAnalisisViabilidad = null;
            }
            if (sNombreForm.Equals("FormAnalisisDeViabilidad"))
            {
                objFormAnalisisDeViabilidad = null;
            }
            if (sNombreForm.Equals("FormAnalisisViabilidadCopia"))
            {
                objFormAnalisisViabilidadCopia = null;
            }


        }

    }
}
