/*
 * Declares a private delegate type in GenericReport whose signature takes an ActiveReports Viewer
 * and a Document, so a method with that shape can be passed around as a value.
 */
using System.Windows.Forms;
using System.Resources;
using DataDynamics.ActiveReports.Viewer;
using DataDynamics.ActiveReports.Export.Pdf;
using Zalvovex.WinForms.Util;
using GeneradorInformes.AccesoDatos;
using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;


namespace Orathor.Reports.Interfaz
{
    /// <summary>
    /// Generic class for reports that use Actvereport
    /// </summary>
    public partial class GenericReport : FormKey
    {
        private delegate void ActiveReportViewerDelegate(DataDynamics.ActiveReports.Viewer.Viewer objViewer, DataDynamics.ActiveReports.Document.Document objDoc);
    }

}
