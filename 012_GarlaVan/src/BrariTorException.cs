using System;
using System.Windows.Forms;
using System.Collections;

namespace GarlaVan {
	/// <summary>
	/// Esta clase será la excepción genérica de la que se derivarán las excepciones específicas
	/// para cada clase de la aplicación
	/// </summary>
	public class BrariTorException : ZalvovexException{
		/// <summary>
		/// El array contendrá las excepciones que se pueden producir en la aplicación
		/// </summary>
		private static ArrayList objArrayListExcepciones;
		/// <summary>
		/// Names that BrariTor's classes give to some codes of the list below.
		/// </summary>
		public enum ERROR { IMA01 = 6, IMA02 = 18, WORD01 = 19, WORD02 = 20, WORD03 = 22, WORD04 = 21 }
		/// <summary>
		/// The position of each entry in this list is its error code, so entries must only ever be
		/// appended at the end. Inserting or removing one would shift every later code and give
		/// callers the wrong message.
		/// </summary>
		static BrariTorException(){
			// The capacity of 29 matches the entries added below, so valid codes run from 0 to 28.
			objArrayListExcepciones = new ArrayList(29);
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("Se ha producido un error inesperado en la aplicación.", MessageBoxIcon.Error));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("la conexión con base de datos no se ha realizado correctamente", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("existe algún parámetro incorrecto", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("error de conversión de tipos", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("Error en la traducción de idioma de algún texto", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("la base de datos no es de ningún tipo válido", MessageBoxIcon.Warning)); // No tiene que traducirse
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("no existe el fichero", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("no existen datos en el fichero", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("la base de datos a la que intenta acceder no ha sido inicializada", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("se ha intentado crear una transacción con una conexión cerrada", MessageBoxIcon.Error));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("error al ejecutar una sentencia SQL", MessageBoxIcon.Warning));
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("error en la inicialización del formulario", MessageBoxIcon.Error));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("ha fallado la ejecución del fichero", MessageBoxIcon.Error));
			// Code 13 has an empty text, so its final message is only the detail text from the
			// second constructor, or empty with the first one.
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("", MessageBoxIcon.Information));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("se intentó rellenar un objeto UltraTree nulo", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("el fichero que contiene la información del árbol no está ordenado correctamente", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("error al cargar un árbol desde un fichero xml", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("no se pudo convertir una Font de Infragistics en una Font de Windows", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("error al construir un objeto imagen", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("no se pudo añadir la tabla al DataSet", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("la tabla no ha sido inicializada. Debe llamar al método InicializarTabla", MessageBoxIcon.Warning));
			objArrayListExcepciones.Add(new BrariTorDatosExcepcion("no se pudo guardar el DataSet", MessageBoxIcon.Warning));
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("no existe el directorio", MessageBoxIcon.Warning));
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("no se pudo crear el fichero", MessageBoxIcon.Warning));
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("error al enviar el correo electrónico", MessageBoxIcon.Warning));
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("El dato que intenta eliminar tiene otros registros asociados.", MessageBoxIcon.Warning));
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("El documento especificado no es imprimible", MessageBoxIcon.Warning));
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("Debe cerrar el documento para poder introducirlo en la base de datos.", MessageBoxIcon.Warning)); // No tiene que traducirse
            // The text ends in ": " so that detail passed to the second constructor, such as a
            // file name, follows straight after it.
            objArrayListExcepciones.Add(new BrariTorDatosExcepcion("El sistema no puede hallar el archivo especificado: ", MessageBoxIcon.Warning));
		}
		/// <summary>
		/// El primer constructor de la clase recibe como parámetro el identificador de la excepción y toma
		/// su mensaje del array de excepciones
		/// </summary>
		/// <param name="iCodigo">El código o identificador del objeto</param>
		public BrariTorException(int iCodigo):base(iCodigo){
			// An out-of-range code throws a plain Exception instead of building this one, so
			// GetTipo can never index outside the list.
			if (iCodigo<0 || iCodigo>=objArrayListExcepciones.Count){
                throw new Exception("No existe ninguna excepción con el código " + iCodigo);
			}
			iCodigoExcepcion = iCodigo;
			// The shared entry is only read here, so editing it through Mensaje would change the
			// text for every later exception with this code.
			sMensajePersonalizado = ((BrariTorDatosExcepcion)objArrayListExcepciones[iCodigoExcepcion]).Mensaje;
		}
		/// <summary>
		/// El segundo constructor recibe como parámetro un código identificador de la excepción y un mensaje
		/// personalizado
		/// </summary>
		/// <param name="iCodigo">El código que identifica a la excepción</param>
		/// <param name="sMensaje">El mensaje personalizado de la excepción</param>
		public BrariTorException(int iCodigo, string sMensaje):base(iCodigo, sMensaje){
			if (iCodigo<0 || iCodigo>=objArrayListExcepciones.Count){
                // The same range check as the one-argument constructor, which keeps both paths to
                // the list inside its bounds.
                throw new Exception("No existe ninguna excepción con el código " + iCodigo);
			}
			iCodigoExcepcion = iCodigo;
			// The detail is appended without a separator. For example, code 6 with "datos.txt"
			// gives "no existe el ficherodatos.txt". A null detail leaves just the base text.
			sMensajePersonalizado = ((BrariTorDatosExcepcion)objArrayListExcepciones[iCodigoExcepcion]).Mensaje + sMensaje;
		}
		/// <summary>
		/// Este método devuelve el tipo del mensaje: si es un mensaje de stop, de información, de atención
		/// </summary>
		/// <returns>El tipo de mensaje, estos tipos de mensajes están recogidos
		/// en el enumerado "MessageBoxIcon" del paquete "System.Windows.Forms"</returns>
		public override MessageBoxIcon GetTipo (){
			// The icon is looked up again on each call instead of being stored, so it always comes
			// from the list entry for the validated code.
			return ((BrariTorDatosExcepcion)objArrayListExcepciones[iCodigoExcepcion]).Tipo;
		}
	}
}
