using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Interface helpers (written from the caller, ZalvovexGridBaseClass's context menu).
	/// </summary>
	public static class Interfaz
	{
		private static readonly ConditionalWeakTable<MenuItem, string> objTablaClaves = new ConditionalWeakTable<MenuItem, string>();
		private static int iUltimaClave;

		/// <summary>
		/// A key of its own for each menu item: the same item always gives the same key, and a new
		/// item a new one.
		/// </summary>
		public static string GetKeyMenuItem(MenuItem objMenuItem)
		{
			lock (objTablaClaves)
			{
				return objTablaClaves.GetValue(objMenuItem, delegate { return (++iUltimaClave).ToString(); });
			}
		}
	}
}
