using System.Windows.Forms;

namespace GarlaVan {
    /// <summary>
    /// Esta clase será la base para las excepciones de la aplicación
    /// </summary>
    public abstract class ZalvovexDatosExcepcion {
        /// <summary>
        /// El mensaje de la excepción
        /// </summary>
        private string sMensaje;
        /// <summary>
        /// El tipo de la excepción
        /// </summary>
        private MessageBoxIcon objMessageBoxIconTipoExcepcion;
        /// <summary>
        /// El constructor de la excepción. Crea una estructura para la excepción con los datos
        /// pasados por parámetro
        /// </summary>
        /// <param name="sMensajeExcepcion">El primer parámetro será el mensaje de la excepción</param>
        /// <param name="objMessageBoxIconTipoExcepcion">El segundo parámetro será el tipo de la excepción
        /// guardados dentro del enumerado "MessageBoxIcon" del paquete "System.Windows.Forms"</param>
        public ZalvovexDatosExcepcion(string sMensajeExcepcion, MessageBoxIcon objMessageBoxIconTipoExcepcion){
            // Both the message and the icon are stored as given, with no check, so a null message
            // stays null until Mensaje is read.
            sMensaje = sMensajeExcepcion;
            this.objMessageBoxIconTipoExcepcion = objMessageBoxIconTipoExcepcion;
        }
        /// <summary>
        /// Devuelve o cambia el mensaje asignado a la excepción
        /// </summary>
        public string Mensaje {
            get {
                return sMensaje;
            }
            // The message can be replaced after construction, while the icon has no setter and
            // stays fixed for the life of the object.
            set {
                sMensaje = value;
            }
        }
        /// <summary>
        /// Devuelve el tipo de la excepción. Estos tipos están recogidos en el enumerado
        /// "MessageBoxIcon" del paquete "System.Windows.Forms"
        /// </summary>
        public MessageBoxIcon Tipo {
            // Tipo returns whatever icon the constructor received; this class never picks or
            // changes it.
            get {
                return objMessageBoxIconTipoExcepcion;
            }
        }
    }
}
