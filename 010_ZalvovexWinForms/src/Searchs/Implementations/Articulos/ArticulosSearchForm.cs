/*
 * Search form for the articles of one company. The constructors set the captions, and each search
 * calls getDataList, which asks the core object from getCore for the articles that match the
 * company code and the typed search text. The results come back as rows of strings, laid out by
 * the five columns in getColumnsList. The row count of each result is written back through
 * setFiltroNroRegistros, after the row filter was disabled during construction. A failing query is
 * reported in a FormException dialog and is not thrown on to the caller.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.Articulos
{
    /// <summary>
    /// Formulariio de edición de búsqueda de
    /// Artículos
    /// </summary>
    public class ArticulosSearchForm : SearchForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Company code sent with every query; the parameterless constructor leaves it as
        /// string.Empty.
        /// </summary>
        string sCodEmpresa = string.Empty;
        #region "Constructores"
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public ArticulosSearchForm()
            : base()
        {
            InitializeComponent();
            setCaptionFormSearch("Búsqueda de Artículos");
            setCaptionResultados("Artículos");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
            disableFiltroNroRegistros();
        }
        public ArticulosSearchForm(string sCodEmpresa)
            : base()
        {
            InitializeComponent();
            this.sCodEmpresa = sCodEmpresa;
            setCaptionFormSearch("Búsqueda de Artículos");
            setCaptionResultados("Artículos");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
            disableFiltroNroRegistros();
        }
        #endregion

        #region Métodos abstractos generificados

        /// <summary>
        /// If getArticulosByFilter throws, listado stays null and null is returned once the dialog
        /// closes. If only setFiltroNroRegistros throws, the rows already fetched are still
        /// returned.
        /// </summary>
        protected override string[][] getDataList(int nroReg)
        {
            string[][] listado = null;
            try
            {
                listado = getCore().getArticulosByFilter(sCodEmpresa, getSearchText());
                setFiltroNroRegistros(listado.Length);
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
                 new string[]{"Empresa","80","0",TYPE_STRING},
                 new string[]{"Codigo","80","0",TYPE_STRING},
                 new string[]{"Codigo Familia","0","0",TYPE_STRING},
                 new string[]{"Codigo SubFamilia","0","0",TYPE_STRING},
                 new string[]{"Nombre","250","0",TYPE_STRING}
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
            this.Text = "FormBusquedaArticulo";
        }
    }
}
