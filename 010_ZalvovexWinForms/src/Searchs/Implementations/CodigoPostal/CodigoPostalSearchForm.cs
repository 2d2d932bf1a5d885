/*
 * Postal-code search form whose getDataList calls one of two getCore().getCodigoPostalByFilter
 * overloads, chosen by whether a postal code was given at construction. In both cases the search
 * text from the base SearchForm and the nroReg limit are passed on. The returned string rows are
 * shown under the five columns of getColumnsList. Any exception from the query is caught and shown
 * in a FormException dialog, and the method then returns null.
 */
using System;
using System.Windows.Forms;

using Zalvovex.WinForms.Searchs.Generic;

using Zalvovex.WinForms.Util;

using VelvoRia.Core.Comunes;

namespace Zalvovex.WinForms.Searchs.Implementations.CodigoPostal
{
    public class CodigoPostalSearchForm : SearchForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Empty means no preset code; the parameterless constructor keeps it empty.
        /// </summary>
        private string codpostal = string.Empty;

        #region "Constructores"
        public CodigoPostalSearchForm()
            : base()
        {
            InitializeComponent();
            setCaptionFormSearch("Búsqueda de Códigos Postales");
            setCaptionResultados("Códigos Postales");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }
        public CodigoPostalSearchForm(string codpostal)
            : base()
        {
            InitializeComponent();
            this.codpostal = codpostal;
            setCaptionFormSearch("Búsqueda de Códigos Postales");
            setCaptionResultados("Códigos Postales");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }
        #endregion

        #region Métodos abstractos generificados

        protected override string[][] getDataList(int nroReg)
        {
            string[][] listado = null;
            try
            {
                // For example, new CodigoPostalSearchForm("28001") takes the else branch and
                // passes "28001" ahead of the search text. A null code makes Equals throw here,
                // and the catch turns that into the error dialog and a null result.
                if (codpostal.Equals(string.Empty))
                {
                    listado = getCore().getCodigoPostalByFilter(getSearchText(), nroReg);
                }
                else
                {
                    listado = getCore().getCodigoPostalByFilter(codpostal, getSearchText(), nroReg);
                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
            return listado;
        }

        protected override string[][] getColumnsList()
        {
            return new string[][]{
                 new string[]{"CP","80","2",TYPE_NUMBER},
                 new string[]{"Población","200","0",TYPE_STRING},
                 new string[]{"Provinicia","100","0",TYPE_STRING},
                 new string[]{"Región","120","0",TYPE_STRING},
                 new string[]{"CposACod","80","2",TYPE_STRING}
               };
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CodigoPostalSearchForm";
        }
    }
}
