/*
 * Holds one cached FormInformeUnitariosNecesarios window. It is created on first request as an MDI
 * child of the main menu form and reused until LiberarReferencia receives its exact type name.
 */
using System;
namespace ORATHOR.Comunicacion.ModuloPresupuestosObra 
{
    public class ModuloPlanificacion
    {
        #region Referencias
        static ORATHOR.ModuloPresupuestosObra.FormInformeUnitariosNecesarios objFormInformeUnitariosNecesarios;
        #endregion

        #region GetForm
        public static ORATHOR.ModuloPresupuestosObra.FormInformeUnitariosNecesarios getFormInformeUnitariosNecesarios()
        {
            if (objFormInformeUnitariosNecesarios == null)
            {
                objFormInformeUnitariosNecesarios = new ORATHOR.ModuloPresupuestosObra.FormInformeUnitariosNecesarios();
                objFormInformeUnitariosNecesarios.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormInformeUnitariosNecesarios;
        }
        #endregion

        #region LiberarReferencia
        /// <summary>
        /// Any other string, including one that differs only in case, leaves the cached window in
        /// place, and a null argument throws at the Equals call.
        /// </summary>
        public static void LiberarReferencia(string sNombreForm)
        {
            if (sNombreForm.Equals("FormInformeUnitariosNecesarios"))
            {
                objFormInformeUnitariosNecesarios = null;
            }
        }
        #endregion
    }
}
