/*
 * Shows and adds the files stored for one administrative task within one workflow instance. cargar
 * reads all files of the instance given by guid through a fresh core, keeps those whose task code
 * equals codigoTareaAdmin, and binds four of their values to the grid. It runs on Load and after
 * each store. añadir asks for a file on disk and passes its path to añadirFichero, which fills a
 * new FicheroTareasAdmin with both codes, the file's bytes and its name, writes it and calls
 * cargar. The two codes from the constructor are the only state and do not change.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Workflow.Tareas;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    /// <summary>
    /// Ficheros de una tarea administrativa (opened by ProcessActivityWorkflow): the files attached to
    /// the administrative task in this workflow instance; Añadir stores another one.
    /// </summary>
    public class FormFicherosTareasAdmin : Form
    {
        /// <summary>
        /// Instance key: it selects the files read in cargar and becomes the Codigo of each new
        /// file.
        /// </summary>
        private readonly string guid;
        /// <summary>
        /// This code both filters the read and tags new files, so a file added here appears in the
        /// next cargar.
        /// </summary>
        private readonly string codigoTareaAdmin;
        private readonly DataGridView ficherosGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button añadirButton = new Button { Text = "Añadir", Dock = DockStyle.Bottom };

        public FormFicherosTareasAdmin(string guid, int numeroTarea, string codigoTareaAdmin)
        {
            this.guid = guid;
            this.codigoTareaAdmin = codigoTareaAdmin;
            // numeroTarea is used only in the title and is not kept.
            Text = "Ficheros de la tarea " + numeroTarea + " (" + codigoTareaAdmin + ")";
            ClientSize = new System.Drawing.Size(640, 400);
            Controls.Add(ficherosGrid);
            Controls.Add(añadirButton);
            añadirButton.Click += delegate { añadir(); };
            Load += delegate { cargar(); };
        }

        private void cargar()
        {
            DataTable dtFicheros = new DataTable("Ficheros");
            dtFicheros.Columns.Add("Nro", typeof(int));
            dtFicheros.Columns.Add("Fichero");
            dtFicheros.Columns.Add("Comentario");
            dtFicheros.Columns.Add("Público", typeof(bool));
            using (ICore core = CoreFactory.createCore())
            {
                // The core returns the files of the whole instance, and the task filter is applied
                // here in memory.
                foreach (FicheroTareasAdmin fichero in core.readFicheroTareasAdminInstance(guid))
                {
                    // == compares the codes exactly, so "ADM1" and "adm1" do not match.
                    if (fichero.CodigoTarea == codigoTareaAdmin)
                        dtFicheros.Rows.Add(fichero.NroItem, fichero.NombreFichero, fichero.Comentario, fichero.Publico);
                }
            }
            ficherosGrid.DataSource = dtFicheros;
        }

        /// <summary>
        /// Stores the chosen file under this instance and task; the core numbers it after the last one.
        /// </summary>
        public void añadirFichero(string ruta)
        {
            using (ICore core = CoreFactory.createCore())
            {
                FicheroTareasAdmin fichero = core.createFicheroTareasAdmin();
                fichero.Codigo = guid;
                fichero.CodigoTarea = codigoTareaAdmin;
                // The whole file is read into memory; if the path cannot be read, the exception
                // leaves añadirFichero before anything is written.
                fichero.Fichero = File.ReadAllBytes(ruta);
                // Only the name is stored, without its folder.
                fichero.NombreFichero = Path.GetFileName(ruta);
                core.writeFicheroTareasAdmin(fichero);
            }
            cargar();
        }

        private void añadir()
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                // On Cancel nothing is stored and the grid is not reloaded.
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    añadirFichero(dialogo.FileName);
            }
        }
    }
}
