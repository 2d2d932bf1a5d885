using System;
using ORATHOR.ModuloPresupuestosObra.PresupuestosObra.ExploradorPresupuestos;
using ORATHOR.ModuloPresupuestosObra.PresupuestosObra.ImportacionExportacionBC3;

namespace ORATHOR.Comunicacion.ModuloPresupuestosObra {
    /// <summary>
    /// Keeps one instance each of the budget explorer and the BC3 import/export window. Both are
    /// attached to the main window and released by class name.
    /// </summary>
    public class PresupuestosObra {

        /// <summary>
        /// Form de la pantalla de Presupuestos.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.PresupuestosObra.ExploradorPresupuestos.FormExploradorPresupuestos objFormExploradorPresupuestos;
        
        /// <summary>
        /// Form de la pantalla de Importación y Exportación de BC3.
        /// </summary>
        private static ORATHOR.ModuloPresupuestosObra.PresupuestosObra.ImportacionExportacionBC3.FormImportacionExportacionBC3 objFormImportacionExportacionBC3;

        /// <summary>
        /// Get del Form de Presupuestos.
        /// </summary>
        /// <returns>El Form de Presupuestos.</returns>
        public static FormExploradorPresupuestos getFormExploradorPresupuestos() {
            // Reuses the open explorer; only a new one gets its MdiParent set.
            if (objFormExploradorPresupuestos == null) {
                objFormExploradorPresupuestos = new FormExploradorPresupuestos();
                objFormExploradorPresupuestos.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objFormExploradorPresupuestos;
        }

        /// <summary>
        /// Get del Form de Importación y Exportación de BC3.
        /// </summary>
        /// <returns>El Form de Importación y Exportación de BC3.</returns>
        public static FormImportacionExportacionBC3 getFormImportacionExportacionBC3() {
            // One BC3 import/export window at a time, until "FormImportacionExportacionBC3" is
            // released.
            if (objFormImportacionExportacionBC3 == null) {
                objFormImportacionExportacionBC3 = new FormImportacionExportacionBC3();
                objFormImportacionExportacionBC3.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }

            return objFormImportacionExportacionBC3;
        }


        /// <summary>
        /// Libera la referencia del Form que se le pasa como parámetro.
        /// </summary>
        public static void LiberarReferencia(string sNombreForm) {
            // Throws if the name is null. Unmatched names are ignored.
            if (sNombreForm.Equals("FormExploradorPresupuestos")) {
                objFormExploradorPresupuestos = null;
            }

            if (sNombreForm.Equals("FormImportacionExportacionBC3")) {
                objFormImportacionExportacionBC3 = null;
            }


        }



    }
}
