using Zalvovex.WinForms.Util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Searchs.Implementations.Comunes
{
    /// <summary>
    /// Buscador de Agencias Bancarias
    /// </summary>
    public class AgenciasSearchForm : Zalvovex.WinForms.Searchs.Generic.SearchForm
    {
        // Código del Banco
        string sBanco = string.Empty;

        /// <summary>
        /// Constructor. Busqueda de Agencias por Banco
        /// </summary>	
        public AgenciasSearchForm(string sBanco)
        {
            // Designer setup runs first so the captions set below are not overwritten by its Text
            // assignment.
            InitializeComponent();

            // The bank code is stored before the caption is built, and each search sends it as the
            // first filter argument.
            this.sBanco = sBanco;

            // The bank code is shown in the title, e.g. a bank code of 0011 gives "Búsqueda de
            // Agencias del Banco [0011]".
            setCaptionFormSearch("Búsqueda de Agencias del Banco [" + sBanco + "]");
            setCaptionResultados("Agencias");

            // Regionalisation runs after the captions are set so it translates the final texts.
            Regionalizar.recorrerControles(this);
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
                // The count is always -1 here, so the nroReg limit chosen by the user never
                // reaches this query.
                rta = this.getCore().getAgenciaBancoByDesc(sBanco, getSearchText(), -1);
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
            // Three columns; their order must match the order of the fields in each returned row.
            string[][] cols = new string[3][];

            // Columna Banco
            cols[0] = new string[4];
            cols[0][0] = "Banco";     // Título de la columna
            // A width of 0 keeps the bank column in the row data while leaving it with no visible
            // width.
            cols[0][1] = "0";          // Tamaño de la columna, en pixeles
            cols[0][2] = "0";           // Cantidad de decimales a mostrar
            cols[0][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // Columna Agencia
            cols[1] = new string[4];
            cols[1][0] = "Agencia";
            cols[1][1] = "80";
            cols[1][2] = "0";
            cols[1][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // Columna Descripcion
            cols[2] = new string[4];
            cols[2][0] = "Descripción";
            cols[2][1] = "250";
            cols[2][2] = "0";
            cols[2][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)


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
            this.Text = "AgenciasSearchForm";
        }
        #endregion
    }
}
