using System.Windows.Forms;

namespace GarlaVan {
	/// <summary>
	/// Esta clase guardará la estructura de una excepción con una cadena de caracteres con el mensaje
	/// de la excepción y un objeto tipo MessageBoxIcon que nos indicará el tipo de la excepción,
	/// hereda de la clase "ZalvovexDatosExcepcion"
	/// </summary>
	public class BrariTorDatosExcepcion : ZalvovexDatosExcepcion{
		/// <summary>
		/// El constructor de la excepción. Construye la excepción a partir del mensaje y del tipo de la excepción
		/// </summary>
		/// <param name="sMensajeExcepcion">El mensaje de la excepción</param>
		/// <param name="objMessageBoxIconTipoExcepcion">El tipo de la excepción</param>
		public BrariTorDatosExcepcion(string sMensajeExcepcion, MessageBoxIcon objMessageBoxIconTipoExcepcion):base(sMensajeExcepcion, objMessageBoxIconTipoExcepcion){}
	}
}
