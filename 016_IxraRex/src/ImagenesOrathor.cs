using System.Drawing;

namespace IxraRex
{
	/// <summary>
	/// Images and colours of ORATHOR's own screens and reports, taken from the shared resources.
	/// </summary>
	public class ImagenesOrathor
	{
		/// <summary>La marca de agua de los albaranes de salida de almacén.</summary>
		public Image getImagenSalidaDeAlmacen()
		{
			return (Image)RecursosImagenes.ResourceManager.GetObject("SalidaDeAlmacen");
		}

		/// <summary>El color de fondo de las pantallas.</summary>
		public Color getColorFondoPantalla()
		{
			return SystemColors.Control;
		}
	}
}
