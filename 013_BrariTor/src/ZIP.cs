using System;
using System.IO;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using GarlaVan;
using BrariTor;

namespace BrariTor
{
	/// <summary>
	/// Clase ZIP
	/// </summary>
	public class ZIP
	{
		#region ComprimirDirectorio
		/// <summary>
		/// Comprime un directorio
		/// </summary>
		/// <param name="sPathDirectorioFuente">Path del directorio a Comprimir</param>
		/// <param name="sPathDirectorioDestino">Path del directorio donde se guardaran los ficheros comprimidos</param>
		public static void ComprimirDirectorio(string sPathDirectorioFuente, string sPathDirectorioDestino)
		{
			try
			{
				// Both paths are made absolute first, so the Substring offsets taken from the
				// source length line up with the FullName values returned for each file.
				sPathDirectorioFuente=new DirectoryInfo(sPathDirectorioFuente).FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
				sPathDirectorioDestino=new DirectoryInfo(sPathDirectorioDestino).FullName;
			}
			catch(System.Exception ex)
			{
				Log.LogException(ex,"Parámetros actuales: (" + sPathDirectorioFuente + ", " + sPathDirectorioDestino + ")");
				throw ex;
			}
			ArrayList aFicheros =Directorios.BuscarFicheros(sPathDirectorioFuente);

			foreach (FileInfo oFichero in aFicheros)
			{
				// Each archive mirrors the source layout with ".zip" appended. For source C:\A and
				// file C:\A\B\x.txt the archive is Dest\B\x.txt.zip.
				ComprimirFichero(oFichero.FullName,sPathDirectorioDestino + oFichero.FullName.Substring(sPathDirectorioFuente.Length) + ".zip");
			}
		}
		#endregion

		#region DescomprimirDirectorio
		/// <summary>
		/// Descomprime un directorio
		/// </summary>
		/// <param name="sPathDirectorioFuente">Path del directorio a descomprimir</param>
		/// <param name="sPathDirectorioDestino">Path del directorio donde se guardaran los ficheros descomprimidos</param>
		public static void DescomprimirDirectorio(string sPathDirectorioFuente, string sPathDirectorioDestino)
		{
			try
			{
				// The folder paths must be absolute so the relative subfolder can be cut from each
				// FileInfo.FullName by length.
				sPathDirectorioFuente=new DirectoryInfo(sPathDirectorioFuente).FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
				sPathDirectorioDestino=new DirectoryInfo(sPathDirectorioDestino).FullName;
			}
			catch(System.Exception ex)
			{
				Log.LogException(ex,"Parámetros actuales: (" + sPathDirectorioFuente + ", " + sPathDirectorioDestino + ")");
				throw ex;
			}
			ArrayList aFicheros =Directorios.BuscarFicheros(sPathDirectorioFuente);

			foreach (FileInfo oFichero in aFicheros)
			{
				// The destination subfolder is the zip's folder relative to the source root. For
				// source C:\A and file C:\A\B\x.zip this gives Dest + "\B". A zip directly in C:\A
				// gives Dest + "", so its contents go straight into the destination root.
				DescomprimirFichero(oFichero.FullName,sPathDirectorioDestino + oFichero.FullName.Substring(sPathDirectorioFuente.Length,oFichero.FullName.LastIndexOf(Path.DirectorySeparatorChar) - sPathDirectorioFuente.Length));
			}
		}
		#endregion

