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

        // Other names the callers give the same states.
        Ok = OK,
        Correcto = OK,
        UnidadesConFormulas = HayUnidadesConFormula,
        CantidadCeroCapitulos = HayCapitulosNoVacios_CantCero,
        CantidadMayorUnoCapitulos = HayCapitulosNoVacios_CantMayorUno,
        SoloExisteUnPorcentaje = HayUnitarioPorcentual_SinPrecedentes,
        ErrorLectura = ErrorDeLectura,
        RegistroNoUnico = RegistroDuplicado,
        RaizNoUnica = RaizDuplicada,
        NoSeEncontroNingunFichero = NoEncuentraArchivo,
        SinDirectorioAImportar = NoEncuentraArchivo,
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

        // Other names the callers give the same node types.
        Desconocido = NoAsignado,
        capitulo = Capitulo,
        UNIDADOBRA = Descompuesto,
        UnidadObra = Descompuesto,
        Unidad_de_Obra = Descompuesto,
        UnidadObraText = Descompuesto,
        Unidad = Descompuesto,
        Unidad_de_obra_de_medicion = Descompuesto,
        Unidad_de_obra_de_medicion_fija = Descompuesto,
        Partida = Descompuesto,
        elementopres = Descompuesto,
        DescomposicionContratada = Descompuesto,
        Mano = Unitario,
        UnitarioDescompuestoPrecios = UnitarioPrecios,
    }
}
