using System;
using System.Windows.Forms;
using System.Drawing;
using BrariTor;
using IxraRex;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Util;

namespace BradeRen.SearchForms.Implementations.PresupuestosObra.Obra
{
    public class MedicionesProduccionSearchForm : SearchForm
    {
        private string sObra = "";
        private string sPresupuesto = "";
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// With a non-empty work code the search ignores the typed text and lists only that work's
        /// production measurements.
        /// </summary>
        public MedicionesProduccionSearchForm(string pObra, string pPresupuesto)
        {
            InitializeComponent();

            this.setCaptionFormSearch("Búsqueda de Mediciones de Producción");
            this.setCaptionResultados("Mediciones de Producción");

            Regionalizar.recorrerControles(this);
            // The executable's icon is assigned here; the designer code sets none.
            this.Icon = Imagenes.GetIconoEjecutable();

            sObra = pObra;
            sPresupuesto = pPresupuesto;
        }

        /// <summary>
        /// Este metodo devuelve los datos que para cargar en el resultado de la busqueda
        /// un array de N filas por 3 columnas.
        /// SOLO SE LLAMA DESDE EL SEARCH_FORM
        /// </summary>
        /// <param name="nroReg"></param>
        /// <returns></returns>
        protected override string[][] getDataList(int nroReg)
        {
            string[][] aResult = null;
            try
            {
                // Compared with "", so a null work code takes this branch and reaches the query
                // with null.
                if (sObra != "")
                {   //si viene el paramatro obra informado
                    //solo hacemos la busqueda por las mediciones de produccion de la obra
                    aResult = getCore().getMedicionProduccionCabByObra(sObra, sPresupuesto);
                }
                else
                {   //si viene el parametro obra vacio hacemos la busqueda
                    //por el filtro que haya escrito el usuario
                    aResult = getCore().getMedicionProduccionCabByDesc(this.getSearchText(), nroReg);
                }
            }
            catch (Exception ex)
            {
                FormException objError = new FormException(ex);
                objError.ShowDialog();
            }
            return aResult;
        }

        /// <summary>
        /// Metodo que indica las columnas del listado para los resultados
        /// SOLO SE LLAMA DESDE EL SEARCH_FORM
        /// </summary>
        /// <returns></returns>
        protected override string[][] getColumnsList()
        {
            // Three columns in the order work code, budget type, date, matching the data the core
            // returns; every third value is "1", unlike the other forms which use "0".
            string[][] aResult = new string[3][];

            //Paso 1 (COD_OBRA) 
            aResult[0] = new string[4];
            aResult[0][0] = "Cod.Obra";
            aResult[0][1] = "50";
            aResult[0][2] = "1";
            aResult[0][3] = TYPE_STRING;

            //Paso 2 (TIP_PRESUPUESTO) 
            aResult[1] = new string[4];
            aResult[1][0] = "Tip. Presupuesto";
            aResult[1][1] = "100";
            aResult[1][2] = "1";
            aResult[1][3] = TYPE_STRING;

            //Paso 3 (FECHA)
            aResult[2] = new string[4];
            aResult[2][0] = "Fecha";
            aResult[2][1] = "150";
            aResult[2][2] = "1";
            aResult[2][3] = TYPE_STRING;

            return aResult;
        }

        #region Windows Forms Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; everything else is left to the base
            // form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // MedicionesProduccionSearchForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "MedicionesProduccionSearchForm";
        }
        #endregion
        #endregion
    }
}
