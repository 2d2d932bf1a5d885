using System;
using System.Windows.Forms;

namespace GarlaVan {
    /// <summary>
    /// Esta Clase será el tipo genérico de Excepción para la aplicación.
    /// Extenderá de la clase "ApplicationException" perteneciente al paquete "System"
    /// Esta clase tiene dos constructores para mandarle informaciones de texto sobre el error
    /// y opcionalmente el tipo de la Excepción
    /// </summary>
    public class ZalvovexExceptionOld : ApplicationException {
        /// <summary>
        /// El enumerado tipo de excepción nos servirá para decir qué tipo de excepción es la que se ha producido
        /// </summary>
        public enum TypeException { ExclamationException = 0, InformationException = 1,
            // The other names that callers give the two types.
            Aviso = ExclamationException, Error = ExclamationException, Warning = ExclamationException,
            Exception = ExclamationException, ExceptionControlled = ExclamationException, GENERAL = ExclamationException,
            Internal = ExclamationException, Manual = ExclamationException, SIMPLE = ExclamationException,
            ZalvovexException = ExclamationException, mensajeAdministrador = ExclamationException,
            ValidationException = ExclamationException,
            Normal = InformationException }
        /// <summary>
        /// Esta variable contendrá el tipo de excepción
        /// </summary>
        private TypeException eTypeException;
        /// <summary>
        /// Esta variable tendrá el tipo de mensaje 
        /// </summary>
        private MessageBoxIcon objMessageBoxIcon;
        /// <summary>
        /// El título de la ventana
        /// </summary>
        private string sTituloVentana;
        /// <summary>
        /// El primer constructor de la clase recibe por parámetro un mensaje que se mostrará
        /// en el cuadro de dialogo. Establece el tipo de la Excepción en "TypeException.InformationException"
        /// y el tipo de mensaje en "MessageBoxIcon.Asterisk"
        /// </summary>
        /// <param name="sMensajeExcepcion">Este parámetro es el mensaje de la excepción</param>
        public ZalvovexExceptionOld(string sMensajeExcepcion):base(sMensajeExcepcion){
            // With only a message, the exception is always informational, with the Asterisk icon
            // and the "Información:" title.
            eTypeException = ZalvovexExceptionOld.TypeException.InformationException;
            objMessageBoxIcon = MessageBoxIcon.Asterisk;
            sTituloVentana = "Información:";
        }
        /// <summary>
        /// El segundo constructor recibe por parámetro un mensaje que se mostrará en el cuadro
        /// de diálogo y el tipo de excepción: una excepción de tipo "Aviso" o una de "Información"
        /// En el caso de recibir "ExclamationException", el mensaje será "MessageBoxIcon.Exclamation"
        /// o en el caso de ser una excepción del tipo "InformationException" será "MessageBoxIcon.Asterisk"
        /// </summary>
        /// <param name="sMensajeExcepcion">El mensaje de la excepción</param>
        /// <param name="eParTypeException">El tipo de la excepción, por ahora sólo dos tipos, "ExclamationException"
        /// y "InformationException"
        /// </param>
        public ZalvovexExceptionOld(string sMensajeExcepcion, TypeException eParTypeException):base(sMensajeExcepcion){
            // Only the two named values are mapped. Any other value cast to TypeException leaves
            // the icon at its default of None and the title null.
            eTypeException = eParTypeException;
            if (eParTypeException==ZalvovexExceptionOld.TypeException.ExclamationException){
                objMessageBoxIcon = MessageBoxIcon.Exclamation;
                sTituloVentana = "Atención:";
            } else if (eParTypeException==ZalvovexExceptionOld.TypeException.InformationException){
                objMessageBoxIcon = MessageBoxIcon.Asterisk;
                sTituloVentana = "Información:" ;
            }
        }
        /// <summary>
        /// Esta función devolverá el tipo de excepción que se ha producido (de tipo aviso o de tipo información)
        /// </summary>
        public TypeException GetTypeException(){
            // Returns the value given to the constructor, even when it matched neither branch.
            return eTypeException;
        }
        /// <summary>
        /// Esta función te devuelve el tipo de mensaje
        /// </summary>
        public MessageBoxIcon GetIconException(){
            // Exclamation for ExclamationException, Asterisk for InformationException, and None
            // for any other value.
            return objMessageBoxIcon;
        }
        /// <summary>
        /// Esta función te devuelve el título de la ventana
        /// </summary>
        public string GetTitleException() {
            // Can be null when the second constructor got a value outside the enum.
            return sTituloVentana;
        }
    }
}
