/*
 * Each static method runs one fixed SQL query through Funciones.GenerarListado and returns its
 * DataSet with aliased columns; they share no state, so call order doesn't matter.
 */
using Zalvovex.FuncionesOrathor.Tablas;
using System.Data;

namespace BrineVan
{
    public class Comunes
    {
        public Comunes()
        {
        }

        /// <summary>
        /// The left join keeps provinces with no matching zontri row, leaving ZonaTributaria null.
        /// </summary>
        public static DataSet Provincias()
        {
            return Funciones.GenerarListado("select p.regicod as Codigo, p.regiden as Denominacion, z.ztdes as ZonaTributaria  from provinci p left join zontri z on p.ztcod = z.ztcod ");
        }

        /// <summary>
        /// The left join keeps postal codes with no matching province, giving a null Provincia.
        /// </summary>
        public static DataSet CodigosPostales()
        {
            return Funciones.GenerarListado("select CPosCod as CodPostal, CPosPob as Poblacion, p.regiden as Provincia, CPosReg as Region from cpostale c left join provinci p on c.regicod = p.regicod");
        }

        /// <summary>
        /// The inner join drops any agency whose bancod has no matching bank row.
        /// </summary>
        public static DataSet AgenciasBancarias()
        {
            return Funciones.GenerarListado("select a.AgeCod as Codigo, a.AgeDen as Denominacion, a.AgeDir as Direccion, a.AgePostalC as CodPostal, b.BanDen as banco  from agencias a inner join bancos b on a.bancod = b.bancod");
        }

        public static DataSet TiposIVA()
        {
            return Funciones.GenerarListado("select IvasCod as CodigoIVA, IvasDes as Descripcion, IvasPor as Porcentaje, IvasRec as Recargo, IvasIgi as IGIC from IVAs ");
        }

        /// <summary>
        /// Both joins are inner, so a domiciliation appears only when DombTerc matches a TeBan row
        /// and DombTerc with DombTerDoc together match a TebDom row.
        /// </summary>
        public static DataSet Domiciliaciones()
        {
            return Funciones.GenerarListado("select d.DomCod as Codigo, d.DomDen as Denominacion,  DomBTerC as CodigoTercero, t.BarDen as DenominacionTercero, d.DombTerDoc as Numero, td.BarDde as DenominacionDomiciliacion  from ((domicili d  inner join TeBan t on d.DombTerc = t.BaRCod) inner join TebDom td on d.DombTerc = td.BaRCod and d.DombTerDoc = td.BaRDNro)");
        }

        public static DataSet Timbres()
        {
            return Funciones.GenerarListado("select TimDesCan as DesdeCantidad, TimHasCan as HastaCantidad, TimImpor as Importe from timbres");
        }

        /// <summary>
        /// The query has no join or filter over fpago.
        /// </summary>
        public static DataSet FormasDePago()
        {
            return Funciones.GenerarListado("select FpCod as Codigo, FpDes as Descripcion, FpnVtos as NroVencimientos,  FpdPVto as DiasPrimerVto, FPDEVTO as DiasEntreVto, FPRecApla as PorcRecApla, FPDtoPP as PorcDtoPP, FPGtoFin as PorcGastos, FPTip as Tipo from fpago");
        }
    }
}
