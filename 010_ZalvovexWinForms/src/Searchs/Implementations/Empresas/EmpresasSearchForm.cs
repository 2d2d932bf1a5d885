/*
 * Company search form that turns the BusinessContainer of EmpresaOrathor objects from
 * getCore().readEmpresaOrathor into the string[][] that the base SearchForm displays. The search
 * text and the nroReg limit go straight to the core call. Each company becomes a row of
 * CodEmpresa, Cif and Denominacion, which line up with the three columns of getColumnsList.
 * Exceptions are reported through a FormException dialog.
 */
using System;

using Zalvovex.WinForms.Searchs.Generic;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;

using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.Empresas
{
    public class EmpresasSearchForm : SearchForm
    {
        private System.ComponentModel.IContainer components = null;

        #region "Constructores"
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public EmpresasSearchForm()
            : base()
        {
            InitializeComponent();
            setCaptionFormSearch("Búsqueda de Empresas");
            setCaptionResultados("Empresas");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }
        #endregion

        #region Métodos abstractos generificados

        protected override string[][] getDataList(int nroReg)
        {
            string[][] listado = null;
            try
            {
                BusinessContainer<EmpresaOrathor> listaEmpresas = getCore().readEmpresaOrathor(getSearchText(), nroReg);
                // The array is sized from Count before the loop, and cont moves through it in step
                // with the enumeration, so each company fills the next slot. An empty container
                // gives a zero-length array, not null.
                listado = new string[listaEmpresas.Count][];
                int cont = 0;
                foreach (EmpresaOrathor empresa in listaEmpresas)
                {
                    string[] datosEmpresa = new string[]{empresa.CodEmpresa,empresa.Cif,empresa.Denominacion};
                    listado[cont] = datosEmpresa;
                    cont++;
                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
            // Null only when readEmpresaOrathor itself threw, since the array is created right
            // after that call returns.
            return listado;
        }

        protected override string[][] getColumnsList()
        {
            return new string[][]{
                 new string[]{"Código","80","2",TYPE_NUMBER},
                 new string[]{"C.I.F.","130","0",TYPE_STRING},
                 new string[]{"Denominación","250","0",TYPE_STRING}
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
            this.Text = "FormBusquedaEmpresa";
        }
    }
}
