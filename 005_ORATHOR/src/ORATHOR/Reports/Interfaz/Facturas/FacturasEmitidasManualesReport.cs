/*
 * Supplies the manual issued-invoices listing. The constructor appends screen code "130052" to the
 * title, sets IdScreen and calls F5. getDataSet converts parameter entries 1 to 5 into a date
 * pair, a range pair and a detail flag and passes them, with the connection, to
 * Facturas.EmitidasManuales.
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
    public class FacturasEmitidasManualesReport : GenericReport, IScreenId 
    {
        public FacturasEmitidasManualesReport(Int32 codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio) : base(codigo, dominio) 
        {
            setScreenId();
            IdScreen = "130052";
            F5();
        }

        protected override DataSet getDataSet(String query, ArrayList parameters, BDExterna connection)
        {
            // Each Convert call maps a null entry to DateTime.MinValue, an empty string or false;
            // a list shorter than six entries throws ArgumentOutOfRangeException.
            DateTime p_desde = Convert.ToDateTime(parameters[1]);
            DateTime p_hasta = Convert.ToDateTime(parameters[2]);
            String p_rangoDesde = Convert.ToString(parameters[3]);
            string p_rangoHasta = Convert.ToString(parameters[4]);
            bool p_detallado = Convert.ToBoolean(parameters[5]);
            return VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasManuales(p_desde, p_hasta, p_rangoDesde, p_rangoHasta, p_detallado, connection.GetConexion());
        }

        public void setScreenId()
        {
            ScreenId id = new ScreenId("13", "130052");
            this.Text = this.Text + id;
        } 
    }
}
