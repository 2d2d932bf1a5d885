/*
 * Supplies the unfiltered issued-invoices listing. The constructor appends screen code "130048" to
 * the title, sets IdScreen and calls F5. getDataSet sends Facturas.Emitidas the widest possible
 * period and range, taking only the detail flag from the screen.
 */
using System;
using System.Data;
using System.Collections;
using GeneradorInformes.AccesoDatos;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Listados.Facturacion;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz.Facturas
{
    public class FacturasEmitidasReport : GenericReport, IScreenId 
    {
        public FacturasEmitidasReport(Int32 codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio) : base(codigo, dominio) 
        {
            setScreenId();
            IdScreen = "130048";
            F5();
        }

        protected override DataSet getDataSet(String query, ArrayList parameters, BDExterna connection)
        {
            // Year 1 at midnight equals DateTime.MinValue, so together with MaxValue and the "*"
            // bounds, parameter entries 1 to 4 are never read; only entry 5 is, and a null there
            // converts to false.
            DateTime p_desde = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            DateTime p_hasta = System.DateTime.MaxValue;
            String p_rangoDesde = "*";
            string p_rangoHasta = "*";
            bool p_detallado = Convert.ToBoolean(parameters[5]);
            return VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.Emitidas(p_desde, p_hasta, p_rangoDesde, p_rangoHasta, p_detallado, connection.GetConexion());
        }

        public void setScreenId()
        {
            ScreenId id = new ScreenId("13", "130048");
            this.Text = this.Text + id;
        } 
    }
}
