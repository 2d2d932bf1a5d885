using System;
using System.Collections;
using System.Data;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros {

    public partial class FormPromocionesM : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId {

        private void InicializeTabDireccionDefinitiva(string sCodigoPromocion) {
            Zalvovex.BasesDatos.BBDD bd = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet dsDatos = new DataSet();
            string sSql = "SELECT PromCod, PromPorV, PromPorN, PromPDir, PromPCp FROM PromPorN WHERE" + bd.SQL.TratarCadena("PromCod", sCodigoPromocion);
            objZalvovexGridSoloClassDireccionDefinitiva = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridDireccionDefinitiva, sSql, ref dsDatos, false, bd, new string[] { "PromPorN" });
            objZalvovexGridSoloClassDireccionDefinitiva.inicializarEventos();
            objZalvovexGridSoloClassDireccionDefinitiva.setPermitirInsercionFilas(false);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromCod", "Codigo", 50, 50, 240, 4, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromPorV", "Portal Antiguo", 80, 60, 240, 2, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromPorN", "Portal Nuevo", 170, 170, 240, 2, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromPDir", "Dirección", 170, 170, 240, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromPCp", "Codigo Postal", 120, 120, 240, 10, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("CODIGOPOSTAL", "Código Postal", 140, 100, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("Poblacion", "Población", 140, 100, 240, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("RegiCod", "RegiCod", 140, 100, 240, 30, false, false, false, "Izquierda", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("Provincia", "Provincia", 140, 100, 240, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("CodPais", "CodPais", 140, 100, 240, 30, false, false, false, "Izquierda", 0);
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("Pais", "País", 140, 100, 240, 30, false, true, true, "Izquierda", 0);

            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("CODIGOPOSTAL", true, 5);
            ArrayList alCamposCodigoPostal = new ArrayList();
            ArrayList alValoresCodigoPostal = new ArrayList();
            alCamposCodigoPostal.Add("CPOSCOD");
            alValoresCodigoPostal.Add("PromPCp");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("CODIGOPOSTAL", "CPOSACOD", "CPOSTALE", alCamposCodigoPostal, alValoresCodigoPostal);

            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("Poblacion", true, 6);
            ArrayList alCamposPoblacion = new ArrayList();
            ArrayList alValoresPoblacion = new ArrayList();
            alCamposPoblacion.Add("CPOSCOD");
            alValoresPoblacion.Add("PromPCp");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("Poblacion", "CPOSPOB", "CPOSTALE", alCamposPoblacion, alValoresPoblacion);

            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("RegiCod", true, 7);
            ArrayList alCamposRegion = new ArrayList();
            ArrayList alValoresRegion = new ArrayList();
            alCamposRegion.Add("CPOSCOD");
            alValoresRegion.Add("PromPCp");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("RegiCod", "REGICOD", "CPOSTALE", alCamposRegion, alValoresRegion);

            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("Provincia", true, 8);
            ArrayList alCamposProvincia = new ArrayList();
            ArrayList alValoresProvincia = new ArrayList();
            alCamposProvincia.Add("RegiCod");
            alValoresProvincia.Add("RegiCod");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("Provincia", "RegiDen", "Provinci", alCamposProvincia, alValoresProvincia);

            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("CodPais", true, 9);
            ArrayList alCamposCodPais = new ArrayList();
            ArrayList alValoresCodPais = new ArrayList();
            alCamposCodPais.Add("RegiCod");
            alValoresCodPais.Add("RegiCod");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("CodPais", "PaisCod", "Provinci", alCamposCodPais, alValoresCodPais);

            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("Pais", true, 10);
            ArrayList alCamposPais = new ArrayList();
            ArrayList alValoresPais = new ArrayList();
            alCamposPais.Add("PaisCod");
            alValoresPais.Add("CodPais");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("Pais", "PaisNom", "Pais", alCamposPais, alValoresPais);

            objZalvovexGridSoloClassDireccionDefinitiva.setBotonEditar("CODIGOPOSTAL", IxraRex.Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridSoloClassDireccionDefinitiva.setPermitirBorradoFilas(false);
            objZalvovexGridSoloClassDireccionDefinitiva.RefrescarGrid();
        }

        private void InicializeTabSuperficiesConstruidas(string sCodigoPromocion) {
            Zalvovex.BasesDatos.BBDD bd = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet dsTipoProm = new DataSet();
            string sSqlTipoProm = "SELECT PromCod, TipoProducto, PSotano, PBaja, PElevada, PBCubierta FROM PromSupC WHERE" + bd.SQL.TratarCadena("PromCod", sCodigoPromocion);
            objZalvovexGridSoloClassSuperficiesTipoProm = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridTipoPromociones, sSqlTipoProm, ref dsTipoProm, false, bd, new string[] { "PromSupC" });
            objZalvovexGridSoloClassSuperficiesTipoProm.inicializarEventos();
            objZalvovexGridSoloClassSuperficiesTipoProm.setPermitirInsercionFilas(false);
            objZalvovexGridSoloClassSuperficiesTipoProm.InsertarColumnaGrid("PromCod", "Codigo", 50, 50, 240, 4, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassSuperficiesTipoProm.InsertarColumnaGrid("TipoProducto", "Tipo Producto", 100, 50, 240, 2, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassSuperficiesTipoProm.InsertarColumnaGrid("Descripcion", "Descripción", 120, 50, 240, 2, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassSuperficiesTipoProm.InsertarColumnaGrid("PSotano", "P. Sotano", 100, 60, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassSuperficiesTipoProm.InsertarColumnaGrid("PBaja", "P. Baja", 100, 60, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassSuperficiesTipoProm.InsertarColumnaGrid("PElevada", "P. Elevada", 100, 60, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassSuperficiesTipoProm.InsertarColumnaGrid("PBCubierta", "P. Cubierta", 100, 60, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassSuperficiesTipoProm.InsertarColumnaGrid("Total", "Total", 100, 60, 240, 10, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClassSuperficiesTipoProm.setDecimal("PSotano", "nnnnnnn.nn");
            objZalvovexGridSoloClassSuperficiesTipoProm.setDecimal("PBaja", "nnnnnnn.nn");
            objZalvovexGridSoloClassSuperficiesTipoProm.setDecimal("PElevada", "nnnnnnn.nn");
            objZalvovexGridSoloClassSuperficiesTipoProm.setDecimal("PBCubierta", "nnnnnnn.nn");
            objZalvovexGridSoloClassSuperficiesTipoProm.setDecimal("Total", "nnnnnnn.nn");
            objZalvovexGridSoloClassSuperficiesTipoProm.setColumnaExterna("Total", true, 7);
            objZalvovexGridSoloClassSuperficiesTipoProm.setColumnaExterna("Descripcion", true, 2);
            ArrayList alCampos = new ArrayList();
            ArrayList alValores = new ArrayList();
            alCampos.Add("Codigo");
            alValores.Add("TipoProducto");
            objZalvovexGridSoloClassSuperficiesTipoProm.setParametrosColExterna("Descripcion", "Descripcion", "Net08ComboTiposProducto", alCampos, alValores);
            objZalvovexGridSoloClassSuperficiesTipoProm.RefrescarGrid();

            DataSet dsSuperficies = new DataSet();
            string sSqlSuperficies = "SELECT PromCod, ContOSup, POSupConc, POSupSC FROM ProdSC WHERE" + bd.SQL.TratarCadena("PromCod", sCodigoPromocion);
            objZalvovexGridSoloClassSuperficies = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridSuperficies, sSqlSuperficies, ref dsSuperficies, false, bd, new string[] { "ProdSC" });
            objZalvovexGridSoloClassSuperficies.inicializarEventos();
            objZalvovexGridSoloClassSuperficies.InsertarColumnaGrid("PromCod", "Codigo", 50, 50, 240, 4, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassSuperficies.InsertarColumnaGrid("ContOSup", "Cont.", 70, 60, 240, 3, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClassSuperficies.InsertarColumnaGrid("POSupConc", "Concepto Otras Superficies", 250, 170, 400, 50, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSuperficies.InsertarColumnaGrid("POSupSC", "M2 Construidos", 135, 90, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassSuperficies.setDecimal("POSupSC", "nnnnnnn.nn");
            objZalvovexGridSoloClassSuperficies.RefrescarGrid();
        }

        private void InicializeTabSuperficiesContruidasTotales(string sCodigoPromocion) {
            Zalvovex.BasesDatos.BBDD bd = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            try {
                DataTable dtTotales = VelvoRia.SQLOrathor.Tablas.PromSupC.dtTotalColumnas(sCodigoPromocion, bd);
                foreach (DataRow drTotal in dtTotales.Rows) {
                    objZalvovexNumericEditorSTotal.Value = drTotal["TSotano"] == DBNull.Value ? 0L : Convert.ToInt64(drTotal["TSotano"]);
                    objZalvovexNumericEditorBTotal.Value = drTotal["TBaja"] == DBNull.Value ? 0L : Convert.ToInt64(drTotal["TBaja"]);
                    objZalvovexNumericEditorETotal.Value = drTotal["TElevada"] == DBNull.Value ? 0L : Convert.ToInt64(drTotal["TElevada"]);
                    objZalvovexNumericEditorCTotal.Value = drTotal["TCubierta"] == DBNull.Value ? 0L : Convert.ToInt64(drTotal["TCubierta"]);
                }
            } catch (GarlaVan.BrariTorException ex) {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            } catch (Exception ex) {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }

            try {
                DataTable dtTotalGeneral = VelvoRia.SQLOrathor.Tablas.PromSupC.dtTotalGeneral(sCodigoPromocion, bd);
                objZalvovexNumericEditorTTotal.Value = dtTotalGeneral.Rows[0][0] == DBNull.Value ? 0L : Convert.ToInt64(dtTotalGeneral.Rows[0][0]);
            } catch (GarlaVan.BrariTorException ex) {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            } catch (Exception ex) {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        private void InicializeTabCaracteristicas(string sCodigoPromocion) {
            RefrescarGridCaracteristicasGen();
            RefrescarGridCaracteristicasProm(sCodigoPromocion);
        }

        private void InicializeTabRestricciones(string sCodigoPromocion) {
            Zalvovex.BasesDatos.BBDD bd = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet dsDatos = new DataSet();
            string sSql = "SELECT PROMCOD, PROMGRUVEN, PROMGRURET, PROMGRURES, PROMENTMIN, PROMPLAMAX, PROMFIIMIN, PROMGRUCOT, PROMGRUCOM,  PROMGRUVAL FROM PromGruV WHERE" + bd.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
            objZalvovexGridSoloClassRestriccionesCon = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridRestricciones, sSql, ref dsDatos, false, bd, new string[] { "PromGruV" });
            objZalvovexGridSoloClassRestriccionesCon.inicializarEventos();
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMCOD", "Codigo", 50, 50, 240, 4, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMGRUVEN", "Delegaciones", 90, 60, 240, 6, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("COGRUDSC", "Descripción", 140, 60, 400, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMGRURET", "Tipo", 90, 50, 240, 1, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMGRURES", "Reserva Mín.", 140, 100, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMENTMIN", "% Entrada Mín.", 140, 100, 240, 6, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMPLAMAX", "Plazo Máx. Fase", 120, 120, 240, 4, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMFIIMIN", "% Fase II Mín", 140, 100, 240, 6, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMGRUCOT", "Tipo", 90, 50, 240, 1, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMGRUCOM", "Comisión", 140, 100, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PROMGRUVAL", "Validez Reserva (días)", 170, 100, 240, 3, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassRestriccionesCon.InsertarColumnaGrid("PLANTILLAS", "Plantillas", 90, 60, 120, 15, false, false, true, "Centro", 0);
            objZalvovexGridSoloClassRestriccionesCon.setColumnaExterna("COGRUDSC", true, 2);
            ArrayList alCampos = new ArrayList();
            ArrayList alValores = new ArrayList();
            alCampos.Add("COGRUCOD");
            alValores.Add("PROMGRUVEN");
            objZalvovexGridSoloClassRestriccionesCon.setParametrosColExterna("COGRUDSC", "COGRUDSC", "GruposV_", alCampos, alValores);
            objZalvovexGridSoloClassRestriccionesCon.setBotonEditar("PROMGRUVEN", IxraRex.Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridSoloClassRestriccionesCon.setDecimal("PROMENTMIN", "nnn.nn");
            objZalvovexGridSoloClassRestriccionesCon.setDecimal("PROMFIIMIN", "nnn.nn");
            objZalvovexGridSoloClassRestriccionesCon.setDecimal("PROMGRUCOM", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClassRestriccionesCon.setDecimal("PROMGRURES", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClassRestriccionesCon.setCombo("PROMGRUCOT", VelvoRia.LogicaNegocio.Combos.CargarComboImportePorcentaje());
            objZalvovexGridSoloClassRestriccionesCon.setCombo("PROMGRURET", VelvoRia.LogicaNegocio.Combos.CargarComboImportePorcentaje());
            objZalvovexGridSoloClassRestriccionesCon.setColumnaExterna("PLANTILLAS", true, 11);
            objZalvovexGridSoloClassRestriccionesCon.setBotonNormal("PLANTILLAS");
            objZalvovexGridSoloClassRestriccionesCon.RefrescarGrid();
            MarcarDelegacionesInactivas();
            SetearDescripcionBotonGrid();
        }

        private void InicializeTabTerminacionesExtras(string sCodigoPromocion) {
            Zalvovex.BasesDatos.BBDD bd = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet dsTerminaciones = new DataSet();
            string sSqlTerminaciones = "SELECT PROMCOD, CODIGOTERMINACION, DESCRIPCION FROM Net08Terminaciones WHERE " + bd.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
            objZalvovexGridSoloClassTerminacion = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridTerminacion, sSqlTerminaciones, ref dsTerminaciones, false, bd, new string[] { "Net08Terminaciones" });
            objZalvovexGridSoloClassTerminacion.inicializarEventos();
            objZalvovexGridSoloClassTerminacion.InsertarColumnaGrid("PROMCOD", "Promoción", 50, 50, 240, 4, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassTerminacion.InsertarColumnaGrid("CODIGOTERMINACION", "Código", 42, 10, 240, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassTerminacion.InsertarColumnaGrid("DESCRIPCION", "Descripción", 230, 60, 400, 100, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassTerminacion.setPermitirFiltros("CODIGOTERMINACION", false);
            objZalvovexGridSoloClassTerminacion.setPermitirSumarios("CODIGOTERMINACION", false);
            objZalvovexGridSoloClassTerminacion.setPermitirFiltros("DESCRIPCION", false);
            objZalvovexGridSoloClassTerminacion.setPermitirSumarios("DESCRIPCION", false);
            objZalvovexGridSoloClassTerminacion.RefrescarGrid();

            CargarComponentes(sCodigoPromocion, 0L);

            DataSet dsExtras = new DataSet();
            string sSqlExtras = "SELECT PROMCOD, CODIGOEXTRA, DESCRIPCION, UMEDIDA, PRECIO FROM Net08Extras WHERE " + bd.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
            objZalvovexGridSoloClassExtras = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridExtras, sSqlExtras, ref dsExtras, false, bd, new string[] { "Net08Extras" });
            objZalvovexGridSoloClassExtras.inicializarEventos();
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("PROMCOD", "Promoción", 50, 50, 240, 4, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("CODIGOEXTRA", "Código", 42, 10, 240, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("DESCRIPCION", "Descripción", 360, 60, 600, 200, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("UMEDIDA", "U.M.", 110, 50, 240, 2, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("PRECIO", "Precio", 140, 100, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassExtras.setMoneda("PRECIO", "nnnnnnnnnnn.nnnnnn");
            objZalvovexGridSoloClassExtras.setCombo("UMEDIDA", VelvoRia.LogicaNegocio.Combos.CargarComboUnidadesMedida());
            objZalvovexGridSoloClassExtras.setPermitirFiltros("CODIGOEXTRA", false);
            objZalvovexGridSoloClassExtras.setPermitirSumarios("CODIGOEXTRA", false);
            objZalvovexGridSoloClassExtras.setPermitirFiltros("DESCRIPCION", false);
            objZalvovexGridSoloClassExtras.setPermitirSumarios("DESCRIPCION", false);
            objZalvovexGridSoloClassExtras.setPermitirFiltros("UMEDIDA", true);
            objZalvovexGridSoloClassExtras.setPermitirSumarios("UMEDIDA", false);
            objZalvovexGridSoloClassExtras.setPermitirFiltros("UMEDIDA", false);
            objZalvovexGridSoloClassExtras.setPermitirSumarios("UMEDIDA", true);
            objZalvovexGridSoloClassExtras.RefrescarGrid();
        }

        private void CargarComponentes(string sCodigoPromocion, long iCodTerminacion) {
            Zalvovex.BasesDatos.BBDD bd = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet dsDatos = new DataSet();
            string sSql = "SELECT PROMCOD, CODIGOTERMINACION, CODIGOCOMPONENTE, DESCRIPCION FROM Net08TerminacionesComponentes WHERE " + bd.SQL.TratarCadena("PROMCOD", sCodigoPromocion) + " AND " + bd.SQL.TratarNumero("CODIGOTERMINACION", iCodTerminacion);
            objZalvovexGridSoloClassComponentes = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridComponentes, sSql, ref dsDatos, false, bd, new string[] { "Net08TerminacionesComponentes" });
            objZalvovexGridSoloClassComponentes.inicializarEventos();
            objZalvovexGridSoloClassComponentes.InsertarColumnaGrid("PROMCOD", "Promoción", 50, 50, 240, 4, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassComponentes.InsertarColumnaGrid("CODIGOTERMINACION", "Terminación", 80, 60, 240, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassComponentes.InsertarColumnaGrid("CODIGOCOMPONENTE", "Código", 42, 10, 240, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassComponentes.InsertarColumnaGrid("DESCRIPCION", "Descripción", 265, 60, 400, 200, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassComponentes.setPermitirFiltros("CODIGOCOMPONENTE", false);
            objZalvovexGridSoloClassComponentes.setPermitirSumarios("CODIGOCOMPONENTE", false);
            objZalvovexGridSoloClassComponentes.setPermitirFiltros("DESCRIPCION", false);
            objZalvovexGridSoloClassComponentes.setPermitirSumarios("DESCRIPCION", false);
            objZalvovexGridSoloClassComponentes.RefrescarGrid();
        }
    }
}
