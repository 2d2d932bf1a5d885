/*
 * Defines the application's exceptions as fixed codes. Each code refers to one entry in a static
 * list of message and icon pairs. The static constructor fills the list once, with six entries for
 * codes 0 to 5. A constructor checks that the code exists, then stores the code and its message.
 * GetTipo returns the icon from the same entry.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using GarlaVan;

namespace VelvoRia.LogicaNegocio
{
    /// <summary>
    /// clase que corresponde ZalvovexDatosExcepcion para la aplicación Orathor
    /// </summary>
    public class VelvoRiaDatosExcepcion : ZalvovexDatosExcepcion
    {
        /// <summary>
        /// Only passes the message and the message-box icon to ZalvovexDatosExcepcion.
        /// </summary>
        public VelvoRiaDatosExcepcion(string sMensajeExcepcion, MessageBoxIcon objMessageBoxIconTipoExcepcion)
            : base(sMensajeExcepcion, objMessageBoxIconTipoExcepcion)
        { }
    }

    /// <summary>
    /// clase que hereda de ZalvovexException para la aplicación Orathor 
    /// </summary>
    public class VelvoRiaException : ZalvovexException
    {
        /// <summary>
        /// Shared by every instance. A code is the position of its entry in this list.
        /// </summary>
        private static ArrayList objArrayListExcepciones;
        /// <summary>
        /// Names that the callers give to some codes of the list below.
        /// </summary>
        public enum eExceptionsTYPE { ExcessiveValues = 2, NotBuilt = 3, FunctionCallError = 4, PLANTILLAS = 5 }

        /// <summary>
        /// Runs once, before the type is first used. The order of the Add calls sets each code, so
        /// inserting an entry would renumber every code after it.
        /// </summary>
        static VelvoRiaException()
        {
            objArrayListExcepciones = new ArrayList(6);
            objArrayListExcepciones.Add(new VelvoRiaDatosExcepcion("se ha producido un error inesperado en la aplicación", MessageBoxIcon.Hand));
            objArrayListExcepciones.Add(new VelvoRiaDatosExcepcion("error al leer los ficheros de conexión", MessageBoxIcon.Exclamation));
            objArrayListExcepciones.Add(new VelvoRiaDatosExcepcion("se intentaron introducir más campos de los permitidos en la tabla NetLog", MessageBoxIcon.Exclamation));
            objArrayListExcepciones.Add(new VelvoRiaDatosExcepcion("error al escribir el log interno de la base de datos del programa", MessageBoxIcon.Exclamation));
            objArrayListExcepciones.Add(new VelvoRiaDatosExcepcion("el artículo no tiene estado asignado para la obra seleccionada", MessageBoxIcon.Exclamation));
            objArrayListExcepciones.Add(new VelvoRiaDatosExcepcion("no se pudo crear un fichero de plantilla", MessageBoxIcon.Exclamation));
        }

        public VelvoRiaException(int iCodigo)
            : base(iCodigo)
        {
            // The base constructor has already run when this check happens. A code of 6 or more is
            // rejected with a plain Exception.
            if (iCodigo >= objArrayListExcepciones.Count)
                throw new Exception("No existe ninguna excepción con el código " + iCodigo);

            iCodigoExcepcion = iCodigo;
            sMensajePersonalizado = ((VelvoRiaDatosExcepcion)objArrayListExcepciones[iCodigoExcepcion]).Mensaje;
        }

        public VelvoRiaException(int iCodigo, string sMensaje)
            : base(iCodigo, sMensaje)
        {
            if (iCodigo >= objArrayListExcepciones.Count)
                throw new Exception("No existe ninguna excepción con el código " + iCodigo);

            iCodigoExcepcion = iCodigo;
            // The caller's text is appended directly, with no separator. For example, code 5 with
            // " x.rtf" gives "no se pudo crear un fichero de plantilla x.rtf".
            sMensajePersonalizado = ((VelvoRiaDatosExcepcion)objArrayListExcepciones[iCodigoExcepcion]).Mensaje + sMensaje;
        }

        /// <summary>
        /// Looks up the icon again in the list, using the code stored by the constructor.
        /// </summary>
        public override MessageBoxIcon GetTipo()
        {
            return ((VelvoRiaDatosExcepcion)objArrayListExcepciones[iCodigoExcepcion]).Tipo;
        }
    }
}
