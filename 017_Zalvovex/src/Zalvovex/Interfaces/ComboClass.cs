/*
 * Wraps a ZalvovexComboEditor so its list can be loaded from a database table and edited in a
 * FormComboDinamica dialog opened from an "Editar..." context menu. SetComboEditable must run
 * first: it stores the table, key column, description column and connection that RefrescarCombo
 * and the dialog rely on. It then attaches the menu and tints the combo, and UnsetComboEditable
 * only detaches the menu again. RefrescarCombo rebuilds the items with a leading "No seleccionado"
 * entry.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;

using WelriTor;

namespace Zalvovex.Interfaces
{
    public class ComboClass
    {
        Zalvovex.BasesDatos.BBDD objBBDDConexion;
        string sNombreTabla;
        string sNombreCampoClave;
        string sNombreCampoDescripcion;
        FormComboDinamica objFormComboDinamica;
        int iIndiceSeleccionado;
        ZalvovexComboEditor objZalvovexComboEditor;
        bool bClaveAutonumerica;
        System.Collections.ArrayList objArrayListRegistrosNoEliminables;
        ContextMenu objContextMenu;

        /// <summary>
        /// Treats the key as autonumeric and protects no records. The menu is built here but stays
        /// hidden until SetComboEditable attaches it.
        /// </summary>
        public ComboClass(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            objFormComboDinamica = null;
            objArrayListRegistrosNoEliminables = null;
            bClaveAutonumerica = true;
            this.objZalvovexComboEditor = objZalvovexComboEditor;
            InicializarContextMenu();
        }

        /// <summary>
        /// Marks the key as not autonumeric and keeps the list of records that AbrirVentanaEditar
        /// later passes to the dialog as read-only.
        /// </summary>
        public ComboClass(ref ZalvovexComboEditor objZalvovexComboEditor, System.Collections.ArrayList objArrayListRegistrosNoEliminables)
        {
            this.objArrayListRegistrosNoEliminables = objArrayListRegistrosNoEliminables;
            bClaveAutonumerica = false;
            this.objZalvovexComboEditor = objZalvovexComboEditor;
            objFormComboDinamica = null;
            InicializarContextMenu();
        }

        #region propiedades

        public Zalvovex.BasesDatos.BBDD Conexion
        {
            get { return objBBDDConexion; }
        }

        public string NombreTabla
        {
            get { return sNombreTabla; }
        }

        public string NombreCampoClave
        {
            get { return sNombreCampoClave; }
        }

        public string NombreCampoDescripcion
        {
            get { return sNombreCampoDescripcion; }
        }

        #endregion propiedades

        /// <summary>
        /// Inicializador del contextMenu
        /// </summary>
        private void InicializarContextMenu()
        {
            objContextMenu = new ContextMenu();
            objContextMenu.MenuItems.Add(0, new MenuItem("Editar...", new EventHandler(OptionClickMenu)));
            // The combo starts without a menu, so editing stays unavailable until SetComboEditable
            // is called.
            objZalvovexComboEditor.ContextMenu = null;
        }

        private void OptionClickMenu(object sender, System.EventArgs e)
        {
            AbrirVentanaEditar();
        }

        public void SetComboEditable(string sNombreTabla, string sNombreCampoClave, string sNombreCampoDescripcion, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            this.sNombreTabla = sNombreTabla;
            this.sNombreCampoClave = sNombreCampoClave;
            this.sNombreCampoDescripcion = sNombreCampoDescripcion;
            objBBDDConexion = objBBDD;

            objZalvovexComboEditor.ContextMenu = objContextMenu;
            objZalvovexComboEditor.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 210);
        }

        public void UnsetComboEditable()
        {
            objZalvovexComboEditor.ContextMenu = null;
        }

        #region manejo de la ventana de edición

        private void AbrirVentanaEditar()
        {
            // The selection is saved before the modal dialog opens so it can be restored after the
            // dialog closes.
            iIndiceSeleccionado = objZalvovexComboEditor.SelectedIndex;
            objFormComboDinamica = new FormComboDinamica(this, bClaveAutonumerica);

            if (objArrayListRegistrosNoEliminables != null)
            {
                objFormComboDinamica.SetRegistrosSoloLectura(objArrayListRegistrosNoEliminables);
            }

            objFormComboDinamica.ShowDialog();

            if (objZalvovexComboEditor.Items.Count > 0)
            {
                // The saved index is clamped to the current item count. For example, a saved index
                // of 5 with 3 items selects index 2.
                objZalvovexComboEditor.SelectedIndex = Math.Min(iIndiceSeleccionado, objZalvovexComboEditor.Items.Count - 1);
            }
        }

        #endregion manejo de la ventana de edición

        #region actualización del combo

        public void RefrescarCombo()
        {
            // The table and column names come from SetComboEditable and are placed directly into
            // the text. Rows are ordered by key.
            string sSql = "SELECT " + sNombreCampoClave + "," + sNombreCampoDescripcion +
                          " FROM " + sNombreTabla +
                          " ORDER BY " + sNombreCampoClave;
            System.Data.DataTable objDTClave = new System.Data.DataTable();
            // Items are cleared before the load. If the load fails, the combo keeps at most the
            // placeholder entry.
            objZalvovexComboEditor.Items.Clear();

            try
            {
                // The DBNull entry is added first, so index 0 always means no selection.
                objZalvovexComboEditor.Items.Add(DBNull.Value, "No seleccionado");
                objBBDDConexion.CargarDataTable(objDTClave, sSql);

                foreach (System.Data.DataRow drFila in objDTClave.Rows)
                {
                    objZalvovexComboEditor.Items.Add(drFila[sNombreCampoClave], Convert.ToString(drFila[sNombreCampoDescripcion]));
                }
            }
            catch (Exception exObj)
            {
                // The exception is logged here and then thrown again to the caller.
                BrariTor.Log.LogException(exObj);
                throw exObj;
            }
        }

        #endregion actualización del combo
    }
}