		#region ComprimirFichero
		/// <summary>
		/// Comprime un fichero
		/// </summary>
		/// <param name="sPathNombreFicheroFuente">Path del fichero a comprimir</param>
		/// <param name="sPathNombreFicheroZip">Path del fichero donde se guardara el fichero comprimido</param>
		public static void ComprimirFichero(string sPathNombreFicheroFuente, string sPathNombreFicheroZip)
		{
			try
			{
				FileInfo oFichero = new FileInfo(sPathNombreFicheroFuente);
				sPathNombreFicheroFuente=oFichero.FullName;
				sPathNombreFicheroZip=new FileInfo(sPathNombreFicheroZip).FullName;

				//Sacamos los directorios que faltan y que hay que crear en sPathNombreFicheroZip
				string sCarpetaBuscarZip = sPathNombreFicheroZip;
				// This walks upward from the zip's folder, collecting every level that does not
				// exist yet. The list then runs from deepest to shallowest, so the creation loop
				// below iterates backwards to build parents before children.
				sCarpetaBuscarZip = sCarpetaBuscarZip.Substring(0,sCarpetaBuscarZip.LastIndexOf(Path.DirectorySeparatorChar));
				System.Collections.ArrayList aPathsAbusCrear = new System.Collections.ArrayList();
				while (!Directory.Exists(sCarpetaBuscarZip))
				{
					aPathsAbusCrear.Add(sCarpetaBuscarZip);
					sCarpetaBuscarZip = sCarpetaBuscarZip.Substring(0,sCarpetaBuscarZip.LastIndexOf(Path.DirectorySeparatorChar));
				}
				//Ahora creo los directorios que hagan falta, ya que ZipOutputStream no tiene la opción de crearlos....
				for (int i=aPathsAbusCrear.Count-1; i>=0;i--)
				{
					Directory.CreateDirectory((string)aPathsAbusCrear[i]);
				}

				//Abro el archivo que quiero comprimir
				FileStream fsFichero = System.IO.File.OpenRead(sPathNombreFicheroFuente);

				//Saco los datos como un array de bytes
				byte[] aBufferFicheroFuente = new byte[Convert.ToInt64(fsFichero.Length)];
				fsFichero.Read(aBufferFicheroFuente,0,aBufferFicheroFuente.Length);

				//Creo un nuevo entry de tipo zip

				ZipEntry ZipEntryFicheroComprimido = new ZipEntry(oFichero.Name);
				// Date, size and CRC are all set on the entry before PutNextEntry, so the local
				// header already holds the final values.
				ZipEntryFicheroComprimido.DateTime=oFichero.LastWriteTime; //Configuro la fecha del anterior con la del archivo a comprimir
				ZipEntryFicheroComprimido.Size=fsFichero.Length; //Configuro el tamaño del archivo
				//Ahora cierro el FileStream, ya que para hacer el zip utilizare otro FileStream
				fsFichero.Close();

				// The CRC is computed over the whole file buffer that is written below, so the
				// stored checksum matches the entry data.
				Crc32 objCrc32 = new Crc32(); //Creo un nuevo CRC para el archivo
				objCrc32.Reset(); //Lo reseteo
				objCrc32.Update(aBufferFicheroFuente); //Lo actualizo con la sececuencia de bytes del archivo fuente
				ZipEntryFicheroComprimido.Crc=objCrc32.Value; //Le asigno el CRC al entry

				//Creo el archivo ZIP
				ZipOutputStream aFicheroZipComprimido = new ZipOutputStream(System.IO.File.Create(sPathNombreFicheroZip));
				aFicheroZipComprimido.SetLevel(6); //Le aplico un nivel de compresión. El vaor Ha de estar entre el 0 (sin compresión) y el 9 (con más compresión)
				
				aFicheroZipComprimido.PutNextEntry(ZipEntryFicheroComprimido); //Le añado el entry
				aFicheroZipComprimido.Write(aBufferFicheroFuente,0,aBufferFicheroFuente.Length); //Escribo el fichero
				aFicheroZipComprimido.Finish(); //Finalizo el archivo
				aFicheroZipComprimido.Close(); //Cierro el archivo

			}
			catch(System.Exception e)
			{
				Log.LogException(e,"Parámetros actuales: (" + sPathNombreFicheroFuente + ", " + sPathNombreFicheroZip + ")");
				throw e;
			}
		}
		#endregion

		#region DescomprimirFichero

