/*
 * Search form for obras. getDataList passes the search text and the record count nroReg to the
 * core query, and getColumnsList describes a Código column and a Descripción column. If the query
 * throws, the exception is shown in a FormException dialog and getDataList returns null.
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
	public class ObrasSearchForm : SearchForm
	{
		public ObrasSearchForm()
		{
			InitializeComponent();
            setCaptionFormSearch("Búsqueda de Obras");
            setCaptionResultados("Obras");            
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}
		
		//Template Method
		protected override string[][] getDataList(int nroReg)
		{
            string[][] res = null;			
			try
			{				
                // nroReg is forwarded unchanged, unlike the familia search forms, which send -1 in
                // its place.
                res = getCore().getObrasByDesc(getSearchText(), nroReg);				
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
            new string[]{"Código", "85", "0", SearchForm.TYPE_NUMBER_STRING},
            new string[]{"Descripción", "350", "0",SearchForm.TYPE_STRING}            
            };
            
			// Each row holds a caption, a width, a third field and a type, in the order Código
			// (width 85, TYPE_NUMBER_STRING) then Descripción (width 350).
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
