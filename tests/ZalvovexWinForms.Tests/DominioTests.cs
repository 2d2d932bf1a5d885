using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zalvovex.WinForms.Controllers.Controls;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Implementations;

namespace ZalvovexWinForms.Tests
{
	public class DominioTests
	{
		// A company combo in a program window builds its EmpresaController, which fills it from
		// EMPRESAS through the window's core: code and name, in code order.
		[Fact]
		public void ElComboDeEmpresasSeLlenaDesdeLaBase()
		{
			BaseDePruebas.Preparar();
			ZalvovexDomainComboBox objCombo = new ZalvovexDomainComboBox();
			using (new Ventana(objCombo))
			{
				Assert.IsType<EmpresaController>(objCombo.getController());
				Assert.Equal(new[] { "1 Construcciones Norte", "2 Obras del Sur" }, objCombo.Items.Cast<object>().Select(o => o.ToString()));
				objCombo.Code = "2";
				Assert.Equal("2", objCombo.Code);
				Assert.Equal("2 Obras del Sur", objCombo.Text);
				Assert.Null(objCombo.getError());
			}
		}

		// A code or text that is not in the list is an error, and so is an empty value when the
		// control does not allow it; each change is announced once, with the value and its error.
		[Fact]
		public void ElComboMarcaLoQueNoEstaEnLaListaYAvisaDeCadaCambio()
		{
			BaseDePruebas.Preparar();
			ZalvovexDomainComboBox objCombo = new ZalvovexDomainComboBox { AllowEmpty = false };
			using (new Ventana(objCombo))
			{
				List<ValidationEventArgs> lAvisos = new List<ValidationEventArgs>();
				objCombo.ValueChanged += (sender, e) => lAvisos.Add(e);
				objCombo.Code = "1";
				Assert.Equal("1", lAvisos.Last().Value);
				Assert.Null(lAvisos.Last().Error);

				int iAvisos = lAvisos.Count;
				objCombo.Code = "9";
				Assert.Equal("Seleccione una Empresa", objCombo.getError());
				Assert.Equal(iAvisos + 1, lAvisos.Count);
				Assert.Equal("", lAvisos.Last().Value);
				Assert.Equal("Seleccione una Empresa", lAvisos.Last().Error);

				objCombo.getController().clear();
				Assert.Equal("Seleccione una Empresa", objCombo.getError());
				objCombo.AllowEmpty = true;
				objCombo.getController().clear();
				Assert.Null(objCombo.getError());
			}
		}

		// The country box of a window checks the code typed through PaisController: a country
		// shows its name, an unknown code is an error and shows none.
		[Fact]
		public void LaCajaDePaisesValidaElCodigoContraLaBase()
		{
			BaseDePruebas.Preparar();
			ZalvovexDomainFakeComboBox objPais = new ZalvovexDomainFakeComboBox { Name = "objPais" };
			using (new Ventana(objPais))
			{
				objPais.TypeOf = ZalvovexDomainFakeComboBox.FakeControllerType.Pais;
				PaisController objControlador = (PaisController)objPais.getController();
				objPais.AllowEmpty = false;

				objPais.Code = "PT";
				objControlador.validate();
				Assert.Equal("Portugal", objPais.Description.Trim());
				Assert.Null(objPais.getError());

				objPais.Code = "XX";
				objControlador.validate();
				Assert.Equal("", objPais.Description);
				Assert.Equal("Seleccione un País", objPais.getError());
			}
		}
	}
}
