using System;
using System.IO;
using System.Windows.Forms;

namespace BrariTor
{
	/// <summary>
	/// Descripción breve de Ficheros.
	/// </summary>
	public partial class Ficheros
	{
		#region Atributos

		/// <summary>
		/// Atributo flujo del fichero en uso
		/// </summary>
		private System.IO.FileStream objFileStream;

		/// <summary>
		/// Atributo Ruta y nombre del fichero a utilizar
		/// </summary>
		private string sPath;

		#endregion

		#region Operaciones


		/// <summary>crearArchivoTxt
		/// Se encarga de crear el fichero de texto si este no existe.
		/// Si existe, pregunta si se desea sobreescriborlo, y actua de acorde.
		/// En cualquier caso devuelve si realmente se ha creado el fichero.
		/// </summary>
		/// <param name="sParPath">
		/// Path y nombre del fichero a crear
		/// </param>
		/// <returns>
		/// false = error o no deseo sobreescribirlo
		/// true = creado con exito
		/// </returns>
		public bool crearArchivoTxt(string sParPath, bool bSobreescribirAutomaticamente)
		{
			// The path is stored before the check, so the later create, write, close and delete
			// calls all act on it.
			sPath=sParPath;
			if (System.IO.File.Exists(sPath))
			{
				if (!bSobreescribirAutomaticamente)
				{
					if (MessageBox.Show("El archivo: \"" + sPath + " ya existe ¿Desea sobreescribirlo?" , "", System.Windows.Forms.MessageBoxButtons.YesNo).Equals(System.Windows.Forms.DialogResult.Yes))
					{
						return crearFichero();					
					}
					else
					{
						return false;
					}
				}
				else
				{
					return crearFichero();
				}
			}
			else
			{
				return crearFichero();
			}
		}

		/// <summary>crearFichero
		/// Se encarga de crear o sobreescribir el fichero de texto.
		/// En cualquier caso devuelve si realmente se ha creado el fichero.
		/// Uso interno
		/// </summary>
		/// <returns>
		/// false = error 
		/// true = creado con exito
		/// </returns>
		private bool crearFichero()
		{
			string sMensaje;
			try
			{
				// FileMode.Create truncates an existing file. The stream stays open until
				// cerrarArchivoTxt is called.
				objFileStream = new System.IO.FileStream(sPath, System.IO.FileMode.Create);
				return true;
			}
			catch (System.Exception sError)
			{
				sMensaje="";
				sMensaje=sMensaje+"Error al intentar crear el fichero: "+sPath+", compruebe que tiene permisos de escritura";
				sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
				sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
				MessageBox.Show(sMensaje);
				return false;
			}
		}



		/// <summary>abrirArchivoTxt
		/// Se encarga de abrir el fichero de texto si este existe.
		/// En cualquier otro caso devuelve false.
		/// </summary>
		/// <param name="sParPath">
		/// Path y nombre del fichero a crear
		/// </param>
		/// <returns>
		/// false = error o no existe
		/// true = abierto con exito
		/// </returns>
		public bool abrirArchivoTxt(string sParPath)
		{
			sPath=sParPath;
			// The file can still vanish or be locked after this check. abrirFichero then shows its
			// own message and returns false.
			if (System.IO.File.Exists(sPath))
			{
				return abrirFichero();
			}
			else
			{
				return false;
			}
		}


		/// <summary>abrirFichero
		/// Se encarga de abrir el fichero de texto.
		/// En cualquier caso devuelve si realmente se ha abierto el fichero.
		/// Uso interno
		/// </summary>
		/// <returns>
		/// false = error 
		/// true = abierto con exito
		/// </returns>
		private bool abrirFichero()
		{
			string sMensaje;
			try
			{
				// This constructor opens the file with read and write access, so a read-only file
				// fails here even though it is only read.
				objFileStream = new System.IO.FileStream(sPath, FileMode.Open );
				return true;
			}
			catch (System.Exception sError)
			{
				sMensaje="";
				sMensaje=sMensaje+"Error al intentar abrir el fichero: "+sPath+", compruebe que tiene permisos de lectura";
				sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
				sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
				MessageBox.Show(sMensaje);
				return false;
			}
		}