		/// <summary>
		/// Descomprimir un archivo ZIP
		/// </summary>
		/// <param name="sPathNombreFicheroZip">Path del fichero a descomprimir</param>
		/// <param name="sPathDirectorioDestino">Path del directorio donde se guardaran los ficheros descomprimidos</param>
		public static void DescomprimirFichero(string sPathNombreFicheroZip, string sPathDirectorioDestino)
		{
			//Es como crear un zip, pero las operaciones son inversas, basicamente trabajo con dos FileStreams, uno para leer el ZIP y otro para escribir el archivo que he sacado del ZIP
			//Gracias a los entry puedo conocer la info del archivo sin tener que estar leyendo el contenido del ZIP

			try
			{
				sPathNombreFicheroZip = new FileInfo(sPathNombreFicheroZip).FullName;
				// FileInfo is used only to obtain the absolute form of the folder path. No file is
				// expected at that location.
				sPathDirectorioDestino= new FileInfo(sPathDirectorioDestino).FullName;

				//Sacamos los directorios que faltan y que hay que crear en sPathDirectorioDestino
				string sCarpetaBuscarZip = sPathDirectorioDestino;
				System.Collections.ArrayList aPathsAbusCrear = new System.Collections.ArrayList();
				// The destination itself may be missing. Each missing ancestor is collected until
				// an existing one is found, then they are created top-down.
				while (!Directory.Exists(sCarpetaBuscarZip))
				{
					aPathsAbusCrear.Add(sCarpetaBuscarZip);
					sCarpetaBuscarZip = sCarpetaBuscarZip.Substring(0,sCarpetaBuscarZip.LastIndexOf(Path.DirectorySeparatorChar));
				}
				//Ahora creo los directorios que hagan falta, ya que ZipOutputStream no tiene la opción de crearlos....
				for (int i=aPathsAbusCrear.Count-1; i>=0;i--)
				{
					Directory.CreateDirectory((string)aPathsAbusCrear[i]);
				}


				//Abro el archivo comprimido
				FileStream fsFicheroZip = new FileStream(sPathNombreFicheroZip, FileMode.Open);

				//Abro el zip como una secuencia
				ZipInputStream isZip = new ZipInputStream(fsFicheroZip);
				
				try //Como el truco para detectar ZIPs corruptos es lanzar la excepción, lo controlo aqui
				{
					ZipEntry ZipEntryFichero = isZip.GetNextEntry(); //Saco el entry

					//Si llego hasta aqui es que no he detectado que esté corrupto el ZIP, peeero a veces me detecta una excepción:
					//Ocurrió la excepción de tipo 'ICSharpCode.SharpZipLib.ZipException' en ICSharpCode.SharpZipLib.dll pero no se controló en el código del usuario. La información adicional es: EOF in header.
					//En este caso es porque dicho archivo no contiene nada, asi que lo controlo y lo borro directamente
					if (ZipEntryFichero ==null) //No contiene ningún archivo en su interior
					{
						try
						{
							isZip.Close();
							fsFicheroZip.Close();
							System.IO.File.Delete(sPathNombreFicheroZip);
							Log.LogFormateado("El archivo: " + sPathNombreFicheroZip + " no contiene ningún archivo en su interior por lo que ha sido borrado");
						}
						catch (System.Exception exBorrar)
						{
							Log.LogException(exBorrar,"El archivo: " + sPathNombreFicheroZip + " no contiene ningún archivo en su interior por lo que se ha intentado borrarlo");
						}
					}
					else
					{
						// Only the first entry is extracted. Path.GetFileName drops any folder
						// part of the entry name, so the file always lands directly in the
						// destination folder.
						string sPathFicheroNuevo =sPathDirectorioDestino + "\\" + Path.GetFileName(ZipEntryFichero.Name);
				
						// The data is copied in 2048-byte blocks until Read returns 0, which marks
						// the end of the current entry.
						byte[] aFicheroFuenteDescomprimido = new byte[2048];
						int i = 0;
						FileStream fsFicheroDestinoParaDescomprimir  =new FileStream(sPathFicheroNuevo,FileMode.Create);
						while ((i=isZip.Read(aFicheroFuenteDescomprimido,0,aFicheroFuenteDescomprimido.Length))>0)
						{
							fsFicheroDestinoParaDescomprimir.Write(aFicheroFuenteDescomprimido,0,i);
						}
						fsFicheroDestinoParaDescomprimir.Close();
			
						// The timestamp is applied after the output stream is closed; closing
						// first ensures it is not overwritten by the final write.
						System.IO.File.SetLastWriteTime(sPathFicheroNuevo,ZipEntryFichero.DateTime); //Configuro la fecha de la última escritura según la del zip
					}
				}
				catch(ICSharpCode.SharpZipLib.Zip.ZipException eZIPCORRUPTO) //Si salta esta excepción es porque el Zip está corrupto y entonces SharpZipLib lo detecta y al erlo salta la excepción
				{
					// The library signals an archive with no readable header by this exact
					// message. That case is treated like the null entry above: the archive is
					// deleted and the method returns. Any other ZipException is rethrown.
					if(eZIPCORRUPTO.Message.Equals("EOF in header"))//Como zipEntry me devuelve null comprobando esto me quedo mas tranquilo de que el ZIP está realmente corrupto
					{
						try
						{
							isZip.Close();
							fsFicheroZip.Close();
							System.IO.File.Delete(sPathNombreFicheroZip);
							Log.LogFormateado("El archivo: " + sPathNombreFicheroZip + " no contiene ningún archivo en su interior por lo que ha sido borrado");
						}
						catch (System.Exception exBorrar)
						{
							Log.LogException(exBorrar,"El archivo: " + sPathNombreFicheroZip + " no contiene ningún archivo en su interior por lo que se ha intentado borrarlo");
						}
						// Returning here skips extraction. The finally block still closes both
						// streams.
						return;
					}
					throw eZIPCORRUPTO;
				}
				catch (System.Exception ex)
				{
					//Si salta en el medio de estos comandos es por culpa del ZIP corrupto
					throw ex;
				}
				finally
				{
					try
					{
						// The zip reader is closed before its underlying FileStream. A failure
						// here is only logged, so it never replaces the exception or return value
						// of the try block.
						isZip.Close();
						fsFicheroZip.Close();
					}
					catch (System.Exception ex)
					{
						Log.LogException(ex,"Parámetros actuales: (" + sPathNombreFicheroZip + ", " + sPathDirectorioDestino + ")");
					}
				}
			}
			catch(System.Exception e)
			{
				Log.LogException(e,"Parámetros actuales: (" + sPathNombreFicheroZip + ", " + sPathDirectorioDestino + ")");
				throw e;
			}
		}
		#endregion

