/*
 * Lets the user relink one cost record, handed over as a grid row, to a unitario chosen from a
 * read-only grid. Another screen must call Mensaje with a fourteen-item parameter list before the
 * form loads. Load reads the caller name at index 1 and keys at 2 to 4 to query the candidate
 * unitarios, the record type code at 9 to choose the header, and the source row at 13.
 * Double-clicking a cell and confirming writes the new link for that record type, sends the first
 * thirteen parameters back to the detailed analysis form and closes this form. Closing the form
 * releases its reference by name.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelriTor;

using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;

using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;

using Zalvovex.WinForms.Util;

using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using ORATHOR.Comunicacion.ModuloPresupuestosObra;

namespace ORATHOR.ModuloPresupuestosObra
{
	/// <summary>
	/// Actualización del enlace de un registro de coste a un unitario.
	/// </summary>
	public class FormActualizacion : System.Windows.Forms.Form, IScreenId
	{
		private ZalvovexWinGrid objZalvovexWinGridEnlace;
		private ZalvovexGridBaseClass objZalvovexGridBaseClassEnlace;				
		/// <summary>
		/// Holds the candidate unitarios; Load replaces it with the query result, and the grid
		/// helper receives it by reference.
		/// </summary>
		private DataSet				objDataSetEnlace = new DataSet();
		/// <summary>
		/// Filled by Mensaje and read by every handler, so it is null until Mensaje has run.
		/// </summary>
		private ArrayList			objArrayListParametrosFinal;
		private ZalvovexLabel objZalvovexLabelDatos;
		private ZalvovexLabel objZalvovexLabelCabecera;
		/// <summary>
		/// Source cost record taken from index 13 of the parameters; its cells fill the data label
		/// and supply the keys for the update.
		/// </summary>
		private UltraGridRow objUltraGridRow;
		private ZalvovexLabel objZalvovexLabelInformacion;
		private ZalvovexLabel objZalvovexLabelSeleccinar;
		private System.ComponentModel.Container components = null;
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and kept for the life of the form.
		/// </summary>
		private ICore objCore = null;



		/// <summary>
		/// Controls are translated and the screen id is appended here; the grid helper built at the
		/// end is replaced by a data-bound one in InicializarGridEnlace at load.
		/// </summary>
		public FormActualizacion()
		{
			InitializeComponent();

			//Traducción de controles
			Regionalizar.recorrerControles(this, "1200154", DatosUser.Idioma);

			setScreenId();

			objZalvovexGridBaseClassEnlace = new ZalvovexGridBaseClass(ref objZalvovexWinGridEnlace, BBDDOrathor.GetConexionPrincipal());	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose; the base class cleanup runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código de Windows Form Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.objZalvovexWinGridEnlace = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexLabelDatos = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelCabecera = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelInformacion = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelSeleccinar = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEnlace)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridEnlace
			// 
			this.objZalvovexWinGridEnlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridEnlace.Clave = false;
			this.objZalvovexWinGridEnlace.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridEnlace.Location = new System.Drawing.Point(36, 168);
			this.objZalvovexWinGridEnlace.ModificableDiseño = true;
			this.objZalvovexWinGridEnlace.ModificableHabilitado = true;
			this.objZalvovexWinGridEnlace.ModificableVisible = false;
			this.objZalvovexWinGridEnlace.Name = "objZalvovexWinGridEnlace";
			this.objZalvovexWinGridEnlace.Size = new System.Drawing.Size(636, 360);
			this.objZalvovexWinGridEnlace.SoloLectura = false;
			this.objZalvovexWinGridEnlace.TabIndex = 0;
			this.objZalvovexWinGridEnlace.Text = "Enlaces Unitarios";
			this.objZalvovexWinGridEnlace.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridEnlace.DoubleClick += new System.EventHandler(this.objZalvovexWinGridEnlace_DoubleClick);
			// 
			// objZalvovexLabelDatos
			// 
			this.objZalvovexLabelDatos.Appearance.TextHAlignAsString = "Left";
			this.objZalvovexLabelDatos.BackColorInternal = System.Drawing.Color.Transparent;
			this.objZalvovexLabelDatos.Clave = false;
			this.objZalvovexLabelDatos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDatos.Location = new System.Drawing.Point(72, 72);
			this.objZalvovexLabelDatos.ModificableDiseño = true;
			this.objZalvovexLabelDatos.ModificableHabilitado = true;
			this.objZalvovexLabelDatos.ModificableVisible = true;
			this.objZalvovexLabelDatos.Name = "objZalvovexLabelDatos";
			this.objZalvovexLabelDatos.Size = new System.Drawing.Size(600, 64);
			this.objZalvovexLabelDatos.SoloLectura = false;
			this.objZalvovexLabelDatos.TabIndex = 3;
			// 
			// objZalvovexLabelCabecera
			// 
			this.objZalvovexLabelCabecera.Appearance.FontData.BoldAsString = "True";
			this.objZalvovexLabelCabecera.Appearance.TextHAlignAsString = "Left";
			this.objZalvovexLabelCabecera.Clave = false;
			this.objZalvovexLabelCabecera.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCabecera.Location = new System.Drawing.Point(36, 16);
			this.objZalvovexLabelCabecera.ModificableDiseño = true;
			this.objZalvovexLabelCabecera.ModificableHabilitado = true;
			this.objZalvovexLabelCabecera.ModificableVisible = true;
			this.objZalvovexLabelCabecera.Name = "objZalvovexLabelCabecera";
			this.objZalvovexLabelCabecera.Size = new System.Drawing.Size(260, 20);
			this.objZalvovexLabelCabecera.SoloLectura = false;
			this.objZalvovexLabelCabecera.TabIndex = 4;
			// 
			// objZalvovexLabelInformacion
			// 
			this.objZalvovexLabelInformacion.Appearance.FontData.BoldAsString = "True";
			this.objZalvovexLabelInformacion.Appearance.TextHAlignAsString = "Left";
			this.objZalvovexLabelInformacion.Clave = false;
			this.objZalvovexLabelInformacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelInformacion.Location = new System.Drawing.Point(36, 40);
			this.objZalvovexLabelInformacion.ModificableDiseño = true;
			this.objZalvovexLabelInformacion.ModificableHabilitado = true;
			this.objZalvovexLabelInformacion.ModificableVisible = true;
			this.objZalvovexLabelInformacion.Name = "objZalvovexLabelInformacion";
			this.objZalvovexLabelInformacion.Size = new System.Drawing.Size(128, 20);
			this.objZalvovexLabelInformacion.SoloLectura = false;
			this.objZalvovexLabelInformacion.TabIndex = 5;
			this.objZalvovexLabelInformacion.Text = "Informacion Registro:";
			// 
			// objZalvovexLabelSeleccinar
			// 
			this.objZalvovexLabelSeleccinar.Appearance.FontData.BoldAsString = "True";
			this.objZalvovexLabelSeleccinar.Appearance.TextHAlignAsString = "Left";
			this.objZalvovexLabelSeleccinar.Clave = false;
			this.objZalvovexLabelSeleccinar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelSeleccinar.Location = new System.Drawing.Point(36, 144);
			this.objZalvovexLabelSeleccinar.ModificableDiseño = true;
			this.objZalvovexLabelSeleccinar.ModificableHabilitado = true;
			this.objZalvovexLabelSeleccinar.ModificableVisible = true;
			this.objZalvovexLabelSeleccinar.Name = "objZalvovexLabelSeleccinar";
			this.objZalvovexLabelSeleccinar.Size = new System.Drawing.Size(284, 20);
			this.objZalvovexLabelSeleccinar.SoloLectura = false;
			this.objZalvovexLabelSeleccinar.TabIndex = 6;
			this.objZalvovexLabelSeleccinar.Text = "Seleccione un unitario si desea actualizar el registro";
			// 
			// FormActualizacion
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(30, 30);
			this.AutoScrollMinSize = new System.Drawing.Size(200, 100);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(704, 542);
			this.Controls.Add(this.objZalvovexLabelSeleccinar);
			this.Controls.Add(this.objZalvovexLabelInformacion);
			this.Controls.Add(this.objZalvovexLabelCabecera);
			this.Controls.Add(this.objZalvovexLabelDatos);
			this.Controls.Add(this.objZalvovexWinGridEnlace);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "FormActualizacion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Actualizacion Enlace a Unitarios";
			this.Closed += new System.EventHandler(this.FormActualizacion_Closed);
			this.Load += new System.EventHandler(this.FormActualizacion_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEnlace)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Mensaje
		/// <summary>
		/// Copies exactly indices 0 to 13; a shorter list throws ArgumentOutOfRangeException and
		/// any extra items are dropped.
		/// </summary>
		public void Mensaje(string sNombreForm, ArrayList objArrayListParametros)
		{
			objArrayListParametrosFinal = new ArrayList();
			objArrayListParametrosFinal.Add(objArrayListParametros[0]);
			objArrayListParametrosFinal.Add(objArrayListParametros[1]);
			objArrayListParametrosFinal.Add(objArrayListParametros[2]);
			objArrayListParametrosFinal.Add(objArrayListParametros[3]);
			objArrayListParametrosFinal.Add(objArrayListParametros[4]);
			objArrayListParametrosFinal.Add(objArrayListParametros[5]);
			objArrayListParametrosFinal.Add(objArrayListParametros[6]);
			objArrayListParametrosFinal.Add(objArrayListParametros[7]);
			objArrayListParametrosFinal.Add(objArrayListParametros[8]);
			objArrayListParametrosFinal.Add(objArrayListParametros[9]);
			objArrayListParametrosFinal.Add(objArrayListParametros[10]);
			objArrayListParametrosFinal.Add(objArrayListParametros[11]);
			objArrayListParametrosFinal.Add(objArrayListParametros[12]);
			objArrayListParametrosFinal.Add(objArrayListParametros[13]);
		}
		#endregion Mensaje

		#region Inicializar Grid
		private void InicializarGridEnlace()
		{
			// Rebuilds the helper around the dataset loaded in Load, so it must run after the
			// query; the array passes the name UnitarioDes to the helper.
			objZalvovexGridBaseClassEnlace = new ZalvovexGridBaseClass(ref objZalvovexWinGridEnlace, ref objDataSetEnlace, false, BBDDOrathor.GetConexionPrincipal(), new String[]{"UnitarioDes"});
			objZalvovexGridBaseClassEnlace.InsertarColumnaGrid("Unitario",  Regionalizar.traducirTexto("Unitario"), 77, 50, 200, 5, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClassEnlace.InsertarColumnaGrid("Descripcion", Regionalizar.traducirTexto("Descripcion"), 300, 150, 600, 5, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClassEnlace.InsertarColumnaGrid("Tipo", Regionalizar.traducirTexto("Tipo"), 50, 150, 600, 5, false, true, true, "Izquierda", 0);

			//2)Identificación del grid para todo lo referente al diseno del mismo 
			objZalvovexGridBaseClassEnlace.IdFormulario = "1200154";
			this.objZalvovexWinGridEnlace.Tag = "1200154-1";
			// IdGrid is read back from the tag, so the tag has to be set first.
			objZalvovexGridBaseClassEnlace.IdGrid=this.objZalvovexWinGridEnlace.Tag.ToString();

			//Recogida de configuración del Grid en función del rol de 
			//usuario logueado
			bool bDiseñoAsociado = false;
			RolOrathor objRol = null;
			// Walks the user's roles in order and stops at the first with permission for 1200154;
			// e.g. roles A (no), B (yes), C gives IdRol = B's code and C is never checked. With no
			// match IdRol stays unset and objRol, then the last role tried, is ignored.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i=0; i < roles.getSize() && !bDiseñoAsociado; i++)
			{
				objRol = roles.getAt(i);
				bDiseñoAsociado = objRol.tienePermisos("1200154");
			}

			if(bDiseñoAsociado)
			{
				objZalvovexGridBaseClassEnlace.IdRol= objRol.Codigo;
			}
			// The grid only offers choices; the link itself is written by the double-click
			// handler.
			objZalvovexGridBaseClassEnlace.setGridSoloLectura(true);
			objZalvovexGridBaseClassEnlace.RefrescarGrid();
		}

		private ICore GetCore() 
		{
			if (objCore == null) 
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		#endregion Inicializar Grid
		#region FormActualizacion_Load
		private void FormActualizacion_Load(object sender, System.EventArgs e)
		{
			TraducirTexto();
			// Index 13 must hold the row object itself, not text, or this cast throws.
			objUltraGridRow = (UltraGridRow) objArrayListParametrosFinal[13];
			// The caller's form name sets how many keys narrow the query: FormObras uses index 2,
			// FormCapitulos 2 and 3, FormDescompuestos 2 to 4. Any other name keeps the empty
			// dataset created with the field.
			if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras")) 
			{
				objDataSetEnlace = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.EnlaceUnitarios.dsUnitarioDes(Convert.ToString(objArrayListParametrosFinal[2]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
			{
				objDataSetEnlace = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.EnlaceUnitarios.dsUnitarioDes(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
			{
				objDataSetEnlace = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.EnlaceUnitarios.dsUnitarioDes(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			// Order matters: the labels need objUltraGridRow, and the grid needs the dataset just
			// loaded.
			RellenarTextEditor();
			InicializarGridEnlace();
		}

		#region RellenarTextEditor
		private void RellenarTextEditor()
		{
			// Index 9 is the record type code: MAO and MAQ get fixed headings, MAT shows the row's
			// own Tipo cell, and any other code leaves the header unchanged.
			if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAO"))
			{
                objZalvovexLabelCabecera.Text = Regionalizar.traducirTexto("Tipo de registro a actualizar: Partes de Trabajo");
			}
			else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAQ"))
			{
                objZalvovexLabelCabecera.Text = Regionalizar.traducirTexto("Tipo de registro a actualizar: Maquinaria");
			}
			else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAT"))	{
                objZalvovexLabelCabecera.Text = Regionalizar.traducirTexto("Tipo de registro a actualizar:") + " " + objUltraGridRow.Cells["Tipo"].Text;
			}
			// Appends each cell as caption, colon, text and five spaces, e.g. cells Tipo=A and
			// Importe=5 give "Tipo: A     Importe: 5     ". Because it appends, it depends on
			// running once per load.
			foreach(UltraGridCell oCell in objUltraGridRow.Cells)
			{
				objZalvovexLabelDatos.Text += oCell.Column.Header.Caption + ": " + oCell.Text + "     ";
			}
			
		}
		#endregion
		#endregion FormActualizacion_Load
		#region FormActualizacion_Closed
		private void FormActualizacion_Closed(object sender, System.EventArgs e)
		{
			// Drops the module's reference to this form by its Name.
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
		}
		#endregion FormActualizacion_Closed

		#region Grid 
		#region objZalvovexWinGridEnlace_DoubleClick
		private void objZalvovexWinGridEnlace_DoubleClick(object sender, System.EventArgs e)
		{
			// Acts only when the helper reports the double-click landed on a cell; the active row
			// then supplies the chosen Unitario code.
			if(objZalvovexGridBaseClassEnlace.getDobleClickEnCelda())
			{
				DialogResult drRespuesta = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿Confirma que desea enlazar el unitario'") + " " + Convert.ToString(objZalvovexWinGridEnlace.ActiveRow.Cells["Unitario"].Text.Trim()+ "'?"),
					Regionalizar.traducirTexto("Confirmacion de enlace"), 
					ZalvovexMessageBox.ZalvovexButtons.OKCancel,
					ZalvovexMessageBox.ZalvovexIcon.Question);
				// Cancel leaves the record and both forms as they are.
				if(drRespuesta == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;
					
					// Each type updates by different keys from the source row. MAO uses Pfech and
					// PContLin, and MAQ uses Pifech and PIConLin; Convert throws on unparsable
					// text before any update. MAT passes twelve cell texts.
					if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAO"))
					{
						VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.EnlaceUnitarios.ActualizarEnlaceMAO(Convert.ToDateTime(objUltraGridRow.Cells["Pfech"].Text),
							                                                                               Convert.ToInt32(objUltraGridRow.Cells["PContLin"].Text),
							                                                                               Convert.ToString(objZalvovexWinGridEnlace.ActiveRow.Cells["Unitario"].Text),
							                                                                               BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAQ"))
					{
						VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.EnlaceUnitarios.ActualizarEnlaceMAQ(Convert.ToDateTime(objUltraGridRow.Cells["Pifech"].Text),
																											  Convert.ToInt32(objUltraGridRow.Cells["PIConLin"].Text),
																											  Convert.ToString(objZalvovexWinGridEnlace.ActiveRow.Cells["Unitario"].Text),
																											  BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAT"))
					{
						// Sized to the row's cell count, but only slots 0 to 11 are filled, in
						// this fixed order; further slots stay null, and a missing column name
						// throws.
						object[] obj = new Object[objUltraGridRow.Cells.Count];
						obj[0]  = objUltraGridRow.Cells["Tipo"].Text;
						obj[1]  = objUltraGridRow.Cells["Proveedor"].Text;
						obj[2]  = objUltraGridRow.Cells["Fecha"].Text;
						
						obj[3]  = objUltraGridRow.Cells["Articulo"].Text;
						obj[4]  = objUltraGridRow.Cells["Concepto"].Text;
						obj[5]  = objUltraGridRow.Cells["Factura"].Text;
						
						obj[6]  = objUltraGridRow.Cells["NumArt"].Text;
						obj[7]  = objUltraGridRow.Cells["PrecioArt"].Text;
						obj[8]  = objUltraGridRow.Cells["Importe"].Text;
						
						obj[9]  = objUltraGridRow.Cells["FAR"].Text;
						obj[10] = objUltraGridRow.Cells["Contador"].Text;
						obj[11] = objUltraGridRow.Cells["Lineas"].Text;

						VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.EnlaceUnitarios.ActualizarEnlaceMAT(obj, Convert.ToString(objZalvovexWinGridEnlace.ActiveRow.Cells["Unitario"].Text), BBDDOrathor.GetConexionPrincipal());
					}
					// Forwards indices 0 to 12, leaving out the row at 13, so the detailed
					// analysis form gets the rest of the parameters this form received.
					ArrayList objMensaje = new ArrayList();
					objMensaje.Add(objArrayListParametrosFinal[0]);
					objMensaje.Add(objArrayListParametrosFinal[1]);
					objMensaje.Add(objArrayListParametrosFinal[2]);
					objMensaje.Add(objArrayListParametrosFinal[3]);
					objMensaje.Add(objArrayListParametrosFinal[4]);				
					objMensaje.Add(objArrayListParametrosFinal[5]);
					objMensaje.Add(objArrayListParametrosFinal[6]);
					objMensaje.Add(objArrayListParametrosFinal[7]);
					objMensaje.Add(objArrayListParametrosFinal[8]);
					objMensaje.Add(objArrayListParametrosFinal[9]);
					objMensaje.Add(objArrayListParametrosFinal[10]);
					objMensaje.Add(objArrayListParametrosFinal[11]);
					objMensaje.Add(objArrayListParametrosFinal[12]);
					// Hiding, sending the parameters, then showing and activating brings the
					// detailed analysis form back to the front with the parameter list.
					ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormAnalisisDetallado().Hide();
					ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormAnalisisDetallado().Mensaje(this.Name, objMensaje);
					ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormAnalisisDetallado().Show();
					ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormAnalisisDetallado().Activate();
					
					// Closes the FormActualizacion instance held by the module; when that is this
					// form, its Closed handler then releases the reference.
					ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormActualizacion().Close();
					this.Cursor = Cursors.Default;
				}
			}
		}
		#endregion

		/// <summary>
		/// Called from Load to translate the title, the two fixed labels and the grid caption that
		/// the designer set.
		/// </summary>
		private void TraducirTexto()
		{													
			/// Fijamos el título del Form y el del grid
			this.Text = Regionalizar.traducirTexto("Actualizacion Enlace a Unitarios");
            this.objZalvovexLabelInformacion.Text = Regionalizar.traducirTexto("Informacion Registro:");
            this.objZalvovexLabelSeleccinar.Text = Regionalizar.traducirTexto("Seleccione un unitario si desea actualizar el registro");
            this.objZalvovexWinGridEnlace.Text = Regionalizar.traducirTexto("Enlaces Unitarios");
		}

		#endregion Grid

		#region setScreenId
		/// <summary>
		/// Appends a ScreenId built from "12" and "1200154" to the title by string concatenation,
		/// which uses its ToString.
		/// </summary>
		public void setScreenId()
		{
			ScreenId objScreenId = new ScreenId("12", "1200154");
						
			this.Text +=objScreenId;
		}
		#endregion setScreenId
	}
}
