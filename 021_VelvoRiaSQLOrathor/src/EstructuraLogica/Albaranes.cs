/*
 * Works out the sale price of an article for a customer by trying several price sources in turn
 * and keeping the first non-zero result. The six-argument overload holds the whole chain. The
 * other three fill in the company from DatosUserGeneral.Empresa and/or the date from the current
 * clock, then delegate to it. Every lookup uses the same objTransaccion passed in by the caller.
 */
using System;

using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
    public class Albaranes
    {
        public static decimal PrecioVenta(string sCodigoEmpresa, string sCodigoArticulo, long iCodigoCliente, string sCodigoDelegacion, DateTime objDateTimeFecha, BBDD objTransaccion)
        {
            decimal lPrecio = Net03ArticulosDelegacion.Precio(sCodigoEmpresa, sCodigoArticulo, iCodigoCliente, sCodigoDelegacion, objTransaccion);

            // Zero means no price was found at this level, so the lookup moves to the
            // customer-specific source, then the tariff, then the article.
            if (lPrecio == 0)
            {
                lPrecio= TeCliTa1.Precio(iCodigoCliente, sCodigoEmpresa, sCodigoArticulo, objDateTimeFecha, objTransaccion);
                if (lPrecio == 0)
                {
                    // A tariff code of 0 means the customer has no tariff for that date, so
                    // GTarifa1 is skipped.
                    long iCodigoTarifa = TeCliTar.Tarifa(iCodigoCliente, sCodigoEmpresa, objDateTimeFecha, objTransaccion);
                    if (iCodigoTarifa != 0)
                    {
                      lPrecio = GTarifa1.PrecioTarifa(sCodigoEmpresa,iCodigoTarifa,sCodigoArticulo,objTransaccion);
                    }

                    // This is reached whether there was no tariff or the tariff price was 0.
                    // GArticul.Precio is the last source, and its value is returned even if it is
                    // 0.
                    if (lPrecio == 0)
                    {
                        lPrecio = GArticul.Precio(sCodigoEmpresa, sCodigoArticulo, objTransaccion);
                    }
                }
            }

            return lPrecio;
        }


        public static decimal PrecioVenta(string sCodigoEmpresa, string sCodigoArticulo, long iCodigoCliente, string sCodigoDelegacion, BBDD objTransaccion)
        {
            // The date is taken as DateTime.Now at the moment of the call.
            return PrecioVenta(sCodigoEmpresa, sCodigoArticulo, iCodigoCliente, sCodigoDelegacion, System.DateTime.Now, objTransaccion);
        }

        public static decimal PrecioVenta(string sCodigoArticulo, long iCodigoCliente, string sCodigoDelegacion, DateTime objDateTimeFecha, BBDD objTransaccion)
        {
            return PrecioVenta(DatosUserGeneral.Empresa,sCodigoArticulo, iCodigoCliente, sCodigoDelegacion, objDateTimeFecha, objTransaccion);
        }


        public static decimal PrecioVenta(string sCodigoArticulo, long iCodigoCliente, string sCodigoDelegacion, BBDD objTransaccion)
        {
            return PrecioVenta(DatosUserGeneral.Empresa, sCodigoArticulo, iCodigoCliente, sCodigoDelegacion, System.DateTime.Now, objTransaccion);
        }






    }
}