		#region Descomprimir manteniendo estructura
			public static void DescomprimirFicheroConEstructura(string sNomArchivo,
								string sCarpetaDestino, string password,
								bool bSobreescribir)
			{
				// The password and overwrite arguments are not forwarded; extraction always uses
				// an empty password and overwrites existing files.
				_ExtractFilesFromZip(sNomArchivo,sCarpetaDestino,"", true);
			}
			
			private static void _ExtractFilesFromZip(string zipFilename,string destFolder,string password,bool overwrite)
			{
				// destFolder must end in a backslash before any entry path is built from it.
				if (! destFolder.EndsWith("\\"))
				{
					destFolder = destFolder +  '\\';
				}

				ZipInputStream s = new ZipInputStream(new FileStream(zipFilename,FileMode.Open));
				try
				{
					s.Password = password;

					ZipEntry zipInEntry;
					byte[] byteBuffer= new byte[65536];
					while ((zipInEntry = s.GetNextEntry()) != null) //for each file in the archive
					{
						string sRutaEntrada = _RutaEntradaEnDestino(destFolder, zipInEntry.Name);
						// A null result means the entry would land outside destFolder, so it is
						// ignored and extraction continues with the next entry.
						if (sRutaEntrada == null) //the entry would end up outside destFolder
						{
							continue;
						}

						if (zipInEntry.IsDirectory) //if its a directory
						{
							if (! System.IO.Directory.Exists (sRutaEntrada)) //create it if needed
							{
								System.IO.Directory.CreateDirectory (sRutaEntrada);
							}
							
							//might as well read the data but do nothing;
							//its a folder
							//while not strictly necessary
							//no data in folders
							while (s.Read(byteBuffer,0,byteBuffer.Length) > 0) 
							{
							}
						}
						else //its a file
						{

							// An existing file is replaced only when overwrite is true. New files
							// are always written.
							if (!File.Exists(sRutaEntrada) || overwrite) //dont overwrite if we dont want to
							{

								// Entries can name files in folders that have no directory entry
								// of their own, so the parent folder is created here on demand.
								string name = Path.GetDirectoryName(sRutaEntrada);
								if (! Directory.Exists(name)) //guarantee that the folder exists
								{
									Directory.CreateDirectory(name);
								}

								//call sub-function since we have a helper vars to deal with (byteBuffer)
								//and to clean up the example
								SaveFile(s,sRutaEntrada,zipInEntry.Size);
							}
						}
					}
				}
				finally
				{
					s.Close();
				}
			}

