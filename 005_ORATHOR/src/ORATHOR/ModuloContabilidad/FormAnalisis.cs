/*
 * A WinForms window that shows, for one account, a movement extract in its upper grid and the
 * caller's rows in its lower grid. The constructor stores the caller's DataTable. On Load, the
 * first row of that table supplies the account (CuentaContable) and the start date
 * (FechaContabilizacion), and the extract is then queried from that date. Both grids are set up
 * through ZalvovexGridClass wrappers, each tagged with form id "0400105" and the role code of the
 * user's first role that has permission for it. If the query returns no rows, a message is shown
 * and the form closes. Closing releases the form's Name through liberarReferencia.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Zalvovex.Interfaces;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using VelvoRia.WinForms.Util;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core;

namespace ORATHOR.ModuloContabilidad
{
	public class FormAnalisis:Form, Zalvovex.WinForms.Util.IScreenId
	{
		private System.ComponentModel.Container components;
		private WelriTor.ZalvovexWinGrid zalvovexWinGrid_TercerNivel;
		private WelriTor.ZalvovexWinGrid zalvovexWinGrid_Extracto;
		private WelriTor.ZalvovexTextEditor objshmTextEditor_Cuenta;
		private WelriTor.ZalvovexDateTimeEditor objshmDateTimeEditor_FechaDesde;
		private WelriTor.ZalvovexDateTimeEditor objshmDateTimeEditor_FechaHasta;
		private WelriTor.ZalvovexLabel objshmLabel_Cuenta;
		private WelriTor.ZalvovexLabel objshmLabel_FechaDesde;
		private WelriTor.ZalvovexLabel objshmLabel_FechaHasta;
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassTercerNivel;
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassExtracto;
		/// <summary>
		/// Holds the caller's table as its only table. Load reads Tables[0].Rows[0] from it, so the
		/// table must have at least one row.
		/// </summary>
		private System.Data.DataSet objDataSetTercerNivel;
		private System.Data.DataSet objDataSetExtracto;
		private string sEjercicioActual;
		private BusinessContainer<RolOrathor> roles;
		private ICore objCore;
		public FormAnalisis(System.Data.DataTable objParDataTable)
		{
			// Controls are built first because recorrerControles walks this form's controls with
			// the screen id and user language. setScreenId runs last so its suffix is appended to
			// whatever title the earlier steps leave.
			InitializeComponent();
			InitializeForm(objParDataTable);
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0400105",VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
		}

		private void InitializeForm(DataTable objParDataTable)
		{
			this.objDataSetTercerNivel=new DataSet();
			// Adding the caller's table makes it a member of this DataSet. ADO.NET rejects, with
			// ArgumentException, a table that already belongs to another DataSet.
			this.objDataSetTercerNivel.Tables.Add(objParDataTable);

			this.objDataSetExtracto=new DataSet();

			this.sEjercicioActual=VelvoRia.SQLOrathor.Tablas.Ejercicio.GetEjercicio(System.DateTime.Now,ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()); 
		}

		private void InitializeComponent()
		{
			this.zalvovexWinGrid_TercerNivel = new WelriTor.ZalvovexWinGrid();
			this.zalvovexWinGrid_Extracto = new WelriTor.ZalvovexWinGrid();
			this.objshmTextEditor_Cuenta=new WelriTor.ZalvovexTextEditor();
			this.objshmDateTimeEditor_FechaDesde=new WelriTor.ZalvovexDateTimeEditor();
			this.objshmDateTimeEditor_FechaHasta=new WelriTor.ZalvovexDateTimeEditor();
			this.objshmLabel_Cuenta=new WelriTor.ZalvovexLabel();
			this.objshmLabel_FechaDesde=new WelriTor.ZalvovexLabel();
			this.objshmLabel_FechaHasta=new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid_TercerNivel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid_Extracto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Cuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objshmDateTimeEditor_FechaDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objshmDateTimeEditor_FechaHasta)).BeginInit();
			this.SuspendLayout();
			// 
			// zalvovexWinGrid_TercerNivel
			// 
			this.zalvovexWinGrid_TercerNivel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexWinGrid_TercerNivel.Clave = false;
			this.zalvovexWinGrid_TercerNivel.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexWinGrid_TercerNivel.Location = new System.Drawing.Point(8, 372);
			this.zalvovexWinGrid_TercerNivel.ModificableDiseño = true;
			this.zalvovexWinGrid_TercerNivel.ModificableHabilitado = true;
			this.zalvovexWinGrid_TercerNivel.ModificableVisible = false;
			this.zalvovexWinGrid_TercerNivel.Name = "zalvovexWinGrid_TercerNivel";
			this.zalvovexWinGrid_TercerNivel.Size = new System.Drawing.Size(968, 239);
			this.zalvovexWinGrid_TercerNivel.SoloLectura = false;
			this.zalvovexWinGrid_TercerNivel.TabIndex = 0;
			this.zalvovexWinGrid_TercerNivel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.zalvovexWinGrid_TercerNivel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.zalvovexWinGrid_TercerNivel_MouseDown_1);
			// 
			// zalvovexWinGrid_Extracto
			// 
			this.zalvovexWinGrid_Extracto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexWinGrid_Extracto.Clave = false;
			this.zalvovexWinGrid_Extracto.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexWinGrid_Extracto.Location = new System.Drawing.Point(8, 33);
			this.zalvovexWinGrid_Extracto.ModificableDiseño = true;
			this.zalvovexWinGrid_Extracto.ModificableHabilitado = true;
			this.zalvovexWinGrid_Extracto.ModificableVisible = false;
			this.zalvovexWinGrid_Extracto.Name = "zalvovexWinGrid_Extracto";
			this.zalvovexWinGrid_Extracto.Size = new System.Drawing.Size(968, 329);
			this.zalvovexWinGrid_Extracto.SoloLectura = false;
			this.zalvovexWinGrid_Extracto.TabIndex = 1;
			this.zalvovexWinGrid_Extracto.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.zalvovexWinGrid_Extracto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.zalvovexWinGrid_Extracto_MouseDown_1);
			// 
			// objshmTextEditor_Cuenta
			// 
			this.objshmTextEditor_Cuenta.AutoSize = false;
			this.objshmTextEditor_Cuenta.Clave = false;
			this.objshmTextEditor_Cuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmTextEditor_Cuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objshmTextEditor_Cuenta.Enabled = false;
			this.objshmTextEditor_Cuenta.Location = new System.Drawing.Point(56, 5);
			this.objshmTextEditor_Cuenta.ModificableDiseño = true;
			this.objshmTextEditor_Cuenta.ModificableHabilitado = true;
			this.objshmTextEditor_Cuenta.ModificableVisible = false;
			this.objshmTextEditor_Cuenta.Name = "objshmTextEditor_Cuenta";
			this.objshmTextEditor_Cuenta.Size = new System.Drawing.Size(146, 20);
			this.objshmTextEditor_Cuenta.SoloLectura = false;
			this.objshmTextEditor_Cuenta.TabIndex = 2;
			// 
			// objshmDateTimeEditor_FechaDesde
			// 
			this.objshmDateTimeEditor_FechaDesde.Clave = false;
			this.objshmDateTimeEditor_FechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmDateTimeEditor_FechaDesde.Enabled = false;
			this.objshmDateTimeEditor_FechaDesde.Location = new System.Drawing.Point(291, 5);
			this.objshmDateTimeEditor_FechaDesde.ModificableDiseño = true;
			this.objshmDateTimeEditor_FechaDesde.ModificableHabilitado = true;
			this.objshmDateTimeEditor_FechaDesde.ModificableVisible = true;
			this.objshmDateTimeEditor_FechaDesde.Name = "objshmDateTimeEditor_FechaDesde";
			this.objshmDateTimeEditor_FechaDesde.Size = new System.Drawing.Size(85, 21);
			this.objshmDateTimeEditor_FechaDesde.SoloLectura = false;
			this.objshmDateTimeEditor_FechaDesde.TabIndex = 3;
			// 
			// objshmDateTimeEditor_FechaHasta
			// 
			this.objshmDateTimeEditor_FechaHasta.Clave = false;
			this.objshmDateTimeEditor_FechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmDateTimeEditor_FechaHasta.Enabled = false;
			this.objshmDateTimeEditor_FechaHasta.Location = new System.Drawing.Point(479, 5);
			this.objshmDateTimeEditor_FechaHasta.ModificableDiseño = true;
			this.objshmDateTimeEditor_FechaHasta.ModificableHabilitado = true;
			this.objshmDateTimeEditor_FechaHasta.ModificableVisible = true;
			this.objshmDateTimeEditor_FechaHasta.Name = "objshmDateTimeEditor_FechaHasta";
			this.objshmDateTimeEditor_FechaHasta.Size = new System.Drawing.Size(85, 21);
			this.objshmDateTimeEditor_FechaHasta.SoloLectura = false;
			this.objshmDateTimeEditor_FechaHasta.TabIndex = 4;
			// 
			// objshmLabel_Cuenta
			// 
			this.objshmLabel_Cuenta.Clave = false;
			this.objshmLabel_Cuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmLabel_Cuenta.Enabled = false;
			this.objshmLabel_Cuenta.Location = new System.Drawing.Point(9, 9);
			this.objshmLabel_Cuenta.ModificableDiseño = true;
			this.objshmLabel_Cuenta.ModificableHabilitado = true;
			this.objshmLabel_Cuenta.ModificableVisible = true;
			this.objshmLabel_Cuenta.Name = "objshmLabel_Cuenta";
			this.objshmLabel_Cuenta.Size = new System.Drawing.Size(43, 12);
			this.objshmLabel_Cuenta.SoloLectura = false;
			this.objshmLabel_Cuenta.TabIndex = 5;
			this.objshmLabel_Cuenta.Text = "Cuenta";
			// 
			// objshmLabel_FechaDesde
			// 
			this.objshmLabel_FechaDesde.Clave = false;
			this.objshmLabel_FechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmLabel_FechaDesde.Enabled = false;
			this.objshmLabel_FechaDesde.Location = new System.Drawing.Point(239, 9);
			this.objshmLabel_FechaDesde.ModificableDiseño = true;
			this.objshmLabel_FechaDesde.ModificableHabilitado = true;
			this.objshmLabel_FechaDesde.ModificableVisible = true;
			this.objshmLabel_FechaDesde.Name = "objshmLabel_FechaDesde";
			this.objshmLabel_FechaDesde.Size = new System.Drawing.Size(51, 12);
			this.objshmLabel_FechaDesde.SoloLectura = false;
			this.objshmLabel_FechaDesde.TabIndex = 6;
			this.objshmLabel_FechaDesde.Text = "F. Desde";
			// 
			// objshmLabel_FechaHasta
			// 
			this.objshmLabel_FechaHasta.Clave = false;
			this.objshmLabel_FechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmLabel_FechaHasta.Enabled = false;
			this.objshmLabel_FechaHasta.Location = new System.Drawing.Point(431, 9);
			this.objshmLabel_FechaHasta.ModificableDiseño = true;
			this.objshmLabel_FechaHasta.ModificableHabilitado = true;
			this.objshmLabel_FechaHasta.ModificableVisible = true;
			this.objshmLabel_FechaHasta.Name = "objshmLabel_FechaHasta";
			this.objshmLabel_FechaHasta.Size = new System.Drawing.Size(48, 12);
			this.objshmLabel_FechaHasta.SoloLectura = false;
			this.objshmLabel_FechaHasta.TabIndex = 7;
			this.objshmLabel_FechaHasta.Text = "F. Hasta";
			// 
			// FormAnalisis
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);

			this.ClientSize = new System.Drawing.Size(982, 616);

			this.Controls.Add(this.objshmLabel_FechaHasta);
			this.Controls.Add(this.objshmLabel_FechaDesde);
			this.Controls.Add(this.objshmLabel_Cuenta);
			this.Controls.Add(this.objshmDateTimeEditor_FechaHasta);
			this.Controls.Add(this.objshmDateTimeEditor_FechaDesde);
			this.Controls.Add(this.objshmTextEditor_Cuenta);
			this.Controls.Add(this.zalvovexWinGrid_Extracto);
			this.Controls.Add(this.zalvovexWinGrid_TercerNivel);
			this.Name = "FormAnalisis";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Analisis Detallado";
			this.Closed += new System.EventHandler(this.FormAnalisis_Closed);
			this.Load += new System.EventHandler(this.FormAnalisis_Load);
			((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid_TercerNivel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid_Extracto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Cuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objshmDateTimeEditor_FechaDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objshmDateTimeEditor_FechaHasta)).EndInit();
			this.ResumeLayout(false);
            this.PerformLayout();

		}
		#region Dispose
		/// <summary>
		/// Designer disposal: components are released only on an explicit dispose, and base.Dispose
		/// runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
        #region Eventos
        private void FormAnalisis_Load(object sender, System.EventArgs e)
		{
			string sCuenta;
			DateTime dtFechaDesde;
			DateTime dtFechaHasta;
			// Only the first row is read, so any further rows in the caller's table do not affect
			// the account or the start date.
			sCuenta=System.Convert.ToString(this.objDataSetTercerNivel.Tables[0].Rows[0]["CuentaContable"]);
			dtFechaDesde=System.Convert.ToDateTime(this.objDataSetTercerNivel.Tables[0].Rows[0]["FechaContabilizacion"]);
			// The end date is only displayed. The extract query below is filtered by account and
			// start date alone.
			dtFechaHasta=VelvoRia.SQLOrathor.Tablas.Ejercicio.UltimaFechaFinal(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			
			this.objshmTextEditor_Cuenta.Text=sCuenta;
			this.objshmDateTimeEditor_FechaDesde.DateTime=dtFechaDesde;
			this.objshmDateTimeEditor_FechaHasta.DateTime=dtFechaHasta;

			// The query result becomes Tables[0] of the extract DataSet, and its row count decides
			// which branch runs next.
			this.objDataSetExtracto.Tables.Add(VelvoRia.SQLOrathor.Tablas.Movimien.ExtractoDesde(sCuenta,dtFechaDesde,ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));

			if(this.objDataSetExtracto.Tables[0].Rows.Count>0)
			{
				this.zalvovexWinGrid_Extracto.Text="Extracto de movimientos";
				this.zalvovexWinGrid_TercerNivel.Text="Efectos";

				this.objZalvovexGridClassExtracto=new Zalvovex.Interfaces.ZalvovexGridClass(ref this.zalvovexWinGrid_Extracto,ref this.objDataSetExtracto,false,ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(),new string[]{objDataSetExtracto.Tables[0].TableName});
				this.objZalvovexGridClassTercerNivel=new Zalvovex.Interfaces.ZalvovexGridClass(ref this.zalvovexWinGrid_TercerNivel,ref this.objDataSetTercerNivel,false,ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(),new string[]{objDataSetTercerNivel.Tables[0].TableName});
				// Column keys must match field names returned by ExtractoDesde. The colouring loop
				// below reads MovDeb, MovHab and Saldo by key.
				this.objZalvovexGridClassExtracto.InsertarColumnaGrid("MovFAsi","Fecha",65,65,65,10,false,true,true,"Derecha",0);
				this.objZalvovexGridClassExtracto.InsertarColumnaGrid("AsiNro","Nº Asi",80,80,80,10,false,true,true,"Derecha",0);
				this.objZalvovexGridClassExtracto.InsertarColumnaGrid("MovNro","Nº Mov",80,80,80,5,false,true,true,"Derecha",0);
				this.objZalvovexGridClassExtracto.InsertarColumnaGrid("MovCon","Concepto",320,320,1000,40,false,true,true,"Izquierdo",0);
				this.objZalvovexGridClassExtracto.InsertarColumnaGrid("MovDeb","Debe",115,115,115,21,false,true,true,"Derecha",0);
				this.objZalvovexGridClassExtracto.InsertarColumnaGrid("MovHab","Haber",115,115,115,21,false,true,true,"Derecha",0);
				this.objZalvovexGridClassExtracto.InsertarColumnaGrid("Saldo","Saldo",115,115,115,21,false,true,true,"Derecha",0);
				this.objZalvovexGridClassExtracto.InsertarColumnaGrid("MovTip","T.M.",70,70,70,2,false,true,true,"Derecha",0);

                this.objZalvovexGridClassExtracto.IdFormulario = "0400105";				
				// IdGrid is read back from the Tag, so the Tag must be set first.
				this.zalvovexWinGrid_Extracto.Tag="0400105-1";
				this.objZalvovexGridClassExtracto.IdGrid = this.zalvovexWinGrid_Extracto.Tag.ToString();

                // The loop stops at the first role with permission, and rol keeps that role. For
                // roles A (denied), B (granted), C, IdRol becomes B.Codigo and C is never checked.
                // If no role qualifies, IdRol is left unset.
                bool permiso = false;
                RolOrathor rol = null;
                this.roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
                for (int i = 0; i < this.roles.getSize() && !permiso; i++)
                {
                    rol = this.roles.getAt(i);
                    permiso = rol.tienePermisos("0400105");
                }

                if (permiso)
                {
                    this.objZalvovexGridClassExtracto.IdRol = rol.Codigo;
                }

				// These keys must match the columns of the caller's table, which the lower grid
				// displays unchanged.
				this.objZalvovexGridClassTercerNivel.InsertarColumnaGrid("CuentaContable","Cuenta",85,85,85,15,false,true,true,"Derecha",0);
				this.objZalvovexGridClassTercerNivel.InsertarColumnaGrid("NumeroReciboAgrupado","Recibo",80,80,80,10,false,true,true,"Derecha",0);
				this.objZalvovexGridClassTercerNivel.InsertarColumnaGrid("NumeroFactura","Nº Factura",100,100,100,10,false,true,true,"Derecha",0);
				this.objZalvovexGridClassTercerNivel.InsertarColumnaGrid("FechaFactura","Fact",70,70,70,10,false,true,true,"Derecha",0);
				this.objZalvovexGridClassTercerNivel.InsertarColumnaGrid("FechaContabilizacion","Cont",70,70,70,10,false,true,true,"Derecha",0);
				this.objZalvovexGridClassTercerNivel.InsertarColumnaGrid("ImporteEfecto","Importe",115,115,115,21,false,true,true,"Derecha",0);
				this.objZalvovexGridClassTercerNivel.InsertarColumnaGrid("Vencimiento","Venc",70,70,70,10,false,true,true,"Derecha",0);
				this.objZalvovexGridClassTercerNivel.InsertarColumnaGrid("TipoEfecto","Tipo",75,75,75,5,false,true,true,"Derecha",0);

                this.objZalvovexGridClassTercerNivel.IdFormulario = "0400105";
                this.zalvovexWinGrid_Extracto.Tag = "0400105-2";
				this.objZalvovexGridClassTercerNivel.IdGrid = this.zalvovexWinGrid_Extracto.Tag.ToString();


                permiso = false;
                rol = null;
                // Roles are fetched again through the same cached core and searched the same way.
                // This time the result goes to the lower grid's wrapper.
                this.roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
                for (int i = 0; i < this.roles.getSize() && !permiso; i++)
                {
                    rol = this.roles.getAt(i);
                    permiso = rol.tienePermisos("0400105");
                }

                if (permiso)
                {
                    this.objZalvovexGridClassTercerNivel.IdRol = rol.Codigo;
                }
				
				// Refresh runs only after columns, ids and roles are set, so the grids are built
				// with that configuration. The cell colouring comes after, because it walks the
				// refreshed rows.
				this.objZalvovexGridClassExtracto.RefrescarGrid();
				this.objZalvovexGridClassTercerNivel.RefrescarGrid();

				// Debe cells are red and Haber cells blue. Saldo is blue when negative and red
				// otherwise: -10.5 gives blue, while 0 and 25 give red.
				foreach(UltraGridRow objFila in this.zalvovexWinGrid_Extracto.Rows)
				{
					objFila.Cells["MovDeb"].Appearance.ForeColor=System.Drawing.Color.FromArgb(255,0,0);
					objFila.Cells["MovHab"].Appearance.ForeColor=System.Drawing.Color.FromArgb(0,0,255);

					if(System.Convert.ToDecimal(objFila.Cells["Saldo"].Value)<0)
					{
						objFila.Cells["Saldo"].Appearance.ForeColor=System.Drawing.Color.FromArgb(0,0,255);
					}
					else
					{
						objFila.Cells["Saldo"].Appearance.ForeColor=System.Drawing.Color.FromArgb(255,0,0);
					}

				}

				this.zalvovexWinGrid_Extracto.Refresh();
				this.zalvovexWinGrid_TercerNivel.Refresh();
			}
			else
			{
				// Closing from inside Load ends the form before it is shown with empty grids.
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No hay movimientos a mostrar de esa cuenta para esta empresa y ejercicio","Información:",Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
				this.Close();
			}

		}

        /// <summary>
        /// Only when the wrapper reports a double click on a cell does the active row get a
        /// white-to-yellow diagonal gradient. Nothing shown here clears it, so earlier highlighted
        /// rows keep theirs.
        /// </summary>
        private void zalvovexWinGrid_Extracto_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if(this.zalvovexWinGrid_Extracto!=null)
			{
				if(this.objZalvovexGridClassExtracto.getDobleClickEnCelda())
				{			this.zalvovexWinGrid_Extracto.ActiveRow.Appearance.BackColor = System.Drawing.Color.White;
					this.zalvovexWinGrid_Extracto.ActiveRow.Appearance.BackColor2 = System.Drawing.Color.FromArgb(250,250,0);
					this.zalvovexWinGrid_Extracto.ActiveRow.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
				}
			}
		}

        /// <summary>
        /// Creates the core on first use and reuses it afterwards, so both role lookups in Load
        /// share one instance.
        /// </summary>
        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

        private void zalvovexWinGrid_TercerNivel_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.zalvovexWinGrid_TercerNivel!=null)
			{
				if(this.objZalvovexGridClassTercerNivel.getDobleClickEnCelda())
				{
					this.zalvovexWinGrid_TercerNivel.ActiveRow.Appearance.BackColor = System.Drawing.Color.White;
					this.zalvovexWinGrid_TercerNivel.ActiveRow.Appearance.BackColor2 = System.Drawing.Color.FromArgb(250,250,0);
					this.zalvovexWinGrid_TercerNivel.ActiveRow.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
				}
			}
		}
        /// <summary>
        /// Releases the reference registered under this form's Name, which is "FormAnalisis".
        /// </summary>
        private void FormAnalisis_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.liberarReferencia(this.Name);
        }
        #endregion
        #region setScreenID
        /// <summary>
        /// Appending the ScreenId object to Text uses its string conversion. Each call adds one
        /// more suffix.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("04", "0400105");

            this.Text += screenId;
        }
        #endregion
	}
}
