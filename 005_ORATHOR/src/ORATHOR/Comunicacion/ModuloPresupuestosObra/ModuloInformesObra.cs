/*
 * Keeps at most one live instance of each of sixteen budget and report window types in static
 * fields, handing them out through lazy getters and forgetting them through a release by name. A
 * getter builds its window only when the field is null and returns the stored object otherwise, so
 * repeated requests reach the same window instead of opening duplicates. Most getters also attach
 * a newly built window to the main menu form as its MDI parent, but FormSeleccionInforme and the
 * five Orathor configuration windows are left without one. A stored instance stays in place until
 * LiberarReferencia is called with that window's type name, and after that the next getter call
 * creates a fresh one.
 */
using System;

namespace ORATHOR.Comunicacion.ModuloPresupuestosObra 
{
    public class ModuloInformesObra
    {
        #region Referencias
        /// <summary>
        /// Each field holds the single cached instance for its window type, and null means none has
        /// been built yet or it has been released. Only the matching getter and LiberarReferencia
        /// below write these fields.
        /// </summary>
        static ORATHOR.ModuloPresupuestosObra.FormObras objFormObras;
        static ORATHOR.ModuloPresupuestosObra.FormCapitulos objFormCapitulos;
        static ORATHOR.ModuloPresupuestosObra.FormDescompuestos objFormDescompuestos;
        static ORATHOR.ModuloPresupuestosObra.FormSeleccionInforme objFormSeleccionInforme;
        static ORATHOR.ModuloPresupuestosObra.FormManoDeObra objFormManoDeObra;
        static ORATHOR.ModuloPresupuestosObra.FormMaquinaria objFormMaquinaria;
        static ORATHOR.ModuloPresupuestosObra.FormMateriales objFormMateriales;
        static ORATHOR.ModuloPresupuestosObra.FormAnalisisDetallado objFormAnalisisDetallado;
        static ORATHOR.ModuloPresupuestosObra.FormActualizacion objFormActualizacion;
        static ORATHOR.ModuloPresupuestosObra.FormFiltroInformeProduccion objFormFiltroInformeProduccion;
        static ORATHOR.ModuloPresupuestosObra.FormCostoEstimadoAFinDeObra objFormCostoEstimadoAFinDeObra;
        /// <summary>
        /// The Orathor prefix differs in case from ORATHOR above, and C# names are case-sensitive,
        /// so these five types come from a separate namespace.
        /// </summary>
        static Orathor.ModuloPresupuestosObra.FormConfiguracionCalculoCostoVersiones objFormConfiguracionCalculoCostoVersiones;
        static Orathor.ModuloPresupuestosObra.FormCrearVersionCalculoCosto objFormCrearVersionCalculoCosto;
        static Orathor.ModuloPresupuestosObra.FormConfiguracionVersion objFormConfiguracionVersion;
        static Orathor.ModuloPresupuestosObra.FormConfiguracionCostoModificarCostoEstimado objFormConfiguracionCostoModificarCostoEstimado;
        static Orathor.ModuloPresupuestosObra.FormConfiguracionCostoModificacionCostosEstimados objFormConfiguracionCostoModificacionCostosEstimados;

        #endregion

