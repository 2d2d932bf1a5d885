/*
 * Supplies the data for the management view of issued invoices. The constructor appends screen
 * code "130050" to the title, sets IdScreen and calls F5. getDataSet converts parameter entries 1
 * to 5 into two dates, two range strings and a detail flag for Facturas.EmitidasGestion.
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
    public class FacturasEmitidasGestionReport : GenericReport, IScreenId
    {
        public FacturasEmitidasGestionReport(Int32 codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio) : base(codigo, dominio) 
        {
            setScreenId();
            IdScreen = "130050";
            F5();
        }

        protected override DataSet getDataSet(String query, ArrayList parameters, BDExterna connection)
        {

            // A null entry converts to DateTime.MinValue, an empty string or false. A list with
            // fewer than six entries throws ArgumentOutOfRangeException.
            DateTime p_desde = Convert.ToDateTime(parameters[1]);
            DateTime p_hasta = Convert.ToDateTime(parameters[2]);
            String p_rangoDesde = Convert.ToString(parameters[3]);
            string p_rangoHasta = Convert.ToString(parameters[4]);
            bool p_detallado = Convert.ToBoolean(parameters[5]);
            return VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasGestion(p_desde, p_hasta, p_rangoDesde, p_rangoHasta, p_detallado, connection.GetConexion());
        }

        public void setScreenId()
        {
            ScreenId id = new ScreenId("13", "130050");
            this.Text = this.Text + id;
        } 
    }
}
