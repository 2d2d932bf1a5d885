/*
 * Result states of an Excel import, exposed as a data contract; the FINALIZADO_ names are aliases
 * holding the same numbers as OK, ErrorDeLectura and NoEncuentraArchivo.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    [DataContractAttribute]
    public enum EstadoImportarExcel
    {
        [EnumMemberAttribute]
        OK = 0,
        [EnumMemberAttribute]
        ErrorDeLectura,
        [EnumMemberAttribute]
        RegistroDuplicado,
        [EnumMemberAttribute]
        RaizDuplicada,
        [EnumMemberAttribute]
        DemasiadosNiveles,
        [EnumMemberAttribute]
        NoEncuentraArchivo,

        // Other names the callers give the same states.
        FINALIZADO_OK = OK,
        /// <summary>
        /// Once stored, an incomplete finish cannot be told apart from a read error.
        /// </summary>
        FINALIZADO_INCOMPLETO = ErrorDeLectura,
        FINALIZADO_SIN_ARCHIVO = NoEncuentraArchivo
    }
}
