/*
 * Feeds the issued-invoices-by-cost-centre listing. The constructor appends screen code "130049"
 * to the title, sets IdScreen and calls F5. getDataSet converts entries 1 to 9 of the parameter
 * list and passes them, in that order, with the connection to Facturas.EmitidasCentroCostos.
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
    public class FacturasEmitidasCentroCostosReport : GenericReport, IScreenId
    {
        public FacturasEmitidasCentroCostosReport(Int32 codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio) : base(codigo, dominio) 
        {
            setScreenId();
            IdScreen = "130049";
            F5();
        }

        protected override DataSet getDataSet(String query, ArrayList parameters, BDExterna connection)
        {
            // Convert turns a null entry into DateTime.MinValue, an empty string or false rather
            // than throwing, but a list with fewer than ten entries throws
            // ArgumentOutOfRangeException.
            DateTime p_desde = Convert.ToDateTime(parameters[1]);
            DateTime p_hasta = Convert.ToDateTime(parameters[2]);
            // Index 3 is read into hastaobra and index 4 into desdeobra, and they reach
            // EmitidasCentroCostos in that same order.
            String hastaobra = Convert.ToString(parameters[3]);
            string desdeobra = Convert.ToString(parameters[4]);
            bool p_soloObra = Convert.ToBoolean(parameters[5]);
            string p_desdeConcepto = Convert.ToString(parameters[6]);
            string p_hastaConcepto = Convert.ToString(parameters[7]);
            string p_Cliente = Convert.ToString(parameters[8]);
            string p_DB = Convert.ToString(parameters[9]);
            return VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasCentroCostos(p_desde, p_hasta, hastaobra, desdeobra, p_soloObra, p_desdeConcepto, p_hastaConcepto, p_Cliente, p_DB, connection.GetConexion());
        }

        public void setScreenId()
        {
            ScreenId id = new ScreenId("13", "130049");
            this.Text = this.Text + id;
        } 
    }
}
