/*
 * Advances the invoice counter EMIBCONP of the EmibCFaC row chosen by company code and EmibSErp
 * series, and returns the new value.
 */
using BrariTor;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class EmibCFaC
    {
        public static long ActualizarContador ( string sCodigoEmpresa, string sPromocion, IAccesorSQL objIAccesorSQL )
        {
            string sSQL = "UPDATE EmibCFaC SET EMIBCONP = EMIBCONP + 1 " +
                " WHERE EmibCod = " + objIAccesorSQL.SQL.TratarCadena ( sCodigoEmpresa ) + " AND EmibSErp = " + objIAccesorSQL.SQL.TratarCadena ( sPromocion );
            objIAccesorSQL.ExecuteNonQuery ( sSQL );
            // The read comes after the UPDATE, so the result is already incremented: a stored 41
            // returns 42.
            sSQL = "SELECT EMIBCONP FROM EmibCFaC " +
                " WHERE EmibCod = " + objIAccesorSQL.SQL.TratarCadena ( sCodigoEmpresa ) + " AND EmibSErp = " + objIAccesorSQL.SQL.TratarCadena ( sPromocion );
            long iContadorFacturas = objIAccesorSQL.ExecuteInt64 ( sSQL );
            return iContadorFacturas;
        }
    }
}
