using System.Collections;
using System.IO;

namespace BrariTor
{
	/// <summary>
	/// Buscador de archivos.
	/// </summary>
	public class BuscadorDeArchivos
	{
		/// <summary>
		/// Results accumulate across calls to BuscarArchivo until LimpiarResultados is called. The
		/// recursion relies on this shared list.
		/// </summary>
		private ArrayList objListaUbicacionesArchivosEncontrados;

		/// <summary>
		/// Constructor de la clase.
		/// </summary>
		public BuscadorDeArchivos()
		{
			objListaUbicacionesArchivosEncontrados = null;
		}

		/// <summary>
		/// Origen de las búsquedas.
		/// </summary>
		/// <param name="sNombreArchivo">Nombre del archivo a buscar en el ordenador.</param>
		/// <param name="sCarpetaRaiz">Nombre de la carpeta por la que se inicia la búsqueda.</param>
		/// <returns>ArrayList con las ubicaciones encontradas.</returns>
		public ArrayList BuscarArchivo(string sNombreArchivo, string sCarpetaRaiz)
		{
			// sNombreArchivo is a search pattern, so wildcards such as "*.txt" are accepted. An
			// unreadable folder throws and ends the whole search.
			string[] arrayArchivos = Directory.GetFiles(sCarpetaRaiz, sNombreArchivo);
			string[] arrayDirectorios = Directory.GetDirectories(sCarpetaRaiz);

			if (arrayArchivos.Length > 0)
			{
				// The list is created only on the first match, so the method returns null when
				// nothing was found.
				if (objListaUbicacionesArchivosEncontrados == null)
				{
					objListaUbicacionesArchivosEncontrados = new ArrayList();
				}
				// A folder is added once, however many files in it match.
				objListaUbicacionesArchivosEncontrados.Add(sCarpetaRaiz);
			}

			foreach (string sDirectorio in arrayDirectorios)
			{			
				BuscarArchivo(sNombreArchivo, sDirectorio);
			}

			return objListaUbicacionesArchivosEncontrados;
		}

		/// <summary>
		/// Limpia los datos del contenedor de resultados de las búsquedas.
		/// </summary>
		public void LimpiarResultados()
		{
			objListaUbicacionesArchivosEncontrados = null;
		}
	} // fin class BuscadorDeArchivos
} // fin namespace BrariTor
