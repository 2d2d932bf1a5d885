using Zalvovex.WinForms.Util;
using System;

namespace Zalvovex.WinForms.Searchs.Implementations.Comunes
{
    /// <summary>
    /// Form Búsqueda de Retenciones Provinicales (I.I.B.B.)
    /// </summary>
    public class RetencionProvinciaSearchForm : Zalvovex.WinForms.Searchs.Generic.SearchForm
    {
        // Código de Retención
        string sReteCod = string.Empty;

        /// <summary>
        /// Constructor - Búsqueda de Retenciones Provinciales (I.I.B.B.)
        /// </summary>	
        /// <param name="sReteCod">Código de Retención para filtrar las provincias</param>		
        public RetencionProvinciaSearchForm(string sReteCod)
        {
            // Designer setup runs first so the captions set below are not overwritten by its Text
            // assignment.
            InitializeComponent();

            setCaptionFormSearch("Búsqueda de Retenciones");
            setCaptionResultados("Retenciones");

            // The code is stored for later queries; each search sends it unchanged as the first
            // filter argument.
            this.sReteCod = sReteCod;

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
                rta = this.getCore().getRetencionProvinciaByDesc(sReteCod, getSearchText(), nroReg);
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
            // Five columns; their order must match the order of the fields in each row returned by
            // getRetencionProvinciaByDesc.
            string[][] cols = new string[5][];


            // Columna Código de Provincia
            cols[0] = new string[4];
            cols[0][0] = "Cod. Provincia";     // Título de la columna
            cols[0][1] = "80";          // Tamaño de la columna, en pixeles
            cols[0][2] = "2";           // Cantidad de decimales a mostrar
            cols[0][3] = TYPE_NUMBER;   // Tipo de columna numérica sin decimales (alineada a la derecha tb)

            // Columna Provincia
            cols[1] = new string[4];
            cols[1][0] = "Provincia";     // Título de la columna
            cols[1][1] = "80";          // Tamaño de la columna, en pixeles
            cols[1][2] = "2";           // Cantidad de decimales a mostrar
            // The province column is typed as a right-aligned text column, so its values are not
            // parsed as numbers.
            cols[1][3] = TYPE_NUMBER_STRING;   // Tipo de columna texto (alineada a la derecha)

            // Columna Reten. Descr.
            cols[2] = new string[4];
            cols[2][0] = "Descripción";
            cols[2][1] = "300";
            cols[2][2] = "0";
            cols[2][3] = TYPE_STRING;   // Tipo de columna texto (alineada a la izquierda)

            // Columna Reten. Porcentaje
            cols[3] = new string[4];
            cols[3][0] = "Porcentaje";
            cols[3][1] = "90";
            cols[3][2] = "0";
            // The percentage is shown as right-aligned text with "0" decimals, so its value is
            // displayed as returned, not reformatted.
            cols[3][3] = TYPE_NUMBER_STRING;   // Tipo de columna texto (alineada a la derecha)



            // Date column for the start date; its values are shown with the date column type.
            cols[4] = new string[4];
            cols[4][0] = "Fecha Ini.";
            cols[4][1] = "100";
            cols[4][2] = "0";
            cols[4][3] = TYPE_DATE;   // Tipo de columna fecha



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
            this.Text = "RetencionProvinciaSearchForm";
        }
        #endregion
    }
}
