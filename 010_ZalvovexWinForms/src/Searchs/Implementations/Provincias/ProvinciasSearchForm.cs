/*
 * Province search form. getDataList passes the search text and the nroReg limit to
 * getCore().getProvinciaByDesc and returns its string rows. The base SearchForm lists them under
 * the five columns from getColumnsList, all typed TYPE_STRING, including the code columns. The
 * single constructor sets the captions before Regionalizar.recorrerControles runs on the form. An
 * exception in the query is shown in a FormException dialog, and the method then returns null.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.Provincias
{
    public class ProvinciasSearchForm : SearchForm
    {
        private System.ComponentModel.IContainer components = null;

        #region "Constructores"
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public ProvinciasSearchForm()
            : base()
        {
            InitializeComponent();
            setCaptionFormSearch("Búsqueda de Provincias");
            setCaptionResultados("Provincias");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }
        #endregion

        #region Métodos abstractos generificados

        protected override string[][] getDataList(int nroReg)
        {
            string[][] listado = null;
            try
            {
                listado = getCore().getProvinciaByDesc(getSearchText(), nroReg);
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
                 new string[]{"Código","80","0",TYPE_STRING},
                 new string[]{"Denominación","160","0",TYPE_STRING},
                 new string[]{"Zona Trib.","100","0",TYPE_STRING},
                 new string[]{"Provincia","100","0",TYPE_STRING},
                 new string[]{"Cód. País","80","0",TYPE_STRING}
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

        /// <summary>
        /// Creates the component container that Dispose later releases and sets a Text; the caption
        /// setters in the constructor run after this.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormBusquedaProvincia";
        }
    }
}
