/*
 * Adds a private static integer field, set to 1, to the partial CreateTables class.
 */
using System.Windows.Forms;





namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
	public partial class CreateTables
	{
		/// <summary>
		/// Static, so one value is shared across the class, not per instance.
		/// </summary>
		private static int iVersionActual = 1;
	}
}
