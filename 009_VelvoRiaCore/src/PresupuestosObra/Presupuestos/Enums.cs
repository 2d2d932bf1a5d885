using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Serialized as "StatusImportBC3". Members travel by name, so renaming one breaks the contract
    /// on both sides.
    /// </summary>
    [DataContract(Name = "StatusImportBC3", Namespace = "Core")]
    public enum EstadoImportarBC3
    {
        /// <summary>
        /// OK is the default value (0), so an unset status reads as success.
        /// </summary>
        [EnumMember]
        OK,
        [EnumMember]
        HayCapitulosVacios,
        [EnumMember]
        HayCapitulosNoVacios_CantCero,
        [EnumMember]
        HayCapitulosNoVacios_CantMayorUno,
        [EnumMember]
        HayUnitarioPorcentual_SinPrecedentes,
        [EnumMember]
        HayUnidadesConFormula,
        [EnumMember]
        ErrorDeLectura,
        [EnumMember]
        RegistroDuplicado,
        [EnumMember]
        RaizDuplicada,
        [EnumMember]
        DemasiadosNiveles,
        [EnumMember]
        NoEncuentraArchivo,
    }

    /// <summary>
    /// Ninguno is the last member, not zero, so an unset origin is Maestro.
    /// </summary>
    [DataContract(Name = "Origin", Namespace = "Core")]
    public enum Origen
    {
        [EnumMember]
        Maestro,
        [EnumMember]
        Particular,
        [EnumMember]
        Manual,
        [EnumMember]
        Ninguno
    }

    /// <summary>
    /// NoAsignado stays first so that an unset node kind defaults to it.
    /// </summary>
    [DataContract(Name = "TypeNode", Namespace = "Core")]
    public enum TipoNodoPres
    {
        [EnumMember]
        NoAsignado,

        [EnumMember]
        Capitulo,
        [EnumMember]
        Descompuesto,
        [EnumMember]
        Auxiliar,
        [EnumMember]
        Unitario,


        [EnumMember]
        NivelPrecios,
        [EnumMember]
        DescompuestoPrecios,
        [EnumMember]
        UnitarioPrecios,
    }
}
