namespace GarlaVan
{
	/// <summary>
	/// Códigos de BrariTorException que lanzan los adaptadores de Zalvovex.BasesDatos.
	/// Each value indexes the message list of BrariTorException.
	/// </summary>
	public static class EnumGarlaVan
	{
		/// <summary>El proveedor no es de ningún tipo válido, así que no hay adaptador ("la base de datos no es de ningún tipo válido").</summary>
		public const int NoSeHaCreadoAdaptador = 5;

		/// <summary>Fallo al guardar los cambios ("error al ejecutar una sentencia SQL" seguido del mensaje del proveedor).</summary>
		public const int ErrorUpdate = 10;
	}
}
