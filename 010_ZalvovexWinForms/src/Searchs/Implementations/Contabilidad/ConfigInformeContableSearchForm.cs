using System;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.Contabilidad
{
    /// <summary>
    /// Buscador de Configuración de Informe
    /// </summary>
    public class ConfigInformeContableSearchForm : Zalvovex.WinForms.Searchs.Generic.SearchForm
    {
        /// <summary>
        /// An empty value means no company was given and searches cover all companies.
        /// </summary>
        private string sEmpresa = string.Empty;

        /// <summary>
        /// Constructor. Busqueda de Configuración de Informe
        /// </summary>	
        public ConfigInformeContableSearchForm()
        {
            // Designer setup runs first so the captions set below are not overwritten by its Text
            // assignment.
            InitializeComponent();

            setCaptionFormSearch("Búsqueda de Configuración de Informes");
            setCaptionResultados("Configuración de Informes");

            Regionalizar.recorrerControles(this);

            // The record-count filter is disabled; getDataList writes the returned row count into
            // it instead.
            disableFiltroNroRegistros();
        }

        /// <summary>
        /// Constructor. Busqueda de Configuración de Informe
        /// </summary>	
        /// <param name="sEmibcod">Código de Empresa</param>
        public ConfigInformeContableSearchForm(string sEmibcod)
        {
            InitializeComponent();

            // The company is stored before the caption uses it and drives both the query choice
            // and the hidden columns.
            sEmpresa = sEmibcod;

            // The company code is shown in the title, e.g. code 01 gives "[Empresa : 01]".
            setCaptionFormSearch("Búsqueda de Configuración de Informes [Empresa : " + sEmibcod + "]");
            setCaptionResultados("Configuración de Informes");

            Regionalizar.recorrerControles(this);

            disableFiltroNroRegistros();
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
                // The choice is made on every search, so the company set at construction fixes
                // which query is used.
                if (sEmpresa == string.Empty)
                {   
                    // The count is always -1, so the nroReg argument never reaches either query.
                    rta = this.getCore().getSearchInformes(getSearchText(), -1); 
                }
                else
                {
                    rta = this.getCore().getSearchInformesByEmpresa(getSearchText(), -1, sEmpresa);                    
                }

                // Assumes a non-null result; a null would throw here and end in the catch with rta
                // still null.
                this.setFiltroNroRegistros(rta.Length);
            }
            catch (Exception e)
            {
                Util.FormException fe = new Util.FormException(e);
                fe.ShowDialog();
            }

            return rta;
        }

        /// <summary>
        /// Método que retorna la configuración de columnas (título, tamaño y decimales a mostrar)
        /// </summary>
        /// <returns>Configuración de columnas</returns>
        protected override string[][] getColumnsList()
        {
            // Five columns are always declared so each returned row keeps the same layout with or
            // without a company.
            string[][] cols = new string[5][];

            // Columna IdInforme
            cols[0] = new string[4];
            cols[0][0] = "IdInforme";     // Título de la columna
            cols[0][1] = "80";          // Tamaño de la columna, en pixeles
            cols[0][2] = "0";           // Cantidad de decimales a mostrar
            cols[0][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // Columna Descripción
            cols[1] = new string[4];
            cols[1][0] = "Descripción";
            cols[1][1] = "200";
            cols[1][2] = "0";
            cols[1][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // Columna Tipo
            cols[2] = new string[4];
            cols[2][0] = "Tipo";
            cols[2][1] = "100";
            cols[2][2] = "0";
            cols[2][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // Columna CodMaestroCuentas
            cols[3] = new string[4];
            cols[3][0] = "Cod. Maestro Cuentas";
            cols[3][1] = "120";
            cols[3][2] = "0";
            cols[3][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // Columna Maestro de Cuentas
            cols[4] = new string[4];
            cols[4][0] = "Maestro Cuentas";
            cols[4][1] = "200";
            cols[4][2] = "0";
            cols[4][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // With a company given, the two chart-of-accounts columns get width 0 and stay in the
            // layout without visible width.
            if (sEmpresa != string.Empty)
            {
                cols[3][1] = "0";
                cols[4][1] = "0";
            }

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
            this.Text = "ConfigInformeContableSearchForm";
        }
        #endregion
    }
}
