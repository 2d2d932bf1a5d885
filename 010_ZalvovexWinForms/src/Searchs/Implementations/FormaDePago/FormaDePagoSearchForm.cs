/*
 * Payment-method search form. getDataList passes the base form's search text and the nroReg limit
 * to getCore().getFormaDePagoByDesc and returns its string rows unchanged, to be shown under the
 * three columns from getColumnsList. The only constructor sets the captions before handing the
 * form to Regionalizar.recorrerControles. If the query throws, the exception is shown in a
 * FormException dialog and the method returns null, because listado is only assigned on success.
 */
using System;
using System.Windows.Forms;

using Zalvovex.WinForms.Searchs.Generic;

using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.FormaDePago
{
    public class FormaDePagoSearchForm : SearchForm
    {
        private System.ComponentModel.IContainer components = null;

        #region "Constructores"
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public FormaDePagoSearchForm()
            : base()
        {
            InitializeComponent();
            setCaptionFormSearch("Búsqueda de Formas De Pago");
            setCaptionResultados("Formas De Pago");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }
        #endregion

        #region Métodos abstractos generificados

        protected override string[][] getDataList(int nroReg)
        {
            string[][] listado = null;
            try
            {
                listado = getCore().getFormaDePagoByDesc(getSearchText(), nroReg);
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
                 new string[]{"Código","80","2",TYPE_NUMBER},
                 new string[]{"Descripcion","230","0",TYPE_STRING},
                 new string[]{"Tipo","50","0",TYPE_STRING}
               };
                
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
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
            this.Text = "FormBusquedaFormaDePago";
        }
    }
}
