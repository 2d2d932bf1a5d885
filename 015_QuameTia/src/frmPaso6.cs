/*
 * Wizard step where the user picks which columns of the chart data to show by moving column
 * captions between an available list and a chosen list. When shown, it reads the data set from the
 * frmPaso2 step and fills both lists, but only while the chosen list is empty. Validation refuses
 * an empty choice; otherwise it builds ObjDataSet as a copy that drops every column still in the
 * available list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DorvoLia; 
using Zalvovex.Interfaces.Util;

namespace QuameTia
{
	public class frmPaso6 : DorvoLia.BaseStep
	{
        #region Variables

        /// <summary>
        /// Holds frmPaso2's data set itself; ObjDataSet points to the same object until validation
        /// replaces it with a trimmed copy.
        /// </summary>
        private System.Data.DataSet dataSetGrafico;
		/// <summary>
		/// Captions preselected into the chosen list; frmAsistente passes them in when it builds
		/// the steps.
		/// </summary>
		private string[] columnas;
		private System.Data.DataSet objDataSet;

        #endregion

        #region Propiedades

        public string[] Columnas
		{
			get{return columnas;}
			set{columnas = value;}
		}

		public System.Data.DataSet ObjDataSet
		{
			get{return objDataSet;}
			set{objDataSet = value;}
		}

        public System.Data.DataSet DataSetGrafico
		{
			get{return dataSetGrafico;}
			set{dataSetGrafico = value;}
		}
        #endregion

        #region Inicializaciones

        public frmPaso6()
		{
			InitializeComponent();
		}

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Componentes del Formulario

        private WelriTor.ZalvovexListBox objListViewDestino;
        private WelriTor.ZalvovexListBox objListViewOrigen;
        private WelriTor.ZalvovexButton objZalvovexButtonQuitar;
        private WelriTor.ZalvovexButton objZalvovexButtonAñadirTodas;
        private WelriTor.ZalvovexButton objZalvovexButtonQuitarTodas;
        private WelriTor.ZalvovexButton objZalvovexButtonAñadir;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Eventos"
        private void objZalvovexButtonAñadirTodas_Click(object sender, System.EventArgs e)
		{
			// The items are copied to an array first because removing from Items inside the loop
			// would shift indexes: with A, B, C, removing A at i=0 would put C at index 1.
			int iCont = objListViewOrigen.Items.Count;
			Object[] arrayItems = new Object[iCont];
      

			objListViewOrigen.Items.CopyTo(arrayItems, 0);
			for (int i = 0; i < iCont; i++)
			{
				//si no est? en la listbox destino lo pongo all?
				if (!Esta_En_ListBox(objListViewDestino, arrayItems[i]))		
					objListViewDestino.Items.Add(arrayItems[i]);
				//lo quito de la lista origen
				objListViewOrigen.Items.Remove(arrayItems[i]);
			}
		}

		private void objZalvovexButtonAñadir_Click(object sender, System.EventArgs e)
		{
			// Snapshot of the selection, since removing an item from Items also drops it from
			// SelectedItems while the loop is still running.
			int iCont = objListViewOrigen.SelectedItems.Count;
			Object[] arrayItems = new Object[iCont];


			objListViewOrigen.SelectedItems.CopyTo(arrayItems, 0);
			for (int i = 0; i < iCont; i++)
			{
				//si no est? en la listbox destino lo pongo all?
				if (!Esta_En_ListBox(objListViewDestino, arrayItems[i]))		
					objListViewDestino.Items.Add(arrayItems[i]);
				//lo quito de la lista origen
				objListViewOrigen.Items.Remove(arrayItems[i]);
			}
		}

		private void objZalvovexButtonQuitar_Click(object sender, System.EventArgs e)
		{
			int iCont = objListViewDestino.SelectedItems.Count;
			Object[] arrayItems = new Object[iCont];


			objListViewDestino.SelectedItems.CopyTo(arrayItems, 0);
			for (int i = 0; i < iCont; i++)
			{
				//si no est? en la listbox origen lo pongo all?
				if (!Esta_En_ListBox(objListViewOrigen, arrayItems[i]))		
					objListViewOrigen.Items.Add(arrayItems[i]);
				//lo quito de la lista destino
				objListViewDestino.Items.Remove(arrayItems[i]);
			}
		}

		private void objZalvovexButtonQuitarTodas_Click(object sender, System.EventArgs e)
		{
			int iCont = objListViewDestino.Items.Count;
			Object[] arrayItems = new Object[iCont];
      
			objListViewDestino.Items.CopyTo(arrayItems, 0);
			for (int i = 0; i < iCont; i++)
			{
				//si no est? en la listbox origen lo pongo all?
				if (!Esta_En_ListBox(objListViewOrigen, arrayItems[i]))		
					objListViewOrigen.Items.Add(arrayItems[i]);
				//lo quito de la lista destino
				objListViewDestino.Items.Remove(arrayItems[i]);
			}
		}
        #endregion

        #region Funciones_Comunes

        /// <summary>
        /// Linear scan using Equals. It returns false for an empty list, so a move never duplicates
        /// an item in the target, while the item is still removed from the source.
        /// </summary>
        private bool Esta_En_ListBox(ListBox objListBox, Object oElem)
		{
			for (int i=0; i<objListBox.Items.Count; i++)
				if (objListBox.Items[i].Equals(oElem))
					return true;

			return false;
		}

        #endregion

        #region Utilidades generadas por ZalvovexWizzard

        private void InitializeComponent()
        {
            this.objListViewDestino = new WelriTor.ZalvovexListBox();
            this.objListViewOrigen = new WelriTor.ZalvovexListBox();
            this.objZalvovexButtonQuitar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAñadirTodas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonQuitarTodas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAñadir = new WelriTor.ZalvovexButton();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(643, 72);
            this.Description.Text = "Selección de Columnas a Mostrar";
            // 
            // objListViewDestino
            // 
            this.objListViewDestino.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objListViewDestino.Clave = false;
            this.objListViewDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objListViewDestino.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.objListViewDestino.Location = new System.Drawing.Point(372, 29);
            this.objListViewDestino.ModificableDiseño = true;
            this.objListViewDestino.ModificableHabilitado = true;
            this.objListViewDestino.ModificableVisible = true;
            this.objListViewDestino.Name = "objListViewDestino";
            this.objListViewDestino.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.objListViewDestino.ZalvovexVisible = true;
            this.objListViewDestino.Size = new System.Drawing.Size(190, 223);
            this.objListViewDestino.SoloLectura = false;
            this.objListViewDestino.TabIndex = 59;
            // 
            // objListViewOrigen
            // 
            this.objListViewOrigen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objListViewOrigen.Clave = false;
            this.objListViewOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objListViewOrigen.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.objListViewOrigen.Location = new System.Drawing.Point(83, 29);
            this.objListViewOrigen.ModificableDiseño = true;
            this.objListViewOrigen.ModificableHabilitado = true;
            this.objListViewOrigen.ModificableVisible = true;
            this.objListViewOrigen.Name = "objListViewOrigen";
            this.objListViewOrigen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.objListViewOrigen.ZalvovexVisible = true;
            this.objListViewOrigen.Size = new System.Drawing.Size(198, 223);
            this.objListViewOrigen.SoloLectura = false;
            this.objListViewOrigen.TabIndex = 58;
            // 
            // objZalvovexButtonQuitar
            // 
            this.objZalvovexButtonQuitar.Clave = false;
            this.objZalvovexButtonQuitar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonQuitar.Location = new System.Drawing.Point(310, 115);
            this.objZalvovexButtonQuitar.ModificableDiseño = true;
            this.objZalvovexButtonQuitar.ModificableHabilitado = true;
            this.objZalvovexButtonQuitar.ModificableVisible = true;
            this.objZalvovexButtonQuitar.Name = "objZalvovexButtonQuitar";
            this.objZalvovexButtonQuitar.ZalvovexVisible = true;
            this.objZalvovexButtonQuitar.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonQuitar.SoloLectura = false;
            this.objZalvovexButtonQuitar.TabIndex = 55;
            this.objZalvovexButtonQuitar.Text = "<";
            this.objZalvovexButtonQuitar.Click += new System.EventHandler(this.objZalvovexButtonQuitar_Click);
            // 
            // objZalvovexButtonAñadirTodas
            // 
            this.objZalvovexButtonAñadirTodas.Clave = false;
            this.objZalvovexButtonAñadirTodas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAñadirTodas.Location = new System.Drawing.Point(310, 63);
            this.objZalvovexButtonAñadirTodas.ModificableDiseño = true;
            this.objZalvovexButtonAñadirTodas.ModificableHabilitado = true;
            this.objZalvovexButtonAñadirTodas.ModificableVisible = true;
            this.objZalvovexButtonAñadirTodas.Name = "objZalvovexButtonAñadirTodas";
            this.objZalvovexButtonAñadirTodas.ZalvovexVisible = true;
            this.objZalvovexButtonAñadirTodas.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonAñadirTodas.SoloLectura = false;
            this.objZalvovexButtonAñadirTodas.TabIndex = 56;
            this.objZalvovexButtonAñadirTodas.Text = ">>";
            this.objZalvovexButtonAñadirTodas.Click += new System.EventHandler(this.objZalvovexButtonAñadirTodas_Click);
            // 
            // objZalvovexButtonQuitarTodas
            // 
            this.objZalvovexButtonQuitarTodas.Clave = false;
            this.objZalvovexButtonQuitarTodas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonQuitarTodas.Location = new System.Drawing.Point(310, 143);
            this.objZalvovexButtonQuitarTodas.ModificableDiseño = true;
            this.objZalvovexButtonQuitarTodas.ModificableHabilitado = true;
            this.objZalvovexButtonQuitarTodas.ModificableVisible = true;
            this.objZalvovexButtonQuitarTodas.Name = "objZalvovexButtonQuitarTodas";
            this.objZalvovexButtonQuitarTodas.ZalvovexVisible = true;
            this.objZalvovexButtonQuitarTodas.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonQuitarTodas.SoloLectura = false;
            this.objZalvovexButtonQuitarTodas.TabIndex = 57;
            this.objZalvovexButtonQuitarTodas.Text = "<<";
            this.objZalvovexButtonQuitarTodas.Click += new System.EventHandler(this.objZalvovexButtonQuitarTodas_Click);
            // 
            // objZalvovexButtonAñadir
            // 
            this.objZalvovexButtonAñadir.Clave = false;
            this.objZalvovexButtonAñadir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAñadir.Location = new System.Drawing.Point(310, 89);
            this.objZalvovexButtonAñadir.ModificableDiseño = true;
            this.objZalvovexButtonAñadir.ModificableHabilitado = true;
            this.objZalvovexButtonAñadir.ModificableVisible = true;
            this.objZalvovexButtonAñadir.Name = "objZalvovexButtonAñadir";
            this.objZalvovexButtonAñadir.ZalvovexVisible = true;
            this.objZalvovexButtonAñadir.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonAñadir.SoloLectura = false;
            this.objZalvovexButtonAñadir.TabIndex = 54;
            this.objZalvovexButtonAñadir.Text = ">";
            this.objZalvovexButtonAñadir.Click += new System.EventHandler(this.objZalvovexButtonAñadir_Click);
            // 
            // frmPaso6
            // 
            this.Controls.Add(this.objListViewDestino);
            this.Controls.Add(this.objListViewOrigen);
            this.Controls.Add(this.objZalvovexButtonQuitar);
            this.Controls.Add(this.objZalvovexButtonAñadirTodas);
            this.Controls.Add(this.objZalvovexButtonQuitarTodas);
            this.Controls.Add(this.objZalvovexButtonAñadir);
            this.Name = "frmPaso6";
            this.NextStep = "frmPaso3";
            this.PreviousStep = "frmPaso2";
            this.Size = new System.Drawing.Size(659, 270);
            this.StepDescription = "Selección de Columnas a Mostrar";
            this.StepTitle = "Selección de Columnas a Mostrar";
            this.ShowStep += new DorvoLia.ShowStepEventHandler(this.frmPaso6_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmPaso6_ValidateStep);
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.objZalvovexButtonAñadir, 0);
            this.Controls.SetChildIndex(this.objZalvovexButtonQuitarTodas, 0);
            this.Controls.SetChildIndex(this.objZalvovexButtonAñadirTodas, 0);
            this.Controls.SetChildIndex(this.objZalvovexButtonQuitar, 0);
            this.Controls.SetChildIndex(this.objListViewOrigen, 0);
            this.Controls.SetChildIndex(this.objListViewDestino, 0);
            this.ResumeLayout(false);

		}
        #endregion

        private void frmPaso6_ShowStep(object sender, ShowStepEventArgs e)
		{
			// Needs the step named "frmPaso2" to be a frmPaso2; otherwise the cast yields null and
			// the next line throws.
			frmPaso2 paso2 = Wizard.GetStep("frmPaso2") as frmPaso2;
			DataSetGrafico = paso2.DataSetGrafico; //Guardo el dataset actual
			objDataSet = DataSetGrafico;
      
			// Refilling only when nothing is chosen keeps the user's choices when they come back
			// through Back. If they emptied the list, it is rebuilt from Columnas.
			if (objListViewDestino.Items.Count==0)
			{
				objListViewOrigen.Items.Clear();
				// Only the first table is used, and columns are matched by Caption rather than
				// ColumnName. Example: columns A, B, C with Columnas {"A", " ", "B"} put C in the
				// available list and A, B in the chosen list; the blank entry is skipped.
				foreach (System.Data.DataColumn Columna in DataSetGrafico.Tables[0].Columns)
				{
					//si no existe lo a?ado
					if (!Comprobar(Columna.Caption))
						objListViewOrigen.Items.Add(Columna.Caption);
				}

				if(Columnas != null)
				{
					foreach (string colu in Columnas)
						{
							if(!colu.Trim().Equals(string.Empty))
								objListViewDestino.Items.Add(colu);
						}
				}

			}

		}

		/// <summary>
		/// Exact, case-sensitive match against Columnas without trimming; returns false when
		/// Columnas is null.
		/// </summary>
		private bool Comprobar(string pColumna)
		{
			bool bExiste=false;
			if (Columnas != null)
			{
				foreach (string col in Columnas)
				{
					if (col.Equals(pColumna))
					{
						bExiste = true;
						break;
					}
				}
			}
			return bExiste;
		}

		private void frmPaso6_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (objListViewDestino.Items.Count==0)
			{
				ZalvovexMessageBox.Show("Debe seleccionar alguna fila para mostrar en el gr\u00e1fico", "Aviso", 
					ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
				// Cancelling keeps the wizard on this step, so GenerarDataset never runs with an
				// empty choice.
				e.Cancel = true;
			}
			else
				GenerarDataset();
		}

		/// <summary>
		/// Works on a copy so the data from frmPaso2 keeps all its columns. The column matching each
		/// caption left in the available list is removed from the copy's first table.
		/// </summary>
		private void GenerarDataset()
		{
			// DataSet.Copy copies both schema and rows, so removing columns here leaves
			// DataSetGrafico untouched.
			ObjDataSet = DataSetGrafico.Copy();
			foreach (string col in objListViewOrigen.Items)
			{
				foreach (System.Data.DataColumn Columna in ObjDataSet.Tables[0].Columns)
				{
					if (Columna.Caption.Equals(col))
					{
						ObjDataSet.Tables[0].Columns.Remove(Columna);
						// Leaving the loop right after Remove avoids enumerating a Columns
						// collection that has just changed. Example: with A, B, C and C still
						// available, the copy keeps A and B.
						break;
					}
				}
			}
		}
	}
}
