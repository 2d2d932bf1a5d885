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
        Ninguno,
        // The budget screens' names: read from the work's own budget, taken from the price
        // database, typed in new (or by the intelligent code entry), and reached by navigation.
        DataBase = Particular, GestorDatabase = Maestro, New = Manual, Inteligente = Manual, NoTabla = Ninguno, NAVEGACION = Ninguno, CopiarDe = Ninguno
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
        // The budget screen's tree also holds the roots of the chapters and of the decomposed
        // items and a node waiting to be filled (FormPresupuesto).
        [EnumMember]
        RaizCapitulos = 8,
        [EnumMember]
        RaizDescompuestos = 9,
        [EnumMember]
        Espera = 10,
        // The budget and certification screens' names for the same node types.
        CAPITULO = Capitulo, TipoNodoPresRaiz = Capitulo,
        DESCOMPUESTO = Descompuesto, UNIDAD_OBRA = Descompuesto, TipoNodoPresDesc = Descompuesto,
        UNITARIO = Unitario, TipoNodoPresUnit = Unitario,
        TARIFA = NivelPrecios, Nivel = NivelPrecios, TipoNodoPresNivel = NivelPrecios,
        TARIFA_DESCOMPUESTO = DescompuestoPrecios, DescompuestoPrecio = DescompuestoPrecios, PartidaPrecio = DescompuestoPrecios, TipoNodoPresDescPrecios = DescompuestoPrecios,
        UnitarioPrecio = UnitarioPrecios, Precio = UnitarioPrecios, TipoNodoPresUnitPrecios = UnitarioPrecios,
    }
}
