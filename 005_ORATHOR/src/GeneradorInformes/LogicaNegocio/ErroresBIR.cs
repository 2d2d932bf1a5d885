namespace GeneradorInformes.LogicaNegocio
{
	/// <summary>
	/// Codes of ZalvovexBIRException (PropiedadesInforme.cs): each value is the position of its message
	/// in that exception's list.
	/// </summary>
	public enum ErroresBIR
	{
		Net13IGuardarConexion = 2,					// no se pudo crear la conexión
		Net13IConexionNombreRepetido = 3,			// ya existe una conexión con ese nombre
		Net13INoSeEncuentraConexion = 4,			// se intentó acceder a una conexión que no existe
		Net13IPlantillaNoEncontrada = 8,			// no se ha encontrado información de la plantilla
		Net13IPlantillaPredeterminadaModificada = 11,	// se ha restaurado la plantilla predeterminada
		Net13INoExisteInforme = 23,					// no existe ningún registro informe con estos identificadores
		Net13ICapturarFechaInforme = 23,
		Net13IGuardarInforme = 24,					// error inesperado al guardar el informe
		Net13INodoRaizInexistenteOrathor = 33,		// no se encuentra el nodo raíz de los informes provenientes de Orathor
		Net13ICreacionNodoRaizOtros = 36,			// no se encuentra el nodo raíz de los informes personales
		Net13IGuardarLayout = 39,					// error al guardar los layouts de un informe
		Net13ICapturarCodPlantilla = 41,			// no existe ninguna plantilla con los datos pasados
		Net13ICapturarCodInformeDesdeNodoArbol = 47	// no se encontró ningún informe asociado a este nodo
	}

	/// <summary>
	/// Codes of BrariTorException (GarlaVan) the report generator raises for its database.
	/// </summary>
	public enum ErroresGenerador
	{
		IDNet13BasesDatos = 10						// error al ejecutar una sentencia SQL
	}

	/// <summary>
	/// Codes of BrariTorException (GarlaVan) the report generator's converters raise.
	/// </summary>
	public static class Errores
	{
		public const int ESTADO_ERRONEO = 3;		// error de conversión de tipos
	}
}