			private static string _RutaEntradaEnDestino(string destFolder, string entryName)
			{
				// The base is normalised and ends in a backslash, so "C:\Dest" does not also
				// accept siblings such as "C:\Dest2\x" in the prefix test.
				string sBase = Path.GetFullPath(destFolder);
				if (! sBase.EndsWith("\\"))
				{
					sBase = sBase + '\\';
				}
				// Leading slashes are removed first so a name such as "/a/b.txt" is combined as
				// relative. Path.Combine drops the base when the second part is rooted, which
				// would place the entry anywhere on the drive.
				string sRuta = Path.GetFullPath(Path.Combine(sBase, entryName.TrimStart(new char[]{'/'})));
				// An entry is kept only if its resolved path stays under the destination folder,
				// or resolves to that folder itself (for example "./"). Entries whose name climbs
				// out with ".." resolve outside it and are skipped by the caller.
				if (! sRuta.StartsWith(sBase, StringComparison.OrdinalIgnoreCase) && ! (sRuta + '\\').Equals(sBase, StringComparison.OrdinalIgnoreCase))
				{
					return null;
				}
				return sRuta;
			}
			
			private static void SaveFile(Stream stream, string fullName, long uncompressedSize)
			{
				// Nothing is written, and no file is created, when the stream cannot be read or
				// reports no length.
				if (!stream.CanRead || stream.Length <= 0)
					return;

				FileStream streamWriter=null;
				try
				{
					//we always need a buffer
					byte[] byteBuffer= new byte[65536];

					streamWriter = new FileStream(fullName,FileMode.Create);
					// The output file is created even when the entry declares a size of zero or
					// less. Data is copied only when the declared size is positive, so such
					// entries end up as empty files.
					if (uncompressedSize > 0)
					{
						int numBytes1;
						while ((numBytes1=stream.Read (byteBuffer,0,byteBuffer.Length)) >0)
						{
							streamWriter.Write (byteBuffer,0,numBytes1);
						}
							
					}
				}
				finally
				{
					// streamWriter stays null if the FileStream constructor throws, so it is
					// closed only when it was opened.
					if (streamWriter!=null)
					{
						streamWriter.Close();
					}
				}
			}

		#endregion

		#region Tamaño
	/// <summary>
		/// Obtiene el archivo contenido en un zip y te devuelve la fecha del archivo
		/// </summary>
		/// <param name="sPathNombreFicheroZip">Path archivo zip</param>
		/// <returns></returns>
		public static DateTime GetFechaArchivoInterior(string sPathNombreFicheroZip)
		{
			FileStream fsFicheroZip = null;
			ZipInputStream isZip = null;
			try
			{
				sPathNombreFicheroZip = new FileInfo(sPathNombreFicheroZip).FullName;

				//Abro el archivo comprimido y el zip como una secuencia
				fsFicheroZip = new FileStream(sPathNombreFicheroZip, FileMode.Open);
				isZip = new ZipInputStream(fsFicheroZip);				
				try //Como el truco para detectar ZIPs corruptos es lanzar la excepción, lo controlo aqui
				{
					ZipEntry ZipEntryFichero = isZip.GetNextEntry(); //Saco el entry

					//Si llego hasta aqui es que no he detectado que esté corrupto el ZIP, peeero a veces me detecta una excepción:
					//Ocurrió la excepción de tipo 'ICSharpCode.SharpZipLib.ZipException' en ICSharpCode.SharpZipLib.dll pero no se controló en el código del usuario. La información adicional es: EOF in header.
					//En este caso es porque dicho archivo no contiene nada, asi que lo controlo y lo borro directamente
					if (ZipEntryFichero ==null) //No contiene ningún archivo en su interior
					{
						// An archive with no first entry is turned into an ordinary exception.
						// That exception reaches the outer catch, which deletes the archive and
						// reports it as corrupt.
						throw new System.Exception("El archivo " + sPathNombreFicheroZip + " esta corrupto, no contiene ningún archivo en su interior.");
					}					
					//Leo el fichero, pero no necesariamente voy a crear el archivo descomprimido
					return ZipEntryFichero.DateTime;
				}
				catch(ICSharpCode.SharpZipLib.Zip.ZipException eZIPCORRUPTO) //Si salta esta excepción es porque el Zip está corrupto y entonces SharpZipLib lo detecta y al erlo salta la excepción
				{
					if(eZIPCORRUPTO.Message.Equals("EOF in header"))//Como zipEntry me devuelve null comprobando esto me quedo mas tranquilo de que el ZIP está realmente corrupto
					{
						// The "EOF in header" case takes the same route as an empty archive:
						// delete, then a warning exception.
						throw new System.Exception("El archivo " + sPathNombreFicheroZip + " esta corrupto, no contiene ningún archivo en su interior.");
					}
					throw eZIPCORRUPTO;
				}

			}
			catch (System.Exception ex)
			{
				// Every failure here, including a missing file or a locked file, is logged and
				// causes the archive to be deleted.
				Log.LogException(ex,"Parámetros actuales: (" + sPathNombreFicheroZip + ")");

				//Borro el archivo zip y luego lanzo el ZalvovexException de control
				try
				{
					if (isZip!=null) isZip.Close();
					if (fsFicheroZip!=null) fsFicheroZip.Close();
					System.IO.File.Delete(sPathNombreFicheroZip);
					Log.LogFormateado("El archivo: " + sPathNombreFicheroZip + " esta corrupto, por lo que ha sido borrado");
				}
				catch (System.Exception exBorrar)
				{
					Log.LogException(exBorrar,"El archivo: " + sPathNombreFicheroZip + " esta corrupto, por lo que se ha intentado borrarlo");
				}

				// The message depends on whether the delete succeeded. If the file still exists,
				// the user is asked to remove it manually; otherwise only a retry is requested.
				if (System.IO.File.Exists(sPathNombreFicheroZip))
				{
					throw new ZalvovexExceptionOld("El archivo " + sPathNombreFicheroZip + " esta corrupto, no ha podido ser eliminado, intentelo borrar manualmente y vuelva a intentar actualizar.",ZalvovexExceptionOld.TypeException.Aviso);
				}
				else
				{
					// Callers always receive ZalvovexExceptionOld of type Aviso on failure, never
					// the original exception.
					throw new ZalvovexExceptionOld("El archivo " + sPathNombreFicheroZip + " estaba corrupto, ha sido eliminado, vuelva a intentar actualizar.",ZalvovexExceptionOld.TypeException.Aviso);
				}
			}
			finally
			{
				try
				{
					if (isZip!=null) isZip.Close();
					if (fsFicheroZip!=null) fsFicheroZip.Close();
				}
				catch (System.Exception ex)
				{
					Log.LogException(ex,"Parámetros actuales: (" + sPathNombreFicheroZip + ")");
				}
			}
		}

