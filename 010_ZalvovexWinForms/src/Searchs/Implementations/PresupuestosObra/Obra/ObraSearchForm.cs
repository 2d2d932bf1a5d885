using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BrariTor;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.PresupuestosObra.Obra
{
    /// <summary>
    /// Busqueda de la obra
    /// </summary>
    public class ObraSearchForm : SearchForm
    {
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexComboEditor objZalvovexCombo_EstadoObra;

        /// <summary>
        /// Search of works filtered by work status and by the current user's name.
        /// </summary>
        public ObraSearchForm()
        {
            InitializeComponent();

            this.setCaptionFormSearch("Búsqueda de Obras");
            this.setCaptionResultados("Obras");

            Regionalizar.recorrerControles(this);

            // Pongo la opcion "Todas", para el combo de Estado de Obra
            this.objZalvovexCombo_EstadoObra.SelectedIndex = 0;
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
            // Result final que se mostrará
            string[][] aResult = null;
            // Result de datos de obras
            string[][] aDatosObrasAux = null;
            // Valor Seleccionado en Estado de Obra
            string sEstadoObra;
            // Variable de trabajo
            int inFor;

            // Any exception, including a missing combo selection, ends in the error dialog and a
            // null result.
            try
            {
                // Averiguamos la opcion seleccionada en el combo Estado Obra (las opciones van de 1 a 7; 1== Todas)              
                sEstadoObra = this.objZalvovexCombo_EstadoObra.SelectedItem.DataValue.ToString();

                // Realizamos la consulta ignorando el parámetro 'NroReg'
                aDatosObrasAux = getCore().readObrasOrathorByDescAndFiltro(getSearchText(), -1, sEstadoObra, DatosUserGeneral.Nombre);

                // Establecemos el parámetro de busqueda 'filtroNroRegistros' con el total de registros encontrado,
                // ya que ést parámetro será tenido en cuenta en el evento de pulsar el botón siguientes del Search
                setFiltroNroRegistros(aDatosObrasAux.Length);

                // Realizamos el array a pasar a la pantalla de resultados
                aResult = new string[aDatosObrasAux.Length][];
                inFor = 0;
                // The loop indexes the source array with inFor rather than using fila; both walk
                // the same rows in the same order.
                foreach (string[] fila in aDatosObrasAux)
                {
                    // Each row gets 4 slots but only 3 are filled, matching the 3 columns of
                    // getColumnsList; the fourth stays null.
                    aResult[inFor] = new string[4];
                    aResult[inFor][0] = aDatosObrasAux[inFor][0];   // Código
                    // Source columns 3 and 4 hold name and address; columns 1 and 2 are not shown.
                    aResult[inFor][1] = aDatosObrasAux[inFor][3];   // Nombre
                    aResult[inFor][2] = aDatosObrasAux[inFor][4];   // Dirección
                    inFor++;
                }
                aDatosObrasAux = null;
            }
            catch (Exception ex)
            {
                FormException objError = new FormException(ex);
                objError.ShowDialog();
            }

            // Devolvemos el array que se mostrara
            return aResult;
        }

        /// <summary>
        /// Metodo que indica las columnas del listado para los resultados
        /// SOLO SE LLAMA DESDE EL SEARCH_FORM
        /// </summary>
        /// <returns></returns>
        protected override string[][] getColumnsList()
        {
            // Three result columns, in the order code, description, address, matching the slots
            // filled in getDataList.
            string[][] aResult = new string[3][];

            //Paso 1 (COD-OBRA)
            aResult[0] = new string[4];
            aResult[0][0] = "Código";
            aResult[0][1] = "80";
            aResult[0][2] = "0";
            aResult[0][3] = TYPE_STRING;

            //Paso 1 (DESC-OBRA)
            aResult[1] = new string[4];
            aResult[1][0] = "Descripción";
            aResult[1][1] = "250";
            aResult[1][2] = "0";
            aResult[1][3] = TYPE_STRING;

            //Paso 1 (DIR-OBRA)
            aResult[2] = new string[4];
            aResult[2][0] = "Dirección";
            aResult[2][1] = "250";
            aResult[2][2] = "0";
            aResult[2][3] = TYPE_STRING;

            return aResult;
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Called from the constructor, so the status combo exists before SelectedIndex is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCombo_EstadoObra = new WelriTor.ZalvovexComboEditor();
            // 
            // GroupBoxFiltros
            // 
            this.GroupBoxFiltros.Controls.Add(this.zalvovexLabel2);
            this.GroupBoxFiltros.Controls.Add(this.objZalvovexCombo_EstadoObra);
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(212, 52);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(83, 18);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 6;
            this.zalvovexLabel2.Text = "Estado de obra";
            // 
            // objZalvovexCombo_EstadoObra
            // 
            this.objZalvovexCombo_EstadoObra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCombo_EstadoObra.Clave = false;
            this.objZalvovexCombo_EstadoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCombo_EstadoObra.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "Todas";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "En estudio";
            valueListItem3.DataValue = "3";
            valueListItem3.DisplayText = "Pendiente de adjudicación";
            valueListItem4.DataValue = "4";
            valueListItem4.DisplayText = "Adjudicada pendiente de inicio";
            valueListItem5.DataValue = "5";
            valueListItem5.DisplayText = "En ejecución";
            valueListItem6.DataValue = "6";
            valueListItem6.DisplayText = "Finalizada";
            valueListItem7.DataValue = "7";
            valueListItem7.DisplayText = "No adjudicada";
            this.objZalvovexCombo_EstadoObra.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.objZalvovexCombo_EstadoObra.Location = new System.Drawing.Point(295, 48);
            this.objZalvovexCombo_EstadoObra.ModificableDiseño = true;
            this.objZalvovexCombo_EstadoObra.ModificableHabilitado = true;
            this.objZalvovexCombo_EstadoObra.ModificableVisible = true;
            this.objZalvovexCombo_EstadoObra.Name = "objZalvovexCombo_EstadoObra";
            this.objZalvovexCombo_EstadoObra.ZalvovexVisible = true;
            this.objZalvovexCombo_EstadoObra.Size = new System.Drawing.Size(266, 21);
            this.objZalvovexCombo_EstadoObra.SoloLectura = false;
            this.objZalvovexCombo_EstadoObra.TabIndex = 7;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
