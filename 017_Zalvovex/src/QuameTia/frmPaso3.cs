/*
 * Implements the wizard step where the user picks which columns of the chart data to show, moving
 * column captions between an available list (objListViewOrigen) and a chosen list
 * (objListViewDestino). On each show it takes the chart DataSet from step "frmPaso2" and fills the
 * lists from the first table's column captions plus any preset Columnas. The four button handlers
 * move captions between the lists without creating duplicates. On validation it refuses an empty
 * choice; otherwise it builds objDataSetDatos as a copy of the chart data with every
 * still-available column removed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DorvoLia;
using Zalvovex.Interfaces.Util;

namespace QuameTia
{
	/// <summary>
	/// Descripción breve de frmPaso3.
	/// </summary>
	public class frmPaso3 : DorvoLia.BaseStep
	{
		#region Variables
		private WelriTor.ZalvovexListBox objListViewDestino;
		private WelriTor.ZalvovexListBox objListViewOrigen;
		private WelriTor.ZalvovexButton objZalvovexButtonQuitar;
		private WelriTor.ZalvovexButton objZalvovexButtonAñadirTodas;
		private WelriTor.ZalvovexButton objZalvovexButtonQuitarTodas;
		private WelriTor.ZalvovexButton objZalvovexButtonAñadir;
		/// <summary>
		/// Chart DataSet taken from step frmPaso2 on every show; its first table supplies the
		/// captions listed here.
		/// </summary>
		private System.Data.DataSet objGrafico;
		/// <summary>
		/// Result of this step: a copy of the chart data reduced to the chosen columns, filled only
		/// when validation passes.
		/// </summary>
		private System.Data.DataSet objDatos;
		/// <summary>
		/// Captions to preload into the chosen list; they are also left out of the available list.
		/// </summary>
		private string[] columnas;
		#endregion
		#region Constructores
		public frmPaso3()
		{
			InitializeComponent();
		}

		#endregion
		#region Propiedades

		/// <summary>
		/// Entries that are blank after Trim are not added to the chosen list, but they still take
		/// part in the match that keeps captions out of the available list.
		/// </summary>
		public string[] Columnas
		{
			get
			{
				return columnas ;
			}
			set
			{
				columnas = value ;
			}
		}

		/// <summary>
		/// Obtiene o establece el objeto System.Data.DataSet que constiene los datos.
		/// </summary> 
		public System.Data.DataSet objDataSetDatos
		{
			get
			{
				return objDatos;
			}
			set
			{
				objDatos = value;
			}
		}

		/// <summary>
		/// Obtiene o establece el objeto System.Data.DataSet donde esta el gráfico.
		/// </summary>
		public System.Data.DataSet objDataSetGrafico
		{
			get
			{
				return objGrafico;
			}
			set
			{
				objGrafico = value;
			}
		}
		#endregion
		#region Eventos

		/// <summary>
		/// Evento click del boton añadir todas las columnas
		/// </summary>
		/// <param name="sender">Parametro de sistema</param>
		/// <param name="e">Parametro del sistema</param>
		/// <returns>sin retorno</returns>
		private void objZalvovexButtonAñadirTodas_Click(object sender, System.EventArgs e)
		{
			// The items are first copied into an array because the loop removes them from the same
			// list; iterating the live collection while removing would skip or misread entries.
			int contador = this.objListViewOrigen.Items.Count;
			Object[] arrayObjetos = new object[contador];
			this.objListViewOrigen.Items.CopyTo(arrayObjetos, 0);
			for (int i = 0; i < contador; i++) 
			{
				if (!this.GetExistenitem(this.objListViewDestino, arrayObjetos[i])) 
				{
					this.objListViewDestino.Items.Add(arrayObjetos[i]);
				}
				this.objListViewOrigen.Items.Remove(arrayObjetos[i]);
			}
		}

		/// <summary>
		/// Evento click del boton aniadir
		/// </summary>
		/// <param name="sender">Parametro del sistema</param>
		/// <param name="e">Parametro del sistema</param>
		/// <returns>sin retorno</returns>
		private void objZalvovexButtonAñadir_Click(object sender, System.EventArgs e)
		{
			// SelectedItems shrinks as items are removed, so a snapshot is taken first and the
			// loop runs over that fixed count.
			int contador = this.objListViewOrigen.SelectedItems.Count;
			Object[] arrayObjetos = new object[contador];
			this.objListViewOrigen.SelectedItems.CopyTo(arrayObjetos, 0);
			for (int i = 0; i < contador; i++)
			{
				// Items already present in the target are not added again, but they are still
				// removed from the source, so a move never leaves a caption in both lists.
				if (!this.GetExistenitem(this.objListViewDestino, arrayObjetos[i])) 
				{
					this.objListViewDestino.Items.Add(arrayObjetos[i]);
				}
				this.objListViewOrigen.Items.Remove(arrayObjetos[i]);
			}
		}

		/// <summary>
		/// Evento click del boton quitar
		/// </summary>
		/// <param name="sender">Parametro del sistema</param>
		/// <param name="e">Parametro del sistema</param>
		/// <returns>sin retorno</returns>
		private void objZalvovexButtonQuitar_Click(object sender, System.EventArgs e)
		{
			// Same snapshot and move as the add handler, in the opposite direction: selected
			// captions go back to the available list.
			int contador = this.objListViewDestino.SelectedItems.Count;
			Object[] arrayObjetos = new object[contador];
			this.objListViewDestino.SelectedItems.CopyTo(arrayObjetos, 0);
			for (int i = 0; i < contador; i++) 
			{
				if (!this.GetExistenitem(this.objListViewOrigen, arrayObjetos[i]))
				{
					this.objListViewOrigen.Items.Add(arrayObjetos[i]);
				}
				this.objListViewDestino.Items.Remove(arrayObjetos[i]);
			}
		}

		/// <summary>
		/// Evento click del boton quitar todas las columnas
		/// </summary>
		/// <param name="sender">Parametro del sistema</param>
		/// <param name="e">Parametro del sistema</param>
		/// <returns>sin retorno</returns>
		private void objZalvovexButtonQuitarTodas_Click(object sender, System.EventArgs e)
		{
			// Moves every chosen caption back; afterwards the chosen list is empty, so the next
			// validation would be cancelled.
			int contador = this.objListViewDestino.Items.Count;
			Object[] arrayObjetos = new object[contador];
			this.objListViewDestino.Items.CopyTo(arrayObjetos, 0);
			for (int i = 0; i < contador ; i++) 
			{
				if (!this.GetExistenitem(this.objListViewOrigen, arrayObjetos[i])) 
				{
					this.objListViewOrigen.Items.Add(arrayObjetos[i]);
				}
				this.objListViewDestino.Items.Remove(arrayObjetos[i]);
			}
		}
		#endregion

		#region Metodos

		/// <summary>
		/// Obtiene si existe en el ListBox el objeto
		/// </summary>
		/// <param name="objListBox">ListBox en el que buscar</param>
		/// <param name="objObject">Elemento a buscar</param>
		/// <returns>True o false si existe o no</returns>
		private bool GetExistenitem(System.Windows.Forms.ListBox objListBox , object objObject)
		{			
			// Linear scan using Equals; list items are caption strings, so this compares their
			// text.
			for(int i=0 ; i < objListBox.Items.Count ; i++)
			{
				if(objListBox.Items[i].Equals(objObject))
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Metodos del Wizard

		private void frmPaso3_ShowStep(object sender, ShowStepEventArgs e)
		{
             frmPaso2 paso2 = ((object)Wizard.GetStep("frmPaso2")) as frmPaso2;
             // True when step 2 now holds a different DataSet instance, including the first visit,
             // when this step had none yet.
             bool cambioDatos = !Object.ReferenceEquals(this.objDataSetGrafico, paso2.objDataSetGrafico);
             this.objDataSetGrafico = paso2.objDataSetGrafico;

             if (objDataSetGrafico == null)
             {
                 ZalvovexMessageBox.Show("Datos que desea graficar no son validos", "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                 return;
             }
            
            // The lists are rebuilt only while the destination is empty or the chart data changed.
            // When the user comes back to this step with the same data, the choice made earlier is kept.
            if (cambioDatos)
            {
                // Clearing here forces the rebuild below, so choices made for old data are not
                // kept.
                this.objListViewDestino.Items.Clear();
            }
            if (this.objListViewDestino.Items.Count == 0) 
            {
                this.objListViewOrigen.Items.Clear();
                // Only the first table is read. For example, with columns A, B, C and Columnas
                // {"B", " "}, the available list gets A and C and the chosen list gets B, because
                // the blank entry is skipped.
                foreach (DataColumn objColumna in this.objDataSetGrafico.Tables[0].Columns)
                {
                    if (!Comprobar(objColumna.Caption))
                    {
                        this.objListViewOrigen.Items.Add(objColumna.Caption);
                    }
                }

                if (Columnas != null)
                {
                    foreach (string col in columnas)
                    {
                        if (! col.Trim().Equals(String.Empty)) 
                        {
                            this.objListViewDestino.Items.Add(col);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the caption exactly matches an entry of Columnas (case-sensitive, no
        /// trimming); returns false when Columnas is null.
        /// </summary>
        private bool Comprobar(String pColumna)
        {
            bool result = false;
            if (Columnas != null)
            {
                foreach (string col in Columnas)
                {
                    if (col.Equals(pColumna))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Cancelling the event keeps the wizard on this step; the reduced DataSet is built only
        /// when the user leaves with at least one column chosen.
        /// </summary>
        private void frmPaso3_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
        {            
			if (this.objListViewDestino.Items.Count == 0) 
			{
                ZalvovexMessageBox.Show("Debe seleccionar alguna fila para mostrar en el gráfico", "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop);
				e.Cancel = true;
				return;
			}
			else
			{
				GenerarDataset();
			}
		}
		#endregion

		#region Otros

		private void GenerarDataset()
		{
            // Copy duplicates both the structure and the rows, so removing columns below leaves
            // objDataSetGrafico, and the DataSet step 2 still holds, unchanged.
            this.objDataSetDatos = this.objDataSetGrafico.Copy();

            // Every column left in the available list is dropped. The item text is matched
            // against the column caption, so the table keeps only the chosen columns.
            foreach (string columna in this.objListViewOrigen.Items)
            {
                foreach (DataColumn objColumna in this.objDataSetDatos.Tables[0].Columns)
                {
                    if (objColumna.Caption.Equals(columna))
                    {
                        this.objDataSetDatos.Tables[0].Columns.Remove(objColumna);
                        // Leaving the inner loop right after Remove avoids continuing to enumerate
                        // a column collection that has just changed; one caption removes at most
                        // one column.
                        break;
                    }
                }
            }
		}

        #endregion


        /// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when the finalizer
			// runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Container for designer components; Dispose releases it when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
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
			// frmPaso3
			// 
			this.Controls.Add(this.objListViewDestino);
			this.Controls.Add(this.objListViewOrigen);
			this.Controls.Add(this.objZalvovexButtonQuitar);
			this.Controls.Add(this.objZalvovexButtonAñadirTodas);
			this.Controls.Add(this.objZalvovexButtonQuitarTodas);
			this.Controls.Add(this.objZalvovexButtonAñadir);
			this.Name = "frmPaso3";
			this.NextStep = "frmPaso4";
			this.PreviousStep = "frmPaso2";
			this.Size = new System.Drawing.Size(659, 270);
			this.StepDescription = "Selección de Columnas a Mostrar";
			this.StepTitle = "Selección de Columnas a Mostrar";
			this.ShowStep += new DorvoLia.ShowStepEventHandler(this.frmPaso3_ShowStep);
			this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmPaso3_ValidateStep);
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
	}
}