        #region GetForm
        public static ORATHOR.ModuloPresupuestosObra.FormObras getFormObra()
        {
            if (objFormObras == null)
            {
                objFormObras = new ORATHOR.ModuloPresupuestosObra.FormObras();
                 // MdiParent is assigned only in the creation branch, so a reused instance keeps
                 // the parent it was given when it was first built.
                 objFormObras.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormObras;
        }
        /// <summary>
        /// bSoloCap reaches the constructor only when no instance is stored. While one exists, the
        /// argument is ignored: calling getFormCapitulos(true) after getFormCapitulos(false) still
        /// returns the window built with false until "FormCapitulos" is released.
        /// </summary>
        public static ORATHOR.ModuloPresupuestosObra.FormCapitulos getFormCapitulos(bool bSoloCap)
        {
            if (objFormCapitulos == null)
            {
                objFormCapitulos = new ORATHOR.ModuloPresupuestosObra.FormCapitulos(bSoloCap);
                objFormCapitulos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCapitulos;
        }
        public static ORATHOR.ModuloPresupuestosObra.FormDescompuestos getFormDescompuestos()
        {
            if (objFormDescompuestos == null)
            {
                objFormDescompuestos = new ORATHOR.ModuloPresupuestosObra.FormDescompuestos();
                objFormDescompuestos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormDescompuestos;
        }
        /// <summary>
        /// Unlike its neighbours, this getter sets no MdiParent, so the window it creates is not
        /// attached to the main menu form here.
        /// </summary>
        public static ORATHOR.ModuloPresupuestosObra.FormSeleccionInforme getFormSeleccionInforme()
        {
            if (objFormSeleccionInforme == null)
            {
                objFormSeleccionInforme = new ORATHOR.ModuloPresupuestosObra.FormSeleccionInforme();
            }
            return objFormSeleccionInforme;
        }
        public static ORATHOR.ModuloPresupuestosObra.FormManoDeObra getFormManoDeObra()
        {
            if (objFormManoDeObra == null)
            {
                objFormManoDeObra = new ORATHOR.ModuloPresupuestosObra.FormManoDeObra();
                objFormManoDeObra.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormManoDeObra;
        }
        public static ORATHOR.ModuloPresupuestosObra.FormMaquinaria getFormMaquinaria()
        {
            if (objFormMaquinaria == null)
            {
                objFormMaquinaria = new ORATHOR.ModuloPresupuestosObra.FormMaquinaria();
                objFormMaquinaria.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormMaquinaria;
        }
        public static ORATHOR.ModuloPresupuestosObra.FormMateriales getFormMateriales()
        {
            if (objFormMateriales == null)
            {
                objFormMateriales = new ORATHOR.ModuloPresupuestosObra.FormMateriales();
                objFormMateriales.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormMateriales;
        }
        public static ORATHOR.ModuloPresupuestosObra.FormAnalisisDetallado getFormAnalisisDetallado()
        {
            if (objFormAnalisisDetallado == null)
            {
                objFormAnalisisDetallado = new ORATHOR.ModuloPresupuestosObra.FormAnalisisDetallado();
                objFormAnalisisDetallado.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormAnalisisDetallado;
        }
        public static ORATHOR.ModuloPresupuestosObra.FormActualizacion getFormActualizacion()
        {
            if (objFormActualizacion == null)
            {
                objFormActualizacion = new ORATHOR.ModuloPresupuestosObra.FormActualizacion();
                objFormActualizacion.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormActualizacion;
        }
        /// <summary>
        /// This is the only getter that acts on a reused instance: when the field already holds a
        /// form, it sets Visible to true so that the stored window appears again. A newly created
        /// instance is returned without being shown, and the caller decides when to show it.
        /// </summary>
        public static ORATHOR.ModuloPresupuestosObra.FormFiltroInformeProduccion getFormFiltroInformeProduccion()
        {
            if (objFormFiltroInformeProduccion == null)
            {
                objFormFiltroInformeProduccion = new ORATHOR.ModuloPresupuestosObra.FormFiltroInformeProduccion();
                objFormFiltroInformeProduccion.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            else
            {
                // Setting Visible to true on a Windows Forms form has the same effect as calling
                // Show, so the existing filter window reappears with its current state and no new
                // instance is built.
                objFormFiltroInformeProduccion.Visible = true;
            }
            return objFormFiltroInformeProduccion;
        }

        public static ORATHOR.ModuloPresupuestosObra.FormCostoEstimadoAFinDeObra getFormCostoEstimadoAFinDeObra()
        {
            if (objFormCostoEstimadoAFinDeObra == null)
            {
                objFormCostoEstimadoAFinDeObra = new ORATHOR.ModuloPresupuestosObra.FormCostoEstimadoAFinDeObra();
                objFormCostoEstimadoAFinDeObra.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormCostoEstimadoAFinDeObra;
        }

        /// <summary>
        /// The five Orathor configuration getters follow the same create-once rule but assign no
        /// MdiParent, so their windows are not children of the main menu form.
        /// </summary>
        public static Orathor.ModuloPresupuestosObra.FormConfiguracionCalculoCostoVersiones getFormConfiguracionCalculoCostoVersiones()
        {
        
            if (objFormConfiguracionCalculoCostoVersiones == null)
            {
                objFormConfiguracionCalculoCostoVersiones = new Orathor.ModuloPresupuestosObra.FormConfiguracionCalculoCostoVersiones();
            }
            return objFormConfiguracionCalculoCostoVersiones;
        }

        public static Orathor.ModuloPresupuestosObra.FormCrearVersionCalculoCosto getFormCrearVersionCalculoCosto()
        {

            if (objFormCrearVersionCalculoCosto == null)
            {
                objFormCrearVersionCalculoCosto = new Orathor.ModuloPresupuestosObra.FormCrearVersionCalculoCosto();
            }
            return objFormCrearVersionCalculoCosto;
        }



        public static Orathor.ModuloPresupuestosObra.FormConfiguracionVersion getFormConfiguracionVersion()
        {

            if (objFormConfiguracionVersion == null)
            {
                objFormConfiguracionVersion = new Orathor.ModuloPresupuestosObra.FormConfiguracionVersion();
            }
            return objFormConfiguracionVersion;
        }

        public static Orathor.ModuloPresupuestosObra.FormConfiguracionCostoModificarCostoEstimado getFormConfiguracionCostoModificarCostoEstimado()
        {

            if (objFormConfiguracionCostoModificarCostoEstimado == null)
            {
                objFormConfiguracionCostoModificarCostoEstimado = new Orathor.ModuloPresupuestosObra.FormConfiguracionCostoModificarCostoEstimado();
            }
            return objFormConfiguracionCostoModificarCostoEstimado;
        }

        public static Orathor.ModuloPresupuestosObra.FormConfiguracionCostoModificacionCostosEstimados getFormConfiguracionCostoModificacionCostosEstimados()
        {

            if (objFormConfiguracionCostoModificacionCostosEstimados == null)
            {
                objFormConfiguracionCostoModificacionCostosEstimados = new Orathor.ModuloPresupuestosObra.FormConfiguracionCostoModificacionCostosEstimados();
            }
            return objFormConfiguracionCostoModificacionCostosEstimados;
        }



        #endregion
        #region LiberarReferencia
        /// <summary>
        /// Compares sNombreForm with each type name in turn using string.Equals, which is ordinal
        /// and case-sensitive, and nulls the field of the first match. A name that matches nothing,
        /// or that differs only in case, leaves every field untouched. A null argument throws
        /// NullReferenceException at the first Equals call. The form object itself is neither
        /// closed nor disposed here; only the cached reference is dropped, so the next getter call
        /// builds a new instance.
        /// </summary>
        public static void LiberarReferencia(string sNombreForm)
        {
            // The strings must match the type names exactly as written. For example, "FormObras"
            // clears objFormObras, but "formobras" clears nothing, and getFormObra goes on
            // returning the old instance.
            if (sNombreForm.Equals("FormObras"))
            {
                objFormObras = null;
            }
            else if (sNombreForm.Equals("FormCapitulos"))
            {
                objFormCapitulos = null;
            }
            else if (sNombreForm.Equals("FormDescompuestos"))
            {
                objFormDescompuestos = null;
            }
            else if (sNombreForm.Equals("FormSeleccionInforme"))
            {
                objFormSeleccionInforme = null;
            }
            else if (sNombreForm.Equals("FormManoDeObra"))
            {
                objFormManoDeObra = null;
            }
            else if (sNombreForm.Equals("FormMaquinaria"))
            {
                objFormMaquinaria = null;
            }
            else if (sNombreForm.Equals("FormMateriales"))
            {
                objFormMateriales = null;
            }
            else if (sNombreForm.Equals("FormAnalisisDetallado"))
            {
                objFormAnalisisDetallado = null;
            }
            else if (sNombreForm.Equals("FormActualizacion"))
            {
                objFormActualizacion = null;
            }
            else if (sNombreForm.Equals("FormFiltroInformeProduccion"))
            {
                // Once this field is cleared, the next getFormFiltroInformeProduccion call takes
                // the creation branch rather than the Visible = true branch.
                objFormFiltroInformeProduccion = null;
            }
            else if (sNombreForm.Equals("FormCostoEstimadoAFinDeObra"))
            {
                objFormCostoEstimadoAFinDeObra = null;
            }
            else if (sNombreForm.Equals("FormConfiguracionCalculoCostoVersiones"))
            {
                // These five names release the Orathor configuration windows through the same
                // exact-match chain as the others.
                objFormConfiguracionCalculoCostoVersiones = null;
            }
            else if (sNombreForm.Equals("FormCrearVersionCalculoCosto"))
            {
                objFormCrearVersionCalculoCosto = null;
            }
            else if (sNombreForm.Equals("FormConfiguracionVersion"))
            {
                objFormConfiguracionVersion = null;
            }
            else if (sNombreForm.Equals("FormConfiguracionCostoModificarCostoEstimado"))
            {
                objFormConfiguracionCostoModificarCostoEstimado = null;
            }
            else if (sNombreForm.Equals("FormConfiguracionCostoModificacionCostosEstimados"))
            {
                objFormConfiguracionCostoModificacionCostosEstimados = null;
            }
        }

        #endregion
    }
}
