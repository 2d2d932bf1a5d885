/*
 * Supplies the fixed-asset view of issued invoices. The constructor appends screen code "130051"
 * to the title, sets IdScreen and calls F5. getDataSet turns parameter entries 1 to 5 into a date
 * pair, a range pair and a detail flag and hands them, with the connection, to
 * Facturas.EmitidasInmovilizado.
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
    public class FacturasEmitidasInmovilizadoReport : GenericReport, IScreenId
    {
        public FacturasEmitidasInmovilizadoReport(Int32 codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio) : base(codigo, dominio) 
        {
            setScreenId();
            IdScreen = "130051";
            F5();
        }

        protected override DataSet getDataSet(String query, ArrayList parameters, BDExterna connection)
        {
            // Null entries become DateTime.MinValue, an empty string or false; fewer than six
            // entries in the list raise ArgumentOutOfRangeException.
            DateTime p_desde = Convert.ToDateTime(parameters[1]);
            DateTime p_hasta = Convert.ToDateTime(parameters[2]);
            String p_rangoDesde = Convert.ToString(parameters[3]);
            string p_rangoHasta = Convert.ToString(parameters[4]);
            bool p_detallado = Convert.ToBoolean(parameters[5]);
            return VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasInmovilizado(p_desde, p_hasta, p_rangoDesde, p_rangoHasta, p_detallado, connection.GetConexion());
        }

        public void setScreenId()
        {
            ScreenId id = new ScreenId("13", "130051");
            this.Text = this.Text + id;
        } 
    }
}
