/*
 * Creates the Oracle view vl_Reservas from Reservas, joined to PRODUCTO, Promocio, Vendedor,
 * Titulare, Clientes and Sennales data, with computed price and phase amounts. Construir runs each
 * entry of Sentencia in order through the BBDD object. If one entry fails, the later ones do not
 * run, and the exception is logged and rethrown.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	/// <summary>
	/// Only the ReRen equal to Res_Cabe.RerUlt passes the INNER JOIN. The filter Titulare.ReTTip =
	/// 'P' keeps only reservations that have such a Titulare row, one output row per matching row.
	/// In the DECODE mappings, RESERVA_TIPO is 'Ventas' only for 'V' and 'Alquiler' for anything
	/// else, including null. A ReEst code not listed in RESERVA_ESTADO yields null.
	/// </summary>
	public class vl_Reservas
    {
        /// <summary>
        /// PRECIO_VENTA, HIPOTECA and PRECIO_ALQUILER each add the main product's value to the sum
        /// over linked products whose ProAso_L row has AsoFact 'S'. DECODE turns a null sum into 0,
        /// but a reservation with no Producto match gets null. SEÑALES sums Sennales for the same
        /// EmibCod, ReNro and ReRen. ENTRADA is ReF1Imp minus SEÑALES. FaseII is PRECIO_VENTA minus
        /// HIPOTECA, ReF1Imp, ReF4Imp, ReF4Sub and ReF4FEsc; for 115000, 80000, 10000, 5000, 0 and
        /// 2000 it gives 18000. An end date of '01/01/01' shows as empty, and so does the renewal
        /// date one day later.
        /// </summary>
        private static string[] Sentencia = new string[]
            {
                "CREATE OR REPLACE FORCE VIEW vl_Reservas" 
                  +" as ( SELECT Reservas.EmibCod as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE"
                  +", Reservas.ReNro as RESERVA, Reservas.ReRen as RENOVACION"
                  +", Reservas.ReFRev as FECHA_RESERVA"
                  +", DECODE(Reservas.ReEst,'V','Activa', 'A','Anulada', 'X','Contratada', 'C','Cancelada', 'E','Escriturada', 'F','Finalizada', ' ','Sin Estado', null,'Sin Tipo') as RESERVA_ESTADO"
                  +", DECODE(Reservas.ReCoTip,'V','Ventas','Alquiler') RESERVA_TIPO"
                  +", Reservas.ReIva as IVA"
                  +", Titulare.ReTCod as NIF_TIT_PRINCIPAL"
                  +", TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL"
                  +", Producto.ProdCod as PRODUCTO_CODIGO"
                  +", Producto.ProdTip as PRODUCTO_TIPO, Net08ComboTiposProducto.Descripcion as PRODUCTO_TIPO_DESCRIPCION"
                  +", Producto.ProdPmc as PROMOCION_CODIGO"
                  +", Promocio.PromDen as PROMOCION_NOMBRE"
                  +", Vendedor.CoAgeDen as VENDEDOR"
                  +", ( SELECT Prod2.ProdPVP"

                  +" + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP))"
                  +" FROM Producto Prod1 INNER JOIN ProAso_L"
                  +" ON (Prod1.ProdCod = ProAso_L.AsoCodPro)"
                  +" WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')"

                  +" FROM Producto Prod2 WHERE Prod2.ProdCod = Producto.ProdCod"
                  +" ) AS PRECIO_VENTA"
                  +", ( SELECT Prod2.ProdHip"

                  +" + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip))"
                  +" FROM Producto Prod1 INNER JOIN ProAso_L"
                  +" ON (Prod1.ProdCod = ProAso_L.AsoCodPro)"
                  +" WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')"

                  +" FROM Producto Prod2 WHERE Prod2.ProdCod = Producto.ProdCod"
                  +" ) AS HIPOTECA"
                  +", ( SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp))"
                  +" FROM Sennales WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen"
                  +" ) as SEÑALES"
                  +", Reservas.ReF1Imp - ( SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp))"
                  +" FROM Sennales WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen"
                  +" ) as ENTRADA"
                  +", ( SELECT Prod2.ProdPVP"

                  +" + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP))"
                  +" FROM Producto Prod1 INNER JOIN ProAso_L"
                  +" ON (Prod1.ProdCod = ProAso_L.AsoCodPro)"
                  +" WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')"

                  +" FROM Producto Prod2 WHERE Prod2.ProdCod = Producto.ProdCod"
                  +" )"

                  +" - ( SELECT Prod2.ProdHip"

                  +" + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip))"
                  +" FROM Producto Prod1 INNER JOIN ProAso_L"
                  +" ON (Prod1.ProdCod = ProAso_L.AsoCodPro)"
                  +" WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')"

                  +" FROM Producto Prod2 WHERE Prod2.ProdCod = Producto.ProdCod"
                  +" )"

                  +" - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc"
                  +" as FaseII"
                  +", Reservas.ReF4Imp as FASE_IV"
                  +", Reservas.ReF4Sub as SUBVENCIONES"
                  +", Reservas.ReF4FEsc as FIRMA_ESCRITURAS"
                  +", ( SELECT Prod2.ProdPvAlq"

                  +" + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq))"
                  +" FROM Producto Prod1 INNER JOIN ProAso_L"
                  +" ON (Prod1.ProdCod = ProAso_L.AsoCodPro)"
                  +" WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')"

                  +" FROM Producto Prod2 WHERE Prod2.ProdCod = Producto.ProdCod"
                  +" ) AS PRECIO_ALQUILER"
                  +", DECODE(Reservas.RetCob,'M','Mensual', 'B','Bimensual', 'T','Trimestral', 'S','Semestral', 'A','Anual', ' ','Sin tipo', null, 'Sin tipo') FACTURACION_ALQUILER"
                  +", DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato"
                  +", DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato"
                  +" FROM Reservas"
                  +" left join Producto on (Reservas.RePrCod = Producto.ProdCod)"
                  +" left join Empresas on (Reservas.EmibCod = Empresas.EmibCod)"
                  +" left join Promocio on (Producto.ProdPmc = Promocio.PromCod)"
                  +" inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)"
                  +" left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)"
                  +" left join Clientes on (Titulare.ReTCod = Clientes.ClrDni)"
                  +" left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod)"
                  +" left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo)"
                  +" WHERE Titulare.ReTTip = 'P' ) "
            };
		#region Métodos y Funciones Públicas
         
		public static void Construir(BBDD objBBDD)
		{
			try 
			{
                // Sentencia holds one statement; any added entries run in array order within the
                // same call.
                foreach (string SQL in Sentencia)
                {
                    objBBDD.ExecuteNonQuery(SQL);
                }
			}
			catch(Exception e)
			{
                // The message names the view so a failure among several builders can be traced,
                // and the rethrow keeps the caller's handling.
                Log.LogException(e,"Error al crear la vista vl_Reservas");
                throw e;
			}
		}
		#endregion
    }
}
