/*
 * Works out a unit cost for an article in a company, falling back through price sources and
 * treating 0 as "no price found" at each step. The company's CIF is looked up as a customer. With
 * no customer the article's own price is used; otherwise it tries the customer's price for the
 * date, then the price in the customer's tariff for that date, then the article price. The shorter
 * overloads fill in DatosUserGeneral.Empresa and/or DateTime.Now and call the full version.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;
using GarlaVan;
using Tablas = VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.EstructuraLogica;


namespace VelvoRia.SQLOrathor.EstructuraLogica
{
	public class Intercambios
	{


		public static decimal PrecioCosto(string sCodigoEmpresa, string sCodigoArticulo, DateTime objDateTimeFecha, BBDD objTransaccion)
		{
			decimal dPrecio;
			long lCodigoCliente;
			long lCodigoTarifa;
			
			lCodigoCliente	= Tablas.TeCli.Codigo(Tablas.Empresa.CIF(sCodigoEmpresa, objTransaccion), objTransaccion);

			//	si no tenemos ese cliente
			if (lCodigoCliente == 0)
			{
				dPrecio = Tablas.GArticul.Precio(sCodigoEmpresa, sCodigoArticulo, objTransaccion);
			}
			else
			{
				dPrecio = Tablas.TeCliTa1.Precio(lCodigoCliente, sCodigoEmpresa, sCodigoArticulo, objDateTimeFecha, objTransaccion);
				if (dPrecio == 0)
				{
					// Reached only when the customer has no direct price; a tariff code of 0 skips
					// the tariff lookup, leaving dPrecio at 0 so the article price below is used.
					lCodigoTarifa = Tablas.TeCliTar.Tarifa(lCodigoCliente, sCodigoEmpresa, objDateTimeFecha, objTransaccion);
					if (lCodigoTarifa != 0) dPrecio = Tablas.GTarifa1.PrecioTarifa(sCodigoEmpresa, lCodigoTarifa, sCodigoArticulo, objTransaccion);

					if (dPrecio == 0)
					{
						dPrecio = Tablas.GArticul.Precio(sCodigoEmpresa, sCodigoArticulo, objTransaccion);
					}
				}
			}


			return dPrecio;
		}

		public static decimal PrecioCosto(string sCodigoEmpresa, string sCodigoArticulo, BBDD objTransaccion)
		{
			return PrecioCosto(sCodigoEmpresa, sCodigoArticulo, DateTime.Now, objTransaccion);
		}

		public static decimal PrecioCosto(string sCodigoArticulo, DateTime objDateTimeFecha, BBDD objTransaccion)
		{
			return PrecioCosto(DatosUserGeneral.Empresa, sCodigoArticulo, objDateTimeFecha, objTransaccion);
		}

		public static decimal PrecioCosto(string sCodigoArticulo, BBDD objTransaccion)
		{
			return PrecioCosto(DatosUserGeneral.Empresa, sCodigoArticulo, DateTime.Now, objTransaccion);
		}
	}
}
