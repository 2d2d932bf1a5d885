/*
 * Search form for medición de certificación headers, built with an obra code and a presupuesto
 * code. The constructor sets the captions and the icon, then stores both codes. getDataList uses
 * the stored obra code to choose between two core queries. getColumnsList supplies the four result
 * columns. If the query throws, the exception is shown in a FormException dialog and getDataList
 * returns null instead of rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxraRex;


using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Generic;

namespace BradeRen.SearchForms.Implementations.PresupuestosObra.Obra
{	
	public class MedicionesCertificacionSearchForm : SearchForm
	{
        /// <summary>
        /// Stays empty unless the constructor is given a value; getDataList compares it with "" to
        /// choose its query.
        /// </summary>
        private string sObra = string.Empty;
        private string sPresupuesto = string.Empty;

        public MedicionesCertificacionSearchForm(string pObra, string pPresupuesto)
        {
			InitializeComponent();

            setCaptionFormSearch("Búsqueda de Mediciones de Certificación");
            setCaptionResultados("Mediciones de Certificación");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
            this.Icon = IxraRex.Imagenes.GetIconoEjecutable();

            this.sObra = pObra;
            this.sPresupuesto = pPresupuesto;
        }
		
		//Template Method
		protected override string[][] getDataList(int nroReg)
		{
            string[][] res = null;
			
			try
			{
                // Any sObra other than "", including null because null != "" is true, takes the
                // lookup by obra and presupuesto. That branch ignores both the search text and
                // nroReg; only an empty code falls back to the text search limited by nroReg.
                if (this.sObra != "")
                {
                    res = getCore().getMedicionCertificacionCabeceraByObra(this.sObra, this.sPresupuesto);
                }
                else
                {
                    res = getCore().getMedicionCertificacionCabeceraByDesc(getSearchText(), nroReg);
                }					
			}
			catch (Exception exc)
			{				
                // On failure the dialog is shown modally and res keeps its null, so the caller
                // gets null rather than an empty array.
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
            new string[]{"Cod.Obra", "50", "1", SearchForm.TYPE_STRING},
            new string[]{"Tip. Presupuesto", "100", "1", SearchForm.TYPE_STRING},
            new string[]{"Cod. Certificación", "150", "1", SearchForm.TYPE_STRING},
            new string[]{"Fecha", "100", "1",SearchForm.TYPE_STRING}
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
            this.Text = "CodigoMedicionesCertSearchForm";
        }
        #endregion
    }
}
