/*
 * Search form for a company's bank direct debits. getDataList passes the company code, the search
 * text and the nroReg limit to getCore().getDomiciliacionesByFilter, and the string rows it
 * returns fill the five columns from getColumnsList. Only the constructor that takes a company
 * code widens the form and sets the captions; the parameterless one leaves sCodEmpresa as
 * string.Empty and sets no captions. Query errors are shown in a FormException dialog and give a
 * null result.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.Domiciliaciones
{
    public class DomiciliacionesSearchForm : SearchForm
    {
        private System.ComponentModel.IContainer components = null;
        string sCodEmpresa = string.Empty;
        #region "Constructores"
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public DomiciliacionesSearchForm()
            : base()
        {
            InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }
        public DomiciliacionesSearchForm(string sCodEmpresa)
            : base()
        {
            InitializeComponent();
            // Adds 30 to the width set by the designer, so a form 600 wide becomes 630.
            this.Width = this.Width + 30;
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
            this.sCodEmpresa = sCodEmpresa;
            // The code goes into the title, so a code of 01 gives "Búsqueda de Domiciliaciones
            // Bancarias [Empresa: 01]".
            setCaptionFormSearch("Búsqueda de Domiciliaciones Bancarias [Empresa: " + sCodEmpresa + "]");
            setCaptionResultados("Domiciliaciones");
        }
        #endregion

        #region Métodos abstractos generificados

        protected override string[][] getDataList(int nroReg)
        {
            string[][] listado = null;
            try
            {
                listado = getCore().getDomiciliacionesByFilter(sCodEmpresa, getSearchText(), nroReg);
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
                 new string[]{"Nombre","230","0",TYPE_STRING},
                 new string[]{"Cta. Bancaria","90","2",TYPE_STRING},
                 new string[]{"Descripción","230","0",TYPE_STRING},
                 new string[]{"Cta. Contable","90","2",TYPE_STRING}                 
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
            this.Text = "FormBusquedaDomiciliaciones";
        }
    }
}
