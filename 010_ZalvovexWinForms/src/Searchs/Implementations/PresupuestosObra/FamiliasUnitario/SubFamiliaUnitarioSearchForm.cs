/*
 * Search form for the subfamilias of one familia of a unitario; the familia code is given at
 * construction. The code is shown in the caption and sent with the search text to the core query,
 * always with -1 as the record count. Results show under a zero-width FamiliaCódigo column, then
 * Código and Descripción.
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
	public class SubFamiliaUnitarioSearchForm : SearchForm
	{
        /// <summary>
        /// Familia scope set once by the constructor and read on each getDataList call.
        /// </summary>
        private string sFamCod = string.Empty;

		public SubFamiliaUnitarioSearchForm(string sFamCod)
		{
            InitializeComponent();
            this.sFamCod = sFamCod;
            setCaptionFormSearch("Búsqueda de SubFamilias de un Unitario [" + sFamCod + "]");
            setCaptionResultados("SubFamilias");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}
		
        //Template Method
		protected override string[][] getDataList(int nroReg)
		{
            string[][] res = null;			
			try
			{				
                // The nroReg parameter is ignored and -1 is sent; on an exception res stays null
                // and is returned after the dialog.
                res = getCore().getSubFamiliaUnitarioByDesc(this.sFamCod, getSearchText(), -1);				
			}
			catch (Exception exc)
			{				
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
            new string[]{"FamiliaCódigo", "0", "0", SearchForm.TYPE_STRING},
            new string[]{"Código", "80", "0", SearchForm.TYPE_STRING},
            new string[]{"Descripción", "250", "0",SearchForm.TYPE_STRING}            
            };
            
			// With FamiliaCódigo at index 0 and width "0", Código is index 1 and Descripción index
			// 2.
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
            this.Text = "SubFamiliaUnitarioSearchForm";
        }
        #endregion
    }
}
