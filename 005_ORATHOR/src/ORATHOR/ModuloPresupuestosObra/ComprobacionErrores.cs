/*
 * Declares a class with no members besides an empty parameterless constructor.
 */
namespace ORATHOR.ModuloPresupuestosObra
{
	public class ComprobacionErrores
	{
		public ComprobacionErrores()
		{
		}
	}
}
