using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionFacturasSubcontratas;

namespace ORATHOR.Tests
{
    /// <summary>
    /// The subcontract, planning and works report screens as the main menu opens them after a login; their rows are
    /// those of work ZPRS, company ZS, supplier and contract 99402, VAT type Z5.
    /// </summary>
    public class SubcontratasTests
    {
        // Dialogs are answered No where they ask (a save prompt), else closed; their texts are gathered.
        private static string Cerrando(Action accion) => Sesion.Respondiendo(accion, f =>
        {
            Button objNo = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "No");
            if (objNo != null) objNo.PerformClick(); else f.Close();
        });

        // The screen's own member, or its base screen's.
        private static Type Declarante(object objeto, Func<Type, bool> tiene)
        {
            Type t = objeto.GetType();
            while (!tiene(t)) t = t.BaseType;
            return t;
        }

        private static object Llamar(object objeto, string sMetodo, params object[] aoArgumentos) =>
            Declarante(objeto, t => t.GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Instance) != null).GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, aoArgumentos);

        private static object Campo(object objeto, string sCampo) =>
            Declarante(objeto, t => t.GetField(sCampo, BindingFlags.NonPublic | BindingFlags.Instance) != null).GetField(sCampo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);

        private static ErrorProvider Errores(Form form, string sCampo) => (ErrorProvider)Campo(form, sCampo);

        // Work ZPRS of company ZS (budget 1, chapter C1) whose breakdown D1 was offered by suppliers 99402 and 99403 and is
        // subcontracted to 99402 under signed contract 99402 (100 units at 12.50, VAT Z5 of 10 %, 5 % retention, 10 %
        // tolerance margin validated), none invoiced yet.
        private static void SubcontrataDePruebas()
        {
            Sesion.Abrir();
            BrariTor.DatosUserGeneral.PermisoBorrado = BrariTor.DatosUserGeneral.PermisoInsercion = BrariTor.DatosUserGeneral.PermisoModificacion = true; // as ElMain after the login
            Sesion.Ejecutar(
                "DELETE FROM SUBCOFAL WHERE PRRCOD = 99402", "DELETE FROM SUBCOFAC WHERE PRRCOD = 99402",
                "DELETE FROM G12SUBPR WHERE OBRCOD = 'ZPRS'", "DELETE FROM G12SUBCO WHERE OBRCOD = 'ZPRS'", "DELETE FROM G12PROSU WHERE OBRCOD = 'ZPRS'",
                "DELETE FROM MOBRPLA1 WHERE POCOD = 'ZPRS'", "DELETE FROM PARTESI1 WHERE PIOBRA = 'ZPRS'", "DELETE FROM PARDESC3 WHERE OBRCOD = 'ZPRS'", "DELETE FROM PARUNIT WHERE OBRCOD = 'ZPRS'",
                "DELETE FROM UNIDADES WHERE OBRCOD = 'ZPRS'", "DELETE FROM DESCOMP WHERE OBRCOD = 'ZPRS'",
                "DELETE FROM PARDESCO WHERE OBRCOD = 'ZPRS'", "DELETE FROM OBRAPRES WHERE OBRCOD = 'ZPRS'", "DELETE FROM OBRAS WHERE OBRCOD = 'ZPRS'",
                "DELETE FROM CAPITULO WHERE OBRCOD = 'ZPRS'", "DELETE FROM REPRO WHERE PRRCOD IN (99402, 99403)", "DELETE FROM IVAS WHERE IVASCOD = 'Z5'",
                "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('Z5', 'Iva de pruebas', 10, 0)",
                "INSERT INTO REPRO (PRRCOD, PRRNOM) VALUES (99402, 'Subcontratista de pruebas')",
                "INSERT INTO REPRO (PRRCOD, PRRNOM) VALUES (99403, 'Otro subcontratista')",
                "INSERT INTO OBRAS (OBRCOD, OBRDES, OBREMP, OBRFECALT, OBRFECFO) VALUES ('ZPRS', 'Obra de pruebas', 'ZS', TO_DATE('02/03/2026', 'DD/MM/YYYY'), TO_DATE('01/01/2026', 'DD/MM/YYYY'))",
                "INSERT INTO OBRAPRES (OBRCOD, TPRECOD, OBRTPRECOS) VALUES ('ZPRS', '1', 'S')",
                "INSERT INTO PARDESCO (OBRCOD, TPRECOD, PARDESCOD, PARDESDES) VALUES ('ZPRS', '1', 'D1', 'Excavacion')",
                "INSERT INTO CAPITULO (OBRCOD, TPRECOD, CAPCOD, CAPDES) VALUES ('ZPRS', '1', 'C1', 'Movimiento de tierras')",
                "INSERT INTO G12PROSU (OBRCOD, PRRCOD, CAPCOD, PARDESCOD, TIPOSUBC, FEPETICI, FERECEPC, IVA, RETENCIO, UNIDADES, IMPORTE) VALUES ('ZPRS', 99402, 'C1', 'D1', 'PAR', CURRENT_DATE, CURRENT_DATE, 'Z5', 5, 100, 12.5)",
                "INSERT INTO G12PROSU (OBRCOD, PRRCOD, CAPCOD, PARDESCOD, TIPOSUBC, FEPETICI, FERECEPC, IVA, RETENCIO, UNIDADES, IMPORTE) VALUES ('ZPRS', 99403, 'C1', 'D1', 'PAR', CURRENT_DATE, CURRENT_DATE, 'Z5', 5, 100, 14)",
                "INSERT INTO G12SUBCO (SUBCOCOD, OBRCOD, PRRCOD, FESUBCON, FEFIN, ESTADO, PRRMINC, PRVALIDA) VALUES (99402, 'ZPRS', 99402, CURRENT_DATE, TO_DATE('31/12/2099', 'DD/MM/YYYY'), 'Firmada', 10, 'S')",
                "INSERT INTO G12SUBPR (SUBCOCOD, OBRCOD, PRRCOD, CAPCOD, PARDESCOD, TIPOSUBC) VALUES (99402, 'ZPRS', 99402, 'C1', 'D1', 'PAR')");
        }

        // Opens the menu option; the main window stays hidden here, so its child is loaded as showing it would load it.
        private static T Abrir<T>(string sOpcion, Func<T> getter) where T : Form
        {
            Loader.execute(sOpcion, Loader.MODULO_PRESUPUESTOSOBRA);
            T form = getter();
            typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
            return form;
        }

        // A subcontract invoice (menu 1200176) loads the contract's breakdowns; F9 flags units beyond the contract's
        // tolerance margin, and totals the invoice (units by price, VAT of the line's type, the contract's retention on
        // the base), warning when the amount typed does not square with it.
        [Fact]
        public void LaFacturaDeSubcontrataSeTotalizaYSeñalaElMargenDeTolerancia()
        {
            SubcontrataDePruebas();
            FormIntroduccionFacturasSubcontratas factura = Abrir("1200176", ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormIntroduccionFacturasSubcontratas);
            try
            {
                WelriTor.ZalvovexTextEditor objNumero = Sesion.Control<WelriTor.ZalvovexTextEditor>(factura, "objZalvovexTextEditorNumeroFactura");
                objNumero.Text = "ZPRS-1";
                Llamar(objNumero, "OnLeave", EventArgs.Empty); // the number left with no supplier yet: nothing is looked up
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(factura, "objZalvovexNumericEditorCodigoProveedor").Value = 99402;
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(factura, "objZalvovexDateTimeEditorFecha").Value = DateTime.Today;
                Llamar(factura, "objZalvovexNumericEditorCodigoProveedor_Leave", factura, EventArgs.Empty);
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(factura, "objZalvovexNumericEditorContrato").Value = 99402;
                Llamar(factura, "objZalvovexNumericEditorContrato_Leave", factura, EventArgs.Empty);
                Assert.Equal("ZPRS", Sesion.Control<WelriTor.ZalvovexTextEditor>(factura, "objZalvovexTextEditorCodigoObra").Text);
                Sesion.Llamar(factura, "F5");
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(factura, "objZalvovexWinGridFacturasSubcontratas");
                var objLinea = objGrid.Rows.Single();
                var objErrores = Errores(factura, "objErrorProviderGridFacturasSubcontratas");

                // 111 units of 100 contracted with a 10 % margin, and no amount typed: flagged, and out of square.
                objLinea.Cells["UNIACTUAL"].Value = 111m;
                Assert.Contains("descuadre", Cerrando(() => Sesion.Llamar(factura, "F9")));
                Assert.Contains("margen de tolerancia", objErrores.GetError(objGrid));

                // 40 units at 12.50 = 500, less 5 % retention (25), plus 10 % VAT (50): the 525 typed squares.
                objLinea.Cells["UNIACTUAL"].Value = 40m;
                Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(factura, "objZalvovexCurrencyEditorTotal").Value = 525m;
                Assert.Equal("", Cerrando(() => Sesion.Llamar(factura, "F9")));
                Assert.Equal("", objErrores.GetError(objGrid));
                Assert.Equal(500m, Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(factura, "objZalvovexCurrencyEditorBaseImp").Value);
                Assert.Equal(25m, Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(factura, "objZalvovexCurrencyEditorTotRetGarantia").Value);
                Assert.Equal(525m, Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(factura, "objZalvovexCurrencyEditorTotales").Value);
            }
            finally { Cerrando(factura.Close); }
        }

        // Confirmar [F2] of a subcontract invoice (menu 1200176) stores its header and lines; the stored invoice, opened
        // again by typing its keys, shows its lines, and confirming it changed updates them.
        [Fact]
        public void LaFacturaDeSubcontrataSeGrabaYSeModifica()
        {
            SubcontrataDePruebas();
            FormIntroduccionFacturasSubcontratas factura = null;
            // The screen opened from the menu with the invoice's number, supplier and date typed.
            Action fnAbrir = () =>
            {
                factura = Abrir("1200176", ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormIntroduccionFacturasSubcontratas);
                WelriTor.ZalvovexTextEditor objNumero = Sesion.Control<WelriTor.ZalvovexTextEditor>(factura, "objZalvovexTextEditorNumeroFactura");
                objNumero.Text = "ZPRS-1";
                Llamar(objNumero, "OnLeave", EventArgs.Empty);
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(factura, "objZalvovexNumericEditorCodigoProveedor").Value = 99402;
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(factura, "objZalvovexDateTimeEditorFecha").Value = DateTime.Today;
                Llamar(factura, "objZalvovexNumericEditorCodigoProveedor_Leave", factura, EventArgs.Empty);
            };
            try
            {
                fnAbrir();
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(factura, "objZalvovexNumericEditorContrato").Value = 99402;
                Llamar(factura, "objZalvovexNumericEditorContrato_Leave", factura, EventArgs.Empty);
                Sesion.Llamar(factura, "F5");
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(factura, "objZalvovexWinGridFacturasSubcontratas");
                const string sCabecera = "SELECT OBRCOD || '|' || SUBCOCOD || '|' || FSGIMPI || '|' || FSGTOTIVA || '|' || FSGDESCUA || '|' || FSGPORR FROM SUBCOFAC WHERE PRRCOD = 99402 AND FSGNRO = 'ZPRS-1'";
                const string sLinea = "SELECT FSCAPCOD || '|' || FSPARDESCOD || '|' || FSGLUNI || '|' || FSGLBASI || '|' || FSGLIVA || '|' || FSGLIVAC FROM SUBCOFAL WHERE PRRCOD = 99402 AND FSGNRO = 'ZPRS-1'";

                // 111 units of 100 contracted with a 10 % margin: nothing is stored.
                objGrid.Rows.Single().Cells["UNIACTUAL"].Value = 111m;
                Cerrando(() => Sesion.Llamar(factura, "F2"));
                Assert.Null(Sesion.Valor(sCabecera));

                // 40,8 units at 12.50: a base of 510, 51 of VAT and 25.50 retained; the 535.50 typed squares.
                objGrid.Rows.Single().Cells["UNIACTUAL"].Value = 40.8m;
                Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(factura, "objZalvovexCurrencyEditorTotal").Value = 535.5m;
                Assert.Equal("", Cerrando(() => Sesion.Llamar(factura, "F2")));
                Assert.Equal("ZPRS|99402|535.50|51.00|0.00|5.00", Convert.ToString(Sesion.Valor(sCabecera)));
                Assert.Equal("C1|D1|40.800|510.00|51.00|Z5", Convert.ToString(Sesion.Valor(sLinea)));

                // Opened again by its keys: its contract, line and total as stored.
                Cerrando(factura.Close);
                fnAbrir();
                objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(factura, "objZalvovexWinGridFacturasSubcontratas");
                Assert.Equal(99402m, Convert.ToDecimal(Sesion.Control<WelriTor.ZalvovexNumericEditor>(factura, "objZalvovexNumericEditorContrato").Value));
                Assert.Equal(40.8m, Convert.ToDecimal(objGrid.Rows.Single().Cells["UNIACTUAL"].Value));
                Assert.Equal(535.5m, Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(factura, "objZalvovexCurrencyEditorTotal").Value);

                // 60 units, with the 535.50 typed left: the mismatch (535.50 - 787.50) is warned of and stored.
                objGrid.Rows.Single().Cells["UNIACTUAL"].Value = 60m;
                Assert.Contains("descuadre", Cerrando(() => Sesion.Llamar(factura, "F2")));
                Assert.Equal("ZPRS|99402|535.50|75.00|-252.00|5.00", Convert.ToString(Sesion.Valor(sCabecera)));
                Assert.Equal("C1|D1|60.000|750.00|75.00|Z5", Convert.ToString(Sesion.Valor(sLinea)));
            }
            finally
            {
                if (factura != null) Cerrando(factura.Close);
                Sesion.Ejecutar("DELETE FROM SUBCOFAL WHERE PRRCOD = 99402", "DELETE FROM SUBCOFAC WHERE PRRCOD = 99402");
            }
        }

        // The needed-units report (menu 1200165) opens on the server's date; for a company with no planned works it lists
        // nothing, and for a planned work it lists each unit of its planned breakdowns by the share of the range planned.
        [Fact]
        public void ElInformeDeUnitariosNecesariosListaLasObrasPlanificadas()
        {
            SubcontrataDePruebas();
            Sesion.Ejecutar(
                "INSERT INTO DESCOMP (OBRCOD, TPRECOD, CAPCOD, PARDESCON, PARDESCOD, PARDESPLA) VALUES ('ZPRS', '1', 'C1', 1, 'D1', 7)",
                "INSERT INTO UNIDADES (OBRCOD, TPRECOD, CAPCOD, PARDESCON, PARDESCOD, MEDLNUM, MEDUNI, MEDALT, MEDLAT, MEDLON) VALUES ('ZPRS', '1', 'C1', 1, 'D1', 1, 10, 1, 1, 2)",
                "INSERT INTO PARUNIT (OBRCOD, TPRECOD, PARUNICOD, PARUNIDES, PARUNIPC, PARUNITIP) VALUES ('ZPRS', '1', 'U1', 'Peon', 15, 'MO')",
                "INSERT INTO PARDESC3 (OBRCOD, TPRECOD, PARDESCOD, PARUNICOD, PARDUNIUNI) VALUES ('ZPRS', '1', 'D1', 'U1', 3)");
            var informe = Abrir("1200165", ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPlanificacion.getFormInformeUnitariosNecesarios);
            try
            {
                var objInicio = Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(informe, "objZalvovexDateTimeEditorInicio");
                Assert.Equal(DateTime.Today, objInicio.DateTime.Date);
                Sesion.Control<WelriTor.ZalvovexTextEditor>(informe, "objZalvovexTextEditorEmpresa").Text = "ZS";
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(informe, "objZalvovexWinGrid");
                // Its message accepted, the screen works on.
                Assert.Contains("No exiten registros", Sesion.Respondiendo(() => Llamar(informe, "objZalvovexButtonRefrescar_Click", informe, EventArgs.Empty),
                    f => Sesion.Todos(f).OfType<Button>().Single(b => b.Text == "Aceptar").PerformClick()));
                Assert.Empty(objGrid.Rows);
                Assert.True(informe.Enabled, "the screen stays disabled after its message");

                // Planned over all the 10 days asked for: the 20 units measured, 3 labourers each.
                Sesion.Ejecutar("INSERT INTO MOBRPLA1 (POCOD, PCCPLA, PFINI, PFFIN) VALUES ('ZPRS', '7', '2026-02-20', '2026-03-20')");
                objInicio.DateTime = new DateTime(2026, 3, 1);
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(informe, "objZalvovexDateTimeEditorFin").DateTime = new DateTime(2026, 3, 11);
                Cerrando(() => Llamar(informe, "objZalvovexButtonRefrescar_Click", informe, EventArgs.Empty));
                var objFila = objGrid.Rows.Single();
                Assert.Equal("U1", Convert.ToString(objFila.Cells["CodUnitario"].Value).Trim());
                Assert.Equal(60m, Convert.ToDecimal(objFila.Cells["NumUnitario"].Value));
                Assert.Equal(900m, Convert.ToDecimal(objFila.Cells["Importe"].Value));

                // Planned on 3 of those 10 days: 3/10 of them.
                Sesion.Ejecutar("UPDATE MOBRPLA1 SET PFINI = TO_DATE('08/03/2026', 'DD/MM/YYYY') WHERE POCOD = 'ZPRS'");
                Cerrando(() => Llamar(informe, "objZalvovexButtonRefrescar_Click", informe, EventArgs.Empty));
                objFila = objGrid.Rows.Single();
                Assert.Equal(18m, Convert.ToDecimal(objFila.Cells["NumUnitario"].Value));
                Assert.Equal(270m, Convert.ToDecimal(objFila.Cells["Importe"].Value));
            }
            finally { Cerrando(informe.Close); }
        }

        // The subcontract maintenance (menu 1200181) lists the work's and supplier's contracts; an unknown work is refused,
        // an end date cleared or before the contract's date is refused and not saved, a later one is saved.
        [Fact]
        public void LasSubcontratasSeListanYSuFechaDeFinSeValida()
        {
            SubcontrataDePruebas();
            var mantenimiento = Abrir("1200181", ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormMantenimientoSubcontratas);
            try
            {
                var objObra = Sesion.Control<WelriTor.ZalvovexTextEditor>(mantenimiento, "objZalvovexTextEditorCodigoObra");
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(mantenimiento, "objZalvovexNumericEditorCodigoProveedor").Value = 99402;
                objObra.Text = "ZPRX";
                Llamar(mantenimiento, "objZalvovexButtonRefrescar_Click", mantenimiento, EventArgs.Empty);
                Assert.Equal("No existe ninguna Obra con este código", Errores(mantenimiento, "objErrorProviderCodigoObra").GetError(objObra));

                // The states offered end with Todos (the first, shown on opening, is No firmada).
                var objEstados = Sesion.Control<WelriTor.ZalvovexComboEditor>(mantenimiento, "objZalvovexComboEditorEstados");
                objEstados.SelectedIndex = objEstados.Items.Count - 1;
                objObra.Text = "ZPRS";
                Llamar(mantenimiento, "objZalvovexButtonRefrescar_Click", mantenimiento, EventArgs.Empty);
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(mantenimiento, "objZalvovexWinGridSubcontratas");
                var objLinea = objGrid.Rows.Single();
                Assert.Equal(99402L, Convert.ToInt64(objLinea.Cells["SubcoCod"].Value));
                Assert.Equal("Firmada", Convert.ToString(objLinea.Cells["Estado"].Value).Trim());

                objLinea.Cells["FeFin"].Value = DateTime.Today.AddDays(-1);
                Llamar(mantenimiento, "objZalvovexButtonAceptar_Click", mantenimiento, EventArgs.Empty);
                Assert.Contains("La Fecha de Fin no puede ser menor a la Fecha de Subcontrata", Errores(mantenimiento, "objErrorProviderGrid").GetError(objGrid));
                Assert.Equal(new DateTime(2099, 12, 31), Convert.ToDateTime(Sesion.Valor("SELECT FEFIN FROM G12SUBCO WHERE SUBCOCOD = 99402")));

                objLinea.Cells["FeFin"].Value = DBNull.Value;
                Llamar(mantenimiento, "objZalvovexButtonAceptar_Click", mantenimiento, EventArgs.Empty);
                Assert.Contains("debe ingresar una Fecha de Fin de Subcontrata", Errores(mantenimiento, "objErrorProviderGrid").GetError(objGrid));
                Assert.Equal(new DateTime(2099, 12, 31), Convert.ToDateTime(Sesion.Valor("SELECT FEFIN FROM G12SUBCO WHERE SUBCOCOD = 99402")));

                objLinea.Cells["FeFin"].Value = new DateTime(2099, 6, 30);
                Llamar(mantenimiento, "objZalvovexButtonAceptar_Click", mantenimiento, EventArgs.Empty);
                Assert.Equal("", Errores(mantenimiento, "objErrorProviderGrid").GetError(objGrid));
                Assert.Equal(new DateTime(2099, 6, 30), Convert.ToDateTime(Sesion.Valor("SELECT FEFIN FROM G12SUBCO WHERE SUBCOCOD = 99402")));
            }
            finally { Cerrando(mantenimiento.Close); }
        }

        // The supplier assignment by work (purchasing menu 0700128, opened as LanzadorEjecutables opens it) shows the
        // supplier's articles; an unknown or repeated article is refused and nothing is saved.
        [Fact]
        public void LaAsignacionDeProveedorPorObraRechazaArticulosInvalidosORepetidos()
        {
            SubcontrataDePruebas();
            Sesion.Ejecutar("DELETE FROM ARTPR1 WHERE PRRCOD = 99402", "DELETE FROM GARTICUL WHERE ARTCOD IN ('ZPRA1', 'ZPRA2')",
                "INSERT INTO GARTICUL (EMIBCOD, ARTCOD, ARTDES) VALUES ('ZS', 'ZPRA1', 'Ladrillo de pruebas')",
                "INSERT INTO GARTICUL (EMIBCOD, ARTCOD, ARTDES) VALUES ('ZS', 'ZPRA2', 'Arena de pruebas')",
                "INSERT INTO ARTPR1 (PRRCOD, ARTCOD, PRDESART, ARTPRRPREC) VALUES (99402, 'ZPRA1', 'Ladrillo de pruebas', '10')",
                "INSERT INTO ARTPR1 (PRRCOD, ARTCOD, PRDESART, ARTPRRPREC) VALUES (99402, 'ZPRA2', 'Arena de pruebas', '3')");
            var asignacion = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAsignacionProveedorObra();
            asignacion.Show();
            try
            {
                // The supplier typed in the key, as the supplier search leaves it.
                Sesion.Control<WelriTor.ZalvovexTextEditor>(asignacion, "objZalvovexTextEditorProveedor").Text = "99402";
                ((Zalvovex.Interfaces.ClassCabecera)Campo(asignacion, "objClassCabecera")).TabularClave();
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(asignacion, "objZalvovexWinGridProveedor");
                Assert.Equal(new[] { "ZPRA1", "ZPRA2" }, objGrid.Rows.Select(fila => Convert.ToString(fila.Cells["ArtCod"].Value).Trim()).OrderBy(s => s).ToArray());
                var objSegunda = objGrid.Rows[1];

                foreach (var objCaso in new[] { new { sArticulo = "ZPRNO", sError = "Fila 2  Columna \"Artículo\": ZPRNO Código Inválido" }, new { sArticulo = Convert.ToString(objGrid.Rows[0].Cells["ArtCod"].Value), sError = "Fila 2   Artículo Duplicado" } })
                {
                    objSegunda.Cells["ArtCod"].Value = objCaso.sArticulo;
                    Cerrando(() => Llamar(asignacion, "objZalvovexButtonConfirmar_Click", asignacion, EventArgs.Empty));
                    Assert.Contains(objCaso.sError, Errores(asignacion, "objErrorProviderProveedor").GetError(objGrid));
                    Assert.Equal(2L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM ARTPR1 WHERE PRRCOD = 99402 AND ARTCOD IN ('ZPRA1', 'ZPRA2')")));
                }
            }
            finally { Cerrando(asignacion.Close); }
        }

        // The supplier assignment of subcontracts (menu 1200173): a work chapter offers the element types its offers were
        // asked for in; the comparative table of the offers is refused for a chapter the work lacks.
        // (Its list of offers and the table itself stop on faults outside these folders, told to the lead.)
        [Fact]
        public void LaAsignacionDeProveedoresPideUnCapituloDeLaObra()
        {
            SubcontrataDePruebas();
            var asignacion = Abrir("1200173", () => ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormAsignacionProveedoresSubcontratas("AsignacionProveedores"));
            try
            {
                var objCapitulo = Sesion.Control<WelriTor.ZalvovexTextEditor>(asignacion, "objZalvovexTextEditorCodigoCapitulo");
                Sesion.Control<WelriTor.ZalvovexTextEditor>(asignacion, "objZalvovexTextEditorCodigoObra").Text = "ZPRS";
                objCapitulo.Text = "C1";
                Llamar(asignacion, "objZalvovexTextEditorCodigoCapitulo_Leave", asignacion, EventArgs.Empty);
                Assert.Equal("Movimiento de tierras", Sesion.Control<WelriTor.ZalvovexTextEditor>(asignacion, "objZalvovexTextEditorDescripcionCapitulo").Text.Trim());
                Assert.Equal("PAR", Sesion.Control<WelriTor.ZalvovexComboEditor>(asignacion, "objZalvovexComboEditorElementos").Text);

                objCapitulo.Text = "C9";
                string sAvisos = Cerrando(() => Llamar(asignacion, "zalvovexButtonImprimirComparativo_Click", asignacion, EventArgs.Empty));
                Assert.Equal("", sAvisos); // no comparative table opened
                Assert.Equal("No existe ningún Capítulo con este código", Errores(asignacion, "objErrorProviderCodigoCapitulo").GetError(objCapitulo));
            }
            finally { Cerrando(asignacion.Close); }
        }

        // The subcontracting needs (menu 1200182) take a work of the company whose only chapter is flagged for a
        // materials subcontract as a work with contract, and show its name.
        [Fact]
        public void LasNecesidadesAceptanLaObraConSoloMaterialesSubcontratados()
        {
            Sesion.Abrir();
            BrariTor.DatosUserGeneral.Empresa = "ZS";
            Sesion.Ejecutar("DELETE FROM CAPITULO WHERE OBRCOD = 'ZPRT'", "DELETE FROM OBRAS WHERE OBRCOD = 'ZPRT'",
                "INSERT INTO OBRAS (OBRCOD, OBRDES, OBREMP, OBRFECALT) VALUES ('ZPRT', 'Obra de materiales', 'ZS', TO_DATE('02/03/2026', 'DD/MM/YYYY'))",
                "INSERT INTO CAPITULO (OBRCOD, TPRECOD, CAPCOD, CAPDES, CSSUBTMO, CSSUBTMT, CSSUBTMQ, CSSUBTTOT, CSSUBTPA) VALUES ('ZPRT', '1', 'C1', 'Materiales', 0, 1, 0, 0, 0)");
            var necesidades = Abrir("1200182", ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormNecesidadesSubcontratas);
            try
            {
                var objObra = Sesion.Control<WelriTor.ZalvovexTextEditor>(necesidades, "objZalvovexTextEditorCodigoObra");
                objObra.Text = "ZPRT";
                Cerrando(() => Llamar(necesidades, "objZalvovexTextEditorCodigoObra_Leave", necesidades, EventArgs.Empty));
                Assert.Equal("", Errores(necesidades, "objErrorProviderCodigoObra").GetError(objObra));
                Assert.Equal("Obra de materiales", Sesion.Control<WelriTor.ZalvovexTextEditor>(necesidades, "objZalvovexTextEditorDescripcionObra").Text);
            }
            finally { Cerrando(necesidades.Close); }
        }

        // The production per machinery hour report (works reports, menu 1200163): the filter lists the machinery
        // families; with one chosen it opens the report of the hours its machines worked on the works, in its grid and in
        // the report run over them.
        [Fact]
        public void ElInformeDeProduccionPorHoraDeInmovilizadoListaLasHorasDeLasObras()
        {
            SubcontrataDePruebas();
            Sesion.Ejecutar("DELETE FROM INMOVILI WHERE INMCOD = 'ZPRI1'", "DELETE FROM FAMIMO WHERE FAMIMOCOD = 'ZPF'",
                "INSERT INTO FAMIMO (FAMIMOCOD, FAMIMODES) VALUES ('ZPF', 'Excavadoras de pruebas')",
                "INSERT INTO INMOVILI (INMCOD, INMDES, INFAMIMOCO, INFAMIMODE) VALUES ('ZPRI1', 'Excavadora de pruebas', 'ZPF', 'Excavadoras de pruebas')",
                "INSERT INTO PARTESI1 (PIFECH, PICONLIN, INMCOD, PIOBRA, PIPRES, PICAP, PIHORAS) VALUES (TO_DATE('02/03/2026', 'DD/MM/YYYY'), 994021, 'ZPRI1', 'ZPRS', '1', 'C1', 8)");
            var filtro = Abrir("1200163", ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormFiltroInformeProduccion);
            Form informe = null;
            try
            {
                var objFamilias = Sesion.Control<ListBox>(filtro, "objZalvovexListBoxFamNoEleg");
                Assert.Contains("ZPF", objFamilias.Items.Cast<object>().Select(Convert.ToString));
                objFamilias.SelectedItem = objFamilias.Items.Cast<object>().First(o => Convert.ToString(o) == "ZPF");
                Llamar(filtro, "objZalvovexButtonAñadir_Click", filtro, EventArgs.Empty);
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(filtro, "objZalvovexDateTimeEditorInicio").DateTime = new DateTime(2026, 3, 1);
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(filtro, "objZalvovexDateTimeEditorFin").DateTime = new DateTime(2026, 3, 31);
                Assert.Equal("", Cerrando(() => Llamar(filtro, "objZalvovexButtonAceptar_Click", filtro, EventArgs.Empty)));
                informe = (Form)Campo(filtro, "objFormInformeProduccionPorHoraInmovilizado");
                var objEquipo = Sesion.Control<WelriTor.ZalvovexWinGrid>(informe, "objZalvovexWinGrid").Rows.Single();
                Assert.Equal("ZPRI1", Convert.ToString(objEquipo.Cells["Inmovilizado"].Value).Trim());
                Assert.Equal(8m, Convert.ToDecimal(objEquipo.Cells["TotalHoras"].Value));
                var objDocumento = ((DataDynamics.ActiveReports.Viewer.Viewer)Campo(informe, "objViewer")).Document;
                var asLineas = objDocumento.Pages.Cast<DataDynamics.ActiveReports.Document.Page>().SelectMany(pagina => pagina.TextLines()).ToList();
                // The hours as the report shows them, in the current culture (8,00 in Spain).
                Func<decimal, string> fnHoras = decHoras => decHoras.ToString("0.00");
                Assert.Contains(asLineas, sLinea => sLinea.StartsWith("ZPRI1\tZPF\t") && sLinea.Contains("\t" + fnHoras(8) + "\t"));
                Assert.Contains("ZPRS\tObra de pruebas\t" + fnHoras(8) + "\t" + fnHoras(0) + "\t" + fnHoras(0), asLineas);
            }
            finally { Cerrando(() => { informe?.Close(); filtro.Close(); }); }
        }

        // Works planning (menu 1200235 to 1200237: structure, plans by work and by company) runs outside programs: the menu
        // names the one it misses.
        [Fact]
        public void LaPlanificacionDeObrasPideSusProgramas()
        {
            Sesion.Abrir();
            foreach (var objCaso in new[] { new { sOpcion = "1200235", sFalta = "UTMEstPla.exe" }, new { sOpcion = "1200236", sFalta = "UWGObrPla.exe" }, new { sOpcion = "1200237", sFalta = "UWPlaEmp.exe" } })
                Assert.Contains(objCaso.sFalta, Assert.Throws<System.IO.FileNotFoundException>(() => Loader.execute(objCaso.sOpcion, Loader.MODULO_PRESUPUESTOSOBRA)).Message);
        }
    }
}
