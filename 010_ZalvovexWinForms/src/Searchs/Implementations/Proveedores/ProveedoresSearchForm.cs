/*
 * Supplier search form whose getDataList sends the search text and the nroReg limit to
 * getCore().getProveedorOrathorByDesc and returns the string rows for the three columns of
 * getColumnsList. There are two constructors. Both set the same captions, and the one that takes a
 * company code also stores it in sCodEmpresa. Errors from the query are shown in a FormException
 * dialog and a null list is returned.
 */
using System;

using Zalvovex.WinForms.Searchs.Generic;

using Zalvovex.WinForms.Util;


namespace Zalvovex.WinForms.Searchs.Implementations.Proveedores
{
    /// <summary>
    /// Formulariio de edición de búsqueda de Proveedores 
    /// </summary>
    public class ProveedoresSearchForm : SearchForm
    {
        /// <summary>
        /// Has no initializer, so the parameterless constructor leaves it null.
        /// </summary>
        string sCodEmpresa;
        private System.ComponentModel.IContainer components = null;
        #region "Constructores"
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public ProveedoresSearchForm()
            : base()
        {
            InitializeComponent();
            setCaptionFormSearch("Búsqueda de Proveedores");
            setCaptionResultados("Proveedores");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }

        /// <summary>
        /// Calls Regionalizar.recorrerControles before setting the captions, the reverse of the
        /// order in the parameterless constructor.
        /// </summary>
        public ProveedoresSearchForm(string empresa)
            : base()
        {
            InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
            setCaptionFormSearch("Búsqueda de Proveedores");
            setCaptionResultados("Proveedores");
            sCodEmpresa = empresa;
        }
        #endregion

        #region Métodos abstractos generificados

        protected override string[][] getDataList(int nroReg)
        {
            string[][] listado = null;
            try
            {
                listado = getCore().getProveedorOrathorByDesc(getSearchText(), nroReg);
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
                 new string[]{"D.N.I.","90","0",TYPE_STRING},
                 new string[]{"Nombre","300","0",TYPE_STRING}
               };
                
        }
        #endregion

        /// <summary>
        /// Releases the designer container when disposing is true and always calls the base
        /// implementation afterwards.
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
            this.Text = "FormBusquedaProveedores";
        }
    }
}
