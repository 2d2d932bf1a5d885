/*
 * Declares main-window services: MDI child hosting, an animation control, a maximum size, company
 * combo state and report-tree node removal.
 */
using System.Windows.Forms;
using WelriTor;
using System.Drawing;

namespace ORATHOR.MenuPrincipal
{
	public interface IFormMenuPrincipal
	{
		ZalvovexAnimationControl GetObjetoAnimacionActivo();

		void addFormMDI(Form child);

		void SetErrorProviderComboEmpresa(string sTextoError);

		Size getSizeMaximo();

		void EliminarNodoSeleccionadoArbolInformes();

		void DisableComboEmpresa();

		void EnableComboEmpresa();
	}
}
