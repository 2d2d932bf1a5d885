/*
 * Search form for zonas tributarias. getDataList passes the search text and nroReg to the core
 * query, and getColumnsList declares a numeric Código column (width 80) and a Nombre column (width
 * 300). If the query throws, the exception is reported in a FormException dialog and getDataList
 * returns null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxraRex;


using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Generic;


namespace Zalvovex.WinForms.Searchs.Implementations.Contabilidad
{	
	public class ZonaTributariaSearchForm : SearchForm
	{
		public ZonaTributariaSearchForm()
		{
			InitializeComponent();
            setCaptionFormSearch("Búsqueda de Zonas Tributarias");
            setCaptionResultados("Zonas Tributarias");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}
		
		//Template Method
		protected override string[][] getDataList(int nroReg)
		{
            string[][] res = null;			
			try
			{				
                // nroReg is forwarded unchanged to the core query.
                res = getCore().getZonaTributariaByDesc(getSearchText(), nroReg);				
			}
			catch (Exception exc)
			{				
                // ShowDialog is modal, so execution continues only after the dialog closes, and
                // the method then returns the null res.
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
            new string[]{"Código", "80", "2", SearchForm.TYPE_NUMBER},
            new string[]{"Nombre", "300", "0",SearchForm.TYPE_STRING}            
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
            this.Text = "FormBusquedaProveedores";
        }
        #endregion
    }
}
