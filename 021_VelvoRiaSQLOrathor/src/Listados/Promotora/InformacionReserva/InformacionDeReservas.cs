/*
 * Builds a query over VL_RESERVAS from the given filters and returns the DataSet that the shared
 * Comunes.GenerarListado produces for it. Each filter becomes one condition formed by the
 * database's TratarCadena helper. Every argument must be non-null, because each one is tested with
 * Equals or Trim.
 */
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes;


namespace VelvoRia.SQLOrathor.Listados.Promotora.InformacionReserva
{
    public class InformaciondeReservas
    {
        public static DataSet dsListadoInformaciondeReservas(System.String sEmpresa, System.String sProdcto, System.String sReserva, System.String sReservaEstado, System.String sPromocion, BBDD objBBDD)
        {
            // WHERE 1=1 lets each optional condition be appended with a leading AND, whichever
            // filters end up skipped.
            string sConsultaSQL ="SELECT * FROM VL_RESERVAS WHERE 1=1";
            if (!sEmpresa.Equals(""))
            {
                sConsultaSQL = sConsultaSQL + " AND" + objBBDD.SQL.TratarCadena("EMPRESA", sEmpresa);
            }
            if (!sProdcto.Equals(""))
            {
                sConsultaSQL = sConsultaSQL + " AND" + objBBDD.SQL.TratarCadena("PRODUCTO_CODIGO", sProdcto);
            }
            // Only the booking filter is trimmed, and it is also skipped for "0", so " 0 " or a
            // blank value adds no condition.
            if (!sReserva.Trim().Equals("") && !sReserva.Trim().Equals("0"))
            {
                sConsultaSQL = sConsultaSQL + " AND" + objBBDD.SQL.TratarCadena("RESERVA", sReserva);
            }
            if (!sPromocion.Equals(""))
            {
                sConsultaSQL = sConsultaSQL + " AND" + objBBDD.SQL.TratarCadena("PROMOCION_CODIGO", sPromocion);
            }
            if (!sReservaEstado.Equals("Todos"))
            {
                sConsultaSQL = sConsultaSQL+" AND" + objBBDD.SQL.TratarCadena("RESERVA_ESTADO",sReservaEstado);
            }

            return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sConsultaSQL, objBBDD);

        }
    }
}
