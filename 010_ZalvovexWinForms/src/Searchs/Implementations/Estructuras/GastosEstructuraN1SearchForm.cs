/*
 * Search form for level-one gastos de estructura. getDataList sends the search text and nroReg to
 * the core query, and getColumnsList describes a Código column (width 85, TYPE_NUMBER_STRING) and
 * a Descripción column (width 350). If the query throws, the exception is shown in a FormException
 * dialog and getDataList returns null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxraRex;


using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Generic;

namespace Zalvovex.WinForms.Searchs.Implementations.Estructuras
{	
	public class GastosEstructuraN1SearchForm : SearchForm
	{
		public GastosEstructuraN1SearchForm()
		{
			InitializeComponent();
            setCaptionFormSearch("Búsqueda de Gastos de Estructura (Nivel 1)");
            setCaptionResultados("Gastos de Estructura (Nivel 1)");            
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}
		
		//Template Method
		protected override string[][] getDataList(int nroReg)
		{
            string[][] res = null;			
			try
			{				
                // nroReg passes through unchanged, so the caller's record count limits this query.
                res = getCore().getGastosEstructuraN1ByDesc(getSearchText(), nroReg);				
			}
			catch (Exception exc)
			{				
                // After the modal dialog closes, res is still null and that is returned.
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
            new string[]{"Código", "85", "0", SearchForm.TYPE_NUMBER_STRING},
            new string[]{"Descripción", "350", "0",SearchForm.TYPE_STRING}            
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
