/*
 * Checks that FormException shows an exception's Source, message and detail in its named controls.
 * It also checks that FormException takes the text of the library's BrariTorException from
 * GetMensaje.
 */
using System;
using System.Windows.Forms;
using GarlaVan;
using Xunit;
using Zalvovex.WinForms.Util;

namespace ZalvovexWinForms.Tests
{
	public class FormExceptionTests
	{
		static string Texto(Form form, string sNombre)
		{
			// The search covers nested controls and takes the first match. A missing name throws
			// instead of returning null.
			return form.Controls.Find(sNombre, true)[0].Text;
		}

		[Fact]
		public void MuestraElOrigenElMensajeYElDetalleDeLaExcepcion()
		{
			Exception objError;
			try
			{
				// Throwing for real gives the exception a stack trace, which the detail checks
				// through this method's name.
				throw new InvalidOperationException("No se pudo grabar", new ArgumentException("Código repetido"));
			}
			catch (Exception ex)
			{
				// As EmpresaBoundFormTest does: the caller names what failed in Source.
				ex.Source = "Error al grabar los datos";
				objError = ex;
			}

			using (FormException objForm = new FormException(objError))
			{
				objForm.Show();
				Application.DoEvents();
				Assert.Equal("Error al grabar los datos", Texto(objForm, "objLabelOrigen"));
				Assert.Equal("No se pudo grabar", Texto(objForm, "objLabelMensaje"));
				string sDetalle = Texto(objForm, "objTextBoxDetalle");
				Assert.Contains("System.InvalidOperationException", sDetalle);
				Assert.Contains("Código repetido", sDetalle);
				Assert.Contains(nameof(MuestraElOrigenElMensajeYElDetalleDeLaExcepcion), sDetalle);
				// Enter and Escape press the same button.
				Assert.Equal(objForm.AcceptButton, objForm.CancelButton);
			}

			// The library's exceptions carry their text in GetMensaje, not in Message.
			BrariTorException objLibreria = new BrariTorException(6, "datos.txt");
			using (FormException objForm = new FormException(objLibreria))
			{
				Assert.Equal(objLibreria.GetMensaje(), Texto(objForm, "objLabelMensaje"));
				Assert.EndsWith("datos.txt", Texto(objForm, "objLabelMensaje"));
			}
		}
	}
}
