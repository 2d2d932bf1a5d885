/*
 * Search form for cuentas, optionally scoped to an empresa and an ejercicio, which then appear in
 * the caption. getDataList forwards empresa, ejercicio, the search text and nroReg to the core
 * query. getColumnsList describes eleven columns, of which only Cuenta and Descripción have a
 * non-zero width. If the query throws, the exception is shown in a FormException dialog and
 * getDataList returns null.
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
	public class PlanCuentasSearchForm : SearchForm
	{
        /// <summary>
        /// Both fields stay null with the parameterless constructor and are passed to the query as
        /// null.
        /// </summary>
        private string empresa;
        private string ejercicio;

		public PlanCuentasSearchForm()
		{
			InitializeComponent();                        
            setCaptionFormSearch("Búsqueda de Cuentas");
            setCaptionResultados("Cuentas");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}

        public PlanCuentasSearchForm(string empresa, string ejercicio)
        {
            this.empresa = empresa;
            this.ejercicio = ejercicio;            
			InitializeComponent();            
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
            // The caption embeds both values; empresa "A" and ejercicio "5" give "Búsqueda de
            // Cuentas [Empresa: A - Ejercicio: 5]".
            setCaptionFormSearch("Búsqueda de Cuentas [Empresa: " + empresa + " - Ejercicio: " + ejercicio + "]");
            setCaptionResultados("Cuentas");                       
        }
		
		//Template Method
		protected override string[][] getDataList(int nroReg)
		{
            string[][] res = null;
			
			try
			{				
                // A thrown exception leaves res null, and that null is what the method returns.
                res = getCore().getPlanCuentasByDesc(empresa, ejercicio, getSearchText(), nroReg);				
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
            new string[]{"Empresa", "0", "0", SearchForm.TYPE_STRING},
            new string[]{"Ejercicio", "0", "2", SearchForm.TYPE_NUMBER},            
            new string[]{"Cuenta", "100", "0", SearchForm.TYPE_STRING},
            new string[]{"Descripción", "400", "0",SearchForm.TYPE_STRING},            
            new string[]{"Analítica", "0", "2", SearchForm.TYPE_STRING},
            new string[]{"Presup.", "0", "2", SearchForm.TYPE_STRING},
            new string[]{"Costos", "0", "2", SearchForm.TYPE_STRING },
            new string[]{"Tipo", "0", "2", SearchForm.TYPE_STRING},
            new string[]{"Cliente Ter.", "0", "2", SearchForm.TYPE_STRING},
            new string[]{"Proveedor Ter.", "0", "2", SearchForm.TYPE_STRING},
            new string[]{"Banco Ter.", "0", "2", SearchForm.TYPE_STRING}
            };

            // Indexes count all eleven entries, so Cuenta is index 2 and Descripción index 3, with
            // zero-width columns at 0, 1 and 4 to 10.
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
