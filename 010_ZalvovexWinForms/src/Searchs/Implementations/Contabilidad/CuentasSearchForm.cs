using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.Contabilidad
{
    /// <summary>
    /// Búsqueda de Cuentas realizado por el maestro
    /// </summary>
    public class CuentasSearchForm : Zalvovex.WinForms.Searchs.Generic.SearchForm
    {
        // Código de Maestro de Cuentas
        string sMaestroCuentas;

        // Tipo de informe seleccionado
        string sTipoInforme;

        // Indica si es cuenta (false) o grupo (true)
        bool bCuentaEspecial;

        /// <summary>
        /// Búsqueda de Cuentas
        /// </summary>	
        /// <param name="sMaestroCuentas">Código de Maestro de Cuentas</param>
        /// <param name="sTipoInforme">Tipo de Informe</param>
        public CuentasSearchForm(string sMaestroCuentas, string sTipoInforme)
        {
            // Designer setup runs first so the captions set below are not overwritten by its Text
            // assignment.
            InitializeComponent();

            setCaptionFormSearch("Búsqueda de Cuentas filtradas por Maestro");
            setCaptionResultados("Cuentas");

            // Regionalisation runs after the captions are set so it translates the final texts.
            Regionalizar.recorrerControles(this);

            this.sMaestroCuentas = sMaestroCuentas;
            this.sTipoInforme = sTipoInforme;

            // Starts the record-count filter at 0; how the base form treats 0 is decided there.
            setFiltroNroRegistros(0);
        }

        /// <summary>
        /// Búsqueda de Cuentas
        /// </summary>	
        /// <param name="sMaestroCuentas">Código de Maestro de Cuentas</param>
        /// <param name="sTipoInforme">Tipo de Informe</param>
        ///  <param name="bCuentaEspecial">Indica si es cuenta (false) o grupo (true)</param>
        public CuentasSearchForm(string sMaestroCuentas, string sTipoInforme, bool bCuentaEspecial)
        {
            // Designer setup runs first so the captions set below are not overwritten by its Text
            // assignment.
            InitializeComponent();

            setCaptionFormSearch("Búsqueda de Cuentas filtradas por Maestro");
            setCaptionResultados("Cuentas");

            Regionalizar.recorrerControles(this);

            this.sMaestroCuentas = sMaestroCuentas;
            this.sTipoInforme = sTipoInforme;
            // True selects the special query in getDataList; the two-argument constructor leaves
            // this flag false.
            this.bCuentaEspecial = bCuentaEspecial;

            // Starts the record-count filter at 0; how the base form treats 0 is decided there.
            setFiltroNroRegistros(0);
        }

        /// <summary>
        /// Método que retorna la lista de datos según el texto del filtro
        /// </summary>
        /// <param name="nroReg">Nro. de registros a mostrar</param>
        /// <returns>Lista de datos</returns>
        protected override string[][] getDataList(int nroReg)
        {
            string[][] rta = null;

            try
            {
                // The wait cursor is reset on both paths: after the query and first thing in the
                // catch.
                this.Cursor = Cursors.WaitCursor;

                // False uses the normal query and true the special one; both get the same chart,
                // report type, text and count.
                if (bCuentaEspecial == false)
                {
                    rta = this.getCore().getCuentasContablesByMaestroAndInforme(sMaestroCuentas, sTipoInforme, getSearchText(), nroReg);
                }
                else
                {
                    rta = this.getCore().getCuentasContablesByMaestroAndInformeEspecial(sMaestroCuentas, sTipoInforme, getSearchText(), nroReg);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                // Reset before the modal error dialog so the dialog does not show the wait cursor.
                this.Cursor = Cursors.Default;
                Util.FormException fe = new Util.FormException(e);
                fe.ShowDialog();
            }

            // Null when the query threw.
            return rta;
        }

        /// <summary>
        /// Método que retorna la configuración de columnas (título, tamaño y decimales a mostrar)
        /// </summary>
        /// <returns>Configuración de columnas</returns>
        protected override string[][] getColumnsList()
        {
            // Two columns; their order must match the order of the fields in each returned row.
            string[][] cols = new string[2][];

            // Columna Cuenta
            cols[0] = new string[4];
            cols[0][0] = "Cuenta";     // Título de la columna
            cols[0][1] = "100";          // Tamaño de la columna, en pixeles
            cols[0][2] = "0";           // Cantidad de decimales a mostrar
            cols[0][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // Columna Descripción
            cols[1] = new string[4];
            cols[1][0] = "Descripción";
            cols[1][1] = "400";
            cols[1][2] = "0";
            cols[1][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            return cols;
        }

        #region Código del Diseñador
        /// <summary>
        /// Contenedor de componentes del formulario
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libera los recursos utilizados
        /// </summary>
        /// <param name="disposing">true si se deben liberar los recursos administrados</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializa los componentes del formulario
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CuentasSearchForm";
        }
        #endregion
    }
}
