namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
	/// <summary>
	/// Modo de la pantalla de presupuestos
	/// </summary>
	public enum ModoPantalla : int
	{
		/// <summary>
		/// The int values are explicit, so numeric casts rely on them staying fixed.
		/// </summary>
		Presupuestos = 0, 

		MaestroPrecios = 1,

		// The measurements mode the budget screen's context menu checks (FormPresupuesto.4).
		Mediciones = 2
	}
}
