using System;
using System.IO;
using System.Collections;

namespace BrariTor
{
	/// <summary>
	/// Contiene utilidades para los ficheros y directorios.
	/// </summary>
	public class Directorios
	{
		/// <summary>
		/// Copia todo el contenido del directorio pasado como parámetro al directorio destino.
		/// </summary>
		/// <param name="sPathDirectorioOrigen">Path del directorio origen.</param>
		/// <param name="sPathDirectorioDestino">Path del directorio destino.</param>
		public static void CopiarDirectorio(string sPathDirectorioOrigen, string sPathDirectorioDestino)
		{
			try
			{
				DirectoryInfo objDirectoryInfo = new DirectoryInfo(sPathDirectorioOrigen);
				// The relative part of each file is cut by the origin's length, so both must be
				// written the same way. E.g. origin "C:\a" and file "C:\a\sub\f.txt" give
				// "\sub\f.txt", joined to destination "D:\b" as "D:\b\sub\f.txt". A trailing
				// separator on the origin is removed; one on the destination changes this join.
				sPathDirectorioOrigen = objDirectoryInfo.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); //para concatenar sera siempre con full.
			
				//recorro todos los ficheros del directorio y de los subdirectorios.
				ArrayList objListaFicheros = BuscarFicheros(sPathDirectorioOrigen);

				FileInfo objFileInfo;
				foreach (FileInfo objFicheroOrigen in objListaFicheros)
				{
					//voy creando el directorio destino en cada vuelta
					objFileInfo = new FileInfo(sPathDirectorioDestino + objFicheroOrigen.FullName.Substring(sPathDirectorioOrigen.Length));

					// Only folders that hold files are recreated, so empty source folders are not
					// copied.
					if (!System.IO.Directory.Exists(objFileInfo.DirectoryName))
					{
						//el directorio no existe se crea
						System.IO.Directory.CreateDirectory(objFileInfo.DirectoryName);
					}
					try
					{
						// Clears read-only so CopyTo can overwrite an existing target. When the
						// target does not exist yet, this throws, the exception is logged and the
						// copy goes on.
						objFileInfo.Attributes = FileAttributes.Normal;
					}
					catch (Exception objException)
					{
						BrariTor.Log.LogException(objException);	// ESTE CONTROL SIRVE PARA CAPTURAR LAS EXCEPCIONES LANZADAS CUANDO SE TRABAJA CON HILOS Y HAY ERRORES EN LA APLICACIÓN.
					}

					try
					{
						// Existing files are overwritten. Files denied by permissions are skipped
						// silently, so the copy can end partial without error. Any other failure
						// stops the loop, leaves already copied files in place and is rethrown.
						objFicheroOrigen.CopyTo(objFileInfo.FullName, true);
					}
					catch (UnauthorizedAccessException)
					{
						//evitamos el fallo al copiar ficheros sin permisos
					}
				}
			}
			catch (Exception objException)
			{
				BrariTor.Log.LogException(objException);	// ESTE CONTROL SIRVE PARA CAPTURAR LAS EXCEPCIONES LANZADAS CUANDO SE TRABAJA CON HILOS Y HAY ERRORES EN LA APLICACIÓN.
				
				// Si no se captura aquí, lanza una excepción y la aplicación nunca podrá capturarla y se quedará colgada.
				// Lanzamos la excepción en la función este pone el mensaje que lleva incluido y la captura al realizar el proceso normal (un MessageBox).
				throw objException;
			}

		} // fin CopiarDirectorio

		/// <summary>
		/// Busca todos los ficheros que existan en un directorio pasado como parámetro, incluyendo los subdirectorios que existan en su interior.
		/// </summary>
		/// <param name="sPathDirectorio">Path del directorio.</param>
		/// <returns>ArrayList con todos los ficheros encontrados.</returns>
		public static ArrayList BuscarFicheros(string sPathDirectorio)
		{
			try
			{
				ArrayList objListaFicheros = new ArrayList();
				// A missing directory yields an empty list rather than an error.
				if (System.IO.Directory.Exists(sPathDirectorio))
				{
					BuscarFicherosPrivate(new DirectoryInfo(sPathDirectorio), objListaFicheros);
				}
			
				return objListaFicheros;
			}
			catch (Exception objException)
			{
				BrariTor.Log.LogException(objException);	// ESTE CONTROL SIRVE PARA CAPTURAR LAS EXCEPCIONES LANZADAS CUANDO SE TRABAJA CON HILOS Y HAY ERRORES EN LA APLICACIÓN.
				
				// Si no se captura aquí, lanza una excepción y la aplicación nunca podrá capturarla y se quedará colgada.
				// Lanzamos la excepción en la función este pone el mensaje que lleva incluido y la captura al realizar el proceso normal (un MessageBox).
				throw objException;
			}
		} // fin BuscarFicheros

