using Zalvovex.WinForms.Util;
using System;

namespace Zalvovex.WinForms.Searchs.Implementations.Comunes
{
    /// <summary>
    /// Form Búsqueda de Retenciones Tributarias
    /// </summary>
    public class RetencionSearchForm : Zalvovex.WinForms.Searchs.Generic.SearchForm
    {
        /// <summary>
        /// Constructor - Búsqueda de Retenciones Tributarias
        /// </summary>	
        public RetencionSearchForm()
        {
            // Designer setup runs first so the captions set below are not overwritten by its Text
            // assignment.
            InitializeComponent();

            setCaptionFormSearch("Búsqueda de Retenciones");
            setCaptionResultados("Retenciones");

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
                // If the call throws, rta stays null and the null is returned after the error
                // dialog.
                rta = this.getCore().getRetencionByDesc(getSearchText(), nroReg);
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
            // Two columns; their order must match the order of the fields in each returned row.
            string[][] cols = new string[2][];

            // Columna Código
            cols[0] = new string[4];
            cols[0][0] = "Código";     // Título de la columna
            cols[0][1] = "80";          // Tamaño de la columna, en pixeles
            cols[0][2] = "2";           // Cantidad de decimales a mostrar
            cols[0][3] = TYPE_NUMBER;   // Tipo de columna numérica sin decimales (alineada a la derecha tb)

            // Columna Descripción
            cols[1] = new string[4];
            cols[1][0] = "Descripción";
            cols[1][1] = "300";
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
            this.Text = "RetencionSearchForm";
        }
        #endregion
    }
}
