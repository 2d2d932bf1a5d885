using System.Windows.Forms;
using VelvoRia.Core.Comunes;
using WelriTor;
using Xunit;
using Zalvovex.WinForms.Searchs.Implementations.Empresas;
using Zalvovex.WinForms.Util;

namespace ZalvovexWinForms.Tests
{
	public class BusquedaTests
	{
		// F2 is what the user's Enter, double click or Aceptar calls.
		class BusquedaEmpresas : EmpresasSearchForm
		{
			public ZalvovexWinGrid Grid => objZalvovexWinGrid;
			public void Aceptar() => F2();
		}

		class BusquedaPaises : PaisSearchBoundForm
		{
			public ZalvovexWinGrid Grid => objZalvovexWinGrid;
			public void Aceptar() => F2();
		}

		// The company search lists what the core reads, with the first row selected; accepting
		// returns the row the user selected.
		[Fact]
		public void LaBusquedaDeEmpresasDevuelveLaFilaAceptada()
		{
			BaseDePruebas.Preparar();
			using (BusquedaEmpresas objBusqueda = new BusquedaEmpresas())
			{
				objBusqueda.Show();
				Application.DoEvents();
				Assert.Equal(2, objBusqueda.Grid.Rows.Count);
				Assert.True(objBusqueda.isSelectedRow());

				objBusqueda.Grid.Selected.Rows.Clear();
				objBusqueda.Grid.Selected.Rows.Add(objBusqueda.Grid.Rows[1]);
				objBusqueda.Aceptar();
				Assert.Equal(DialogResult.OK, objBusqueda.DialogResult);
				Assert.Equal(new[] { "2", "B22222222", "Obras del Sur" }, objBusqueda.getSelectedRow());
			}
		}

		// The country lookup binds the countries the core reads; accepting gives the business
		// object of the active row.
		[Fact]
		public void LaBusquedaDePaisesDevuelveElPaisElegido()
		{
			BaseDePruebas.Preparar();
			using (BusquedaPaises objBusqueda = new BusquedaPaises())
			{
				objBusqueda.Show();
				Application.DoEvents();
				Assert.Equal(2, objBusqueda.Grid.Rows.Count);

				objBusqueda.Grid.ActiveRow = objBusqueda.Grid.Rows[1];
				objBusqueda.Aceptar();
				Assert.Equal(DialogResult.OK, objBusqueda.DialogResult);
				Pais objPais = (Pais)objBusqueda.getSelectedObject();
				Assert.Equal("PT", objPais.Codigo.Trim());
				Assert.Equal("Portugal", objPais.Nombre.Trim());
			}
		}
	}
}
