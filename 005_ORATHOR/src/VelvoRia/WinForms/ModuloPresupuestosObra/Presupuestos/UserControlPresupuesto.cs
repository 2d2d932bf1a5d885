/*
 * Builds the budget sub-screen's layout through the designer code, gives eight main-toolbar tools
 * their small images by looking each one up by tool key, then creates a print-options control and
 * hosts it as the drop-down of the Imprimir tool. These keys must match the keys registered with
 * the main toolbars manager.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using Imagenes = IxraRex;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class UserControlPresupuesto : System.Windows.Forms.UserControl
    {

        #region Constructores
        public UserControlPresupuesto()
        {
            // Must run first, because it creates objToolbarsManagerPrincipal and registers the
            // tools that the lookups below index by key.
            InitializeComponent();
            this.objToolbarsManagerPrincipal.Tools["Abrir"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.Imagenes.GetImagenFolder();
            this.objToolbarsManagerPrincipal.Tools["Refrescar"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.Imagenes.GetBotonRefrescar();
            this.objToolbarsManagerPrincipal.Tools["HojaFinal"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.Imagenes.GetIconoModuloPresupuestos();
            this.objToolbarsManagerPrincipal.Tools["Imprimir"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.Imagenes.GetImpresora();
            this.objToolbarsManagerPrincipal.Tools["Exportar"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.Imagenes.GetExportar();
            this.objToolbarsManagerPrincipal.Tools["Importar"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.Imagenes.GetImportar();
            this.objToolbarsManagerPrincipal.Tools["RECALCULAR_TOT"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.Imagenes.GetCalculadora2();
            this.objToolbarsManagerPrincipal.Tools["OPCIONES"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.Imagenes.GetEjecutar();
            // Kept in ControlImpresion before being attached, so the property and the Imprimir
            // drop-down refer to the same instance.
            this.ControlImpresion = new UserControlImprimir();
            this.objToolbarsManagerPrincipal.Tools["Imprimir"].Control = this.ControlImpresion;
        }
        #endregion


    }
}
