using Zalvovex.WinForms.Util;
using System;

namespace Zalvovex.WinForms.Searchs.Implementations.Comunes
{
    /// <summary>
    /// Buscador de Tipos de Cualificación
    /// </summary>
    public class TipoCualificacionSearchForm : Zalvovex.WinForms.Searchs.Generic.SearchForm
    {
        /// <summary>
        /// Constructor. Busqueda de Tipos de Cualificación
        /// </summary>	
        public TipoCualificacionSearchForm()
        {
            // Designer setup runs first so the captions set below are not overwritten by its Text
            // assignment.
            InitializeComponent();

            setCaptionFormSearch("Búsqueda de Tipo Cualificación");
            setCaptionResultados("Tipo Cualificación");

            // Regionalisation runs after the captions are set so it translates the final texts.
            Regionalizar.recorrerControles(this);

            // The record-count filter is disabled here; getDataList writes the returned row count
            // back into it instead.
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
                // If the call throws, rta stays null and the null is returned to the base form
                // after the error dialog.
                rta = this.getCore().getTipoCualificacionByDesc(getSearchText(), nroReg);
                // Runs only when the call returned; it assumes a non-null array, since a null
                // result would throw here and fall into the catch.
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
            // Each column entry holds title, width in pixels, decimals and type, in that order.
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
            this.Text = "TipoCualificacionSearchForm";
        }
        #endregion
    }
}
