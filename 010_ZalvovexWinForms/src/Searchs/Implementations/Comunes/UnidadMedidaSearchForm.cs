using BrariTor;
using IxraRex;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Util;
using System;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Searchs.Implementations.Comunes
{
    /// <summary>
    /// Busqueda de Unidades de Medida
    /// </summary>
    public class UnidadMedidaSearchForm : SearchForm
    {
        /// <summary>
        /// Search dialog for units of measure, built on the shared SearchForm that calls the two
        /// overrides below to fill its result list.
        /// </summary>
        public UnidadMedidaSearchForm()
        {
            InitializeComponent();

            this.setCaptionFormSearch("Búsqueda");
            this.setCaptionResultados("Unidades de Medida");

            // Runs after the captions are set so the texts already placed on the form pass through
            // Regionalizar.recorrerControles.
            Regionalizar.recorrerControles(this);
        }

        /// <summary>
        /// Este metodo devuelve los datos que para cargar en el resultado de la busqueda
        /// un array de N filas por 3 columnas.
        /// SOLO SE LLAMA DESDE EL SEARCH_FORM
        /// </summary>
        /// <param name="nroReg"></param>
        /// <returns></returns>
        protected override string[][] getDataList(int nroReg)
        {
            // Stays null when the query throws, so the search form receives null rather than an
            // empty array after the error dialog closes.
            string[][] aResult = null;
            try
            {
                // The typed search text filters by description and nroReg is passed through
                // unchanged to the core query.
                aResult = getCore().getUnidadDeMedidaByDesc(this.getSearchText(), nroReg);
            }
            catch (Exception ex)
            {
                // Any failure is shown in a modal error dialog and not rethrown, so the caller
                // never sees the exception.
                FormException objError = new FormException(ex);
                objError.ShowDialog();
            }
            return aResult;
        }

        /// <summary>
        /// Metodo que indica las columnas del listado para los resultados
        /// SOLO SE LLAMA DESDE EL SEARCH_FORM
        /// </summary>
        /// <returns></returns>
        protected override string[][] getColumnsList()
        {
            // Each entry is caption, width, a flag and a type; the order of entries must match the
            // column order of the rows returned by getDataList.
            string[][] aResult = new string[2][];

            //Paso 1 (CODIGO)
            aResult[0] = new string[4];
            aResult[0][0] = "Código";
            aResult[0][1] = "90";
            aResult[0][2] = "0";
            aResult[0][3] = TYPE_STRING;

            //Paso 2 (DESCRIPCION)
            aResult[1] = new string[4];
            aResult[1][0] = "Descripción";
            aResult[1][1] = "200";
            aResult[1][2] = "0";
            aResult[1][3] = TYPE_STRING;

            return aResult;
        }

        #region Windows Forms Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; everything else is left to the base
            // form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // UnidadMedidaSearchForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "";
        }
        #endregion
        #endregion
    }
}