		/// <summary>
		/// Obtiene el archivo contenido en un zip y te devuelve el tamaño
		/// </summary>
		/// <param name="sPathNombreFicheroZip">Path archivo zip</param>
		/// <returns></returns>
		public static long GetTamañoArchivoInterior(string sPathNombreFicheroZip)
		{
			FileStream fsFicheroZip = null;
			ZipInputStream isZip = null;
			try
			{
				sPathNombreFicheroZip = new FileInfo(sPathNombreFicheroZip).FullName;

				//Abro el archivo comprimido y el zip como una secuencia
				fsFicheroZip = new FileStream(sPathNombreFicheroZip, FileMode.Open);
				isZip = new ZipInputStream(fsFicheroZip);				
				try //Como el truco para detectar ZIPs corruptos es lanzar la excepción, lo controlo aqui
				{
					ZipEntry ZipEntryFichero = isZip.GetNextEntry(); //Saco el entry

					//Si llego hasta aqui es que no he detectado que esté corrupto el ZIP, peeero a veces me detecta una excepción:
					//Ocurrió la excepción de tipo 'ICSharpCode.SharpZipLib.ZipException' en ICSharpCode.SharpZipLib.dll pero no se controló en el código del usuario. La información adicional es: EOF in header.
					//En este caso es porque dicho archivo no contiene nada, asi que lo controlo y lo borro directamente
					if (ZipEntryFichero ==null) //No contiene ningún archivo en su interior
					{
						// This mirrors the date query. An archive without entries counts as
						// corrupt and is deleted by the outer catch.
						throw new System.Exception("El archivo " + sPathNombreFicheroZip + " esta corrupto, no contiene ningún archivo en su interior.");
					}					
					//Leo el fichero, pero no necesariamente voy a crear el archivo descomprimido
					return ZipEntryFichero.Size;
				}
				catch(ICSharpCode.SharpZipLib.Zip.ZipException eZIPCORRUPTO) //Si salta esta excepción es porque el Zip está corrupto y entonces SharpZipLib lo detecta y al erlo salta la excepción
				{
					if(eZIPCORRUPTO.Message.Equals("EOF in header"))//Como zipEntry me devuelve null comprobando esto me quedo mas tranquilo de que el ZIP está realmente corrupto
					{
						throw new System.Exception("El archivo " + sPathNombreFicheroZip + " esta corrupto, no contiene ningún archivo en su interior.");
					}
					throw eZIPCORRUPTO;
				}

			}
			catch (System.Exception ex)
			{
				Log.LogException(ex,"Parámetros actuales: (" + sPathNombreFicheroZip + ")");

				//Borro el archivo zip y luego lanzo el ZalvovexException de control
				try
				{
					if (isZip!=null) isZip.Close();
					if (fsFicheroZip!=null) fsFicheroZip.Close();
					System.IO.File.Delete(sPathNombreFicheroZip);
					Log.LogFormateado("El archivo: " + sPathNombreFicheroZip + " esta corrupto, por lo que ha sido borrado");
				}
				catch (System.Exception exBorrar)
				{
					Log.LogException(exBorrar,"El archivo: " + sPathNombreFicheroZip + " esta corrupto, por lo que se ha intentado borrarlo");
				}

				// Either branch throws, so callers get a size only from an archive whose first
				// entry could be read.
				if (System.IO.File.Exists(sPathNombreFicheroZip))
				{
					throw new ZalvovexExceptionOld("El archivo " + sPathNombreFicheroZip + " esta corrupto, no ha podido ser eliminado",ZalvovexExceptionOld.TypeException.Aviso);
				}
				else
				{
					throw new ZalvovexExceptionOld("El archivo " + sPathNombreFicheroZip + " estaba corrupto, ha sido eliminado",ZalvovexExceptionOld.TypeException.Aviso);
				}
			}
			finally
			{
				try
				{
					if (isZip!=null) isZip.Close();
					if (fsFicheroZip!=null) fsFicheroZip.Close();
				}
				catch (System.Exception ex)
				{
					Log.LogException(ex,"Parámetros actuales: (" + sPathNombreFicheroZip + ")");
				}
			}
		}
		#endregion