		/// <summary>
		/// Función privada que busca dentro de un directorio (DirectoryInfo) todos los ficheros pasados como parámetro, incluyendo los subdirectorios que existan en su interior.
		/// </summary>
		/// <param name="objDirectoryInfo">Directorio en el que se van a buscar los ficheros.</param>
		/// <param name="objArrayList">Lista donde vamos a depositar los ficheros encontrados.</param>
		private static void BuscarFicherosPrivate(DirectoryInfo objDirectoryInfo, ArrayList objArrayList)
		{
			// Files of the subfolders are added before the folder's own files. An unreadable
			// subfolder throws and aborts the whole search.
			if (objDirectoryInfo.GetDirectories().Length > 0)
			{
				foreach(DirectoryInfo objDirectoryHijo in objDirectoryInfo.GetDirectories())
				{
					BuscarFicherosPrivate(objDirectoryHijo, objArrayList);
				}
			}

			//Añadimos todos los ficheros de un directorio.
			foreach (FileInfo objFichero in objDirectoryInfo.GetFiles())
			{
				objArrayList.Add(objFichero);
			}
		} //fin BuscarFicherosPrivate

		/// <summary>
		/// Busca todos los subdirectorios que contenga un directorio pasado como parámetro.
		/// </summary>
		/// <param name="sPathDirectorio">Path del directorio.</param>
		/// <returns>ArrayList con todos los subdirectorios encontrados.</returns>
		public static ArrayList BuscarSubdirectorios(string sPathDirectorio)
		{
			try
			{
				ArrayList objListaSubdirectorios = new ArrayList();
				// Unlike BuscarFicheros there is no existence check, so a missing path throws
				// after being logged. The result includes the starting folder itself, added after
				// all its descendants.
				BuscarSubdirectoriosPrivate(new DirectoryInfo(sPathDirectorio), objListaSubdirectorios); //los del directorio actual.
			
				return objListaSubdirectorios;
			}
			catch (Exception objException)
			{
				BrariTor.Log.LogException(objException);	// ESTE CONTROL SIRVE PARA CAPTURAR LAS EXCEPCIONES LANZADAS CUANDO SE TRABAJA CON HILOS Y HAY ERRORES EN LA APLICACIÓN.
				
				// Si no se captura aquí, lanza una excepción y la aplicación nunca podrá capturarla y se quedará colgada.
				// Lanzamos la excepción en la función este pone el mensaje que lleva incluido y la captura al realizar el proceso normal (un MessageBox).
				throw objException;
			}
		} // fin BuscarSubdirectorios

		/// <summary>
		/// Función privada que busca dentro de un directorio (DirectoryInfo) todos los subdirectorios pasados como parámetro.
		/// </summary>
		/// <param name="objDirectoryInfo">Directorio en el que se van a buscar los subdirectorios.</param>
		/// <param name="objArrayList">Lista donde vamos a depositar los subdirectorios encontrados.</param>
		private static void BuscarSubdirectoriosPrivate(DirectoryInfo objDirectoryInfo, ArrayList objArrayList)
		{
			if (objDirectoryInfo.GetDirectories().Length > 0)
			{
				foreach (DirectoryInfo objDirectoryHijo in objDirectoryInfo.GetDirectories())
				{
					BuscarSubdirectoriosPrivate(objDirectoryHijo, objArrayList);
				}
			}

			//Añadimos todos los subdirectorios de un directorio.
			objArrayList.Add(objDirectoryInfo);
		} // fin BuscarSubdirectoriosPrivate

		/// <summary>
		/// Hace referencia a la carpeta raíz de la unidad en la que está instalado el sistema operativo.
		/// </summary>
		/// <returns>Objeto DirectoryInfo de la unidad en la que está instalado el sistema operativo.</returns>
		public static DirectoryInfo RootDelSistema()
		{
			// E.g. a system directory of "C:\Windows\system32" gives "C:\".
			return new DirectoryInfo(Environment.SystemDirectory).Root;
		}

	} // fin class Directorios
} // fin namespace BrariTor
