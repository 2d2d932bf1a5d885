using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DorvoLia;
using WelriTor;


namespace QuameTia
{
	/// <summary>
	/// Descripci?n breve de FrmWizardChart.
	/// </summary>
	public class frmAsistente : DorvoLia.BaseWizard
	{
        #region Variables

        private System.Data.DataSet dataSet;
        private ZalvovexWinGrid objZalvovexWinGrid;
        private string[] columnas = null;
        private string[] propiedades;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Propiedades

        public string[] Columnas
		{
			get { return columnas; }
			set { columnas = value; }
		}

		public string[] Propiedades
		{
			get { return propiedades; }
			set { propiedades = value; }
		}

		public ZalvovexWinGrid ObjZalvovexWinGrid
		{
			get {return objZalvovexWinGrid;}
			set {objZalvovexWinGrid = value;}
		}

		public System.Data.DataSet pDataSet
		{
			get { return dataSet; }
			set { dataSet = value; }
		}

		#endregion

		#region Inicializaciones

		public frmAsistente()
		{
			InitializeComponent();
		}

		public frmAsistente(System.Data.DataSet pDataSet)
		{
			InitializeComponent();
			this.pDataSet = pDataSet;
		}

		public frmAsistente(ZalvovexWinGrid objZalvovexWinGrid)
		{
			InitializeComponent();
			// Keeps a copy of the grid without its data, and frmPaso2 receives a further copy, so
			// the wizard does not change the caller's grid.
			ObjZalvovexWinGrid = objZalvovexWinGrid.CopiaSinDataSet();
		}

		#endregion

        /// <summary>
        /// Steps are built here rather than in the constructor so that pDataSet, Columnas and
        /// Propiedades set after construction reach the steps. ObjZalvovexWinGrid must be set by
        /// then, or creating frmPaso2 fails.
        /// </summary>
        private void frmAsistente_LoadSteps(object sender, System.EventArgs e)
		{
			//creo el asistente con los pasos que muestra
			frmPaso2 paso2 = new frmPaso2(ObjZalvovexWinGrid.CopiaSinDataSet());
			frmPaso6 paso6 = new frmPaso6();
			frmPaso4 paso4 = new frmPaso4();
			paso2.pDataSet = pDataSet;

			AddStep("frmPaso1", new frmPaso1());
			AddStep("frmPaso2", paso2);
			AddStep("frmPaso3", new frmPaso3());
			paso4.Propiedades = Propiedades;
			AddStep("frmPaso4",	paso4);
			AddStep("frmPaso5", new frmPaso5());
			// frmPaso6 reads Columnas only when it is shown, so the preselected columns come from
			// this value.
			paso6.Columnas = Columnas;
			AddStep("frmPaso6",paso6);
		}
		/// <summary>
		/// Lipieza de recursos.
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

		#region C?digo generado por el Dise?ador de Windows Forms
		/// <summary> 
		/// M?todo necesario para admitir el Dise?ador, no se puede modificar
		/// el contenido del m?todo con el editor de c?digo.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// wizardTop
			// 
			this.wizardTop.Size = new System.Drawing.Size(653, 47);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(11, 8);
			// 
			// back
			// 
			this.back.Location = new System.Drawing.Point(467, 8);
			// 
			// next
			// 
			this.next.Location = new System.Drawing.Point(561, 8);
			// 
			// panelStep
			// 
			this.panelStep.BackColor = System.Drawing.SystemColors.Control;
			this.panelStep.Location = new System.Drawing.Point(0, 49);
			this.panelStep.Size = new System.Drawing.Size(653, 332);
			// 
			// m_AllowClose
			// 
			this.AllowClose = default(DorvoLia.AllowClose);
			// 
			// base
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(653, 421);
			this.FirstStepName = "frmPaso1";
			this.MaximizeBox = false;
			this.Name = "frmAsistente";
			this.Text = "Asistente de Gr\u00e1ficos";
			this.Load += new System.EventHandler(this.frmAsistente_Load);
			this.LoadSteps += new System.EventHandler(this.frmAsistente_LoadSteps);
			this.ResumeLayout(false);
		}
		#endregion

        private void frmAsistente_Load(object sender, System.EventArgs e)
		{
		}
	}
}