		/// <summary>
		/// Comprueba si un archivo ZIP está corrupto
		/// </summary>
		/// <param name="sPathNombreFicheroZip">Path del archivo a comprobar</param>
		public static bool IsZipCorrupto(string sPathNombreFicheroZip)
		{
			FileStream fsFicheroZip = null;
			ZipInputStream isZip = null;

			try
			{
				sPathNombreFicheroZip = new FileInfo(sPathNombreFicheroZip).FullName;

				//Abro el archivo comprimido y el zip como una secuencia
				fsFicheroZip = new FileStream(sPathNombreFicheroZip, FileMode.Open);
				isZip = new ZipInputStream(fsFicheroZip);

				//Y ahora obtengo el entry
				ZipEntry ZipEntryFichero = isZip.GetNextEntry();

				//Si llego hasta aqui es que no he detectado que esté corrupto el ZIP, peeero a veces me detecta un ZipEntryFichero==null:
				if (ZipEntryFichero ==null) return true;

			}
			catch(ICSharpCode.SharpZipLib.Zip.ZipException eZIPCORRUPTO) //Si salta esta excepción es porque el Zip está corrupto y entonces SharpZipLib lo detecta y al erlo salta la excepción
			{
				// Only this message is reported as corruption. Other ZipExceptions are logged and
				// rethrown rather than returned as true.
				if(eZIPCORRUPTO.Message.Equals("EOF in header"))//Como zipEntry me devuelve null a veces en lugar de la excepción de SharpZipLib lo compruebo
				{
					return true;
				}
				else //Si es una excepción distinta a la de ZIP corrupto la mando, ya que no entiendo el porqué me ha saltado
				{
					Log.LogException(eZIPCORRUPTO,"Parámetros actuales: (" + sPathNombreFicheroZip + ")");
					throw eZIPCORRUPTO;
				}
			}
			catch (System.Exception ex)
			{
				// I/O errors such as a missing or locked file are rethrown, not reported as a
				// corrupt archive.
				Log.LogException(ex,"Parámetros actuales: (" + sPathNombreFicheroZip + ")");
				throw ex;
			}
			finally
			{
				try
				{
					if (isZip!=null) isZip.Close();
					if (fsFicheroZip!=null) fsFicheroZip.Close();
				}
				catch (System.Exception ex)
				{
					Log.LogException(ex,"Parámetros actuales: (" + sPathNombreFicheroZip + ")");
				}
			}
			// This is reached only when the first entry was read without error. Later entries and
			// entry data are not checked.
			return false;
		}
	}
}
