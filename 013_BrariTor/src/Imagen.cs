using System;
using System.IO;
using System.Drawing;
using GarlaVan;
namespace BrariTor
{
	/// <summary>
	/// Summary description for Imagen.
	/// </summary>
	public class Imagen
	{
		#region Atributos
		
		string sNombre, sExtension;
		string sRutaOriginal;//En el caso de haber sido creado a partir de un fichero, contiene la ruta de origen
		byte[] abContenido;
		System.Drawing.Image objImage;
		
		#endregion

		#region Constructores

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public Imagen()
		{
			sNombre="";
			sExtension="";
			sRutaOriginal=null;
			abContenido=null;
			objImage=null;
		}

		/// <summary>
		/// Constructor parametrizado. Crea un objeto Imagen a partir del contenido del fichero cuya ruta se pasa por parámetro
		/// </summary>
		/// <param name="sRutaImagen">Ruta completa, nombre y extensión del fichero original que contiene la imagen</param>
		public Imagen(string sRutaImagen)
		{
			// A missing file is reported as IMA01 before any load is tried; IMA02 is kept for
			// files that exist but cannot be read as an image.
			if (!File.Exists(sRutaImagen))
			{
				throw new BrariTorException((int) BrariTorException.ERROR.IMA01, " " + sRutaImagen);
			}
			else
			{
				try
				{
					// Image.FromFile keeps the file open while objImage is alive, so the source
					// file cannot be replaced or deleted meanwhile.
					objImage=System.Drawing.Image.FromFile(sRutaImagen);
					FileInfo objFileInfo=new FileInfo(sRutaImagen);
					sNombre=objFileInfo.Name;
					// FileInfo.Extension keeps the leading dot (".jpg"), unlike the byte-array
					// constructor, which stores "jpg".
					sExtension=objFileInfo.Extension;
					sRutaOriginal=sRutaImagen;
					// Left null on purpose: GetContenido reads the bytes from sRutaOriginal on its
					// first call and caches them.
					abContenido=null;
				}
				catch (Exception objException)
				{
					Log.LogException(objException, "Ruta del fichero que provocó la excepción: " + sRutaImagen);
					throw new BrariTorException((int) BrariTorException.ERROR.IMA02);
				}
			}
		}

		/// <summary>
		/// Constructor parametrizado. Crea un objeto Imagen a partir del Stream de datos binario indicado
		/// </summary>
		/// <param name="abImagen">Array de bytes que contiene el Stream</param>
		/// <param name="sNombreYExtension">Nombre con el que se guardará la imagen</param>
		public Imagen(byte[] abImagen, string sNombreYExtension)
		{
			MemoryStream objMemoryStream=new MemoryStream(abImagen);
			try
			{
				System.Drawing.Image objImagenStream=System.Drawing.Image.FromStream(objMemoryStream);
				objImage=new Bitmap(objImagenStream);
				objImagenStream.Dispose();
				objMemoryStream.Close(); //Si este cierre no se realiza, imposibilita la posterior modificación de la imagen (TpaImagenBD.Set)
				sNombre=sNombreYExtension;
				// The extension is whatever follows the last dot, without the dot:
				// "informe.v2.png" gives "png"; "informe" gives "".
				int iPosicionPunto=sNombreYExtension.LastIndexOf('.');
				if (iPosicionPunto == -1)
				{
					sExtension="";
				}
				else
				{
					sExtension=sNombreYExtension.Substring(iPosicionPunto + 1, sNombreYExtension.Length - iPosicionPunto - 1);
				}
				sRutaOriginal=null;
				// This keeps the caller's array itself, so GetContenido returns that same array.
				abContenido=abImagen;
			}
			catch (Exception objException)
			{
				Log.LogException(objException);
				throw new BrariTorException((int) BrariTorException.ERROR.IMA02);
			}
		}

		#endregion

		#region Propiedades

		/// <summary>
		/// Nombre del Fichero
		/// </summary>
		public string Nombre
		{
			get
			{
				return sNombre;
			}
		}

		/// <summary>
		/// Extensión del Fichero
		/// </summary>
		public string Extension
		{
			get
			{
				return sExtension;
			}
		}

		#endregion

		#region Métodos públicos
		/// <summary>
		/// Obtiene el objeto System.Drawing.Image
		/// </summary>
		/// <returns>System.Drawing.Image que representa la imagen</returns>
		public System.Drawing.Image GetImagen()
		{
			return objImage;
		}

		/// <summary>
		/// Obtiene el contenido del fichero
		/// </summary>
		/// <returns>Un array de bytes con los datos del fichero</returns>
		public byte[] GetContenido()
		{
			//Si antes se había llamado ya a este método y cargado todo el contenido, se devuelve directamente
			if (abContenido!=null)
			{
				return abContenido;
			}
			//Si no existe la ruta del fichero original, se devuelve null
			if (sRutaOriginal==null)
			{
				return null;
			}

			// Throws if the source file was removed after construction. Convert.ToInt32 throws
			// OverflowException for files over 2 GB.
			FileStream objFileStream=new FileStream(sRutaOriginal, FileMode.Open, FileAccess.Read, FileShare.Read);
			//Se aloja memoria suficiente para contener toda la imagen
			int iNumBytes=Convert.ToInt32(objFileStream.Length);
			abContenido=new byte[iNumBytes];
			//Se vuelca el contenido del fichero en esa memoria
			objFileStream.Read(abContenido, 0, iNumBytes);
			objFileStream.Close();
			return abContenido;
		}

		/// <summary>
		/// Devuelve un booleano indicando si la operación de carga tuvo éxito
		/// </summary>
		/// <returns>True: Si tuvo éxito; False: si no tuvo éxito</returns>
		public bool ContieneDatos()
		{
			// Only an instance built with the default constructor gives false, because the other
			// constructors throw when loading fails.
			return (objImage!=null);
		}

		/// <summary>
		/// Cadena descriptiva curiosa que proporciona el nombre con el que se guardó
		/// </summary>
		public override string ToString()
		{
			return sNombre;
		}
		#endregion

	}
}
