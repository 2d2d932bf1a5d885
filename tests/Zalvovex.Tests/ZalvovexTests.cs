/*
 * Tests the Zalvovex WinForms controls under a display server. It covers the message box and its
 * buttons, the chart wizard's steps over a query's rows, the grid's printed report, and a
 * personalizable form whose layout and control permissions are stored in the database and read
 * back. Shared helpers open the database from the shipped connection file, walk a control tree,
 * and run a modal call while a timer acts on its window; FormBusquedaTests uses the same helpers.
 * The database tests drop and recreate their own tables, so no test depends on earlier data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarsaVex;
using QuameTia;
using WelriTor;
using Xunit;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;

namespace Zalvovex.Tests
{
	// WinForms runs under Xvfb (xvfb-run); the database tests use the MariaDB of .ci/start-db.
	public class ZalvovexTests
	{
		// BBDD looks in Application.StartupPath\Conexiones\<dir>: the shipped Conexion.xml beside the
		// tests is reached from there, up to the root and down again.
		internal static BBDD Abrir()
		{
			// The number of non-empty segments gives how many "..\\" are needed to climb from
			// StartupPath/Conexiones to the root. For example, "/a/b/Conexiones" has three
			// segments, so "..\\..\\..\\" is prefixed.
			string sInicio = Application.StartupPath + "/Conexiones";
			int iNiveles = sInicio.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length;
			BBDD objBBDD = new BBDD();
			// The base directory's leading '/' is trimmed so the combined path reads as relative
			// after the climb. With base "/x/y", the file path becomes
			// "..\\..\\..\\x/y/Conexiones/ORATHOR".
			objBBDD.LeerFicheroConexion(string.Concat(Enumerable.Repeat("..\\", iNiveles))
				+ Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR").TrimStart('/'));
			return objBBDD;
		}

		/// <summary>
		/// Yields each child before that child's own descendants (depth first, in Controls order);
		/// the root itself is never yielded.
		/// </summary>
		internal static IEnumerable<Control> Todos(Control objControl)
		{
			foreach (Control objHijo in objControl.Controls)
			{
				yield return objHijo;
				foreach (Control objNieto in Todos(objHijo))
					yield return objNieto;
			}
		}

		/// <summary>Runs a modal call and, once its window T is open, acts on it (as the user would);
		/// a failure closes the window and is thrown once the call returns.</summary>
		internal static R AlAbrir<T, R>(Func<R> mostrar, Action<T> accion) where T : Form
		{
			// The action's exception is kept here, because it cannot escape from the timer tick
			// into the modal call.
			Exception objFallo = null;
			// A WinForms Timer ticks on the UI thread, and the modal loop inside mostrar keeps
			// dispatching those ticks every 50 ms. The using disposes it once the call returns.
			using (Timer objTimer = new Timer { Interval = 50 })
			{
				objTimer.Tick += delegate
				{
					// Only a visible T counts, so a window that is still being shown, or one left
					// hidden by an earlier test, is passed over.
					T objVentana = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
					if (objVentana == null) return;
					// The timer is stopped before the action so the action runs only once, even if
					// it runs long or opens another modal window. The action must end the modal
					// call, by clicking a closing button or closing the window, or mostrar does
					// not return.
					objTimer.Stop();
					try { accion(objVentana); }
					catch (Exception ex) { objFallo = ex; objVentana.Close(); }
				};
				objTimer.Start();
				// Blocks until the modal window closes; the timer acts on the window during this
				// call.
				R resultado = mostrar();
				if (objFallo != null) throw objFallo;
				return resultado;
			}
		}

		[Fact]
		public void MessageBoxMuestraCadaJuegoDeBotonesYDevuelveElPulsado()
		{
			var aCasos = new Dictionary<ZalvovexMessageBox.ZalvovexButtons, string[]>
			{
				{ ZalvovexMessageBox.ZalvovexButtons.AbortRetryIgnore, new[] { "Ignorar", "Reintentar", "Anular" } },
				{ ZalvovexMessageBox.ZalvovexButtons.OK, new[] { "Aceptar" } },
				{ ZalvovexMessageBox.ZalvovexButtons.OKCancel, new[] { "Cancelar", "Aceptar" } },
				{ ZalvovexMessageBox.ZalvovexButtons.RetryCancel, new[] { "Cancelar", "Reintentar" } },
				{ ZalvovexMessageBox.ZalvovexButtons.YesNo, new[] { "No", "Si" } },
				{ ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, new[] { "Cancelar", "No", "Si" } },
			};
			// This maps each button's text to the DialogResult that Show must return when it is
			// clicked.
			var aResultados = new Dictionary<string, DialogResult>
			{
				{ "Aceptar", DialogResult.OK }, { "Cancelar", DialogResult.Cancel }, { "Anular", DialogResult.Abort },
				{ "Reintentar", DialogResult.Retry }, { "Ignorar", DialogResult.Ignore }, { "Si", DialogResult.Yes }, { "No", DialogResult.No },
			};
			// The box is opened once for every button of every set: 3+1+2+2+2+3 = 13 runs.
			foreach (var objCaso in aCasos)
				foreach (string sBoton in objCaso.Value)
				{
					string[] asVistos = null;
					DialogResult objResultado = AlAbrir<ZalvovexMessageBox, DialogResult>(
						() => ZalvovexMessageBox.Show("¿Continuar?", "Aviso", objCaso.Key),
						objCaja =>
						{
							Button[] aBotones = Todos(objCaja).OfType<Button>().ToArray();
							asVistos = aBotones.Select(b => b.Text).ToArray();
							// First throws if the expected button is missing, and AlAbrir rethrows
							// that once the box closes.
							aBotones.First(b => b.Text == sBoton).PerformClick();
						});
					Assert.Equal(objCaso.Value, asVistos);
					Assert.Equal(aResultados[sBoton], objResultado);
				}
		}

		/// <summary>The rows of a query, shown in a grid as a caller of the wizard has them.</summary>
		static DataSet Consulta(out ZalvovexWinGrid objGrid)
		{
			// Three weeks of numbers, ordered by SEMANA, are shown in a grid placed on a visible
			// form. DoEvents lets the grid bind its rows before the wizard reads it.
			BBDD objBBDD = Abrir();
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS T017VENTAS");
			// NUMBER(5) columns come back as decimal through CargarDataSet, which is why the
			// values are compared with 50m.
			objBBDD.ExecuteNonQuery("CREATE TABLE T017VENTAS (SEMANA VARCHAR2(10), OBRAS NUMBER(5), ALQUILERES NUMBER(5))");
			objBBDD.ExecuteNonQuery("INSERT INTO T017VENTAS VALUES ('S1', 50, 15)");
			objBBDD.ExecuteNonQuery("INSERT INTO T017VENTAS VALUES ('S2', 45, 17)");
			objBBDD.ExecuteNonQuery("INSERT INTO T017VENTAS VALUES ('S3', 57, 12)");
			DataSet objDataSet = new DataSet();
			objBBDD.CargarDataSet(objDataSet, "SELECT SEMANA, OBRAS, ALQUILERES FROM T017VENTAS ORDER BY SEMANA");
			objGrid = new ZalvovexWinGrid { Size = new Size(400, 200) };
			new Form { Controls = { objGrid } }.Show();
			objGrid.DataSource = objDataSet.Tables[0];
			Application.DoEvents();
			return objDataSet;
		}

		[Fact]
		public void AsistenteLlegaAlGraficoDeLasFilasDeUnaConsulta()
		{
			ZalvovexWinGrid objGrid;
			DataSet objDataSet = Consulta(out objGrid);
			frmAsistente objAsistente = new frmAsistente(objGrid);
			objAsistente.pDataSet = objDataSet;
			// Only SEMANA and OBRAS are chosen, so the chart data must lose ALQUILERES.
			objAsistente.Columnas = new[] { "SEMANA", "OBRAS" };
			objAsistente.Show();
			Application.DoEvents();

			// The wizard visits steps 1, 2, 6, 3, 4 and 5 in that order; step 6 comes between 2
			// and 3.
			foreach (string sPaso in new[] { "frmPaso1", "frmPaso2", "frmPaso6", "frmPaso3", "frmPaso4", "frmPaso5" })
			{
				Assert.Same(objAsistente.GetStep(sPaso), objAsistente.CurrentStep);
				objAsistente.Next();
				Application.DoEvents();
			}

			// The Next after the last step finishes the wizard with OK.
			Assert.Equal(DialogResult.OK, objAsistente.DialogResult);
			Assert.Equal("OK", ((frmPaso5)objAsistente.GetStep("frmPaso5")).Finalizar);
			frmPaso4 objPersonalizar = (frmPaso4)objAsistente.GetStep("frmPaso4");
			DataTable objDatos = (DataTable)objPersonalizar.objZalvovexChartFinal.DataSource;
			// The unchosen column is dropped; the rows are the query's.
			Assert.Equal(new[] { "SEMANA", "OBRAS" }, objDatos.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal(new object[] { 50m, 45m, 57m }, objDatos.Rows.Cast<DataRow>().Select(r => r["OBRAS"]).ToArray());
			// The chart is drawn with the type chosen in step 3.
			Assert.Equal(((frmPaso3)objAsistente.GetStep("frmPaso3")).TipoGrafico, objPersonalizar.objZalvovexChartFinal.ChartType);
		}

		// The wizard's own rules: Back returns to the previous step, and a step that refuses to
		// validate keeps the wizard where it is.
		[Fact]
		public void AsistenteVuelveAtrasYNoAvanzaSiElPasoNoValida()
		{
			ZalvovexWinGrid objGrid;
			DataSet objDataSet = Consulta(out objGrid);
			frmAsistente objAsistente = new frmAsistente(objGrid);
			objAsistente.pDataSet = objDataSet;
			objAsistente.Show();
			Application.DoEvents();
			// After one Next and one Back, the current step is step 1 again.
			objAsistente.Next();
			objAsistente.Back();
			Assert.Same(objAsistente.GetStep("frmPaso1"), objAsistente.CurrentStep);

			// A handler that sets Cancel on ValidateStep keeps the wizard on step 1 when Next is
			// called.
			objAsistente.GetStep("frmPaso1").ValidateStep += (s, e) => e.Cancel = true;
			objAsistente.Next();
			Assert.Same(objAsistente.GetStep("frmPaso1"), objAsistente.CurrentStep);
			objAsistente.Close();
		}

		// The step of the columns shown refuses to go on with none chosen, with its message; once the message is
		// accepted the wizard works on, on that step.
		[Fact]
		public void AsistenteSigueActivoTrasElAvisoDeUnPaso()
		{
			ZalvovexWinGrid objGrid;
			DataSet objDataSet = Consulta(out objGrid);
			frmAsistente objAsistente = new frmAsistente(objGrid);
			objAsistente.pDataSet = objDataSet;
			objAsistente.Show();
			Application.DoEvents();
			// Two Next calls reach step 6 (1→2→6). Columnas is not set here, so nothing is chosen
			// on that step.
			objAsistente.Next();
			objAsistente.Next();
			Application.DoEvents();
			string sAviso = null;
			// Next returns nothing and shows the message box modally inside itself, so it is
			// wrapped in a lambda that returns true for AlAbrir.
			AlAbrir<ZalvovexMessageBox, bool>(() => { objAsistente.Next(); return true; }, objCaja =>
			{
				// Every control's text on the box is joined so the message can be searched
				// wherever it sits.
				sAviso = string.Join(" ", Todos(objCaja).Select(c => c.Text));
				Todos(objCaja).OfType<Button>().Single(b => b.Text == "Aceptar").PerformClick();
			});
			Assert.Contains("Debe seleccionar alguna fila", sAviso);
			Assert.Same(objAsistente.GetStep("frmPaso6"), objAsistente.CurrentStep);
			// The wizard must be enabled again once the message is accepted.
			Assert.True(objAsistente.Enabled, "the wizard stays disabled after the message");
			objAsistente.Close();
		}

		/// <summary>A report layout as the report designer stores it: every option, by type.</summary>
		static DataTable Propiedades()
		{
			// Options that are stored once for the whole report.
			string[] asColumnas = { "Orientacion", "ImagenReport", "MostrarLogotipo", "AnchoLogotipo", "AltoLogotipo", "Alineacion", "ImagenLogotipo",
				"MostrarEnc", "TipoMarcoEnc", "AnchoMarcoEnc", "ColorMarcoEnc", "MostrarCuerpo", "LineasDivisionV", "LineasDivisionH",
				"MostrarCierre", "TipoMarcoCierre", "AnchoMarcoCierre", "ColorMarcoCierre", "MostrarPie", "MostrarLineaSep", "AnchoLineaSep",
				"ColorLineaSep", "TipoLineaSep", "MostrarFecha", "MostrarHora", "MostrarNumPag" };
			// Each text part gets a font, a colour and a background column through the prefixes
			// below, for example TipoLetraFecha, ColorFecha and FondoFecha.
			string[] asTextos = { "NomInforme", "NomEmpresa", "Filtros", "Columnas", "Datos", "Fecha", "Hora", "NumPag" };
			DataTable objTabla = new DataTable("Propiedades");
			// The type follows from the prefix. Ancho and Alto are float, and Mostrar* and Lineas*
			// are bool, except MostrarEnc, which holds a choice text. Color and Fondo are int, and
			// the rest are string; so ColorLetrasCierre is int and TipoLetraCierre is string.
			foreach (string sColumna in asColumnas.Concat(asTextos.Select(s => "TipoLetra" + s)).Concat(asTextos.Select(s => "Color" + s))
				.Concat(asTextos.Select(s => "Fondo" + s)).Concat(new[] { "TipoLetraCierre", "ColorLetrasCierre", "FondoLetrasCierre" }))
				objTabla.Columns.Add(sColumna, sColumna.StartsWith("Ancho") || sColumna.StartsWith("Alto") ? typeof(float)
					: (sColumna.StartsWith("Mostrar") && sColumna != "MostrarEnc") || sColumna.StartsWith("Lineas") ? typeof(bool)
					: sColumna.StartsWith("Color") || sColumna.StartsWith("Fondo") ? typeof(int) : typeof(string));
			DataRow objFila = objTabla.NewRow();
			// Defaults: strings empty, bools true, colours white as ARGB, sizes 0.5. The lines
			// below then override the options that need a specific value.
			foreach (DataColumn objColumna in objTabla.Columns)
				objFila[objColumna] = objColumna.DataType == typeof(string) ? (object)"" : objColumna.DataType == typeof(bool) ? (object)true
					: objColumna.DataType == typeof(int) ? (object)Color.White.ToArgb() : 0.5f;
			objFila["MostrarLogotipo"] = false;
			objFila["MostrarEnc"] = "Mostrar en todas las paginas";
			objFila["TipoMarcoEnc"] = "Rectangular";
			objFila["TipoMarcoCierre"] = "No enmarcar";
			objFila["TipoLineaSep"] = "Fijo";
			objTabla.Rows.Add(objFila);
			return objTabla;
		}

		[Fact]
		public void InformeDelGridLlevaCabeceraColumnasFilasCierreYPaginas()
		{
			// "Informe" holds the rows, and "Sumarios" holds the summary rows keyed by TipoSumario
			// with one column per summed column.
			DataSet objInforme = new DataSet();
			DataTable objFilas = objInforme.Tables.Add("Informe");
			objFilas.Columns.Add("Obra", typeof(string));
			objFilas.Columns.Add("Importe", typeof(decimal));
			objFilas.Rows.Add("Puente", 1200m);
			objFilas.Rows.Add("Nave", 800m);
			DataTable objSumarios = objInforme.Tables.Add("Sumarios");
			objSumarios.Columns.Add("TipoSumario", typeof(string));
			objSumarios.Columns.Add("Importe", typeof(decimal));
			objSumarios.Rows.Add("Suma", 2000m);
			// The grid's Text becomes the report title.
			ZalvovexWinGrid objGrid = new ZalvovexWinGrid { Text = "Obras en curso", Size = new Size(400, 200) };
			new Form { Controls = { objGrid } }.Show();
			objGrid.DataSource = objInforme;
			// DataMember selects the row table, and the report reads its columns from the grid.
			objGrid.DataMember = "Informe";
			Application.DoEvents();

			var objDocumento = new ClassFuncionesReport(objInforme, false)
				.getDocumentReport(objGrid, Propiedades(), new ArrayList { "Construcciones SA", "Año: 2024" });

			string sTexto = string.Join("\n", objDocumento.Pages.Cast<DataDynamics.ActiveReports.Document.Page>().SelectMany(p => p.TextLines()));
			// Cells of a line are separated by tabs, so "Obra\tImporte" is the column header.
			// "Suma\n2000" means the summary's name and its total sit on consecutive lines.
			foreach (string sEsperado in new[] { "Obras en curso", "Construcciones SA", "Año: 2024", "Obra\tImporte", "Puente\t1200", "Nave\t800", "Suma\n2000" })
				Assert.Contains(sEsperado, sTexto);
			// Two rows fit on a single page.
			Assert.Equal(1, objDocumento.Pages.Count);
		}

		// The footer of a report of several pages shows each page's own number.
		[Fact]
		public void InformeDelGridNumeraCadaPagina()
		{
			DataSet objInforme = new DataSet();
			DataTable objFilas = objInforme.Tables.Add("Informe");
			objFilas.Columns.Add("Obra", typeof(string));
			// One hundred rows are enough to run the report past its first page.
			for (int i = 0; i < 100; i++)
				objFilas.Rows.Add("Obra " + i);
			// The summary table has only its key column, so the report prints no totals.
			objInforme.Tables.Add("Sumarios").Columns.Add("TipoSumario", typeof(string));
			ZalvovexWinGrid objGrid = new ZalvovexWinGrid { Text = "Obras", Size = new Size(400, 200) };
			new Form { Controls = { objGrid } }.Show();
			objGrid.DataSource = objInforme;
			objGrid.DataMember = "Informe";
			Application.DoEvents();

			var objDocumento = new ClassFuncionesReport(objInforme, false).getDocumentReport(objGrid, Propiedades(), new ArrayList { "Construcciones SA" });

			Assert.True(objDocumento.Pages.Count > 1);
			// Pages[1] is the second page, and its footer shows "2 /" before the total.
			Assert.Contains("2 /", string.Join("\n", objDocumento.Pages[1].TextLines()));
		}
	

		/// <summary>A screen of the program: a personalizable form with one control.</summary>
		class FormPrueba : ZalvovexFormPersonalizable
		{
			/// <summary>
			/// The button's Name is the key under which its permission row is stored and later
			/// looked up.
			/// </summary>
			public readonly ZalvovexButton objBoton = new ZalvovexButton { Name = "objBoton", Text = "Aceptar", Location = new Point(10, 10) };
			public FormPrueba() { Controls.Add(objBoton); }
			/// <summary>
			/// Raises the protected save handler as the menu's save item would.
			/// </summary>
			public void Guardar() { OnMenuItemGuardarClick(EventArgs.Empty); }
		}

		static void Raton(Control objControl, string sEvento, int x, int y)
		{
			// GetMethod finds Control's protected handler by name; OnMouseDown and OnMouseMove
			// each have one overload taking a MouseEventArgs. The coordinates are relative to the
			// control.
			typeof(Control).GetMethod(sEvento, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(objControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		[Fact]
		public void FormularioPersonalizableGuardaYRecuperaElDisenioDelUsuario()
		{
			BBDD objBBDD = Abrir();
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS NETSEGURIDADPERMISOSCONTROLES");
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS NETSEGURIDADOPCIONESMENU");
			// NetSeguridadOpcionesMenu.Construir names its column constraints inline, which MariaDB
			// refuses: the table is made here with the same columns.
			objBBDD.ExecuteNonQuery("CREATE TABLE NETSEGURIDADOPCIONESMENU (CODIGOOPCIONMENU NUMBER(15) PRIMARY KEY, DESCRIPCIONOPCIONMENU CHAR(255), EJECUCION NUMBER(1), CODIGOGRUPO CHAR(10) NOT NULL)");
			// Construir3 adds the columns that the insert below uses beyond the four created
			// above.
			VelvoRia.SQLOrathor.Tablas.NetSeguridadOpcionesMenu.Construir3(objBBDD);
			VelvoRia.SQLOrathor.Tablas.NetSeguridadPermisosControles.Construir(objBBDD);
			using (IDbCommand objComando = objBBDD.GetConexion().CreateCommand())
			{
				// :p0 is used twice, so CODIGOPERMISOPANTALLA gets the same value 7 as the option
				// code.
				objComando.CommandText = "INSERT INTO NETSEGURIDADOPCIONESMENU (CODIGOOPCIONMENU, DESCRIPCIONOPCIONMENU, EJECUCION, CODIGOGRUPO, PERMISOSTOTALES, DISENIOESTANDAR, CODIGOPERMISOPANTALLA) VALUES (:p0, :p1, 1, :p2, 1, 1, :p0)";
				foreach (var objValor in new object[] { 7, "FORMPRUEBA", "ADMIN" })
				{
					IDbDataParameter objParametro = objComando.CreateParameter();
					// Names come from the running count, so the three values become :p0, :p1 and
					// :p2 in order.
					objParametro.ParameterName = ":p" + objComando.Parameters.Count;
					objParametro.Value = objValor;
					objComando.Parameters.Add(objParametro);
				}
				objComando.ExecuteNonQuery();
			}

			FormPrueba objForm = new FormPrueba();
			objForm.Show();
			// The form is shown before it is initialized.
			objForm.InicializarFormPersonalizable("FORMPRUEBA", "ADMIN", objBBDD);
			objForm.CambiarModoEjecucion(VelvoRia.LogicaNegocio.Enumerados.ModoEjecucionPantalla.Edicion);
			// In edit mode the user drags the button 20 px right, which makes the layout the user's
			// own, resizes the window and saves.
			int iIzquierda = objForm.objBoton.Left;
			// Down at x=5 and a move to x=25 is a 20 px drag to the right.
			Raton(objForm.objBoton, "OnMouseDown", 5, 5);
			Raton(objForm.objBoton, "OnMouseMove", 25, 5);
			Assert.Equal(iIzquierda + 20, objForm.objBoton.Left);
			objForm.Size = new Size(520, 410);
			objForm.Guardar();
			// Saving clears the pending-changes flag.
			Assert.False(objForm.HayCambiosSinGuardar);
			// Leaving edit mode changes native window styles (user32), which Mono does not have.
			VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion = VelvoRia.LogicaNegocio.Enumerados.ModoEjecucionPantalla.Estandar;
			objForm.Dispose();

			FormPrueba objOtra = new FormPrueba();
			objOtra.Show();
			// A new instance reads back the saved size, option code and button position.
			objOtra.InicializarFormPersonalizable("FORMPRUEBA", "ADMIN", objBBDD);
			Assert.Equal(new Size(520, 410), objOtra.Size);
			Assert.Equal(7, objOtra.CodigoOpcionMenu);
			Assert.Equal(iIzquierda + 20, objOtra.objBoton.Left);
			objOtra.Dispose();

			// The button's row holds the state it had on screen; once the administrator disables it
			// and the screen's permissions are no longer total, the button opens disabled.
			PermisoControl objPermiso = VelvoRia.SQLOrathor.Tablas.NetSeguridadPermisosControles.BuscarPermiso(7, "objBoton", objBBDD);
			Assert.True(objPermiso.EstaHabilitado && objPermiso.EsVisible);
			objPermiso.EstaHabilitado = false;
			objPermiso.GuardarDatosSeguridadYDiseño(objBBDD);
			// Height and Width repeat the saved 520×410.
			VelvoRia.SQLOrathor.Tablas.NetSeguridadOpcionesMenu.GuardarDatosSeguridadYDiseño(new PermisoPantalla(7, "7", "ADMIN", false, false) { Height = 410, Width = 520 }, objBBDD);
			FormPrueba objTercera = new FormPrueba();
			objTercera.Show();
			objTercera.InicializarFormPersonalizable("FORMPRUEBA", "ADMIN", objBBDD);
			// Only the Enabled flag was changed in the row, so Visible and the position stay as
			// saved.
			Assert.False(objTercera.objBoton.Enabled);
			Assert.True(objTercera.objBoton.Visible);
			Assert.Equal(iIzquierda + 20, objTercera.objBoton.Left);
			objTercera.Dispose();
		}
	}
}
