/*
 * Filter dialog for a production report. On load it fills the left list with one item per
 * "Familia" value from a table read over the main connection. The user moves families between the
 * left (not chosen) and right (chosen) lists with four buttons or by double-clicking, and picks a
 * start date, an end date and a cost-imputation level. Aceptar hides this form and opens the
 * report form with those values. Every move follows the same steps: snapshot the items, add each
 * to the target list unless it is already there, then remove it from the source list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.PresupuestosObra.InformesObra;
using VelvoRia.LogicaNegocio;
using WelriTor;
using IxraRex;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion.ModuloPresupuestosObra;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPresupuestosObra
{
	/// <summary>
	/// Descripción breve de FormFiltroInformeProduccion.
	/// </summary>
	public class FormFiltroInformeProduccion : System.Windows.Forms.Form, IScreenId
	{
		WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorInicio;
		WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFin;
		WelriTor.ZalvovexButton objZalvovexButtonQuitar;
		WelriTor.ZalvovexButton objZalvovexButtonAñadirTodas;
		WelriTor.ZalvovexButton objZalvovexButtonQuitarTodas;
		WelriTor.ZalvovexButton objZalvovexButtonAñadir;
		WelriTor.ZalvovexLabel objZalvovexLabelFecInicio;
		WelriTor.ZalvovexLabel objZalvovexLabelFecFin;
		WelriTor.ZalvovexListBox objZalvovexListBoxFamNoEleg;
		WelriTor.ZalvovexListBox objZalvovexListBoxFamEleg;
		WelriTor.ZalvovexLabel objZalvovexLabelSelec;
        WelriTor.ZalvovexOptionSet objZalvovexOptionSetNivel;
        WelriTor.ZalvovexLabel objZalvovexLabelNivel;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set on each Aceptar click; a second click replaces it with a new report form.
		/// </summary>
		private FormInformeProduccionPorHoraInmovilizado objFormInformeProduccionPorHoraInmovilizado;
		/// <summary>
		/// Returned by getFiltroCorrecto; it starts true and nothing in this class assigns it
		/// again.
		/// </summary>
		private bool bFiltroCorrecto = true;


		public FormFiltroInformeProduccion()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

            //
            // Cambio por Regionalizar
            //
            Regionalizar.recorrerControles(this, "1200163", DatosUser.Idioma);

			// Runs after InitializeComponent and regionalization so the screen id is appended to
			// the final title instead of being overwritten by the designer text.
			setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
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
		
		private void FormFiltroInformeProduccion_Load(object sender, System.EventArgs e)
		{
			objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

            //Para la regionalizacion
            objZalvovexLabelNivel.Text = Regionalizar.traducirTexto("nivel de imputación de coste") + ":";
            // Indexes 0 and 1 are the two items added in InitializeComponent; the selected index,
            // not this text, is what reaches the report.
            objZalvovexOptionSetNivel.Items[0].DisplayText = Regionalizar.traducirTexto("capítulo");
            objZalvovexOptionSetNivel.Items[1].DisplayText = Regionalizar.traducirTexto("descompuesto");


			// Each row contributes its "Familia" value as one item in the left list; the right
			// list starts empty.
			RellenarListBox(ProduccionPorHoraInmovilizadoCapitulo.dtDevolverFamilias(BBDDOrathor.GetConexionPrincipal()));
		}

		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.objZalvovexListBoxFamNoEleg = new WelriTor.ZalvovexListBox();
			this.objZalvovexListBoxFamEleg = new WelriTor.ZalvovexListBox();
			this.objZalvovexLabelSelec = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexDateTimeEditorInicio = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexDateTimeEditorFin = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexButtonQuitar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAñadirTodas = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonQuitarTodas = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAñadir = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelFecInicio = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelFecFin = new WelriTor.ZalvovexLabel();
			this.objZalvovexOptionSetNivel = new WelriTor.ZalvovexOptionSet();
			this.objZalvovexLabelNivel = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorInicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetNivel)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexListBoxFamNoEleg
			// 
			this.objZalvovexListBoxFamNoEleg.BackColor = System.Drawing.Color.White;
			this.objZalvovexListBoxFamNoEleg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexListBoxFamNoEleg.Clave = false;
			this.objZalvovexListBoxFamNoEleg.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexListBoxFamNoEleg.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.objZalvovexListBoxFamNoEleg.Location = new System.Drawing.Point(32, 40);
			this.objZalvovexListBoxFamNoEleg.ModificableDiseño = true;
			this.objZalvovexListBoxFamNoEleg.ModificableHabilitado = true;
			this.objZalvovexListBoxFamNoEleg.ModificableVisible = true;
			this.objZalvovexListBoxFamNoEleg.Name = "objZalvovexListBoxFamNoEleg";
			this.objZalvovexListBoxFamNoEleg.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.objZalvovexListBoxFamNoEleg.Size = new System.Drawing.Size(200, 93);
			this.objZalvovexListBoxFamNoEleg.SoloLectura = false;
			this.objZalvovexListBoxFamNoEleg.TabIndex = 53;
			this.objZalvovexListBoxFamNoEleg.DoubleClick += new System.EventHandler(this.objZalvovexListBoxFamNoEleg_DoubleClick);
			// 
			// objZalvovexListBoxFamEleg
			// 
			this.objZalvovexListBoxFamEleg.BackColor = System.Drawing.Color.White;
			this.objZalvovexListBoxFamEleg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexListBoxFamEleg.Clave = false;
			this.objZalvovexListBoxFamEleg.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexListBoxFamEleg.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.objZalvovexListBoxFamEleg.Location = new System.Drawing.Point(304, 40);
			this.objZalvovexListBoxFamEleg.ModificableDiseño = true;
			this.objZalvovexListBoxFamEleg.ModificableHabilitado = true;
			this.objZalvovexListBoxFamEleg.ModificableVisible = true;
			this.objZalvovexListBoxFamEleg.Name = "objZalvovexListBoxFamEleg";
			this.objZalvovexListBoxFamEleg.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.objZalvovexListBoxFamEleg.Size = new System.Drawing.Size(200, 93);
			this.objZalvovexListBoxFamEleg.SoloLectura = false;
			this.objZalvovexListBoxFamEleg.TabIndex = 54;
			this.objZalvovexListBoxFamEleg.DoubleClick += new System.EventHandler(this.objZalvovexListBoxFamEleg_DoubleClick);
			// 
			// objZalvovexLabelSelec
			// 
			this.objZalvovexLabelSelec.Clave = false;
			this.objZalvovexLabelSelec.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelSelec.Location = new System.Drawing.Point(32, 16);
			this.objZalvovexLabelSelec.ModificableDiseño = true;
			this.objZalvovexLabelSelec.ModificableHabilitado = true;
			this.objZalvovexLabelSelec.ModificableVisible = true;
			this.objZalvovexLabelSelec.Name = "objZalvovexLabelSelec";
			this.objZalvovexLabelSelec.Size = new System.Drawing.Size(192, 16);
			this.objZalvovexLabelSelec.SoloLectura = false;
			this.objZalvovexLabelSelec.TabIndex = 55;
			this.objZalvovexLabelSelec.Text = "Seleccione la(s) familia(s) que desee";
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(312, 240);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(80, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 56;
			this.objZalvovexButtonAceptar.Text = "Aceptar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(408, 240);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(80, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 57;
			this.objZalvovexButtonCancelar.Text = "Cancelar";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexDateTimeEditorInicio
			// 
			this.objZalvovexDateTimeEditorInicio.Clave = false;
			this.objZalvovexDateTimeEditorInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorInicio.Location = new System.Drawing.Point(88, 152);
			this.objZalvovexDateTimeEditorInicio.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorInicio.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorInicio.ModificableVisible = true;
			this.objZalvovexDateTimeEditorInicio.Name = "objZalvovexDateTimeEditorInicio";
			this.objZalvovexDateTimeEditorInicio.Size = new System.Drawing.Size(104, 21);
			this.objZalvovexDateTimeEditorInicio.SoloLectura = false;
			this.objZalvovexDateTimeEditorInicio.TabIndex = 58;
			// 
			// objZalvovexDateTimeEditorFin
			// 
			this.objZalvovexDateTimeEditorFin.Clave = false;
			this.objZalvovexDateTimeEditorFin.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFin.Location = new System.Drawing.Point(88, 192);
			this.objZalvovexDateTimeEditorFin.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFin.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFin.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFin.Name = "objZalvovexDateTimeEditorFin";
			this.objZalvovexDateTimeEditorFin.Size = new System.Drawing.Size(104, 21);
			this.objZalvovexDateTimeEditorFin.SoloLectura = false;
			this.objZalvovexDateTimeEditorFin.TabIndex = 59;
			// 
			// objZalvovexButtonQuitar
			// 
			this.objZalvovexButtonQuitar.Clave = false;
			this.objZalvovexButtonQuitar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonQuitar.Location = new System.Drawing.Point(248, 88);
			this.objZalvovexButtonQuitar.ModificableDiseño = true;
			this.objZalvovexButtonQuitar.ModificableHabilitado = true;
			this.objZalvovexButtonQuitar.ModificableVisible = true;
			this.objZalvovexButtonQuitar.Name = "objZalvovexButtonQuitar";
			this.objZalvovexButtonQuitar.Size = new System.Drawing.Size(32, 18);
			this.objZalvovexButtonQuitar.SoloLectura = false;
			this.objZalvovexButtonQuitar.TabIndex = 61;
			this.objZalvovexButtonQuitar.Text = "<";
			this.objZalvovexButtonQuitar.Click += new System.EventHandler(this.objZalvovexButtonQuitar_Click);
			// 
			// objZalvovexButtonAñadirTodas
			// 
			this.objZalvovexButtonAñadirTodas.Clave = false;
			this.objZalvovexButtonAñadirTodas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAñadirTodas.Location = new System.Drawing.Point(248, 40);
			this.objZalvovexButtonAñadirTodas.ModificableDiseño = true;
			this.objZalvovexButtonAñadirTodas.ModificableHabilitado = true;
			this.objZalvovexButtonAñadirTodas.ModificableVisible = true;
			this.objZalvovexButtonAñadirTodas.Name = "objZalvovexButtonAñadirTodas";
			this.objZalvovexButtonAñadirTodas.Size = new System.Drawing.Size(32, 18);
			this.objZalvovexButtonAñadirTodas.SoloLectura = false;
			this.objZalvovexButtonAñadirTodas.TabIndex = 62;
			this.objZalvovexButtonAñadirTodas.Text = ">>";
			this.objZalvovexButtonAñadirTodas.Click += new System.EventHandler(this.objZalvovexButtonAñadirTodas_Click);
			// 
			// objZalvovexButtonQuitarTodas
			// 
			this.objZalvovexButtonQuitarTodas.Clave = false;
			this.objZalvovexButtonQuitarTodas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonQuitarTodas.Location = new System.Drawing.Point(248, 112);
			this.objZalvovexButtonQuitarTodas.ModificableDiseño = true;
			this.objZalvovexButtonQuitarTodas.ModificableHabilitado = true;
			this.objZalvovexButtonQuitarTodas.ModificableVisible = true;
			this.objZalvovexButtonQuitarTodas.Name = "objZalvovexButtonQuitarTodas";
			this.objZalvovexButtonQuitarTodas.Size = new System.Drawing.Size(32, 18);
			this.objZalvovexButtonQuitarTodas.SoloLectura = false;
			this.objZalvovexButtonQuitarTodas.TabIndex = 63;
			this.objZalvovexButtonQuitarTodas.Text = "<<";
			this.objZalvovexButtonQuitarTodas.Click += new System.EventHandler(this.objZalvovexButtonQuitarTodas_Click);
			// 
			// objZalvovexButtonAñadir
			// 
			this.objZalvovexButtonAñadir.Clave = false;
			this.objZalvovexButtonAñadir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAñadir.Location = new System.Drawing.Point(248, 64);
			this.objZalvovexButtonAñadir.ModificableDiseño = true;
			this.objZalvovexButtonAñadir.ModificableHabilitado = true;
			this.objZalvovexButtonAñadir.ModificableVisible = true;
			this.objZalvovexButtonAñadir.Name = "objZalvovexButtonAñadir";
			this.objZalvovexButtonAñadir.Size = new System.Drawing.Size(32, 18);
			this.objZalvovexButtonAñadir.SoloLectura = false;
			this.objZalvovexButtonAñadir.TabIndex = 60;
			this.objZalvovexButtonAñadir.Text = ">";
			this.objZalvovexButtonAñadir.Click += new System.EventHandler(this.objZalvovexButtonAñadir_Click);
			// 
			// objZalvovexLabelFecInicio
			// 
			this.objZalvovexLabelFecInicio.BackColorInternal = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.objZalvovexLabelFecInicio.Clave = false;
			this.objZalvovexLabelFecInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFecInicio.Location = new System.Drawing.Point(8, 152);
			this.objZalvovexLabelFecInicio.ModificableDiseño = true;
			this.objZalvovexLabelFecInicio.ModificableHabilitado = true;
			this.objZalvovexLabelFecInicio.ModificableVisible = true;
			this.objZalvovexLabelFecInicio.Name = "objZalvovexLabelFecInicio";
			this.objZalvovexLabelFecInicio.Size = new System.Drawing.Size(72, 16);
			this.objZalvovexLabelFecInicio.SoloLectura = false;
			this.objZalvovexLabelFecInicio.TabIndex = 64;
			this.objZalvovexLabelFecInicio.Text = "Fecha Inicio:";
			// 
			// objZalvovexLabelFecFin
			// 
			this.objZalvovexLabelFecFin.Clave = false;
			this.objZalvovexLabelFecFin.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFecFin.Location = new System.Drawing.Point(24, 192);
			this.objZalvovexLabelFecFin.ModificableDiseño = true;
			this.objZalvovexLabelFecFin.ModificableHabilitado = true;
			this.objZalvovexLabelFecFin.ModificableVisible = true;
			this.objZalvovexLabelFecFin.Name = "objZalvovexLabelFecFin";
			this.objZalvovexLabelFecFin.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelFecFin.SoloLectura = false;
			this.objZalvovexLabelFecFin.TabIndex = 65;
			this.objZalvovexLabelFecFin.Text = "Fecha Fin:";
			// 
			// objZalvovexOptionSetNivel
			// 
			this.objZalvovexOptionSetNivel.CheckedIndex = 0;
			this.objZalvovexOptionSetNivel.Clave = false;
			this.objZalvovexOptionSetNivel.ColorDeFondo = System.Drawing.Color.Empty;
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			valueListItem1.DataValue = "ValueListItem1";
			valueListItem1.DisplayText = "Capítulo";
			valueListItem2.DataValue = "ValueListItem2";
			valueListItem2.DisplayText = "Descompuesto";
			this.objZalvovexOptionSetNivel.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																							  valueListItem1,
																							  valueListItem2});
			this.objZalvovexOptionSetNivel.ItemSpacingVertical = 5;
            this.objZalvovexOptionSetNivel.Location = new System.Drawing.Point(320, 176);
			this.objZalvovexOptionSetNivel.ModificableDiseño = true;
			this.objZalvovexOptionSetNivel.ModificableHabilitado = true;
			this.objZalvovexOptionSetNivel.ModificableVisible = true;
			this.objZalvovexOptionSetNivel.Name = "objZalvovexOptionSetNivel";
			this.objZalvovexOptionSetNivel.Size = new System.Drawing.Size(112, 48);
			this.objZalvovexOptionSetNivel.SoloLectura = false;
			this.objZalvovexOptionSetNivel.TabIndex = 69;
			this.objZalvovexOptionSetNivel.Text = "Capítulo";
            this.objZalvovexOptionSetNivel.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetNivel_ValueChanged);
			// 
			// objZalvovexLabelNivel
			// 
			this.objZalvovexLabelNivel.Clave = false;
			this.objZalvovexLabelNivel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNivel.Location = new System.Drawing.Point(320, 152);
			this.objZalvovexLabelNivel.ModificableDiseño = true;
			this.objZalvovexLabelNivel.ModificableHabilitado = true;
			this.objZalvovexLabelNivel.ModificableVisible = true;
			this.objZalvovexLabelNivel.Name = "objZalvovexLabelNivel";
			this.objZalvovexLabelNivel.Size = new System.Drawing.Size(152, 16);
			this.objZalvovexLabelNivel.SoloLectura = false;
			this.objZalvovexLabelNivel.TabIndex = 70;
			this.objZalvovexLabelNivel.Text = "Nivel de imputación de coste:";
			// 
			// FormFiltroInformeProduccion
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(528, 286);
			this.Controls.Add(this.objZalvovexLabelNivel);
			this.Controls.Add(this.objZalvovexOptionSetNivel);
			this.Controls.Add(this.objZalvovexLabelFecFin);
			this.Controls.Add(this.objZalvovexLabelFecInicio);
			this.Controls.Add(this.objZalvovexButtonQuitar);
			this.Controls.Add(this.objZalvovexButtonAñadirTodas);
			this.Controls.Add(this.objZalvovexButtonQuitarTodas);
			this.Controls.Add(this.objZalvovexButtonAñadir);
			this.Controls.Add(this.objZalvovexDateTimeEditorFin);
			this.Controls.Add(this.objZalvovexDateTimeEditorInicio);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexLabelSelec);
			this.Controls.Add(this.objZalvovexListBoxFamEleg);
			this.Controls.Add(this.objZalvovexListBoxFamNoEleg);
			this.Name = "FormFiltroInformeProduccion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Filtro Informe Producción";
			this.Closed += new System.EventHandler(this.FormFiltroInformeProduccion_Closed);
			this.Load += new System.EventHandler(this.FormFiltroInformeProduccion_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorInicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetNivel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			// The form is hidden, not closed, so Closed does not fire here and the module
			// reference stays held.
			this.Visible = false;
			ArrayList objArrayListFam = new ArrayList();
			// Takes every item in the chosen list, whether selected or not; an empty chosen list
			// yields an empty ArrayList.
			for (int i=0; i<objZalvovexListBoxFamEleg.Items.Count; i++)
			{
				objArrayListFam.Add(objZalvovexListBoxFamEleg.Items[i]);
			}

            // The level is passed as an index: 0 for capítulo, 1 for descompuesto. The dates are
            // passed as the editors currently hold them.
            objFormInformeProduccionPorHoraInmovilizado = new FormInformeProduccionPorHoraInmovilizado(objZalvovexDateTimeEditorInicio.DateTime, objZalvovexDateTimeEditorFin.DateTime, objArrayListFam, objZalvovexOptionSetNivel.ValueList.SelectedIndex);
			objFormInformeProduccionPorHoraInmovilizado.Visible = true;

		}

		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			// Only hides the form; Closed is not raised, so LiberarReferencia is not called from
			// here.
			this.Visible = false;
		}

		public bool getFiltroCorrecto()
		{
			return this.bFiltroCorrecto;
		}

		private void objZalvovexButtonAñadirTodas_Click(object sender, System.EventArgs e)
		{
			int iElem = objZalvovexListBoxFamNoEleg.Items.Count;
			// Items are copied to an array first because removing from Items while indexing it
			// would shift positions; with three items, removing the one at index 0 moves the
			// second one to index 0 and it would be skipped.
			object[] aryElem = new object[iElem];
			objZalvovexListBoxFamNoEleg.Items.CopyTo(aryElem,0);

			for (int i=0; i<iElem; i++)
			{
				// Prevents duplicates in the chosen list if the same value is already there.
				if (!Esta_En_ListBox(objZalvovexListBoxFamEleg, aryElem[i]))
				{
					objZalvovexListBoxFamEleg.Items.Add(aryElem[i]);
				}
				objZalvovexListBoxFamNoEleg.Items.Remove(aryElem[i]);
			}
		}

		private void objZalvovexButtonAñadir_Click(object sender, System.EventArgs e)
		{
			// SelectedItems is snapshotted because each removal from Items also drops that item
			// from SelectedItems, shrinking the collection mid-loop.
			int iElem = objZalvovexListBoxFamNoEleg.SelectedItems.Count;
			object[] aryElem = new object[iElem];
			objZalvovexListBoxFamNoEleg.SelectedItems.CopyTo(aryElem, 0);

			for (int i=0; i<iElem; i++)
			{
				if (!Esta_En_ListBox(objZalvovexListBoxFamEleg, aryElem[i]))
				{
					objZalvovexListBoxFamEleg.Items.Add(aryElem[i]);
				}
				objZalvovexListBoxFamNoEleg.Items.Remove(aryElem[i]);
			}
		}

		private void objZalvovexButtonQuitar_Click(object sender, System.EventArgs e)
		{
			int iElem = objZalvovexListBoxFamEleg.SelectedItems.Count;
			object[] aryElem = new object[iElem];
			objZalvovexListBoxFamEleg.SelectedItems.CopyTo(aryElem, 0);

			for (int i=0; i<iElem; i++)
			{
				if (!Esta_En_ListBox(objZalvovexListBoxFamNoEleg, aryElem[i]))
				{
					objZalvovexListBoxFamNoEleg.Items.Add(aryElem[i]);
				}
				objZalvovexListBoxFamEleg.Items.Remove(aryElem[i]);
			}
		}

		private void objZalvovexButtonQuitarTodas_Click(object sender, System.EventArgs e)
		{
			int iElem = objZalvovexListBoxFamEleg.Items.Count;
			object[] aryElem = new object[iElem];
			objZalvovexListBoxFamEleg.Items.CopyTo(aryElem,0);

			for (int i=0; i<iElem; i++)
			{
				if (!Esta_En_ListBox(objZalvovexListBoxFamNoEleg, aryElem[i]))
				{
					objZalvovexListBoxFamNoEleg.Items.Add(aryElem[i]);
				}
				objZalvovexListBoxFamEleg.Items.Remove(aryElem[i]);
			}
		}

		/// <summary>
		/// Linear scan that compares with Equals, so two boxed values with the same content, such
		/// as equal strings, count as present.
		/// </summary>
		private bool Esta_En_ListBox(WelriTor.ZalvovexListBox objListBox, object oElem)
		{
			for (int i=0; i<objListBox.Items.Count; i++)
			{
				if (objListBox.Items[i].Equals(oElem))
				{
					return true;
				}
			}
			return false;
		}

		private void RellenarListBox(DataTable objDataTable)
		{
			foreach (DataRow dr in objDataTable.Rows)
			{
				// The cell value is added as-is; a null cell would appear as a DBNull item.
				objZalvovexListBoxFamNoEleg.Items.Add(dr["Familia"]);
			}
		}
		private void TraducirTexto()
		{
			objZalvovexLabelSelec.Text = Regionalizar.traducirTexto("Seleccione la(s) familia(s) que desee");
			objZalvovexLabelFecInicio.Text = Regionalizar.traducirTexto("Fecha Inicio ");
			objZalvovexLabelFecFin.Text = Regionalizar.traducirTexto("Fecha Fin ");
		}

		/// <summary>
		/// Double-click does the same as the "&gt;" button: it moves every selected item, not only
		/// the one clicked.
		/// </summary>
		private void objZalvovexListBoxFamNoEleg_DoubleClick(object sender, System.EventArgs e)
		{
			int iElem = objZalvovexListBoxFamNoEleg.SelectedItems.Count;
			object[] aryElem = new object[iElem];
			objZalvovexListBoxFamNoEleg.SelectedItems.CopyTo(aryElem, 0);

			for (int i=0; i<iElem; i++)
			{
				if (!Esta_En_ListBox(objZalvovexListBoxFamEleg, aryElem[i]))
				{
					objZalvovexListBoxFamEleg.Items.Add(aryElem[i]);
				}
				objZalvovexListBoxFamNoEleg.Items.Remove(aryElem[i]);
			}
		}

		/// <summary>
		/// Mirror of the "&lt;" button: it moves the selected chosen items back to the left list.
		/// </summary>
		private void objZalvovexListBoxFamEleg_DoubleClick(object sender, System.EventArgs e)
		{
			int iElem = objZalvovexListBoxFamEleg.SelectedItems.Count;
			object[] aryElem = new object[iElem];
			objZalvovexListBoxFamEleg.SelectedItems.CopyTo(aryElem, 0);

			for (int i=0; i<iElem; i++)
			{
				if (!Esta_En_ListBox(objZalvovexListBoxFamNoEleg, aryElem[i]))
				{
					objZalvovexListBoxFamNoEleg.Items.Add(aryElem[i]);
				}
				objZalvovexListBoxFamEleg.Items.Remove(aryElem[i]);
			}
		}

        private void objZalvovexOptionSetNivel_ValueChanged(object sender, EventArgs e)
        {

        }

		private void FormFiltroInformeProduccion_Closed(object sender, System.EventArgs e)
		{
			// Runs only on a real close; it releases this form's registration by name in the
			// module.
			Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia("FormFiltroInformeProduccion");
		}

		public void setScreenId()
		{
			ScreenId sid = new ScreenId("12" , "1200163");
			// The ScreenId is appended through string concatenation, so its ToString output
			// becomes the title suffix.
			this.Text = this.Text + sid;
		}


	}
}
