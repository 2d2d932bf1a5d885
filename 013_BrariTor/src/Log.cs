/*
 * Appends timestamped diagnostic entries to one log file per day, user and machine, and purges old
 * logs. The static constructor fixes the directory and file name once and deletes files last
 * written more than 14 days ago, so every later call in the process uses that same path.
 * LogException turns an exception into lines for LogFormateado. LogFormateado_Old goes through
 * EscribirLog instead, which opens the shared static stream fields with AbrirLog, writes, then
 * closes them with CerrarLog.
 */
using System;
using System.IO;
using GarlaVan;
using System.Collections;

namespace BrariTor
{
	/// <summary>
	/// Summary description for Log.
	/// </summary>
	public partial class Log
	{
		#region Atributos
		/// <summary>
		/// Set by AbrirLog and closed by CerrarLog within a single EscribirLog call.
		/// </summary>
		private static FileStream objFileStream;
		private static StreamWriter objStreamWriter;
		private static string sDirectorioLog;	//El directorio donde se guardan los Log
		private static string sPathNombreFicheroLog;
        #endregion
		#region Constructor
		static Log()
		{
			//Guarda las trazas con información del día y del usuario
			string sPathDirectorioAplicacion;
            // When the startup path contains inetsrv, the AppDomain base directory is used instead
            // of the startup path.
            if (!System.Windows.Forms.Application.StartupPath.Contains("inetsrv"))
            {
                sPathDirectorioAplicacion = System.Windows.Forms.Application.StartupPath + "\\";
            }
            else
            {
                sPathDirectorioAplicacion = AppDomain.CurrentDomain.BaseDirectory;
            }
            sDirectorioLog = sPathDirectorioAplicacion + "\\Log";
			// The name follows the pattern yyyy.MM.dd-User_<user>-Machine_<machine>.Log. The date
			// is read only once, so a process still running the next day keeps writing to the
			// first day's file.
			sPathNombreFicheroLog=sDirectorioLog + "\\" + System.DateTime.Now.ToString("yyyy.MM.dd") + "-User_" + System.Environment.UserName + "-Machine_" + System.Environment.MachineName + ".Log";
			
			
			//Borrado automático de los Log con más de 14 días de antigüedad
			System.Collections.ArrayList objListaFicheros=Directorios.BuscarFicheros(sDirectorioLog);

			// Each entry is handled as a FileInfo and deleted once its last write time plus 14
			// days lies before now. A file written 15 days ago is deleted, while one written 13
			// days ago stays.
			foreach (FileInfo objFileInfo in objListaFicheros)
            {
                // Si tiene más de 14 días, lo borramos
                if (DateTime.Now > objFileInfo.LastWriteTime.AddDays(14))
                {
                    objFileInfo.Delete();
                }
            }	
		}
		#endregion

		#region Métodos
		
		public static string GetPathNombreFicheroLog()
		{
			return sPathNombreFicheroLog;
		}

		public static void LogFormateado_Old(params string[] asParLinea)
		{
			EscribirLog(sPathNombreFicheroLog, " ", "********** " + DateTime.Now.ToString("hh:mm:ss") + " *************", " ");
			EscribirLog(sPathNombreFicheroLog, asParLinea);
		}

        /// <summary>
        /// Función necesaria para solucionar error del Framework .NET 3.5 al escribir Log de errores.
        /// Sustituye a LogFormateado_Old
        /// </summary>
        public static void LogFormateado(params string[] asParLinea)
        {
            // The static constructor does not create the directory, so it is created here when
            // needed.
            if (!Directory.Exists(sDirectorioLog))
            {
                Directory.CreateDirectory(sDirectorioLog);
            }
            // hh is the 12-hour clock with no AM/PM marker. Each AppendAllText call opens the
            // file, appends and closes it, creating the file if needed. An empty argument list
            // writes only this header.
            File.AppendAllText(sPathNombreFicheroLog, "\r\n********** " + DateTime.Now.ToString("hh:mm:ss") + " *************\r\n\r\n");
            for (int i = 0; i < asParLinea.Length; i++)
            {
                File.AppendAllText(sPathNombreFicheroLog,asParLinea[i] + "\r\n");
            }
        }
		
		public static void LogException(Exception objException)
		{
			string sMessage;
			// Only this overload adds the ZalvovexException code to the logged message.
			if (objException is ZalvovexException)
			{				
				ZalvovexException objZalvovexException=(ZalvovexException) objException;
				sMessage=objZalvovexException.GetMensaje() + ". CÓDIGO DE LA EXCEPCIÓN:" + objZalvovexException.GetCodigo();
			} 
			else
			{
				sMessage=objException.Message;
			}
			LogFormateado("EXCEPCION:", "Message: " + sMessage, "Type: " + objException.GetType().ToString(), "StackTrace: " + objException.StackTrace);
		}
	
		public static void LogException(Exception objException, params string[] asParLinea)
		{
			string sMessage;
			if (objException is ZalvovexException)
			{				
				sMessage=((ZalvovexException) objException).GetMensaje();
			} 
			else
			{
				sMessage=objException.Message;
			}
			// The four fixed lines come first and the caller's lines follow. With two extra lines
			// the array has six slots, and those lines fill indexes 4 and 5.
			string[] asRegistro=new string[4 + asParLinea.Length];
			asRegistro[0]="EXCEPCION:";
			asRegistro[1]="Message: " + sMessage;
			asRegistro[2]="Type: " + Convert.ToString(objException.GetType());
			asRegistro[3]="StackTrace: " + objException.StackTrace;
			for (int i=0; i<asParLinea.Length; i++)
			{
				asRegistro[i+4]=asParLinea[i];
			}
			LogFormateado(asRegistro);
		}
		
		private static void EscribirLog(string sParPath, params string[] asParLinea)
		{
			AbrirLog(sParPath);
			foreach (string sLinea in asParLinea)
			{
				objStreamWriter.WriteLine(sLinea);
			}
			CerrarLog(sParPath);
		}

		private static void AbrirLog(string sParPath)
		{
			try
			{
				// An existing file is opened and its position moved to the end, so new lines are
				// appended. Otherwise FileMode.Create makes the file.
				if (File.Exists(sParPath))
				{
					objFileStream=new FileStream(sParPath, FileMode.Open);
					objFileStream.Seek(0, SeekOrigin.End); //Se coloca el puntero del FileStream al final del Stream
				}
				else
				{
					objFileStream=new FileStream(sParPath, FileMode.Create);
				}
				objStreamWriter=new StreamWriter(objFileStream);
			}
			catch (Exception objException)
			{
				throw objException;
			}
		}

		private static void CerrarLog(string sParPath)
		{
			try
			{
				if (objStreamWriter!=null)
				{
					objStreamWriter.Close();
				}
				if (objFileStream!=null)
				{
					objFileStream.Close();
				}
			}
			catch (Exception objException)
			{
				throw objException;
			}
		}
		#endregion
	}
}
