/*
 * Reads subcontractor invoice and delivery-note lines from SUBCOFAL for one work and date range,
 * keeping lines that do not fit that work's production budget structure. Both overloads first get
 * the work's budget type from ObraPres.PresuProduccion. They then build SQL text with every text
 * argument passed through EscaparCadena, load it through objBBDD.CargarDataTable, and return a
 * table named "Subcontratas". The first overload checks the chapter and breakdown codes against
 * the budget tables. The second takes one chapter and keeps only its lines that have no breakdown
 * code.
 */
using System;
using Zalvovex.BasesDatos;
using System.Data;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class LineasCentrosCostos
    {
        /// <summary>
        /// Keeps a line when its chapter is null, a single space or not a chapter of this work and
        /// budget type, and its breakdown is likewise blank or not a breakdown of that line's own
        /// chapter, through the correlated Descomp.CapCod = SubCofal.FSCAPCOD.
        /// </summary>
        public static DataTable dtLineasSubcontrataBasura(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            // The budget type limits both the CAPITULO and Descomp subqueries, so codes that
            // belong only to another budget of the same work still count as unmatched.
            string tipoObra = ObraPres.PresuProduccion(sObraIN, objBBDD);
            string s = "SELECT FSTIPOSUBC AS Naturaleza, SUBCOCOD as Contrato, " +
            "PRRCOD as Proveedor, Decode(FSGTIP,'F','Factura','A','Albarán') as TipoFact,  " +
            "FSGFEC as Fecha , FSGNRO as NroFact, " +
            "FSGLUNI as UdOrigen, 0 as UdFacAnt, 0 as UdFactura, " +
            "FSGLVPRE as Precio, FSGLDTO as Dto, FSGLBASI as Importe,  " +
            "FSCAPCOD as Capitulo, FSPARDESCOD as Descomp  " +
            "FROM SUBCOFAL WHERE ObrCod = '" + EscaparCadena(sObraIN) +
            "' AND FSGFEC BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
            " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND (FSCAPCOD IS NULL OR FSCAPCOD = ' ' OR FSCAPCOD NOT IN " +
            "(Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + EscaparCadena(sObraIN) + "' AND Capitulo.TPreCod = '" + EscaparCadena(tipoObra) + "'))" +
            " AND (FSPARDESCOD IS NULL OR FSPARDESCOD = ' ' OR FSPARDESCOD NOT IN (Select distinct ParDesCod FROM Descomp WHERE " +
            "Descomp.ObrCod ='" + EscaparCadena(sObraIN) + "' AND Descomp.CapCod = SubCofal.FSCAPCOD AND Descomp.TPreCod = '" + EscaparCadena(tipoObra) + "'))";
            objBBDD.CargarDataTable(dt, s);
            dt.TableName = "Subcontratas";
            return dt;
        }

        /// <summary>
        /// Returns the lines stored under exactly sCapituloIN whose breakdown code is null or a
        /// single space, within the same date range.
        /// </summary>
        public static DataTable dtLineasSubcontrataBasura(string sObraIN, string sCapituloIN,
                                                          DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            string tipoObra = ObraPres.PresuProduccion(sObraIN, objBBDD);
            // Blank chapters are stored as a single space, so the label "Sin Capitulo" becomes ' '
            // and then matches through FSCAPCOD = ' '.
            if (sCapituloIN.Equals("Sin Capitulo")) sCapituloIN = " ";

            string s = "SELECT FSTIPOSUBC AS Naturaleza, SUBCOCOD as Contrato, " +
            "PRRCOD as Proveedor, Decode(FSGTIP,'F','Factura','A','Albarán') as TipoFact,  " +
            "FSGFEC as Fecha , FSGNRO as NroFact, " +
            "FSGLUNI as UdOrigen, 0 as UdFacAnt, 0 as UdFactura, " +
            "FSGLVPRE as Precio, FSGLDTO as Dto, FSGLBASI as Importe,  " +
            "FSCAPCOD as Capitulo, FSPARDESCOD as Descomp  " +
            "FROM SUBCOFAL WHERE ObrCod = '" + EscaparCadena(sObraIN) + "' AND FSCAPCOD ='" + EscaparCadena(sCapituloIN) + "' AND FSGFEC BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
            " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND (FSPARDESCOD IS NULL OR FSPARDESCOD = ' ')";
            objBBDD.CargarDataTable(dt, s);
            dt.TableName = "Subcontratas";
            return dt;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal: "O'Brien" becomes
        /// "O''Brien". Null stays null, and concatenating null into the query adds nothing.
        /// </summary>
        private static string EscaparCadena(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }
    }
}
