using System;
using System.Windows.Forms;

namespace GarlaVan {
	/// <summary>
	/// Esta clase será la excepción base de la que extenderán todas las excepciones de la 
	/// aplicación. Esta clase extenderá de la clase "Exception", perteneciente
	/// al paquete "System"
	/// </summary>
	public abstract class ZalvovexException : Exception{
		/// <summary>
		/// Este entero será el identificador de la excepción en el programa
		/// </summary>
		protected int iCodigoExcepcion;
		/// <summary>
		/// En este String se guardará un mensaje personalizado para la excepción
		/// </summary>
		protected string sMensajePersonalizado;
		/// <summary>
		/// Esta función debe ser reimplementada en los descendientes de esta clase y devolverá
		/// el tipo correcto del mensaje. Estos tipos están en el enumerado "MessageBoxIcon" del paquete
		/// "System.Windows.Forms"
		/// </summary>
		/// <returns>Devuelve el tipo de anuncio que se mostrará, del enumerado "MessageBoxIcon"</returns>
		public abstract MessageBoxIcon GetTipo();
		/// <summary>
		/// El primer constructor recibe el código identificador de la excepción
		/// </summary>
		/// <param name="iCodigo">En el primer parámetro pasaremos el código identificador del tipo
		/// de excepción</param>
		/// <remarks>
		/// Este constructor es NECESARIo
		/// </remarks>
		public ZalvovexException(int iCodigo):base(){}
		/// <summary>
		/// El segundo constructor pasa el mensaje personalizado
		/// </summary>
		/// <param name="iCodigo">En el primer parámetro pasaremos el código identificador del tipo
		/// de excepción</param>
		/// <param name="sMensaje">En el segundo parámetro se pasará el mensaje personalizado</param>
		/// <remarks>
		/// Este constructor es NECESARIo
		/// </remarks>
		public ZalvovexException(int iCodigo, string sMensaje):base(){}
		/// <summary>
		/// Este método devuelve el entero correspondiente al código que identifica esta excepción
		/// </summary>
		/// <returns>Devuelve el código de la excepción</returns>
		public int GetCodigo(){
			// Stays zero unless a subclass sets iCodigoExcepcion, because neither base constructor
			// stores the code it is given.
			return iCodigoExcepcion;
		}
		/// <summary>
		/// Este método devuelve el mensaje personalizado de la excepción
		/// </summary>
		/// <returns>Devuelve el mensaje personalizado de la excepción</returns>
		public string GetMensaje(){
			// Null unless a subclass assigns sMensajePersonalizado, since the message passed to
			// the base constructor is not kept here.
			return sMensajePersonalizado;
		}
	}
}
