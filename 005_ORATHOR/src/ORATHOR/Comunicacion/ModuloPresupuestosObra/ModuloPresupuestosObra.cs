/*
 * Caches one instance of each budget maintenance window in static fields; each is created on first
 * request and returned unchanged on later requests until it is released by name. The BC3 import
 * window and the budget deletion window are attached to the main menu form as MDI children. The
 * subcontract and certificate windows take codes through their constructors and get no MDI parent
 * here. Because those codes are used only when the window is built, a stored instance keeps the
 * codes of the request that created it. LiberarReferencia clears a field when given its exact type
 * name and ignores any other string.
 */
using System;

namespace ORATHOR.Comunicacion.ModuloPresupuestosObra 
{
    public class ModuloPresupuestosObra
    {
        #region Referencias

        /// <summary>
        /// Each field holds the single cached instance for its window type, and null means the next
        /// request must build a new one.
        /// </summary>
        static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormImportacionBC3 objFormImportacionBC3;
        static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormBorrarPresupuesto objFormBorrarPresupuesto;
        static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormSubcontratasCapitulos objFormSubcontratasCapitulos;
        static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormSubcontratasDescompuestos objFormSubcontratasDescompuestos;
        static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.MantenimientoCertificadosDescompuestos.FormMantenimientoCertificadosDescompuestos objFormMantenimientoCertificadosDescompuestos;
        static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.MantenimientoCertificadosUnitarios.FormMantenimientoCertificadosUnitarios objFormMantenimientoCertificadosUnitarios;
        static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.DesgloseUnidadesDescompuestos.FormDesgloseUnidadesDescompuestos objFormDesgloseUnidadesDescompuestos;


        #endregion

        #region GetForm
        public static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormImportacionBC3 getFormImportacionBC3()
        {
            if (objFormImportacionBC3 == null)
            {
                objFormImportacionBC3 = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormImportacionBC3();
                // The parent is set only on creation, so later calls return the same child window
                // without touching MdiParent.
                objFormImportacionBC3.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormImportacionBC3;
        }
        public static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormBorrarPresupuesto getFormBorrarPresupuesto()
        {
            if (objFormBorrarPresupuesto == null)
            {
                objFormBorrarPresupuesto = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormBorrarPresupuesto();
                objFormBorrarPresupuesto.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormBorrarPresupuesto;
        }
        /// <summary>
        /// The three codes reach the constructor only when no instance is cached. A later call with
        /// a different sCodigoObra, sCodigoTipoPresupuesto or sCodigoCapitulo returns the window
        /// built with the first codes, so it must be released as "FormSubcontratasCapitulos" before
        /// it can open on other data.
        /// </summary>
        public static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormSubcontratasCapitulos GetFormSubcontratasCapitulos(string sCodigoObra, string sCodigoTipoPresupuesto, string sCodigoCapitulo)
        {
            if (objFormSubcontratasCapitulos == null)
            {
                objFormSubcontratasCapitulos = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormSubcontratasCapitulos(sCodigoObra,sCodigoTipoPresupuesto,sCodigoCapitulo);
            }
            return objFormSubcontratasCapitulos;
        }
        /// <summary>
        /// The same create-once rule applies with five arguments. For example, after a call with
        /// iCodigoContrato 7, a call with iCodigoContrato 9 still returns the window constructed
        /// with 7 until "FormSubcontratasDescompuestos" is released. No MdiParent is assigned here.
        /// </summary>
        public static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormSubcontratasDescompuestos GetFormSubcontratasDescompuestos(string sCodigoObra, string sCodigoTipoPresupuesto, string sCodigoCapitulo, Int64 iCodigoContrato, string sCodigoDescompuesto)
        {
            if (objFormSubcontratasDescompuestos == null)
            {
                objFormSubcontratasDescompuestos = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.FormSubcontratasDescompuestos(sCodigoObra, sCodigoTipoPresupuesto, sCodigoCapitulo, iCodigoContrato, sCodigoDescompuesto);
            }
            return objFormSubcontratasDescompuestos;
        }

        /// <summary>
        /// sCodigoObra and sCodigoDescompuesto are fixed when the window is constructed. While an
        /// instance is cached, calls with other codes get that same window back, and it is not
        /// attached to the main menu form.
        /// </summary>
        public static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.MantenimientoCertificadosDescompuestos.FormMantenimientoCertificadosDescompuestos GetFormMantenimientoCertificadosDescompuestos(string sCodigoObra, string sCodigoDescompuesto)
        {
            if (objFormMantenimientoCertificadosDescompuestos == null)
            {
                objFormMantenimientoCertificadosDescompuestos = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.MantenimientoCertificadosDescompuestos.FormMantenimientoCertificadosDescompuestos(sCodigoObra, sCodigoDescompuesto);
            }
            return objFormMantenimientoCertificadosDescompuestos;
        }

        /// <summary>
        /// As with the descompuestos certificate window, sCodigoObra and sCodigoUnitario take
        /// effect only on the call that builds the instance. A new pair of codes needs a release as
        /// "FormMantenimientoCertificadosUnitarios" first.
        /// </summary>
        public static ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.MantenimientoCertificadosUnitarios.FormMantenimientoCertificadosUnitarios GetFormMantenimientoCertificadosUnitarios(string sCodigoObra, string sCodigoUnitario)
        {
            if (objFormMantenimientoCertificadosUnitarios == null)
            {
                objFormMantenimientoCertificadosUnitarios = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.MantenimientoCertificadosUnitarios.FormMantenimientoCertificadosUnitarios(sCodigoObra, sCodigoUnitario);
            }
            return objFormMantenimientoCertificadosUnitarios;
        }

        #endregion

        #region LiberarReferencia
        /// <summary>
        /// Uses the same exact, case-sensitive chain as the other modules. Only the first matching
        /// field is nulled, unknown names change nothing, and a null argument throws at the first
        /// Equals call. The released form is not closed or disposed here; only the cached reference
        /// is dropped.
        /// </summary>
        public static void LiberarReferencia(string sNombreForm)
        {
            if (sNombreForm.Equals("FormImportacionBC3"))
            {
                objFormImportacionBC3 = null;
            }
            else if (sNombreForm.Equals("FormBorrarPresupuesto"))
            {
                objFormBorrarPresupuesto = null;
            }
            else if (sNombreForm.Equals("FormSubcontratasCapitulos"))
            {
                objFormSubcontratasCapitulos = null;
            }
            else if (sNombreForm.Equals("FormSubcontratasDescompuestos"))
            {
                objFormSubcontratasDescompuestos = null;
            }
            else if (sNombreForm.Equals("FormMantenimientoCertificadosDescompuestos"))
            {
                objFormMantenimientoCertificadosDescompuestos = null;
            }
            else if (sNombreForm.Equals("FormMantenimientoCertificadosUnitarios"))
            {
                objFormMantenimientoCertificadosUnitarios = null;
            }
            else if (sNombreForm.Equals("FormDesgloseUnidadesDescompuestos"))
            {
                objFormDesgloseUnidadesDescompuestos = null;
            }

        }
        #endregion
    }
}
