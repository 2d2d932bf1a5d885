/*
 * Builds the data for Word certification reports and fills Aspose.Words templates with it through
 * mail merge. Each report method reads the certification header, its previous certification, the
 * measurement nodes and the final-sheet lines from the `getInstance()` layer. It puts single
 * values into columns of a one-row header table, and puts repeating lists into named tables in a
 * DataSet, because each table name must match a merge region in the template.
 * `HojaFinalCertificacion` runs the merge itself and returns the converted document.
 * `ImprimirFacturaCertificacionBC` builds English-named tables formatted with a caller-supplied
 * culture, and hands them to `ImprimirBC` for merging.
 */
using System;
using System.Data;
using System.Globalization;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;



using VelvoRia.Core.Contabilidad;

using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Obras;

using VelvoRia.Core.Facturacion;
using VelvoRia.Core.PresupuestosObra.Presupuestos;

using System.IO;
using System.Net.Mail;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.Mime;
using System.Web.Services;

using Aspose.Words;
using Aspose.Words.Reporting;


namespace VelvoRia.Core.Comunes
{
    internal partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// Returns null when the template or its stored bytes cannot be read; otherwise returns the
        /// merged document converted by DocumentToArray into the requested format and action.
        /// </summary>
        public PlantillaWordReportDTO HojaFinalCertificacion(string sCodigoObra, string sCodTipoPres, int codPlantilla, ConvertFileFormat format, ActionOnReturnReport action, string fileName, int iCodCertif, DateTime fecha)
        {
            try
            {
                // The thread's current culture is used as the target culture, so chapter amounts
                // follow the server's regional settings.
                CultureInfo cultureDestino = CultureInfo.CurrentCulture;
                DataTable dtEncabezado = this.getDataTableEncabezadoOrathor(sCodigoObra, sCodTipoPres);

                // FechaMedicion is added only when the header query returned rows, so a template
                // that uses it gets no value when the header is empty.
                if (dtEncabezado.Rows.Count > 0)
                {
                    //Se añaden la fecha, y los campos que usa lo presupuestos
                    dtEncabezado.Columns.Add(new DataColumn("FechaMedicion", typeof(string)));
                    // The default DateTime(1,1,1) means no date was given and is printed as an
                    // empty string; any other date uses the current culture's short pattern.
                    dtEncabezado.Rows[0]["FechaMedicion"] = (fecha.Equals(new DateTime(1, 1, 1)) ? string.Empty : fecha.ToShortDateString());
                }
                //Se añaden los campos para los cuadros de totales
                dtEncabezado.Columns.Add(new DataColumn("NroMedicion", typeof(string)));
                // These columns are added whether or not the header has rows, so the assignments
                // below always find them.
                dtEncabezado.Columns.Add(new DataColumn("NroMedicionAnterior", typeof(string)));
                dtEncabezado.Columns.Add(new DataColumn("LiteralIva", typeof(string)));
                dtEncabezado.Columns.Add(new DataColumn("BaseImponible", typeof(string)));
                dtEncabezado.Columns.Add(new DataColumn("CodIva", typeof(string)));
                dtEncabezado.Columns.Add(new DataColumn("ImporteIva", typeof(string)));
                dtEncabezado.Columns.Add(new DataColumn("TotalCertif", typeof(string)));
                // An empty header gets one blank row so that every Rows[0] assignment below has a
                // row to write to.
                if (dtEncabezado.Rows.Count == 0)
                {
                    dtEncabezado.Rows.Add(dtEncabezado.NewRow());
                }


                MedicionCertificacion medCertif = getInstance().readMedicionCertificacionCabecera(sCodigoObra, sCodTipoPres, iCodCertif);
                // The previous certification is looked up from the current one's date and code, so
                // the header read must come first.
                MedicionCertificacion medCertifAnterior = getInstance().getAnteriorMedicionCertificacion(sCodigoObra, sCodTipoPres, medCertif.Fecha, iCodCertif);
                dtEncabezado.Rows[0]["NroMedicion"] = medCertif.Codigo;//Hoja final
                dtEncabezado.Rows[0]["NroMedicionAnterior"] = medCertifAnterior.Codigo;
                dtEncabezado.Rows[0]["LiteralIva"] = medCertif.IVA;
                // Format "N" with no culture argument uses the current culture and two decimals.
                dtEncabezado.Rows[0]["BaseImponible"] = medCertif.ImporteIVABase.ToString("N");
                dtEncabezado.Rows[0]["CodIva"] = medCertif.PorcentajeIVA.ToString() + "%";
                dtEncabezado.Rows[0]["ImporteIva"] = medCertif.IVATotal.ToString("N");
                // The total is the taxable base plus the tax amount, for example 1000 + 210 =
                // 1210, shown as "1,210.00" under an en-US culture.
                decimal totalCertif = medCertif.ImporteIVABase + medCertif.IVATotal;
                dtEncabezado.Rows[0]["TotalCertif"] = totalCertif.ToString("N");



                // The same node list feeds the totals below and the chapter table, so both cover
                // the same nodes.
                BusinessContainer<NodoMedicionCertificacion> lstNodoMedicion = getInstance().readNodosMedicionesCertificacion(sCodigoObra, sCodTipoPres, iCodCertif, fecha);

                // The first node's DigitosTotalVenta sets the rounding for both grand totals; with
                // no nodes the rounding stays at two decimals.
                int digitosTotal = 2;
                if (lstNodoMedicion.Count > 0)
                {
                    digitosTotal = lstNodoMedicion[0].ElementoPresupuesto.DigitosTotalVenta;
                }
                decimal icGeneral = new Decimal(0);
                decimal icGeneralAnterior = new Decimal(0);
                foreach (var nodo in lstNodoMedicion)
                {
                    // The current and previous cumulative totals add up over every node in the
                    // list, whatever its node type.
                    icGeneral += nodo.TotalAOrigen;                   
                    icGeneralAnterior += nodo.TotalAOrigenAnterior;
                }
                // Math.Round on a decimal rounds halves to even, for example 1234.565 becomes
                // 1234.56 with two digits, and "N" then prints "1,234.56".
                dtEncabezado.Rows[0]["TotalGeneral"] = Math.Round(icGeneral, digitosTotal).ToString("N");

                //ANTERIOR
                dtEncabezado.Columns.Add(new DataColumn("TotalAnterior", typeof(string)));
                dtEncabezado.Rows[0]["TotalAnterior"] = Math.Round(icGeneralAnterior, digitosTotal).ToString("N");

                //Generar DataTable de Capítulos
                DataTable dtCapitulos0 = getCapitulosAsDataTableHojaFinal("Capitulos0", lstNodoMedicion, cultureDestino, false);


                #region HOJA FINAL
                // Each final-sheet line becomes one row of the HojaFinal region, in the order the
                // read returns them.
                BusinessContainer<HojaFinalCertificacion> lstHojaFinal = getInstance().readHojaFinalCertificacion(sCodigoObra, sCodTipoPres, iCodCertif);
                DataTable dtHojaFinal = new DataTable("HojaFinal");
                dtHojaFinal.Columns.Add(new DataColumn("Titulo"));
                dtHojaFinal.Columns.Add(new DataColumn("Importe"));

                foreach (HojaFinalCertificacion itemHojaFinal in lstHojaFinal)
                {
                    // The amount is rounded to two decimals with round-half-to-even and printed
                    // with the current culture.
                    dtHojaFinal.Rows.Add(new object[]{itemHojaFinal.Literal,
                                                       Math.Round(itemHojaFinal.Total,2).ToString("N")
                                                       });
                }
                #endregion
                // Table names "Capitulos0" and "HojaFinal" become the region names that
                // ExecuteWithRegions looks for in the template.
                DataSet dsData = new DataSet();
                dsData.Tables.Add(dtCapitulos0);
                dsData.Tables.Add(dtHojaFinal);



                //Imprimir en cualquier formato
                setLicense();



                Document word = null;
                // The template record and its binary content are read separately, so the record
                // can exist without any stored document.
                PlantillaWord plantilla = readPlantillaWord(codPlantilla);
                if (plantilla != null)
                {
                    plantilla.Documento = getPlantillaWordDocumento(plantilla.Codigo);
                }

                if (plantilla != null && plantilla.Documento != null)
                {
                    // The stored bytes are loaded through a memory stream; a stored file that
                    // Aspose cannot read fails here and is wrapped by the generic catch below.
                    word = new Document(new MemoryStream(plantilla.Documento));
                }

                if (word != null)
                {

                    // The header table fills the simple merge fields, and the named tables then
                    // fill their matching TableStart/TableEnd regions with one repeat per row.
                    word.MailMerge.Execute(dtEncabezado);
                    word.MailMerge.ExecuteWithRegions(dsData);

                    // Any merge fields still left unfilled are removed, so field names do not
                    // appear in the output.
                    word.MailMerge.DeleteFields();


                    // DocumentToArray converts the merged document to the requested format and
                    // applies the requested action and file name.
                    return DocumentToArray(word, format, action, fileName);
                }
                return null;
            }
            catch (PersistenceException pe)
            {
                // Persistence errors are rewrapped as OrathorException with the same message, so
                // callers only handle one exception type.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                // This catch also rewraps any OrathorException raised inside the try, which adds
                // one more layer of wrapping.
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Builds one row per chapter node with a nonzero cumulative total; esBC picks the English
        /// or the Spanish column names, and the two sets must match the template's merge fields.
        /// </summary>
        private DataTable getCapitulosAsDataTable(string sTableName, BusinessContainer<NodoMedicionCertificacion> nodosMedicion, CultureInfo cultureDestino, bool esBC)
        {
            DataTable dtCapitulos = new DataTable(sTableName);
            if (esBC)
            {
                dtCapitulos.Columns.Add(new DataColumn("ChapterParent"));
                dtCapitulos.Columns.Add(new DataColumn("ChapterCode"));
                dtCapitulos.Columns.Add(new DataColumn("ChapterDescription"));
                dtCapitulos.Columns.Add(new DataColumn("ChapterAmount"));
                dtCapitulos.Columns.Add(new DataColumn("ChapterPercentage"));
            }
            else
            {
                dtCapitulos.Columns.Add(new DataColumn("CapituloCodigoPadre"));
                dtCapitulos.Columns.Add(new DataColumn("CapituloCodigo"));
                dtCapitulos.Columns.Add(new DataColumn("CapituloDescripcion"));
                dtCapitulos.Columns.Add(new DataColumn("CapituloImporte"));
                dtCapitulos.Columns.Add(new DataColumn("CapituloPorcentaje"));

            }
            CultureInfo OrakultureInfo = cultureDestino;
            foreach (NodoMedicionCertificacion nodo in nodosMedicion)
            {
                // Work units and zero-total chapters are skipped, so chapters with nothing
                // certified do not appear.
                if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.Capitulo && nodo.TotalAOrigen != 0)
                {
                    // Each chapter uses its own decimal count, for example DigitosTotalVenta 2
                    // gives "N2" and 1500.5 prints as "1,500.50" under en-US.
                    String sformatoTotalCapitulo = "N" + nodo.ElementoPresupuesto.DigitosTotalVenta;

                    // Values must follow the column order above; the percentage is the node's
                    // stored MedidasPorcentaje, printed with the current culture and not with
                    // cultureDestino.
                    dtCapitulos.Rows.Add(new object[]{nodo.Padre.Codigo,
                                                       nodo.Codigo,
                                                       nodo.Descripcion,
                                                       nodo.TotalAOrigen.ToString(sformatoTotalCapitulo, OrakultureInfo),
                                                       Math.Round(nodo.MedidasPorcentaje,2).ToString("N")});
                }
            }
            return dtCapitulos;
        }
        /// <summary>
        /// Same columns and filter as getCapitulosAsDataTable, but the percentage is worked out
        /// here as each chapter's share of the sum of all nodes.
        /// </summary>
        private DataTable getCapitulosAsDataTableHojaFinal(string sTableName, BusinessContainer<NodoMedicionCertificacion> nodosMedicion, CultureInfo cultureDestino, bool esBC)
        {
            DataTable dtCapitulos = new DataTable(sTableName);
            if (esBC)
            {
                dtCapitulos.Columns.Add(new DataColumn("ChapterParent"));
                dtCapitulos.Columns.Add(new DataColumn("ChapterCode"));
                dtCapitulos.Columns.Add(new DataColumn("ChapterDescription"));
                dtCapitulos.Columns.Add(new DataColumn("ChapterAmount"));
                dtCapitulos.Columns.Add(new DataColumn("ChapterPercentage"));
            }
            else
            {
                dtCapitulos.Columns.Add(new DataColumn("CapituloCodigoPadre"));
                dtCapitulos.Columns.Add(new DataColumn("CapituloCodigo"));
                dtCapitulos.Columns.Add(new DataColumn("CapituloDescripcion"));
                dtCapitulos.Columns.Add(new DataColumn("CapituloImporte"));
                dtCapitulos.Columns.Add(new DataColumn("CapituloPorcentaje"));

            }
            CultureInfo OrakultureInfo = cultureDestino;

            // The divisor sums TotalAOrigen over every node in the list, not only over the
            // chapters that end up in the table.
            decimal totalGeneral = new decimal(0);
            foreach (NodoMedicionCertificacion nodo in nodosMedicion)
            {
                totalGeneral += nodo.TotalAOrigen;
            }

            String sformatoTotalCapitulo;
            foreach (NodoMedicionCertificacion nodo in nodosMedicion)
            {
                if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.Capitulo && nodo.TotalAOrigen != 0)
                {
                    sformatoTotalCapitulo = "N" + nodo.ElementoPresupuesto.DigitosTotalVenta;

                    dtCapitulos.Rows.Add(new object[]{    nodo.Padre.Codigo,
                                                           nodo.Codigo,
                                                           nodo.Descripcion,
                                                           nodo.TotalAOrigen.ToString(sformatoTotalCapitulo, OrakultureInfo),
                                                           (nodo.TotalAOrigen/ (totalGeneral) * 100).ToString("N2", OrakultureInfo)});
                }
            }
            return dtCapitulos;
        }
        /// <summary>
        /// Builds one row per work-unit node; sTipo decides whether a long-description column
        /// exists, and each row must supply exactly one value per column.
        /// </summary>
        private DataTable getUnidadesObraAsDataTable(string sTableName, BusinessContainer<NodoMedicionCertificacion> nodosMedicion, string sTipo, bool imprPos, CultureInfo cultureDestino, bool esBC)
        {
            DataTable dtUnidadesObra = new DataTable(sTableName);
            if (esBC)
            {
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitParent", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitCode", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitContractCode", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitDescription", typeof(string)));
                // Only the "MCConDescripcionesLargas" and "MCCompleta" types get the
                // long-description column, and the row-filling branches below test the same two
                // values.
                if (sTipo.Equals("MCConDescripcionesLargas")
                               || sTipo.Equals("MCCompleta"))
                {
                    dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitLongDescription", typeof(string)));
                }
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitMeasurementUnit", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitExecutionPercentage", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitCertification", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitSalesPrice", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitSourceTotal", typeof(string)));
            }
            else
            {
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraCodigoPadre", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraCodigo", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraCodigoContrato", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraDescripcion", typeof(string)));
                if (sTipo.Equals("MCConDescripcionesLargas")
                               || sTipo.Equals("MCCompleta"))
                {
                    dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraDescLarga", typeof(string)));
                }
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraUnidadMedida", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraPorcent", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraCertificacion", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraPrecioVenta", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraTotal", typeof(string)));
            }

            CultureInfo OrakultureInfo = cultureDestino;

            // An empty node list returns the table with columns but no rows, and skips the
            // decimal-setting reads that need a first node.
            if (nodosMedicion.Count > 0)
            {
                // Decimal settings come from the first node's works and budget and are applied to
                // every row, so all nodes are taken to belong to the same budget.
                int decimalesCantidad = getInstance().getDecimalesCantidadPresupuesto(nodosMedicion[0].Obra, nodosMedicion[0].Presupuesto);
                int decimalesPVenta = getInstance().getDecimalesPVentaPresupuesto(nodosMedicion[0].Obra, nodosMedicion[0].Presupuesto);
                int decimalesCalculoVenta = getInstance().getDecimalesCalculoVentaPresupuesto(nodosMedicion[0].Obra, nodosMedicion[0].Presupuesto);

                String sformatoCant = "N" + decimalesCantidad;
                String sformatoPVenta = "N" + decimalesPVenta;
                String sformatoCalculoVenta = "N" + decimalesCalculoVenta;

                if (sTipo.Equals("MCConDescripcionesLargas")
                            || sTipo.Equals("MCCompleta"))
                {
                    foreach (NodoMedicionCertificacion nodo in nodosMedicion)
                    {
                        if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.UnidadObra)
                        {
                            String sCodigoLinea = "";
                            sCodigoLinea = nodo.Codigo;
                            if (imprPos)
                            {
                                sCodigoLinea = (nodo.Padre.Codigo) + "." + ((Descompuesto)nodo.ElementoPresupuesto.Elemento).CodigoDeLinea.ToString().PadLeft(3, '0');
                            }


                            String sDescripcionLarga = ((Descompuesto)nodo.ElementoPresupuesto.Elemento).DescripcionLarga;
                            if (!esBC)
                            {
                                // The long description is cleaned by LimpiarDescripcionLarga only
                                // for the Spanish template; the BC template gets it unchanged.
                                sDescripcionLarga = LimpiarDescripcionLarga(sDescripcionLarga);
                            }

                            // The second value joins the node code and the parent code, for
                            // example "U1" and "01" give "U101"; this branch supplies ten values
                            // to match the ten columns.
                            dtUnidadesObra.Rows.Add(new object[]{nodo.Padre.Codigo,
                                                                  nodo.Codigo + nodo.Padre.Codigo,
                                                                  sCodigoLinea,
                                                                  nodo.Descripcion,
                                                                  sDescripcionLarga,
                                                                  nodo.UnidadMedida,
                                                                  Math.Round(nodo.MedidasPorcentaje,2).ToString("N"),
                                                                  nodo.MedidasCertificadas.ToString(sformatoCant, OrakultureInfo),
                                                                  Math.Round(nodo.ElementoPresupuesto.PrecioVenta,decimalesPVenta).ToString(sformatoPVenta, OrakultureInfo),
                                                                  Math.Round(nodo.TotalAOrigen,decimalesCalculoVenta).ToString(sformatoCalculoVenta, OrakultureInfo)});
                        }
                    }
                }
                else
                {
                    foreach (NodoMedicionCertificacion nodo in nodosMedicion)
                    {
                        if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.UnidadObra)
                        {
                            String sCodigoLinea = "";
                            sCodigoLinea = nodo.Codigo;
                            if (imprPos)
                            {
                                sCodigoLinea = (nodo.Padre.Codigo) + "." + ((Descompuesto)nodo.ElementoPresupuesto.Elemento).CodigoDeLinea.ToString().PadLeft(3, '0');
                            }
                            // Without the long-description column, this branch supplies nine
                            // values in the same order minus the long description.
                            dtUnidadesObra.Rows.Add(new object[]{nodo.Padre.Codigo,
                                                                  nodo.Codigo + nodo.Padre.Codigo,
                                                                  sCodigoLinea,
                                                                  nodo.Descripcion,
                                                                  nodo.UnidadMedida,
                                                                  Math.Round(nodo.MedidasPorcentaje,2).ToString("N"),
                                                                  nodo.MedidasCertificadas.ToString(sformatoCant, OrakultureInfo),
                                                                  Math.Round(nodo.ElementoPresupuesto.PrecioVenta,decimalesPVenta).ToString(sformatoPVenta, OrakultureInfo),
                                                                  Math.Round(nodo.TotalAOrigen,decimalesCalculoVenta).ToString(sformatoCalculoVenta, OrakultureInfo)});
                        }
                    }
                }
            }
            return dtUnidadesObra;
        }
        /// <summary>
        /// Reads the measurement lines only for work-unit nodes, using the node's certification
        /// header to find them; any other node type gets an empty container.
        /// </summary>
        private BusinessContainer<LineaMedicionCertificacion> getLineasMedicion(NodoMedicionCertificacion nodo)
        {
            BusinessContainer<LineaMedicionCertificacion> lineasMedicion = new BusinessContainer<LineaMedicionCertificacion>();
            if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.UnidadObra)
            {
                MedicionCertificacion cabeceraMedicionCertificacion = nodo.ElementoMedicionCertificacion;

                lineasMedicion = getInstance().readLineasMedicionCertificacion(cabeceraMedicionCertificacion.Obra
                                                                             , cabeceraMedicionCertificacion.Presupuesto
                                                                             , cabeceraMedicionCertificacion.Codigo
                                                                             , cabeceraMedicionCertificacion.Linea);
            }
            return lineasMedicion;
        }
   
        /// <summary>
        /// Builds the BC invoice-certification data with English column and region names, formats
        /// numbers and dates with a culture built from culturaDestino, and passes everything to
        /// ImprimirBC.
        /// </summary>
        public string ImprimirFacturaCertificacionBC(string sUsuario, string sOrigen, string sCodigoObra, string sCodTipoPres, int iCodigoCertificacion, DateTime dtFecha, PlantillaWord objPlantilla, CulturaInfo culturaDestino)
        {
            try
            {
                // A CultureInfo created with new can be changed, so its decimal and group
                // separators and its short date pattern are overwritten with the configured
                // values.
                CultureInfo infoCultura = new System.Globalization.CultureInfo(culturaDestino.CodigoCultura);
                infoCultura.NumberFormat.NumberDecimalSeparator = culturaDestino.SeparadorDecimales;
                infoCultura.NumberFormat.NumberGroupSeparator = culturaDestino.SeparadorMiles;
                infoCultura.DateTimeFormat.ShortDatePattern = culturaDestino.FormatoFecha;
                DataTable dtEncabezado = this.getDataTableEncabezadoBC(sCodigoObra, sCodTipoPres);
                DataSet dsData = new DataSet();
                int nivel = this.getNivelPlantilla(objPlantilla.Tipo);

                MedicionCertificacion medCertif = this.getInstance().createMedicionCertificacion();

                // The header read decides which invoice series and number are used to find the
                // sales invoice and its due dates below.
                medCertif = getInstance().readMedicionCertificacionCabecera(sCodigoObra, sCodTipoPres, iCodigoCertificacion);
                string serieFactura = medCertif.SerieFactura;
                long numeroFactura = medCertif.NumeroFactura;
                MedicionCertificacion medCertifAnterior = this.getInstance().getAnteriorMedicionCertificacion(sCodigoObra, sCodTipoPres, medCertif.Fecha, iCodigoCertificacion);

                int digCalcVentaPres = getInstance().getDecimalesCalculoVentaPresupuesto(sCodigoObra, sCodTipoPres);
                // One format string, built from the budget's sales-calculation decimals, is used
                // for every amount in this report; for example 2 gives "N2".
                String sfmt10 = "N" + digCalcVentaPres.ToString();

                // Header values and the totals columns are added only when the BC header query
                // returned a row.
                if (dtEncabezado.Rows.Count > 0)
                {
                    addDataTableDatosEncabezadoBC(dtEncabezado, sCodigoObra, serieFactura, numeroFactura, infoCultura);


                    //Se añaden los campos para los cuadros de totales
                    dtEncabezado.Columns.Add(new DataColumn("PreviousMesurementNumber", typeof(string)));
                    dtEncabezado.Columns.Add(new DataColumn("TaxConcept", typeof(string)));
                    dtEncabezado.Columns.Add(new DataColumn("TaxableBase", typeof(string)));
                    dtEncabezado.Columns.Add(new DataColumn("TaxCode", typeof(string)));
                    dtEncabezado.Columns.Add(new DataColumn("TaxAmount", typeof(string)));
                    dtEncabezado.Columns.Add(new DataColumn("CertificationTotal", typeof(string)));

                    dtEncabezado.Rows[0]["PreviousMesurementNumber"] = medCertifAnterior.Codigo.ToString();
                    dtEncabezado.Rows[0]["TaxConcept"] = medCertif.IVA;
                    dtEncabezado.Rows[0]["TaxableBase"] = medCertif.ImporteIVABase.ToString(sfmt10, infoCultura);
                    // The tax percentage uses "N" without infoCultura, so it follows the current
                    // culture, not the configured separators.
                    dtEncabezado.Rows[0]["TaxCode"] = medCertif.PorcentajeIVA.ToString("N") + "%";
                    dtEncabezado.Rows[0]["TaxAmount"] = medCertif.IVATotal.ToString(sfmt10, infoCultura);
                    decimal totalCertif = medCertif.ImporteIVABase + medCertif.IVATotal;
                    dtEncabezado.Rows[0]["CertificationTotal"] = totalCertif.ToString(sfmt10, infoCultura);
                }

                /*   DATOS DE CAPITULOS Y PARTIDAS  */
                BusinessContainer<NodoMedicionCertificacion> lstNodoMedicion = getInstance().readNodosMedicionesCertificacion(sCodigoObra, sCodTipoPres, iCodigoCertificacion, dtFecha);
                // True selects the English chapter columns for the "Chapters0" region, and
                // infoCultura formats the amounts.
                DataTable dtCapitulos = getCapitulosAsDataTable("Chapters0", lstNodoMedicion, infoCultura, true);

                decimal totalGeneral = new decimal(0);
                decimal totalCertiGeneral = new decimal(0);
                // The totals are written only when there are nodes and a header row;
                // PreviousCertificationTotal is added only in that case.
                if (lstNodoMedicion.Count > 0)
                {
                    foreach (NodoMedicionCertificacion nodo in lstNodoMedicion)
                    {
                        totalGeneral += nodo.TotalAOrigen;
                        totalCertiGeneral += nodo.TotalAOrigenAnterior;
                    }
                    dtEncabezado.Columns.Add(new DataColumn("PreviousCertificationTotal", typeof(string)));
                    if (dtEncabezado.Rows.Count > 0)
                    {
                        dtEncabezado.Rows[0]["OverallTotal"] = totalGeneral.ToString(sfmt10, infoCultura);
                        dtEncabezado.Rows[0]["PreviousCertificationTotal"] = totalCertiGeneral.ToString(sfmt10, infoCultura);
                    }
                }

                #region HOJA FINAL
                BusinessContainer<HojaFinalCertificacion> lstHojaFinal = getInstance().readHojaFinalCertificacion(sCodigoObra, sCodTipoPres, iCodigoCertificacion);
                DataTable dtHojaFinal = new DataTable("FinalPage");
                dtHojaFinal.Columns.Add(new DataColumn("Concept"));
                dtHojaFinal.Columns.Add(new DataColumn("Amount"));

                foreach (HojaFinalCertificacion itemHojaFinal in lstHojaFinal)
                {
                    // Final-sheet amounts here are not rounded first; the format string alone
                    // limits the printed decimals.
                    dtHojaFinal.Rows.Add(new object[]{itemHojaFinal.Literal,
                                                       itemHojaFinal.Total.ToString(sfmt10, infoCultura)});
                }
                #endregion
                #region VENCIMIENTOS
                // When no invoice is found, an empty, unnamed table stands in for the due dates.
                DataTable dtVenceFra = new DataTable();
                // The invoice is looked up with the works' company together with the
                // certification's series and number.
                ObraBCtl objObra = getInstance().readObraBCtlBase(sCodigoObra);
                FacturaDeVenta objFactura = getInstance().readFacturaDeVenta(objObra.Empresa, serieFactura, numeroFactura);
                if (objFactura != null)
                {
                    // getVencimientosFactura builds the "Expirations" table with the same decimals
                    // and culture as the other amounts.
                    dtVenceFra = getVencimientosFactura("Expirations", objFactura, digCalcVentaPres, infoCultura, true);
                }
                #endregion


                dsData.Tables.Add(dtCapitulos);
                dsData.Tables.Add(dtHojaFinal);
                dsData.Tables.Add(dtVenceFra);




                // ImprimirBC receives the header table and the DataSet and returns the result as a
                // string.
                return this.ImprimirBC(sUsuario, sOrigen, sCodigoObra, objPlantilla, dtEncabezado, dsData);
            }
            catch (Aspose.Words.UnsupportedFileFormatException Orae)
            {
                // A template file that Aspose cannot open is reported as a template format error.
                throw new OrathorException("Error en el formato de la plantilla", Orae);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException Orae)
            {
                // Only these three exception types are wrapped; any other exception reaches the
                // caller unchanged.
                throw new OrathorException(Orae.Message, Orae);
            }

        }
    }
}
