// The strongly typed accessor of the RecursosImagenes resources, as the resource designer writes it;
// Imagenes reads the properties below.
using System.Globalization;
using System.Resources;

namespace IxraRex
{
	internal class RecursosImagenes
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("IxraRex.RecursosImagenes", typeof(RecursosImagenes).Assembly);
				}
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static System.Drawing.Bitmap Anterior
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Anterior", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Calculadora2
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Calculadora2", resourceCulture); }
		}

		internal static System.Drawing.Bitmap ClipBoard
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ClipBoard", resourceCulture); }
		}

		internal static System.Drawing.Bitmap DownArrow
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DownArrow", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Ejecutar
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ejecutar", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Exportar
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Exportar", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Folder
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Folder", resourceCulture); }
		}

		internal static System.Drawing.Bitmap FolderClosed
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FolderClosed", resourceCulture); }
		}

		internal static System.Drawing.Bitmap FolderClosedDisabled
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FolderClosedDisabled", resourceCulture); }
		}

		internal static System.Drawing.Bitmap FolderOpen
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FolderOpen", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Importar
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Importar", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Impresora2
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Impresora2", resourceCulture); }
		}

		internal static System.Drawing.Icon MenuLeft
		{
			get { return (System.Drawing.Icon)ResourceManager.GetObject("MenuLeft", resourceCulture); }
		}

		internal static System.Drawing.Icon MenuUp
		{
			get { return (System.Drawing.Icon)ResourceManager.GetObject("MenuUp", resourceCulture); }
		}

		internal static System.Drawing.Bitmap NuevoArchivo
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("NuevoArchivo", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Papel
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Papel", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Paste
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Paste", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Printer1
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Printer1", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Search
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Search", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Siguiente
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Siguiente", resourceCulture); }
		}

		internal static System.Drawing.Bitmap SplashScreen
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SplashScreen", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Sumatoria
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Sumatoria", resourceCulture); }
		}

		internal static System.Drawing.Bitmap UpArrow
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UpArrow", resourceCulture); }
		}

		internal static System.Drawing.Bitmap calculadora
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("calculadora", resourceCulture); }
		}

		internal static System.Drawing.Bitmap comentario
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("comentario", resourceCulture); }
		}

		internal static System.Drawing.Bitmap copyImage
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("copyImage", resourceCulture); }
		}

		internal static System.Drawing.Bitmap defaultFormIcon
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("defaultFormIcon", resourceCulture); }
		}

		internal static System.Drawing.Icon modernSearch
		{
			get { return (System.Drawing.Icon)ResourceManager.GetObject("modernSearch", resourceCulture); }
		}

		internal static System.Drawing.Bitmap page_edit
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("page_edit", resourceCulture); }
		}

		internal static System.Drawing.Icon searchIcon
		{
			get { return (System.Drawing.Icon)ResourceManager.GetObject("searchIcon", resourceCulture); }
		}
	}
}
