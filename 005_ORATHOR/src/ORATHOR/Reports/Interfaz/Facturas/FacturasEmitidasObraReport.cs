/*
 * Supplies the by-work view of issued invoices. The constructor appends screen code "130053" to
 * the title, sets IdScreen and calls F5. getDataSet converts parameter entries 1 to 5 into dates,
 * range strings and a detail flag, adds a customer string from entry 6, and passes all six to
 * Facturas.EmitidasObra with the connection.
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
    public class FacturasEmitidasObraReport : GenericReport, IScreenId
    {
        public FacturasEmitidasObraReport(Int32 codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio) : base(codigo, dominio) 
        {
            setScreenId();
            IdScreen = "130053";
            F5();
        }

        protected override DataSet getDataSet(String query, ArrayList parameters, BDExterna connection)
        {
            // Null entries convert to DateTime.MinValue, an empty string or false; a list with
            // fewer than seven entries throws ArgumentOutOfRangeException.
            DateTime p_desde = Convert.ToDateTime(parameters[1]);
            DateTime p_hasta = Convert.ToDateTime(parameters[2]);
            String p_rangoDesde = Convert.ToString(parameters[3]);
            string p_rangoHasta = Convert.ToString(parameters[4]);
            bool p_detallado = Convert.ToBoolean(parameters[5]);
            string cliente = Convert.ToString(parameters[6]);
            return VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasObra(p_desde, p_hasta, p_rangoDesde, p_rangoHasta, p_detallado, cliente, connection.GetConexion());
        }

        public void setScreenId()
        {
            ScreenId id = new ScreenId("13", "130053");
            this.Text = this.Text + id;
        } 
    }
}
