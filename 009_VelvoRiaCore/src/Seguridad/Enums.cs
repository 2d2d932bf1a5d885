/*
 * Defines the orders a date's fields can take and the kinds of link a user can have; the
 * upper-case names share the same values.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Core.Seguridad
{
    public enum DateFormats
    {
        DDMMYYYY,MMDDYYYY,YYYYMMDD
    }

    [DataContract]
    public enum TipoAsociacionUser
    {
        [EnumMember]
        Empresa,
        [EnumMember]
        Rol,
        [EnumMember]
        Obra,
        [EnumMember]
        NoAsignado,

        // Other spellings the callers use.
        EMPRESA = Empresa,
        ROL = Rol,
        OBRA = Obra
    }
}
