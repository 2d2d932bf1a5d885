/*
 * Shows the comment history for one assigned workflow task and lets the user add a new comment to
 * it. The constructor stores the task, creates a core object and fills the read-only history field
 * from the rows that object returns for the task's guid. F2 builds a comment from the task's
 * identifiers, the current user and the current time, writes it, clears the input and reloads the
 * history so the new entry shows. Read and write errors are shown in an error dialog instead of
 * being thrown. The form owns the core object and disposes it along with itself.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using WelriTor;
using BrariTor;
using VelvoRia.Core.Workflow.Tareas;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    public class FormHistorialComentarios : FormKey, IScreenId
    {
        //Variables Globales
        private TareaAsignada tareaAsignada;
        //Objetos Globales
        private ICore core;
        //------------------
        private System.ComponentModel.IContainer components;
        private ZalvovexTextEditor histComentariosTextEditor;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexButton cerrarButton;
        private ZalvovexGroupBox zalvovexGroupBox3;
        private ZalvovexButton aceptarButton;
        private ZalvovexTextEditor comentarioTextEditor;

        public FormHistorialComentarios(TareaAsignada tareaAsignada)
        {
            // Must run first, because every later line touches controls that this call creates.
            InitializeComponent();
            Regionalizar.recorrerControles(this, "1500023", DatosUser.Idioma);
            setScreenId();
            //Configuro el Editor de Historial de Comentarios
            histComentariosTextEditor.Enabled = true;
            // The designer leaves this field disabled; the line above enables it while ReadOnly
            // and SoloLectura stay true, so the text still can't be edited, and both colors are
            // set here by hand.
            histComentariosTextEditor.Appearance.ForeColor = System.Drawing.Color.Black;
            histComentariosTextEditor.Appearance.BackColor = System.Drawing.Color.White;
            //Configuro el Editor de Nuevo Comentario
            comentarioTextEditor.Appearance.ForeColor = System.Drawing.Color.Black;
            comentarioTextEditor.Appearance.BackColor = System.Drawing.Color.White;
            //Create Objects
            core = CoreFactory.createCore();
            //Assign Values
            this.tareaAsignada = tareaAsignada;
            //Visualizar el Historial de Comentarios
            loadHistorialComentarios();
        }

        public void setScreenId()
        {
            ScreenId screen = new ScreenId("15", "1500023");
            // Appends the screen id as a string to the current title, so each call adds the suffix
            // again.
            this.Text = this.Text + screen;
        }

        //Método que se encarga de iniciar los iconos de los botones
        private void inicarApariencia()
        {
            aceptarButton.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            cerrarButton.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
        }

        //Método que se encarga de cargar los comentarios históricos realizados sobre esta tarea.
        private void loadHistorialComentarios()
        {
            try
            {
                // Each row must have at least five fields: task number, user, two date/time parts
                // and the comment text; a shorter row throws and is caught below.
                string[][] comentarios = core.readWfComentariosByInstance(tareaAsignada.getGuid());
                //Limpiamos el campo de históricos de comentarios
                histComentariosTextEditor.Text = String.Empty;
                //Rellenamos el campo con los comentarios de la base de datos.
                foreach (string[] comentario in comentarios)
                {
                    // A row {"3", u, d, t, c} becomes "[Nº Tarea: 3, Usuario: u, Fecha: d ths]",
                    // then c on its own line.
                    histComentariosTextEditor.Text += "[Nº Tarea: " + comentario[0] + ", Usuario: " + 
                        comentario[1] + ", Fecha: " + comentario[2] + " " + comentario[3] + "hs]\r\n";
                    histComentariosTextEditor.Text += comentario[4] + "\r\n";
                    // Separates entries with a line of 50 underscores followed by a blank line.
                    histComentariosTextEditor.Text += new String('_', 50) + "\r\n\r\n";
                }
            }
            catch (Exception ex)
            {
                // The field was cleared before the loop, so after an error it may show only part
                // of the history.
                FormException error = new FormException(ex);
                error.ShowDialog();
            }
        }

        private void FormHistComentarios_Load(object sender, EventArgs e)
        {
            inicarApariencia();
            // Gives the Close button the initial focus.
            cerrarButton.Select();
        }

        private void cerrarButton_Click(object sender, EventArgs e)
        {
            this.Escape();
        }

        private void aceptarButton_Click(object sender, EventArgs e)
        {
            // The button goes through F2, so a click and any other call to F2 share the same check
            // and save.
            this.F2();
        }

        protected override bool F2()
        {
            // Only text that is exactly empty is rejected; a comment of spaces or line breaks is
            // still saved.
            if (!comentarioTextEditor.Text.Equals(String.Empty))
            {
                try
                {
                    //--Creamos el Objeto Comentarios
                    WfComentarios comentarios = core.createWfComentarios();
                    comentarios.Instancia = tareaAsignada.getGuid();
                    comentarios.Workflow = tareaAsignada.getWcode();
                    comentarios.Usuario = DatosUserGeneral.Nombre;
                    // Takes the local time of this machine.
                    comentarios.Fecha = DateTime.Now;
                    comentarios.NroTarea = tareaAsignada.getNumeroTarea();
                    comentarios.Comentario = comentarioTextEditor.Text;

                    //Guardamos el Comentario en la Base de Datos
                    core.writeWfComentarios(comentarios);
                    //Limpiamos el Campo
                    comentarioTextEditor.Clear();
                    //Actualizamos los Históricos.
                    this.loadHistorialComentarios();
                    // Returns true once the write succeeds; a failed reload is handled inside
                    // loadHistorialComentarios and does not change this result.
                    return true;
                }
                catch (Exception ex)
                {
                    FormException error = new FormException(ex);
                    error.ShowDialog();
                }
            }
            // Returns false for empty input or a failed write; after a failure the text stays in
            // the input, so the user can try again.
            return false;
        }

        protected override bool Escape()
        {
            this.Close();
            return true;
        }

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
            // Runs after base.Dispose and whatever the value of disposing is; the cast needs the
            // object from CoreFactory to implement IDisposable.
            if (core != null) ((IDisposable)core).Dispose();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHistorialComentarios));
            this.histComentariosTextEditor = new WelriTor.ZalvovexTextEditor();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.cerrarButton = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.aceptarButton = new WelriTor.ZalvovexButton();
            this.comentarioTextEditor = new WelriTor.ZalvovexTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.histComentariosTextEditor)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comentarioTextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // histComentariosTextEditor
            // 
            appearance17.BackColor2 = System.Drawing.Color.White;
            appearance17.BackColorDisabled = System.Drawing.Color.White;
            appearance17.BackColorDisabled2 = System.Drawing.Color.White;
            this.histComentariosTextEditor.Appearance = appearance17;
            this.histComentariosTextEditor.Clave = false;
            this.histComentariosTextEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.histComentariosTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histComentariosTextEditor.Enabled = false;
            this.histComentariosTextEditor.Location = new System.Drawing.Point(3, 16);
            this.histComentariosTextEditor.MaxLength = 4000;
            this.histComentariosTextEditor.ModificableDiseño = true;
            this.histComentariosTextEditor.ModificableHabilitado = true;
            this.histComentariosTextEditor.ModificableVisible = false;
            this.histComentariosTextEditor.Multiline = true;
            this.histComentariosTextEditor.Name = "histComentariosTextEditor";
            this.histComentariosTextEditor.ReadOnly = true;
            this.histComentariosTextEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.histComentariosTextEditor.ZalvovexVisible = true;
            this.histComentariosTextEditor.Size = new System.Drawing.Size(531, 279);
            this.histComentariosTextEditor.SoloLectura = true;
            this.histComentariosTextEditor.TabIndex = 0;
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.histComentariosTextEditor);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(4, 122);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(537, 298);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 1;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Comentarios";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.cerrarButton);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(4, 422);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(537, 41);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 2;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // cerrarButton
            // 
            this.cerrarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cerrarButton.Clave = false;
            this.cerrarButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.cerrarButton.Location = new System.Drawing.Point(424, 11);
            this.cerrarButton.ModificableDiseño = true;
            this.cerrarButton.ModificableHabilitado = true;
            this.cerrarButton.ModificableVisible = true;
            this.cerrarButton.Name = "cerrarButton";
            this.cerrarButton.ZalvovexVisible = true;
            this.cerrarButton.Size = new System.Drawing.Size(107, 23);
            this.cerrarButton.SoloLectura = false;
            this.cerrarButton.TabIndex = 0;
            this.cerrarButton.Text = "Cerrar [Esc]";
            this.cerrarButton.Click += new System.EventHandler(this.cerrarButton_Click);
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.aceptarButton);
            this.zalvovexGroupBox3.Controls.Add(this.comentarioTextEditor);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(4, 3);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(537, 113);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 0;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Nuevo Comentario";
            // 
            // aceptarButton
            // 
            this.aceptarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aceptarButton.Clave = false;
            this.aceptarButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.aceptarButton.Location = new System.Drawing.Point(424, 84);
            this.aceptarButton.ModificableDiseño = true;
            this.aceptarButton.ModificableHabilitado = true;
            this.aceptarButton.ModificableVisible = true;
            this.aceptarButton.Name = "aceptarButton";
            this.aceptarButton.ZalvovexVisible = true;
            this.aceptarButton.Size = new System.Drawing.Size(107, 23);
            this.aceptarButton.SoloLectura = false;
            this.aceptarButton.TabIndex = 1;
            this.aceptarButton.Text = "Aceptar [F2]";
            this.aceptarButton.Click += new System.EventHandler(this.aceptarButton_Click);
            // 
            // comentarioTextEditor
            // 
            this.comentarioTextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comentarioTextEditor.Clave = false;
            this.comentarioTextEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.comentarioTextEditor.Location = new System.Drawing.Point(3, 17);
            this.comentarioTextEditor.MaxLength = 4000;
            this.comentarioTextEditor.ModificableDiseño = true;
            this.comentarioTextEditor.ModificableHabilitado = true;
            this.comentarioTextEditor.ModificableVisible = true;
            this.comentarioTextEditor.Multiline = true;
            this.comentarioTextEditor.Name = "comentarioTextEditor";
            this.comentarioTextEditor.ZalvovexVisible = true;
            this.comentarioTextEditor.Size = new System.Drawing.Size(531, 63);
            this.comentarioTextEditor.SoloLectura = false;
            this.comentarioTextEditor.TabIndex = 0;
            // 
            // FormHistorialComentarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 466);
            this.Controls.Add(this.zalvovexGroupBox3);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormHistorialComentarios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Historial de Comentarios";
            this.Load += new System.EventHandler(this.FormHistComentarios_Load);
            ((System.ComponentModel.ISupportInitialize)(this.histComentariosTextEditor)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comentarioTextEditor)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
