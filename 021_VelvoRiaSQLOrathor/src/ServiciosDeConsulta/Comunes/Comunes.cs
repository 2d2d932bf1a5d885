    /*
     * Returns report data for master tables and security logs. Most methods build one SELECT
     * string and pass it to GenerarListado, which loads it into a new DataSet as a table named
     * "Informe". Parts that depend on the SQL dialect come from objBBDD.SQL helpers: date and
     * string literals, the concatenation symbol, substring, length and null tests. Clientes and
     * Proveedores build different SQL when objBBDD.IsAccess() is true, then may add a company
     * filter. GetSqlGridRenumeracionFacturas and GetSQLGridProductosContratos only return SQL text
     * for the caller to run.
     */
    using System.Data;
    using Zalvovex.BasesDatos;
    using System;
    using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes
{
    public class Comunes
    {
        /// <summary>
        /// The left join keeps provinces that have no tax zone, with ZonaTributaria null.
        /// </summary>
        public static DataSet Provincias(BBDD objBBDD)
        {
            string s = "select p.regicod as Codigo, p.regiden as Denominacion," +
            " z.ztdes as ZonaTributaria " +
             " from provinci p left join zontri z on p.ztcod = z.ztcod ";

            return GenerarListado(s, objBBDD);
        }

        /// <summary>
        /// The left join keeps postal codes whose province code matches no province, with Provincia
        /// null.
        /// </summary>
        public static DataSet CodigosPostales(BBDD objBBDD)
        {
            string s = "select CPosCod as CodPostal, CPosPob as Poblacion, p.regiden as Provincia, " +
            "CPosReg as Region " +
             "from cpostale c left join provinci p on c.regicod = p.regicod";

            return GenerarListado(s, objBBDD);
        }

        /// <summary>
        /// The inner join drops agencies whose bank code has no row in bancos.
        /// </summary>
        public static DataSet AgenciasBancarias(BBDD objBBDD)
        {
            string s = "select a.AgeCod as Codigo, a.AgeDen as Denominacion, a.AgeDir as Direccion," +
            " a.AgePostalC as CodPostal, b.BanDen as banco " +
            " from agencias a inner join bancos b on a.bancod = b.bancod";

            return GenerarListado(s, objBBDD);
        }

        public static DataSet TiposIVA(BBDD objBBDD)
        {
            string s = "select IvasCod as CodigoIVA, IvasDes as Descripcion, IvasPor as Porcentaje, " +
            "IvasRec as Recargo, IvasIgi as IGIC " +
             "from IVAs ";

            return GenerarListado(s, objBBDD);
        }

        /// <summary>
        /// A domiciliation is listed only when its third party exists in TeBan and the pair of
        /// third party and document number exists in TebDom, because both joins are inner.
        /// </summary>
        public static DataSet Domiciliaciones(BBDD objBBDD)
        {
            string s = "select d.DomCod as Codigo, d.DomDen as Denominacion, "
             + " DomBTerC as CodigoTercero, t.BarDen as DenominacionTercero, d.DombTerDoc as Numero, td.BarDde as DenominacionDomiciliacion "
             + " from ((domicili d " +
             " inner join TeBan t on d.DombTerc = t.BaRCod) inner join TebDom td on d.DombTerc = td.BaRCod and d.DombTerDoc = td.BaRDNro)";

            return GenerarListado(s, objBBDD);
        }

        /// <summary>
        /// Each row is a quantity bracket, DesdeCantidad to HastaCantidad, with its stamp amount.
        /// </summary>
        public static DataSet Timbres(BBDD objBBDD)
        {
            string s = "select TimDesCan as DesdeCantidad, TimHasCan as HastaCantidad, TimImpor as Importe " +
             "from timbres";

            return GenerarListado(s, objBBDD);
        }

        public static DataSet FormasDePago(BBDD objBBDD)
        {
            string s = "select FpCod as Codigo, FpDes as Descripcion, FpnVtos as NroVencimientos, " +
             " FpdPVto as DiasPrimerVto, FPDEVTO as DiasEntreVto, FPRecApla as PorcRecApla, FPDtoPP as PorcDtoPP, " +
             "FPGtoFin as PorcGastos, FPTip as Tipo from fpago";

            return GenerarListado(s, objBBDD);
        }

        public static DataSet Programas(BBDD objBBDD)
        {
            // "order by 1" sorts by the first selected column, the program code. Usuarios and
            // Grupos sort the same way.
            string s = "select p.progcod, p.progden, m.moddes from progsg p inner join modsg m on p.modcod = m.modcod order by 1 ";

            return GenerarListado(s, objBBDD);
        }

        public static DataSet Usuarios(BBDD objBBDD)
        {
            string s = "select u.usercod, u.usernom, g.grupden " +
            " from usersg u " +
             " inner join grupsg g on u.grupcod = g.grupcod " +
             " order by 1";
            return GenerarListado(s, objBBDD);
        }

        public static DataSet Grupos(BBDD objBBDD)
        {
            string s = "select grupcod, grupden from grupsg order by 1";

            return GenerarListado(s, objBBDD);
        }

        /// <summary>
        /// BETWEEN includes both ends. The left join keeps log entries whose program code is
        /// missing from progsg, with progden null.
        /// </summary>
        public static DataSet Logins(DateTime dDesde, DateTime dHasta, BBDD objBBDD)
        {
            string s = "select l.logsfec, l.logshor, l.usercod, l.progcod, p.progden, l.logsemp " +
            " from logssg l " +
             " left join progsg p on l.progcod = p.progcod " +
             " where l.logsfec between " + objBBDD.SQL.TratarFecha(dDesde) + " and " + objBBDD.SQL.TratarFecha(dHasta);
            return GenerarListado(s, objBBDD);
        }

        public static DataSet Roles(BBDD objBBDD)
        {
            string s = "select SG_Codigo as Codigo, SG_Denominacion as Denominación from segroles order by 1";

            return GenerarListado(s, objBBDD);
        }


        /// <summary>
        /// An empty empresa means no company filter. empresa must not be null, because Equals is
        /// called on it.
        /// </summary>
        public static DataSet Clientes(BBDD objBBDD, string empresa)
        {
            string sConcat = objBBDD.SQL.SimboloConcat();
            string s;

            // The Access query uses comma joins with a WHERE, so clients whose postal code,
            // province or country is missing are dropped. iif chooses between the composed
            // personal name and CltEmpr.
            if (objBBDD.IsAccess())
            {
                s = "select CltCod as Codigo, iif(trim(CltApe1 <> ''), trim(CltApe1) " + sConcat +
                     " ' ' " + sConcat + " trim(CltApe2)  " + sConcat + " ', ' " + sConcat + " CltNom, CltEmpr) as NombreEmpresa, CltDNI as CIF, "
                     + "CltDir as Direccion, CltTelPar1 as Telefono, CltTelFAX as FAX, CltMail as Mail, CPostale.CPosACod as CodPostal, " +
                     "CPostale.CPosReg as Poblacion, Provinci.RegiDen as Provincia, Pais.PaisNom as Pais  " +
                      "From Tecli , CPostale, Provinci, Pais" +
                       " where TeCli.CltCp = CPostale.CPosCod and CPostale.RegiCod = Provinci.RegiCod and" +
                       " Provinci.PaisCod = Pais.PaisCod";


            }
            else
            {
                // decode returns CltEmpr when the trimmed first surname is empty, and otherwise
                // "Ape1 Ape2, Nom". For example, Pérez, Gómez and Ana give "Pérez Gómez, Ana".
                // Only the postal-code join is inner, so a client missing its province, country or
                // payment method is still listed, with nulls there.
                s = "select CltCod as Codigo, decode(trim(CltApe1), '', CltEmpr, trim(CltApe1) " + sConcat +
                     " ' ' " + sConcat + " trim(CltApe2)  " + sConcat + " ', ' " + sConcat + " CltNom) as NombreEmpresa, CltDNI as DNI, "
                     + "CltDir as Direccion, CltTelPar1 as Telefono, CltTelFAX as FAX, CltMail as Mail, CPostale.CPosACod as CodPostal, " +
                     "CPostale.CPosReg as Poblacion, Provinci.RegiDen as Provincia, Pais.PaisNom as Pais, "
                     +
                     "TeCli.CltRetF as RetFactura, TeCli.CltIret as RetIRPF, " +
                     " TeCli.CltIFPC as FP_Codigo, FPago.FPDes as FP_Descrip, FPago.FPTip as FP_Tipo "
                     +
                     "From Tecli inner join CPostale on (TeCli.CltCp = CPostale.CPosCod) left join Provinci on (CPostale.RegiCod = Provinci.RegiCod) "
                     +
                     "left join Pais on (Provinci.PaisCod = Pais.PaisCod) left join FPago on (TeCli.CltIFPC = FPago.FPCod) ";
            }

            // The Access text already ends in a WHERE clause, so the filter is added with "and".
            // The other text has none, so it opens with "where". The company code is quoted by
            // TratarCadena, and the client must appear as CTATCLI in that company's chart of
            // accounts.
            if (!empresa.Equals(""))
            {
                s += (objBBDD.IsAccess() ? " and " : " where ") + "CLTCOD in (select CTATCLI from PLANCTAS where EMIBCOD = " + objBBDD.SQL.TratarCadena(empresa) + ")";
            }

            return GenerarListado(s, objBBDD);
        }

        /// <summary>
        /// Works like Clientes, with the supplier table Repro and the CTATPRO column. An empty
        /// empresa means no filter, and a null one fails on Equals.
        /// </summary>
        public static DataSet Proveedores(BBDD objBBDD, string empresa)
        {
            string sConcat = objBBDD.SQL.SimboloConcat();
            string s;
            if (objBBDD.IsAccess())
            {
                s = "select PrrCod as Codigo, iif((trim(PrrApe1)<>''),trim(PrrApe1) " + sConcat +
                     " ' ' + trim(PrrApe2) " + sConcat + " ', ' " + sConcat + " trim(PrrNom), PrrEmpr) as NombreEmpresa, PrrDNI as DNI, PrrDir as Direccion, " +
                     "PrrTel as Telefono, PrrFax as Fax, PrrMail as Mail, CPostale.CPosACod as CodPostal, CPostale.CPosPob as Poblacion, " +
                     "Provinci.RegiDen as Provincia, Pais.PaisNom as Pais, RePro.PrrCua as Cualificado, RePro.PrrCuaCod as Tipo " +
                     "from Repro, CPostale, Provinci, Pais" +
                      " where RePro.PrrCP = CPostale.CPosCod and CPostale.RegiCod = Provinci.RegiCod and" +
                      " Provinci.PaisCod = Pais.PaisCod";
            }

            else
            {
                // Name parts are joined with spaces only, for example "Pérez Gómez Ana". The joins
                // to CPostale, Provinci and Pais are inner, so a supplier missing any of them is
                // dropped. The qualification and payment-method joins are left joins.
                s = "select Repro.PrrCod as Codigo," +
                    "decode(trim(PrrApe1),'', PrrEmpr, trim(PrrApe1) || ' ' || trim(PrrApe2) || ' ' || trim(PrrNom)) as NombreEmpresa," +
                    "Repro.PrrDNI as DNI,Repro.PrrDir as Direccion,Repro.PrrTel as Telefono,Repro.PrrFax as Fax," +
                    "Repro.PrrMail as Mail,CPostale.CPosACod as CodPostal,CPostale.CPosPob as Poblacion," +
                    "Provinci.RegiDen as Provincia,Pais.PaisNom as Pais," +
                    "Repro.PrrCua as Cualificado,Repro.PrrCuaCod as CodCualificacion,TipCual.PrrCuaDes as DesCualificacion, RePro.PrrIFPC as FormaDePago, FPago.FPDes as Descripcion, " +
                    "RePro.FechaAlta as FechaAlta, RePro.PrRiRetF as RetFactura, RePro.PrRiRet as RetIRPF "
                    +
                    "from Repro inner join Cpostale on (RePro.PrrCP = CPostale.CPosCod) inner join Provinci on (CPostale.RegiCod = Provinci.RegiCod)" +
                    "inner join Pais on (Provinci.PaisCod = Pais.PaisCod) left join TipCual on (RePro.PrrCuaCod = TipCual.PrrCuaCod) "
                    +
                    "left join FPago on (RePro.PrrIFPC = FPago.FPCod)";
            }


            // Uses the same "and"/"where" choice as Clientes, because only the Access text already
            // has a WHERE.
            if (!empresa.Equals(""))
            {
                s += (objBBDD.IsAccess() ? " and " : " where ") + "PRRCOD in (select CTATPRO from PLANCTAS where EMIBCOD = " + objBBDD.SQL.TratarCadena(empresa) + ")";
            }
            return GenerarListado(s, objBBDD);
        }

        public static DataSet Bancos(BBDD objBBDD)
        {
            string s = "select bancod as Codigo, Banden as Denominacion from bancos";

            return GenerarListado(s, objBBDD);

        }

        /// <summary>
        /// Returns SQL that unions invoices from Imfra and GFacVen1. NombreTabla holds the source
        /// table's name, and the result is sorted by company, series and number. The dates are
        /// pasted in as given, so they must already be SQL date literals, for example from
        /// TratarFecha. sEstado must not be null, because Trim is called on it. UNION also removes
        /// identical rows.
        /// </summary>
        public static string GetSqlGridRenumeracionFacturas(string sEstado, string sFechaDesde, string sFechaHasta, BBDD objBBDD)
        {
            // "ReImpresa" lists invoices whose EstFIm flag is not 'S' and whose state is exactly
            // that value.
            if (sEstado.Trim() == "ReImpresa")
            {
                return "Select * from (SELECT " + objBBDD.SQL.TratarCadena("Imfra") + " AS NombreTabla, Imfra.EmIBCod AS Empresa, " +
                    "Imfra.SerFIm AS Serie, Imfra.NroFIm AS NumeroFactura, Imfra.CliFIm AS CodigoCliente, Imfra.FecFIm AS FechaFactura " +
                    "FROM Imfra WHERE UPPER(Imfra.EstFIm) <> 'S' " +
                    "AND Imfra.EstadoFIm = " + objBBDD.SQL.TratarCadena(sEstado) + " AND Imfra.FecFIm >= " + sFechaDesde + " AND Imfra.FecFIm <= "
                    + sFechaHasta + " UNION SELECT " + objBBDD.SQL.TratarCadena("GFacVen1") + " AS NombreTabla, GFacVen1.GEmpFIm AS Empresa, " +
                    "GFacVen1.GSerFIm AS Serie, GFacVen1.GNroFIm AS NumeroFactura, " +
                    "GFacVen1.GCliFIm AS CodigoCliente, GFacVen1.GFecFim AS FechaFactura FROM GFacVen1 WHERE UPPER(GFacVen1.GEstFIm) <> 'S' " +
                    "AND GFACVen1.GEstadoFIm = " + objBBDD.SQL.TratarCadena(sEstado) + " AND GFACVen1.GFecFIm >= " + sFechaDesde + " AND GFACVen1.GFecFIm <= " +
                     sFechaHasta + ") order by Empresa, Serie, NumeroFactura";
            }
            // "ReImpresaContabilizada" has no stored state of its own. It means state 'ReImpresa'
            // with the EstFIm flag equal to 'S'.
            if (sEstado.Trim() == "ReImpresaContabilizada")
            {
                return "Select * from (SELECT " + objBBDD.SQL.TratarCadena("Imfra") + " AS NombreTabla, Imfra.EmIBCod AS Empresa, " +
                    "Imfra.SerFIm AS Serie, Imfra.NroFIm AS NumeroFactura, Imfra.CliFIm AS CodigoCliente, Imfra.FecFIm AS FechaFactura " +
                    "FROM Imfra WHERE UPPER(Imfra.EstFIm) = 'S' " +
                    "AND Imfra.EstadoFIm = 'ReImpresa' AND Imfra.FecFIm >= " + sFechaDesde + " AND Imfra.FecFIm <= " + sFechaHasta
                    + " UNION SELECT " + objBBDD.SQL.TratarCadena("GFacVen1") + " AS NombreTabla, GFacVen1.GEmpFIm AS Empresa, " +
                    "GFacVen1.GSerFIm AS Serie, GFacVen1.GNroFIm AS NumeroFactura, " +
                    "GFacVen1.GCliFIm AS CodigoCliente, GFacVen1.GFecFim AS FechaFactura FROM GFacVen1 WHERE UPPER(GFacVen1.GEstFIm) = 'S' " +
                    "AND GFACVen1.GEstadoFIm = 'ReImpresa' AND GFACVen1.GFecFIm >= " + sFechaDesde + " AND GFACVen1.GFecFIm <= " +
                     sFechaHasta + ") order by Empresa, Serie, NumeroFactura";
            }
            // Any other state lists invoices whose flag is not 'S' and whose state equals sEstado
            // or passes the NuloCaracter test, so rows with no state also appear.
            return "Select * from (SELECT " + objBBDD.SQL.TratarCadena("Imfra") + " AS NombreTabla, Imfra.EmIBCod AS Empresa, " +
                "Imfra.SerFIm AS Serie, Imfra.NroFIm AS NumeroFactura, Imfra.CliFIm AS CodigoCliente, Imfra.FecFIm AS FechaFactura " +
                "FROM Imfra WHERE UPPER(Imfra.EstFIm) <> 'S' " +
                "AND (Imfra.EstadoFIm = " + objBBDD.SQL.TratarCadena(sEstado) + " OR " + objBBDD.SQL.NuloCaracter("Imfra.EstadoFIm") + ") AND Imfra.FecFIm >= " + sFechaDesde + " AND Imfra.FecFIm <= "
                + sFechaHasta + " UNION SELECT " + objBBDD.SQL.TratarCadena("GFacVen1") + " AS NombreTabla, GFacVen1.GEmpFIm AS Empresa, " +
                "GFacVen1.GSerFIm AS Serie, GFacVen1.GNroFIm AS NumeroFactura, " +
                "GFacVen1.GCliFIm AS CodigoCliente, GFacVen1.GFecFim AS FechaFactura FROM GFacVen1 WHERE UPPER(GFacVen1.GEstFIm) <> 'S' " +
                "AND (GFACVen1.GEstadoFIm = " + objBBDD.SQL.TratarCadena(sEstado) + " OR " + objBBDD.SQL.NuloCaracter("GFACVen1.GEstadoFIm") + ") AND GFACVen1.GFecFIm >= " + sFechaDesde + " AND GFACVen1.GFecFIm <= " +
                 sFechaHasta + ") order by Empresa, Serie, NumeroFactura";
        }

        /// <summary>
        /// Uses the fiscal year for today's date and the session company from
        /// BrariTor.DatosUserGeneral. An account is kept when its first four characters equal the
        /// first four of an EmpCart1 origin account. Its code length must also equal the length for
        /// the highest NivelCta level number of that company and year. The NuloNumerico test on
        /// CtaTPro further limits the rows.
        /// </summary>
        public static DataSet CuentasSinTerceroAsociado(BBDD objBBDD)
        {
            string sEjercicio = Ejercicio.GetEjercicio(DateTime.Now, objBBDD);
            string s = "SELECT PlanCtas.CtaCod, PlanCtas.CtaDes FROM (PlanCtas " +
               "INNER JOIN EmpCart1 ON " +
               "PlanCtas.EmIBCod = EmpCart1.EmIBCod AND" +
               objBBDD.SQL.SubString("PlanCtas.CtaCod", 1, 4) + "=" + objBBDD.SQL.SubString("EmpCart1.EmCPOri", 1, 4) + ")" +
               "INNER JOIN NivelCta ON " +
               "PlanCtas.EmIBCod = NivelCta.EmIBCod AND " +
               "PlanCtas.EjCod = NivelCta.EjCod AND" +
                objBBDD.SQL.Lenght("PlanCtas.CtaCod") + "= NivelCta.EjNLon " +
               "WHERE" +
               objBBDD.SQL.TratarCadena("PlanCtas.EmIBCod", BrariTor.DatosUserGeneral.Empresa) + "AND" +
               objBBDD.SQL.TratarCadena("PlanCtas.EjCod", sEjercicio) + "AND" +
               objBBDD.SQL.NuloNumerico("PlanCtas.CtaTPro") +
        "AND NivelCta.EjNNro = (SELECT MAX(EjNNro) FROM NivelCta WHERE" +
               objBBDD.SQL.TratarCadena("NivelCta.EmIBCod", BrariTor.DatosUserGeneral.Empresa) + "AND" +
               objBBDD.SQL.TratarCadena("NivelCta.EjCod", sEjercicio) + ")";
            return GenerarListado(s, objBBDD);
        }


        public static DataSet dsTrabajadorMedProduccion(string sCodigoObra, DateTime dDesde, DateTime dHasta, BBDD objBBDD)
        {
            return GenerarListado("", objBBDD);
        }

        /// <summary>
        /// Returns SQL for the calculation rules of one country, each row joined to its product
        /// description and ordered by product code.
        /// </summary>
        public static string GetSQLGridProductosContratos(string sCodigoPais, BBDD objBBDD)
        {
            return "SELECT NET14REGLAS.CODPRODUCTO, NET14PRODUCTOS.DESCRIPCION, NET14REGLAS.TIPOCALCULO, NET14REGLAS.VALORFIJO, NET14REGLAS.VALORMINIMO, " +
                "NET14REGLAS.VALORMAXIMO, NET14REGLAS.FORMULA " +
                "FROM NET14REGLAS, NET14PRODUCTOS WHERE" +
                " NET14REGLAS.PAISCOD = " + objBBDD.SQL.TratarCadena(sCodigoPais) +
                " AND NET14REGLAS.CODPRODUCTO = NET14PRODUCTOS.CODPRODUCTO ORDER BY NET14REGLAS.CODPRODUCTO";
        }

        public static DataSet AlbaranesDeVenta(BBDD objBBDD)
        {
            return GenerarListado("SELECT * FROM VL_ALBARANES_VENTA", objBBDD);
        }
        /// <summary>
        /// Para luego pintar con un informe
        /// </summary>
        public static DataSet GenerarListado(string sQuery, BBDD objBBDD)
        {
            // Every listing is stored under the table name "Informe", so callers can read the
            // result as ds.Tables["Informe"] whatever query produced it.
            DataSet ds = new DataSet();
            objBBDD.CargarDataSet(ds, sQuery, "Informe");
            return ds;

        }
    }
}
