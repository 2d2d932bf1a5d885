/*
 * Drives the search window as a user would, over a MariaDB table T017OBRAS that each test
 * recreates. The form gets a key column, a result column and header filter fields. It is then
 * shown modally through ZalvovexTests.AlAbrir, whose callback fills fields, clicks, and raises the
 * grid's protected mouse handlers by reflection. The first test checks that the filters narrow the
 * rows and that a double click copies the chosen row into the caller's table and hides the window.
 * The second checks that a double click before any search leaves the window open.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelriTor;
using Xunit;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;

namespace Zalvovex.Tests
{
	public class FormBusquedaTests
	{
		static void Evento(Control objControl, string sMetodo, object objArgumentos)
		{
			// Looks up a non-public instance method whose single parameter is exactly the
			// argument's runtime type, and invokes it. GetMethod gives null when no such overload
			// exists, so Invoke then throws.
			objControl.GetType().GetMethod(sMetodo, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { objArgumentos.GetType() }, null)
				.Invoke(objControl, new[] { objArgumentos });
		}

		// The user types part of a name and of a city in the header fields, presses Buscar and
		// double-clicks the row found: the caller's table receives that row.
		[Fact]
		public void BuscaPorLosCamposDeCabeceraYDevuelveLaFilaElegida()
		{
			BBDD objBBDD = ZalvovexTests.Abrir();
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS T017OBRAS");
			objBBDD.ExecuteNonQuery("CREATE TABLE T017OBRAS (CODIGO NUMBER(5), NOMBRE VARCHAR2(30), CIUDAD VARCHAR2(30))");
			objBBDD.ExecuteNonQuery("INSERT INTO T017OBRAS VALUES (1, 'Nave industrial', 'Sevilla')");
			objBBDD.ExecuteNonQuery("INSERT INTO T017OBRAS VALUES (2, 'Puente Norte', 'Bilbao')");
			objBBDD.ExecuteNonQuery("INSERT INTO T017OBRAS VALUES (3, 'Puente Sur', 'Cadiz')");
			// The form translates its texts through VelvoRia's core, which starts as ORATHOR does:
			// connection, settings, and the translations table (empty: texts stay as written).
			Conexion.OnExternalApplicationStart(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR"));
			// Configuration starts before the form is built, because the form translates its
			// texts. SisRegionalizacion is rebuilt empty so every text stays as written, which
			// lets the button be found as "Buscar".
			VelvoRia.Config.Configuration.OnExternalApplicationStart(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS SISREGIONALIZACION");
			VelvoRia.SQLOrathor.Tablas.SisRegionalizacion.Construir(objBBDD);
			DataTable objResultado = new DataTable();
			FormBusqueda objBusqueda = new FormBusqueda(objBBDD);
			objBusqueda.InsertarColumnaClave("CODIGO", "Código", "T017OBRAS");
			objBusqueda.InsertarColumna("NOMBRE", "Nombre", "T017OBRAS");
			objBusqueda.InsertarEncabezado("NOMBRE", "Nombre", "T017OBRAS");
			objBusqueda.InsertarEncabezado("CIUDAD", "Ciudad", "T017OBRAS");
			// objResultado is the caller's table that receives the chosen row.
			objBusqueda.Inicializar("Obras", "objZalvovexWinGridObras", "T017OBRAS", objResultado);

			int iEncontradas = 0;
			ZalvovexTests.AlAbrir<FormBusqueda, DialogResult>(objBusqueda.ShowDialog, objVentana =>
			{
				ZalvovexTextEditor[] aobjCabecera = ZalvovexTests.Todos(objVentana).OfType<ZalvovexTextEditor>().ToArray();
				// "puen" matches rows 2 and 3 by name and "bil" only Bilbao, so one row is left.
				// The match ignores case, since 'Puente' is found from 'puen'.
				aobjCabecera[0].Text = "puen";
				aobjCabecera[1].Text = "bil";
				ZalvovexTests.Todos(objVentana).OfType<ZalvovexButton>().First(b => b.Text == "Buscar").PerformClick();
				ZalvovexWinGrid objGrid = ZalvovexTests.Todos(objVentana).OfType<ZalvovexWinGrid>().First();
				iEncontradas = objGrid.Rows.Count;
				objGrid.ActiveRow = objGrid.Rows[0];
				// The mouse-enter first marks cell (0,0) as the one under the pointer. The
				// MouseDown with a click count of 2 then acts as a double click on it.
				Evento(objGrid, "OnCellMouseEnter", new DataGridViewCellEventArgs(0, 0));
				Evento(objGrid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
			});

			Assert.Equal(1, iEncontradas);
			// The row holds the key column and then the result column, both as text: the numeric
			// CODIGO 2 arrives as "2".
			Assert.Equal(new object[] { "2", "Puente Norte" }, objResultado.Rows[0].ItemArray);
			Assert.False(objBusqueda.Visible);
		}

		// A double click on the result grid before any search leaves the window open.
		[Fact]
		public void UnDobleClicAntesDeBuscarNoFalla()
		{
			BBDD objBBDD = ZalvovexTests.Abrir();
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS T017OBRAS");
			objBBDD.ExecuteNonQuery("CREATE TABLE T017OBRAS (CODIGO NUMBER(5), NOMBRE VARCHAR2(30), CIUDAD VARCHAR2(30))");
			Conexion.OnExternalApplicationStart(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR"));
			VelvoRia.Config.Configuration.OnExternalApplicationStart(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS SISREGIONALIZACION");
			VelvoRia.SQLOrathor.Tablas.SisRegionalizacion.Construir(objBBDD);
			FormBusqueda objBusqueda = new FormBusqueda(objBBDD);
			objBusqueda.InsertarColumnaClave("CODIGO", "Código", "T017OBRAS");
			objBusqueda.InsertarColumna("NOMBRE", "Nombre", "T017OBRAS");
			objBusqueda.InsertarEncabezado("NOMBRE", "Nombre", "T017OBRAS");
			// A fresh empty table is passed because this test never reads the result.
			objBusqueda.Inicializar("Obras", "objZalvovexWinGridObras", "T017OBRAS", new DataTable());

			bool bVisible = false;
			ZalvovexTests.AlAbrir<FormBusqueda, DialogResult>(objBusqueda.ShowDialog, objVentana =>
			{
				ZalvovexWinGrid objGrid = ZalvovexTests.Todos(objVentana).OfType<ZalvovexWinGrid>().First();
				// No search has run, so the grid has no rows, and the double click must not fail.
				Evento(objGrid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
				bVisible = objVentana.Visible;
				// Closing here ends ShowDialog so that AlAbrir can return.
				objVentana.Close();
			});

			Assert.True(bVisible);
		}
	}
}
