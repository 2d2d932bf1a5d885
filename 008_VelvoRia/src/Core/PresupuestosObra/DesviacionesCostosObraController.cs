/*
 * Builds a cost-deviation report for one work and budget up to a production-measurement date. It
 * has one row per budget item, comparing the forecast cost of the executed units with the real
 * cost booked, plus a row for real costs not booked at item level when that amount is positive.
 * readDesviacionesCostosObra assembles the rows from budget items, forecast unit costs, executed
 * measurements and four real-cost categories read through DescompDataBase, rounding each figure to
 * two decimals. The column totals share the container field as a cache and rebuild it when forced
 * or still null. getTotalCostosRealesSinImputacionCostosNivelDescompuestos separately walks the
 * chapter tree five levels deep, summing costs booked on chapters and on the work itself.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PlanificacionObra.MedidasDeProduccion;

namespace VelvoRia.Core.PresupuestosObra
{
    class DesviacionesCostosObraController : BaseController
    {
        #region Atributos
        /// <summary>
        /// Cache shared by the read and total methods. readDesviacionesCostosObra replaces it on
        /// every call. When not forced, the totals reuse it as it is, whatever work, budget or date
        /// it was built for; when forced, they replace it with the result obtained through
        /// getInstance().
        /// </summary>
        private BusinessContainer<DesviacionesCostosObra> objDesviacionesCostosObraContainer;
        #endregion

        #region Constructor
        public DesviacionesCostosObraController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }
        #endregion

        #region Metodos Publicos

        #region Create

        /// <summary>
        /// Returns a new, empty row that is not added to the cached container.
        /// </summary>
        public DesviacionesCostosObra createDesviacionesCostosObra()
        {
            DesviacionesCostosObra objDesviacionesCostosObra = new DesviacionesCostosObra();
            return objDesviacionesCostosObra;
        }
        #endregion

        #region Read
        /// <summary>
        /// Returns the report for work sCodigoObra and budget sPTpreCod, with measurements and real
        /// costs up to objDateTimeMedProduccion. Rows follow the order returned by
        /// readDescompuestos, and the unallocated-cost row, if any, comes last. The new container
        /// is also stored in the field, so this call primes the cache used by the totals.
        /// </summary>
        public BusinessContainer<DesviacionesCostosObra> readDesviacionesCostosObra(String sCodigoObra, String sPTpreCod, DateTime objDateTimeMedProduccion)
        {
            DescompDataBase objDescompDataBase = new DescompDataBase(dataBaseAccess);
            objDesviacionesCostosObraContainer = new BusinessContainer<DesviacionesCostosObra>();

            // Reassigned for each item, not accumulated across items.
            decimal dCostoRealMO = Convert.ToDecimal(0);
            decimal dCostoRealMAQ = Convert.ToDecimal(0);
            decimal dCostoRealMAT = Convert.ToDecimal(0);
            decimal dCostoRealSUB = Convert.ToDecimal(0);
            
            DesviacionesCostosObra objDesviacionesCostosObraAux;
            // When the budget has no items, the container holds at most the unallocated-cost row.
            foreach (Descompuesto objDescompuesto in getInstance().readDescompuestos(sCodigoObra, sPTpreCod))
            {
                objDesviacionesCostosObraAux = new DesviacionesCostosObra();

                objDesviacionesCostosObraAux.Capitulo = objDescompuesto.Capitulo;
                // Composite key chapter.unit.contract: chapter 01, unit E02 and contract 3 give
                // "01.E02.3". NumeroPartida uses the line code instead, e.g. "01.5".
                objDesviacionesCostosObraAux.CapDescCont = objDescompuesto.Capitulo + "." + objDescompuesto.CodigoUnidadObra + "." + objDescompuesto.Contrato;
                objDesviacionesCostosObraAux.NumeroPartida = objDescompuesto.Capitulo + "." + objDescompuesto.CodigoDeLinea;
                // A blank or whitespace-only long description leaves only the short one. Otherwise
                // the long text is turned into plain text by getTextoDescripcion and appended on a
                // new line.
                if (!objDescompuesto.DescripcionLarga.Trim().Equals(String.Empty))
                {
                    objDesviacionesCostosObraAux.EpigrafePartida = objDescompuesto.Descripcion + "\n" + getTextoDescripcion(objDescompuesto.DescripcionLarga);
                }
                else
                {
                    objDesviacionesCostosObraAux.EpigrafePartida = objDescompuesto.Descripcion;
                }

                objDesviacionesCostosObraAux.UM = objDescompuesto.TipoDescompuesto;
                // The round trip through the "N2" format rounds to two decimals in the current
                // culture, e.g. 12.346 gives 12.35. Every later figure in the row is computed from
                // these already rounded values.
                objDesviacionesCostosObraAux.MedicionProyecto = Convert.ToDecimal(objDescompuesto.UnidadesUnidadObra.ToString("N2"));
                // Forecast unit cost from CostoDescompuestos, keyed by the item's unit code. It is
                // 0 when no record exists, which also makes the forecast total and the forecast
                // part of the deviation 0.
                objDesviacionesCostosObraAux.CostoUnitarioPrevisto = Convert.ToDecimal(getCostoPrevisto(sCodigoObra, sPTpreCod, objDescompuesto.CodigoUnidadObra).ToString("N2"));
                // Forecast for the whole project quantity, e.g. 40.00 units at 8.50 give 340.00.
                objDesviacionesCostosObraAux.TotalCostoPrevisto = Convert.ToDecimal((objDesviacionesCostosObraAux.MedicionProyecto * objDesviacionesCostosObraAux.CostoUnitarioPrevisto).ToString("N2"));
                // Executed quantity up to the cut-off date, matched on chapter, unit code and
                // contract, and 0 when no measurement exists; it is not rounded here.
                objDesviacionesCostosObraAux.UnidadesEjecutadas = this.getUnidadesEjecutadas(sCodigoObra, sPTpreCod, objDateTimeMedProduccion, objDescompuesto.Capitulo, objDescompuesto.CodigoUnidadObra, objDescompuesto.Contrato);

                // The real-cost categories MO, MAQ, MAT and SUB are read from January 1 of year 1,
                // the earliest DateTime, up to the cut-off date. They are filtered by work,
                // chapter and unit code but not by contract.
                dCostoRealMO = objDescompDataBase.readCostoRealMO(sCodigoObra, objDescompuesto.Capitulo, objDescompuesto.CodigoUnidadObra, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                dCostoRealMAQ = objDescompDataBase.readCostoRealMAQ(sCodigoObra, objDescompuesto.Capitulo, objDescompuesto.CodigoUnidadObra, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                dCostoRealMAT = objDescompDataBase.readCostoRealMAT(sCodigoObra, objDescompuesto.Capitulo, objDescompuesto.CodigoUnidadObra, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                dCostoRealSUB = objDescompDataBase.readCostoRealSUB(sCodigoObra, objDescompuesto.Capitulo, objDescompuesto.CodigoUnidadObra, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                
                // TotalCostoReal is the rounded sum of the four categories.
                objDesviacionesCostosObraAux.TotalCostoReal = Convert.ToDecimal((dCostoRealMO + dCostoRealMAQ + dCostoRealMAT + dCostoRealSUB).ToString("N2"));

                // Real cost per executed unit, or 0 when nothing is executed so there is no
                // division by zero; e.g. 450.00 real over 10 units gives 45.00.
                objDesviacionesCostosObraAux.CostoUnitarioReal = Convert.ToDecimal((objDesviacionesCostosObraAux.UnidadesEjecutadas == Convert.ToDecimal(Convert.ToDecimal(0)) ? Convert.ToDecimal(Convert.ToDecimal(0)) : objDesviacionesCostosObraAux.TotalCostoReal / objDesviacionesCostosObraAux.UnidadesEjecutadas).ToString("N2"));
                // Compares the forecast cost of the executed units, not of the whole project, with
                // the real cost, so a positive value means the real cost is below forecast. E.g.
                // 10 units at 50.00 forecast against 450.00 real gives 50.00.
                objDesviacionesCostosObraAux.Desviacion = Convert.ToDecimal((objDesviacionesCostosObraAux.UnidadesEjecutadas * objDesviacionesCostosObraAux.CostoUnitarioPrevisto - objDesviacionesCostosObraAux.TotalCostoReal).ToString("N2"));
                // Deviation as a percentage of real cost, and 0 when real cost is 0; the example
                // above gives 50 / 450 × 100 = 11.11.
                objDesviacionesCostosObraAux.DesviacionPorcentaje = Convert.ToDecimal((objDesviacionesCostosObraAux.TotalCostoReal == Convert.ToDecimal(0) ? Convert.ToDecimal(0) : objDesviacionesCostosObraAux.Desviacion / objDesviacionesCostosObraAux.TotalCostoReal * 100).ToString("N2"));

                // Remaining quantity, which goes negative when more was executed than measured in
                // the project. E.g. 40 measured and 10 executed give 30.00 pending and 25.00
                // percent executed.
                objDesviacionesCostosObraAux.UnidadesPendEjecutar = Convert.ToDecimal((objDesviacionesCostosObraAux.MedicionProyecto - objDesviacionesCostosObraAux.UnidadesEjecutadas).ToString("N2"));
                objDesviacionesCostosObraAux.UnidadEjecutadasPorcentaje = Convert.ToDecimal((objDesviacionesCostosObraAux.MedicionProyecto == Convert.ToDecimal(0) ? Convert.ToDecimal(0) : objDesviacionesCostosObraAux.UnidadesEjecutadas / objDesviacionesCostosObraAux.MedicionProyecto * 100).ToString("N2"));

                // Both kinds of row are marked with setUnchanged before being added.
                objDesviacionesCostosObraAux.setUnchanged();
                this.objDesviacionesCostosObraContainer.Add(objDesviacionesCostosObraAux);
            }

            decimal dTotalCostoRealSinImputacionCostoNivelDescompuesto = Convert.ToDecimal(0);
            // The unallocated real cost comes through getInstance() with false as last argument.
            // Only a strictly positive amount adds a row, so a zero or negative total leaves the
            // report without it.
            dTotalCostoRealSinImputacionCostoNivelDescompuesto = this.getInstance().getTotalCostoRealSinImputacionCostoNivelDescompuesto(sCodigoObra, sPTpreCod, objDateTimeMedProduccion, false);
            if (dTotalCostoRealSinImputacionCostoNivelDescompuesto > Convert.ToDecimal(0))
            {
                DesviacionesCostosObra objDesviacionesCostosObraAux2 = new DesviacionesCostosObra();
                // This row sets only the label and TotalCostoReal and has no chapter, quantities
                // or forecast of its own. It still counts in the real-cost total and in the
                // overall percentage.
                objDesviacionesCostosObraAux2.EpigrafePartida = "Costos reales sin imputación de costos a nivel de Descompuestos";
                objDesviacionesCostosObraAux2.TotalCostoReal = Convert.ToDecimal(dTotalCostoRealSinImputacionCostoNivelDescompuesto.ToString("N2"));
                objDesviacionesCostosObraAux2.setUnchanged();
                this.objDesviacionesCostosObraContainer.Add(objDesviacionesCostosObraAux2);
            }

            return this.objDesviacionesCostosObraContainer;
        }

        /// <summary>
        /// Turns the long item description, stored with markup and named character entities, into
        /// plain text for the row heading.
        /// </summary>
        private string getTextoDescripcion(string Descripcion)
        {
            string sTexto = String.Empty;

            // Matches a run from < to the next > with no angle bracket inside; a lone < with no
            // closing > is kept.
            string strRegex = @"<[^<>]*>";
            System.Text.RegularExpressions.Regex myRegex = new System.Text.RegularExpressions.Regex(strRegex, System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // Tags are removed before entities are decoded, so an encoded &lt;b&gt; survives as
            // the literal text "<b>".
            sTexto = myRegex.Replace(Descripcion, "").Trim().Replace("&edsp;", " ");

            // Entities are replaced one after another in this order and each result is trimmed, so
            // leading or trailing spaces are dropped, including those produced from &nbsp; at
            // either end.
            sTexto = sTexto.Trim().Replace("&lt;", "<");
            sTexto = sTexto.Trim().Replace("&gt;", ">");
            // &amp; is decoded after &lt; and &gt; but before the rest. So "&amp;lt;" ends as the
            // text "&lt;", while "&amp;eacute;" is decoded twice and ends as "é"; moving this line
            // changes such results.
            sTexto = sTexto.Trim().Replace("&amp;", "&");
            sTexto = sTexto.Trim().Replace("&quot;", "\"");
            sTexto = sTexto.Trim().Replace("&nbsp;", " ");
            sTexto = sTexto.Trim().Replace("&iexcl;", "¡");
            sTexto = sTexto.Trim().Replace("&cent;", "¢");
            sTexto = sTexto.Trim().Replace("&pound;", "£");
            sTexto = sTexto.Trim().Replace("&curren;", "¤");
            sTexto = sTexto.Trim().Replace("&yen;", "¥");
            sTexto = sTexto.Trim().Replace("&brvbar;", "¦");
            sTexto = sTexto.Trim().Replace("&sect;", "§");
            sTexto = sTexto.Trim().Replace("&uml;", "¨");
            sTexto = sTexto.Trim().Replace("&copy;", "©");
            sTexto = sTexto.Trim().Replace("&ordf;", "ª");
            sTexto = sTexto.Trim().Replace("&laquo;", "«");
            sTexto = sTexto.Trim().Replace("&not;", "¬");
            sTexto = sTexto.Trim().Replace("&shy;", "\u00AD");
            sTexto = sTexto.Trim().Replace("&reg;", "®");
            sTexto = sTexto.Trim().Replace("&macr;", "¯");
            sTexto = sTexto.Trim().Replace("&deg;", "°");
            sTexto = sTexto.Trim().Replace("&plusmn;", "±");
            sTexto = sTexto.Trim().Replace("&sup2;", "²");
            sTexto = sTexto.Trim().Replace("&sup3;", "³");
            sTexto = sTexto.Trim().Replace("&acute;", "´");
            sTexto = sTexto.Trim().Replace("&micro;", "µ");
            sTexto = sTexto.Trim().Replace("&para;", "¶");
            sTexto = sTexto.Trim().Replace("&middot;", "·");
            sTexto = sTexto.Trim().Replace("&cedil;", "¸");
            sTexto = sTexto.Trim().Replace("&sup1;", "¹");
            sTexto = sTexto.Trim().Replace("&ordm;", "º");
            sTexto = sTexto.Trim().Replace("&raquo;", "»");
            sTexto = sTexto.Trim().Replace("&frac14;", "¼");
            sTexto = sTexto.Trim().Replace("&frac12;", "½");
            sTexto = sTexto.Trim().Replace("&frac34;", "¾");
            sTexto = sTexto.Trim().Replace("&iquest;", "¿");
            // String.Replace is ordinal and case-sensitive, so upper- and lower-case entity names
            // map to different letters. Entities outside this list, numeric ones included, stay as
            // they are.
            sTexto = sTexto.Trim().Replace("&Agrave;", "À");
            sTexto = sTexto.Trim().Replace("&Aacute;", "Á");
            sTexto = sTexto.Trim().Replace("&Acirc;", "Â");
            sTexto = sTexto.Trim().Replace("&Atilde;", "Ã");
            sTexto = sTexto.Trim().Replace("&Auml;", "Ä");
            sTexto = sTexto.Trim().Replace("&Aring;", "Å");
            sTexto = sTexto.Trim().Replace("&AElig;", "Æ");
            sTexto = sTexto.Trim().Replace("&Ccedil;", "Ç");
            sTexto = sTexto.Trim().Replace("&Egrave;", "È");
            sTexto = sTexto.Trim().Replace("&Eacute;", "É");
            sTexto = sTexto.Trim().Replace("&Ecirc;", "Ê");
            sTexto = sTexto.Trim().Replace("&Euml;", "Ë");
            sTexto = sTexto.Trim().Replace("&Igrave;", "Ì");
            sTexto = sTexto.Trim().Replace("&Iacute;", "Í");
            sTexto = sTexto.Trim().Replace("&Icirc;", "Î");
            sTexto = sTexto.Trim().Replace("&Iuml;", "Ï");
            sTexto = sTexto.Trim().Replace("&ETH;", "Ð");
            sTexto = sTexto.Trim().Replace("&Ntilde;", "Ñ");
            sTexto = sTexto.Trim().Replace("&Ograve;", "Ò");
            sTexto = sTexto.Trim().Replace("&Oacute;", "Ó");
            sTexto = sTexto.Trim().Replace("&Ocirc;", "Ô");
            sTexto = sTexto.Trim().Replace("&Otilde;", "Õ");
            sTexto = sTexto.Trim().Replace("&Ouml;", "Ö");
            sTexto = sTexto.Trim().Replace("&times;", "×");
            sTexto = sTexto.Trim().Replace("&Oslash;", "Ø");
            sTexto = sTexto.Trim().Replace("&Ugrave;", "Ù");
            sTexto = sTexto.Trim().Replace("&Uacute;", "Ú");
            sTexto = sTexto.Trim().Replace("&Ucirc;", "Û");
            sTexto = sTexto.Trim().Replace("&Uuml;", "Ü");
            sTexto = sTexto.Trim().Replace("&Yacute;", "Ý");
            sTexto = sTexto.Trim().Replace("&THORN;", "Þ");
            sTexto = sTexto.Trim().Replace("&szlig;", "ß");
            sTexto = sTexto.Trim().Replace("&agrave;", "à");
            sTexto = sTexto.Trim().Replace("&aacute;", "á");
            sTexto = sTexto.Trim().Replace("&acirc;", "â");
            sTexto = sTexto.Trim().Replace("&atilde;", "ã");
            sTexto = sTexto.Trim().Replace("&auml;", "ä");
            sTexto = sTexto.Trim().Replace("&aring;", "å");
            sTexto = sTexto.Trim().Replace("&aelig;", "æ");
            sTexto = sTexto.Trim().Replace("&ccedil;", "ç");
            sTexto = sTexto.Trim().Replace("&egrave;", "è");
            sTexto = sTexto.Trim().Replace("&eacute;", "é");
            sTexto = sTexto.Trim().Replace("&ecirc;", "ê");
            sTexto = sTexto.Trim().Replace("&euml;", "ë");
            sTexto = sTexto.Trim().Replace("&igrave;", "ì");
            sTexto = sTexto.Trim().Replace("&iacute;", "í");
            sTexto = sTexto.Trim().Replace("&icirc;", "î");
            sTexto = sTexto.Trim().Replace("&iuml;", "ï");
            sTexto = sTexto.Trim().Replace("&eth;", "ð");
            sTexto = sTexto.Trim().Replace("&ntilde;", "ñ");
            sTexto = sTexto.Trim().Replace("&ograve;", "ò");
            sTexto = sTexto.Trim().Replace("&oacute;", "ó");
            sTexto = sTexto.Trim().Replace("&ocirc;", "ô");
            sTexto = sTexto.Trim().Replace("&otilde;", "õ");
            sTexto = sTexto.Trim().Replace("&ouml;", "ö");
            sTexto = sTexto.Trim().Replace("&divide;", "÷");
            sTexto = sTexto.Trim().Replace("&oslash;", "ø");
            sTexto = sTexto.Trim().Replace("&ugrave;", "ù");
            sTexto = sTexto.Trim().Replace("&uacute;", "ú");
            sTexto = sTexto.Trim().Replace("&ucirc;", "û");
            sTexto = sTexto.Trim().Replace("&uuml;", "ü");
            sTexto = sTexto.Trim().Replace("&yacute;", "ý");
            sTexto = sTexto.Trim().Replace("&thorn;", "þ");
            sTexto = sTexto.Trim().Replace("&yuml;", "ÿ");
            sTexto = sTexto.Trim().Replace("&euro;", "€");
            return sTexto;
        }

        /// <summary>
        /// Sums TotalCostoPrevisto over the cached rows. With bForzarConsulta true the rows are
        /// rebuilt through getInstance(); with false they are built only if the cache is still
        /// null. An empty container gives 0.
        /// </summary>
        public decimal getTotalCostoPrevistoDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
        {
            decimal dTotal = Convert.ToDecimal(0);

            if (bForzarConsulta)
            {
                this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
            }
            else
            {
                if (this.objDesviacionesCostosObraContainer == null)
                {
                    this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
                }
            }

            foreach (DesviacionesCostosObra objDesviacionesCostosObraAux in this.objDesviacionesCostosObraContainer)
            {
                dTotal = dTotal + objDesviacionesCostosObraAux.TotalCostoPrevisto;
            }
            return dTotal;
        }

        /// <summary>
        /// Same cache rule as the forecast total. Sums TotalCostoReal, which includes the
        /// unallocated-cost row when the report has one.
        /// </summary>
        public decimal getTotalCostoRealDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
        {
            decimal dTotal = Convert.ToDecimal(0);
            if (bForzarConsulta)
            {
                this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
            }
            else
            {
                if (this.objDesviacionesCostosObraContainer == null)
                {
                    this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
                }
            }

            foreach (DesviacionesCostosObra objDesviacionesCostosObraAux in this.objDesviacionesCostosObraContainer)
            {
                dTotal = dTotal + objDesviacionesCostosObraAux.TotalCostoReal;
            }
            return dTotal;
        }
        /// <summary>
        /// Same cache rule; sums the Desviacion column.
        /// </summary>
        public decimal getTotalDesviacionDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
        {
            decimal dTotal = Convert.ToDecimal(0);
            if (bForzarConsulta)
            {
                this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
            }
            else
            {
                if (this.objDesviacionesCostosObraContainer == null)
                {
                    this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
                }
            }

            foreach (DesviacionesCostosObra objDesviacionesCostosObraAux in this.objDesviacionesCostosObraContainer)
            {
                dTotal = dTotal + objDesviacionesCostosObraAux.Desviacion;
            }
            return dTotal;
        }
        /// <summary>
        /// The percentage is computed from the summed columns, not by adding row percentages. E.g.
        /// rows with deviation 50 on real 450 and -20 on real 100 give 30 / 550 × 100 ≈ 5.45, with
        /// no rounding applied. Returns 0 when the real total is 0.
        /// </summary>
        public decimal getTotalDesviacionPorcentajeDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
        {
            decimal dTotal = Convert.ToDecimal(0);

            decimal dTotalDesviacion = Convert.ToDecimal(0);
            decimal dTotalCostoReal = Convert.ToDecimal(0);

            if (bForzarConsulta)
            {
                this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
            }
            else
            {
                if (this.objDesviacionesCostosObraContainer == null)
                {
                    this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
                }
            }

            foreach (DesviacionesCostosObra objDesviacionesCostosObraAux in this.objDesviacionesCostosObraContainer)
            {
                dTotalDesviacion = dTotalDesviacion + objDesviacionesCostosObraAux.Desviacion;
                dTotalCostoReal = dTotalCostoReal + objDesviacionesCostosObraAux.TotalCostoReal;
            }
            dTotal = (dTotalCostoReal == Convert.ToDecimal(0) ? Convert.ToDecimal(0) : dTotalDesviacion / dTotalCostoReal * 100);
            return dTotal;
        }
        /// <summary>
        /// Total real cost booked above budget-item level, on chapters and on the work as a whole,
        /// up to the cut-off date. Before the walk, the cached report is refreshed under the same
        /// rule as the other totals.
        /// </summary>
        public decimal getTotalCostosRealesSinImputacionCostosNivelDescompuestos(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
        {
            CapituloDataBaseContainer objCapituloDataBaseContainer = new CapituloDataBaseContainer(this.dataBaseAccess);
            DescompDataBase objDescompDataBase = new DescompDataBase(this.dataBaseAccess);

            string sCodigo = String.Empty;
            decimal dCostoRealMO = Convert.ToDecimal(0);
            decimal dCostoRealMAQ = Convert.ToDecimal(0);
            decimal dCostoRealMAT = Convert.ToDecimal(0);
            decimal dCostoRealSUB = Convert.ToDecimal(0);
            decimal dCostoRealD = Convert.ToDecimal(0);
            decimal dCosto = Convert.ToDecimal(0);
            BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo> objCapituloContainer1 = null; // Capitulos del Presupuesto
            BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo> objCapituloContainer2 = null; // SubCapitulos o Hijos
            BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo> objCapituloContainer3 = null; // Hijos de los SubCapitulos
            BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo> objCapituloContainer4 = null; // Hijos de los subagrupaciones
            BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo> objCapituloContainer5 = null; // Hijos de los subagrupaciones
            if (bForzarConsulta)
            {
                this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
            }
            else
            {
                if (this.objDesviacionesCostosObraContainer == null)
                {
                    this.objDesviacionesCostosObraContainer = getInstance().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
                }
            }

            objCapituloContainer1 = new BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo>();
            // Top-level chapters of the budget. Each lower level is fetched per parent with
            // readSubCapitulos down to the fifth level, and chapters deeper than that are not
            // visited.
            objCapituloContainer1 = this.getInstance().readCapitulos(sCodigoObra, sPTpreCod);
            objCapituloContainer2 = new BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo>();
            objCapituloContainer3 = new BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo>();
            objCapituloContainer4 = new BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo>();
            objCapituloContainer5 = new BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo>();
            decimal dTotal = Convert.ToDecimal(0);
            // dTotal accumulates over every chapter at every level. The category variables are
            // reset at the start of each node.
            foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo objCapitulo in objCapituloContainer1)
            {
                dCostoRealMO = Convert.ToDecimal(0);
                dCostoRealMAQ = Convert.ToDecimal(0);
                dCostoRealMAT = Convert.ToDecimal(0);
                dCostoRealSUB = Convert.ToDecimal(0);
                // Each chapter node adds its MO, MAQ and MAT amounts from readCostoRealBasuraMO,
                // MAQ and MAT, from the earliest date to the cut-off. No SUB category is read at
                // chapter level.
                dCostoRealMO = objDescompDataBase.readCostoRealBasuraMO(sCodigoObra, objCapitulo.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                dCostoRealMAQ = objDescompDataBase.readCostoRealBasuraMAQ(sCodigoObra, objCapitulo.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                dCostoRealMAT = objDescompDataBase.readCostoRealBasuraMAT(sCodigoObra, objCapitulo.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                dTotal = dTotal + (dCostoRealMO + dCostoRealMAQ + dCostoRealMAT);

                // Children of the current chapter; the same three reads repeat on each level
                // below.
                objCapituloContainer2 = this.getInstance().readSubCapitulos(sCodigoObra, sPTpreCod, objCapitulo.Codigo);
                foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo objCapitulo2 in objCapituloContainer2)
                {
                    dCostoRealMO = Convert.ToDecimal(0);
                    dCostoRealMAQ = Convert.ToDecimal(0);
                    dCostoRealMAT = Convert.ToDecimal(0);
                    dCostoRealSUB = Convert.ToDecimal(0);
                    dCostoRealMO = objDescompDataBase.readCostoRealBasuraMO(sCodigoObra, objCapitulo2.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                    dCostoRealMAQ = objDescompDataBase.readCostoRealBasuraMAQ(sCodigoObra, objCapitulo2.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                    dCostoRealMAT = objDescompDataBase.readCostoRealBasuraMAT(sCodigoObra, objCapitulo2.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                    dTotal = dTotal + (dCostoRealMO + dCostoRealMAQ + dCostoRealMAT);

                    objCapituloContainer3 = this.getInstance().readSubCapitulos(sCodigoObra, sPTpreCod, objCapitulo2.Codigo);
                    foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo objCapitulo3 in objCapituloContainer3)
                    {
                        dCostoRealMO = Convert.ToDecimal(0);
                        dCostoRealMAQ = Convert.ToDecimal(0);
                        dCostoRealMAT = Convert.ToDecimal(0);
                        dCostoRealSUB = Convert.ToDecimal(0);
                        dCostoRealMO = objDescompDataBase.readCostoRealBasuraMO(sCodigoObra, objCapitulo3.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                        dCostoRealMAQ = objDescompDataBase.readCostoRealBasuraMAQ(sCodigoObra, objCapitulo3.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                        dCostoRealMAT = objDescompDataBase.readCostoRealBasuraMAT(sCodigoObra, objCapitulo3.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                        dTotal = dTotal + (dCostoRealMO + dCostoRealMAQ + dCostoRealMAT);

                        objCapituloContainer4 = this.getInstance().readSubCapitulos(sCodigoObra, sPTpreCod, objCapitulo3.Codigo);
                        foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo objCapitulo4 in objCapituloContainer4)
                        {
                            dCostoRealMO = Convert.ToDecimal(0);
                            dCostoRealMAQ = Convert.ToDecimal(0);
                            dCostoRealMAT = Convert.ToDecimal(0);
                            dCostoRealSUB = Convert.ToDecimal(0);
                            dCostoRealMO = objDescompDataBase.readCostoRealBasuraMO(sCodigoObra, objCapitulo4.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                            dCostoRealMAQ = objDescompDataBase.readCostoRealBasuraMAQ(sCodigoObra, objCapitulo4.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                            dCostoRealMAT = objDescompDataBase.readCostoRealBasuraMAT(sCodigoObra, objCapitulo4.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                            dTotal = dTotal + (dCostoRealMO + dCostoRealMAQ + dCostoRealMAT);

                            objCapituloContainer5 = this.getInstance().readSubCapitulos(sCodigoObra, sPTpreCod, objCapitulo4.Codigo);
                            foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo objCapitulo5 in objCapituloContainer5)
                            {
                                dCostoRealMO = Convert.ToDecimal(0);
                                dCostoRealMAQ = Convert.ToDecimal(0);
                                dCostoRealMAT = Convert.ToDecimal(0);
                                dCostoRealSUB = Convert.ToDecimal(0);
                                dCostoRealMO = objDescompDataBase.readCostoRealBasuraMO(sCodigoObra, objCapitulo5.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                                dCostoRealMAQ = objDescompDataBase.readCostoRealBasuraMAQ(sCodigoObra, objCapitulo5.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                                dCostoRealMAT = objDescompDataBase.readCostoRealBasuraMAT(sCodigoObra, objCapitulo5.Codigo, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
                                dTotal = dTotal + (dCostoRealMO + dCostoRealMAQ + dCostoRealMAT);
                            }
                        }
                    }
                }
            }

            dCostoRealMO = Convert.ToDecimal(0);
            dCostoRealMAQ = Convert.ToDecimal(0);
            dCostoRealMAT = Convert.ToDecimal(0);
            dCostoRealSUB = Convert.ToDecimal(0);
            // Work-level amounts not tied to any chapter are read through
            // CapituloDataBaseContainer in all four categories, SUB included. They are added once
            // to the chapter total.
            dCostoRealMO = objCapituloDataBaseContainer.readCostoRealBasuraMO(sCodigoObra, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
            dCostoRealMAQ = objCapituloDataBaseContainer.readCostoRealBasuraMAQ(sCodigoObra, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
            dCostoRealMAT = objCapituloDataBaseContainer.readCostoRealBasuraMAT(sCodigoObra, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);
            dCostoRealSUB = objCapituloDataBaseContainer.readCostoRealBasuraSUB(sCodigoObra, Convert.ToDateTime("01/01/0001"), objDateTimeMedProduccion);

            // Sum of chapter-level and work-level amounts, not rounded.
            return dTotal + dCostoRealMO + dCostoRealMAQ + dCostoRealMAT + dCostoRealSUB;
        }
        #endregion
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Returns MedMeter from the MedProdu record for the given work, budget, date, chapter,
        /// unit code and contract number, or 0 when no record is returned.
        /// </summary>
        private decimal getUnidadesEjecutadas(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, string sCapCod, string sParDesCod, int sParDesCon)
        {
            MedProdu objMedProduAux = getInstance().readMedProdu(sCodigoObra, sPTpreCod, objDateTimeMedProduccion, sCapCod, sParDesCod, sParDesCon);
            if (objMedProduAux != null)
            {
                return objMedProduAux.MedMeter;
            }
            return Convert.ToDecimal(0);
        }

        /// <summary>
        /// Forecast unit cost of unit code sDescompuesto in the given work and budget, or 0 when no
        /// CostoDescompuestos record is returned.
        /// </summary>
        private decimal getCostoPrevisto(string sCodigoObra, string sPTpreCod, string sDescompuesto)
        {
            CostoDescompuestos objCostoDescompuestosAux = getInstance().readCostoDescompuestos(sCodigoObra, sPTpreCod, sDescompuesto);
            if (objCostoDescompuestosAux!=null)
            {
                return objCostoDescompuestosAux.Costo;
            }
            return Convert.ToDecimal(0);
        }

        #endregion
    }
}
