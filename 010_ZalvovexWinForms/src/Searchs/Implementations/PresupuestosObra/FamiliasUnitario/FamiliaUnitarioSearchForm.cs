/*
 * Search form for the familias of a unitario. getDataList queries the core with the search text,
 * and getColumnsList describes Código (width 80) and Descripción (width 250) columns. If the query
 * throws, the exception is shown in a FormException dialog and getDataList returns null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxraRex;


using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Generic;

namespace Zalvovex.WinForms.Searchs.Implementations.PresupuestosObra.FamiliasUnitario
{	
	public class FamiliaUnitarioSearchForm : SearchForm
	{
		public FamiliaUnitarioSearchForm()
		{
			InitializeComponent();
            setCaptionFormSearch("Búsqueda de Familia de un Unitario");
            setCaptionResultados("Familias");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}
		
        //Template Method
		protected override string[][] getDataList(int nroReg)
		{
            string[][] res = null;			
			try
			{				
                // -1 replaces nroReg, so whatever record count the caller passes has no effect on
                // this query.
                res = getCore().getFamiliaUnitarioByDesc(getSearchText(), -1);				
			}
			catch (Exception exc)
			{				
                // Control returns only after the modal dialog closes, and the method then returns
                // the null res.
                FormException errorMessage = new FormException(exc);        
                errorMessage.ShowDialog();
			}
			return res;
		}
		
        //Template Method
        protected override string[][] getColumnsList()
		{			
			//0-> STRING | 1-> NUMBER | 2->NUMBER LEFT
			string[][] cols = 
            {
            new string[]{"Código", "80", "0", SearchForm.TYPE_STRING},
            new string[]{"Descripción", "250", "0",SearchForm.TYPE_STRING}            
            };
            
			return cols;
		}		

        #region Inicialización del Componente
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
            this.Text = "FamiliaUnitarioSearchForm";
        }
        #endregion
    }
}
