/*
 * Search form for ejercicios, optionally scoped to an empresa and an active ejercicio. The three
 * constructors set its state differently: the parameterless one leaves empresa null and
 * ejercicioActivo "". The one-argument one selects FORMATO_SIMPLE. The two-argument one records
 * ejercicioActivo and keeps the full layout. getDataList passes empresa, ejercicioActivo, the
 * search text and nroReg to the core query, and getColumnsList zeroes two column widths in the
 * simple format.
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
	public class EjercicioSearchForm : SearchForm
	{		
        //Formato de listado    
        public const string FORMATO_SIMPLE = "SIMPLE";

		private string empresa;
		private string sTipoBusqueda = "";

        /// <summary>
        /// Defaults to "", so the query receives an empty value unless the two-argument constructor
        /// supplies one.
        /// </summary>
        private string ejercicioActivo = "";

        public EjercicioSearchForm()
		{
			InitializeComponent();
            setCaptionFormSearch("Búsqueda de Ejercicios");
            setCaptionResultados("Ejercicios"); 
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}

        public EjercicioSearchForm(string empresa)
        {
            this.empresa = empresa;
            // Only this constructor selects the simple layout; the other two leave sTipoBusqueda
            // as "", which keeps all six widths.
            this.sTipoBusqueda = FORMATO_SIMPLE;            
			InitializeComponent();            
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
			setCaptionFormSearch("Búsqueda de Ejercicios [Empresa : " + empresa + "]");
            setCaptionResultados("Ejercicios");    
        }

       
        public EjercicioSearchForm(string empresa, string ejercicioActivo)
        {
            this.empresa = empresa;
            this.ejercicioActivo = ejercicioActivo;
			InitializeComponent();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
			setCaptionFormSearch("Búsqueda de Ejercicios [Empresa : " + empresa + "]");
            setCaptionResultados("Ejercicios");            
        }
		
		//Template Method
		protected override string[][] getDataList(int nroReg)
		{
            string[][] res = null;
			
			try
			{				
                // With the parameterless constructor, empresa is still null when it is passed
                // here. If the call throws, res stays null and that is returned after the dialog
                // closes.
                res = getCore().getEjercicioByDesc(empresa,ejercicioActivo, getSearchText(), nroReg);				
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
			string[][] cols = null;
			
			cols = new string[][]
            {
            new string[]{"Empresa" , "0","0", SearchForm.TYPE_STRING},
            new string[]{"Ejercicio" , "80","2", SearchForm.TYPE_NUMBER},
            new string[]{"Asientos", "100", "0", SearchForm.TYPE_STRING},
            new string[]{"Inicio" , "100", "0", SearchForm.TYPE_STRING},
            new string[]{"Fin" , "100", "0",SearchForm.TYPE_STRING},
            new string[]{"Cierre" , "100", "0",SearchForm.TYPE_STRING }            
            };			

			// In the simple format the width entries of Asientos (index 2) and Cierre (index 5)
			// become "0". For example, Asientos drops from 100 to 0 while Ejercicio keeps 80 and
			// Inicio keeps 100.
			if (sTipoBusqueda == FORMATO_SIMPLE)
			{
				cols[2][1] = "0"; 
				cols[5][1] = "0";	
			}
			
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
