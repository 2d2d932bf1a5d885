/*
 * Declares an empty class whose only constructor does nothing.
 */
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;
using System.Data.Odbc;


namespace VelvoRia.SQLOrathor.Vistas
{
	public class Partra
	{
		public Partra()
		{
		}
	}
}