		/// <summary>leerLineaArchivoTxt
		/// Se encarga de leer se archivo actual hasta encontrar un salto de línea
		/// o el final del archivo.
		/// </summary>
		/// <returns>
		/// Cadena leida en el archivo y devuelta al ser leida una línea del mismo
		/// </returns>
		public string leerLineaArchivoTxt()
		{
			// Reading past the end returns an empty string on every call instead of failing.
			string sLinea="";
			char objChar;

			do
			{				
				objChar=(char)objFileStream.ReadByte();
				switch(objChar)
				{
					case '\n':
						break;
					case '\r':
						break;
					case '\uFFFF':
						break;
					default:
						sLinea=sLinea+objChar;
						break;
				}
			}while ((objChar!='\n') && (objChar!='\r') && (objChar!='\uFFFF'));
			// The byte after '\r' is consumed without checking, which matches the "\r\n" endings
			// that escribirArchivoTxt writes. At end of file this extra read just returns -1.
			if (objChar=='\r')
			{
				objFileStream.ReadByte();
			}
			return sLinea;
		}




		/// <summary>escribirArchivoTxt
		/// Se encarga de escribir en se archivo texto actual por la línea que
		/// este se leyendo.
		/// </summary>
		public void escribirArchivoTxt(string sLinea)
		{
			try
			{
				sLinea=sLinea+"\r\n" ;
				char[] sCar = sLinea.ToCharArray();
				for (int i=0; i < sCar.Length; i++)
				{
					// The cast keeps only the low 8 bits of each char, which mirrors the
					// one-byte-per-char reading.
					objFileStream.WriteByte((byte)sCar[i]);
				}
			}
			catch (System.Exception sError)
			{
				string sMensaje="";
				sMensaje=sMensaje+"Error al intentar escribir en el fichero: "+sPath+", compruebe que tiene permisos de escritura";
				sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
				sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
				MessageBox.Show(sMensaje);
				throw (sError);
			}
		}


		/// <summary>cerrarArchivoTxt
		/// Se encarga de cerrar el archivo de texto actual y si no esta abierto
		/// actua de acorde.
		/// </summary>
		public void cerrarArchivoTxt()
		{
			try
			{
				// The stream is null until a create or open succeeds, so closing before that does
				// nothing.
				if (objFileStream!=null)
				{
					objFileStream.Close();
				}
			}
			catch (System.Exception sError)
			{
				string sMensaje="";
				sMensaje=sMensaje+"Error al intentar cerrar el fichero: "+sPath;
				sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
				sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
				MessageBox.Show(sMensaje);
				throw (sError);
			}
		}



		/// <summary>borrarArchivoTxt
		/// Se encarga de borrar el archivo de texto actual.
		/// </summary>
		public void borrarArchivoTxt()
		{
			try
			{
				// The stream is closed first because its open handle would otherwise stop the file
				// from being deleted.
				cerrarArchivoTxt();
				System.IO.File.Delete(sPath);
			}
			catch (System.IO.DirectoryNotFoundException sError)
			{
				string sMensaje="";
				sMensaje=sMensaje+"Error al intentar borrar el fichero: "+sPath;
				sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
				sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
				MessageBox.Show(sMensaje);
				throw(sError);
			}
			catch (System.Exception sError)
			{
				string sMensaje="";
				sMensaje=sMensaje+"Error al intentar borrar el fichero: "+sPath;
				sMensaje=sMensaje+"\r\nError técnico: "+sError.Message;
				sMensaje=sMensaje+"\r\nTipo de error: "+ sError.GetType().ToString();
				MessageBox.Show(sMensaje);
				throw (sError);
			}
		}
		#endregion Operaciones
	}
}
