using System;

namespace VelvoRia.Persistence
{
    /// <summary>
    /// Clase PersistenceException
    /// Sirve para lanzar excepciones en las que se muestra únicamente
    /// el mensaje de la excepción recibida. Para ello en el constructor
    /// se obliga a pasar un mensaje a la clase directamente. En otro 
    /// caso se daría un error con el LINQ
    /// </summary>
    public class PersistenceException : ApplicationException
    {
        // Variables
        /// <summary> Mensaje a mostrar</summary>
        private string sMessage;

        /// <summary> Flag for "Catch and rethrow exception to the UI layer"</summary>
        private bool bPropagateToUI;

        /// <summary>
        /// parseMessage runs after base(message), so Message returns the translated text while the
        /// base class still holds the raw text.
        /// </summary>
        public PersistenceException(string message) : base(message) 
        {
            // Parseamos el mensaje y lo sustituimos por uno más compresible
            // si la excepción se puede compactar, sino usamos el mismo y rethrow exception
            parseMessage(message);
        }

        public PersistenceException(string message, Exception innerException)
            : base(message, innerException)
        {
            // Parseamos el mensaje y lo sustituimos por uno más compresible
            // si la excepción se puede compactar, sino usamos el mismo y rethrow exception
            parseMessage(message);
        }

        /// <summary>
        /// Recupera el mensaje pasado como parámetro en el constructor
        /// </summary>
        public override string Message
        {
            // Returns the text chosen by parseMessage, not the text given to the base class.
            get { return sMessage; }
        }

        /// <summary> Flag for "Catch and rethrow exception to the UI layer"</summary>
        internal bool PropagateToUI
        {
            get { return bPropagateToUI; }
            private set { bPropagateToUI = value; }
        }

        /// <summary>
        /// Parsea el mensaje, para ello comprueba si se da una serie de 
        /// excepciones y dependiendo de cuales se den se muestra un mensaje u otro
        /// </summary>
        /// <param name="sExMessage">Mensaje recibido</param>
        private void parseMessage(string sExMessage)
        {
            // Clave duplicada
            if (sExMessage.Contains("ORA-00001"))
            {
                // ORA-00001 is Oracle's unique-constraint violation code.
                sMessage = "Clave duplicada, se ha intentado insertar un registro ya existente";
                PropagateToUI = true;
            }
            // Datos relacionados, no se puede borra
            else if (sExMessage.Contains("ORA-02292"))
            {
                // ORA-02292 is Oracle's child-record-found error, raised when deleting a parent
                // row that still has dependants.
                sMessage = "El dato que intenta eliminar tiene otros registros asociados.";
                PropagateToUI = true;
            }
            // Sin mensaje de excepción no manejada, envía el mensaje de error exacto
            else
            {
                // Every branch sets PropagateToUI to true, so the flag never varies with the shown
                // code. A null message makes the Contains call above throw.
                sMessage = sExMessage;
                PropagateToUI = true;
            }            
        }
    }
}
