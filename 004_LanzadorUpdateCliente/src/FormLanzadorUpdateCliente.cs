/*
 * Reads two file names from ApuntadorCliente.txt, which sits beside the executable, then runs the
 * first as an updater and the second as the application. Main never shows the form; it only calls
 * lanzarUpdateCliente. The Ficheros helper opens the pointer file, reads two lines and closes it
 * before any process starts. Every failure ends in a message box, so no exception leaves Main.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using BrariTor;



namespace LanzadorUpdateCliente
{
	public class FormLanzadorUpdateCliente : System.Windows.Forms.Form
	{
		/// <summary>
		/// Nothing in the shown code adds to this container, so it stays null, and Dispose checks
		/// for that.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		#region constructor y destructor
		/// <summary>
		/// FormLanzadorUpdateCliente
		/// Constructor por defecto. Inicializa el formulario y sus componentes.
		/// </summary>
		public FormLanzadorUpdateCliente()
		{
			InitializeComponent();
		}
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
		#endregion constructor y destructor

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(256, 30);
			this.Name = "FormLanzadorUpdateCliente";
			this.Text = "LanzadorUpdateCliente";
		}
		#endregion
		
		// Punto de entrada de la aplicación

		[STAThread]
		static void Main()
		{
			lanzarUpdateCliente();
		}

		/// <summary>lanzarUpdateCliente
		/// Lee el fichero ApuntadorCliente.txt, ejecuta el actualizador que indica
		/// su primera línea, espera a que termine y lanza la aplicación que indica
		/// su segunda línea.
		/// </summary>
		private static void lanzarUpdateCliente()
		{
			string sPathApuntador = Application.StartupPath + "\\ApuntadorCliente.txt";
			string sActualizador = "";
			string sAplicacion = "";
			string sRutaActualizador = "";
			string sRutaAplicacion = "";
			Ficheros objFicheros = new Ficheros();
			try
			{
				// abrirArchivoTxt returns false both when the file is missing and when it exists
				// but cannot be opened.
				if (objFicheros.abrirArchivoTxt(sPathApuntador))
				{
					// Each read stops at CR, LF or end of file. For "Upd.exe\r\nApp.exe" the reads
					// return "Upd.exe" and "App.exe". If the file has only one line, the second
					// read returns "", and the application path is just the folder plus "\\",
					// which File.Exists rejects.
					sActualizador = objFicheros.leerLineaArchivoTxt();
					sRutaActualizador = Application.StartupPath + "\\" + sActualizador;
					sAplicacion = objFicheros.leerLineaArchivoTxt();
					sRutaAplicacion = Application.StartupPath + "\\" + sAplicacion;
					objFicheros.cerrarArchivoTxt();
					try
					{
						if (System.IO.File.Exists(sRutaActualizador))
						{
							Process objProceso = Process.Start(sRutaActualizador);
							// This blocks until the updater exits, so the application starts only
							// after the update has finished.
							objProceso.WaitForExit();
						}
						else
						{
							MessageBox.Show("No existe el archivo " + sRutaActualizador + ".\nNo se puede llevar a cabo la actualización");
						}
					}
					catch (System.Exception sError)
					{
						string sMensaje="";
						sMensaje=sMensaje+"Error al intentar ejecutar el fichero: "+sActualizador;
						sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
						sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
						MessageBox.Show(sMensaje);
					}
					// This block has its own try, so a failed updater still lets the application
					// be launched.
					try
					{
						if (System.IO.File.Exists(sRutaAplicacion))
						{
							// The application is not awaited, so the launcher exits right after
							// starting it.
							Process.Start(sRutaAplicacion);
						}
						else
						{
							MessageBox.Show("No existe el archivo " + sRutaAplicacion + ".\nNo se puede ejecutar la aplicación");
						}
					}
					catch (System.Exception sError)
					{
						string sMensaje="";
						sMensaje=sMensaje+"Error al intentar ejecutar el fichero: "+sAplicacion;
						sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
						sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
						MessageBox.Show(sMensaje);
					}
				}
				else
				{
					MessageBox.Show("No existe el archivo " + sPathApuntador + ".\nNo se puede llevar a cabo la actualización.\nNo se puede ejecutar la aplicación");
				}
			}
			catch (System.Exception sError)
			{
				string sMensaje="";
				sMensaje=sMensaje+"Error al intentar leer el fichero: "+sPathApuntador+", compruebe que tiene permisos de lectura";
				sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
				sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
				MessageBox.Show(sMensaje);
			}
		}
	}
}
