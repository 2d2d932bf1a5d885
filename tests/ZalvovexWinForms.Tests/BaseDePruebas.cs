using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using VelvoRia.Core;
using Xunit;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using static Zalvovex.TiposDatos.GEnumerados;

// The tests share the ORATHOR database and open WinForms windows: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalvovexWinForms.Tests
{
	internal static class BaseDePruebas
	{
		/// <summary>
		/// Starts as ORATHOR does (connection, settings) on the database of .ci/start-db, with an
		/// empty translations table (texts stay as written), two companies in EMPRESAS (a table of
		/// the base schema) and two countries in PAIS (which CREACIONBBDD creates).
		/// </summary>
		public static void Preparar()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			VelvoRia.Config.Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			BBDD objBBDD = new BBDD(Conexion.CadenaConexion, TipoBD.OracleMS);
			objBBDD.AbrirConexion();
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS SISREGIONALIZACION");
			VelvoRia.SQLOrathor.Tablas.SisRegionalizacion.Construir(objBBDD);
			// Only these two companies are listed; the rows other tests hang on theirs are left as they are.
			objBBDD.ExecuteNonQuery("SET FOREIGN_KEY_CHECKS = 0");
			objBBDD.ExecuteNonQuery("DELETE FROM EMPRESAS");
			objBBDD.ExecuteNonQuery("SET FOREIGN_KEY_CHECKS = 1");
			objBBDD.ExecuteNonQuery("INSERT INTO EMPRESAS (EMIBCOD, EMIBCIF, EMIBDEN) VALUES ('2', 'B22222222', 'Obras del Sur')");
			objBBDD.ExecuteNonQuery("INSERT INTO EMPRESAS (EMIBCOD, EMIBCIF, EMIBDEN) VALUES ('1', 'B11111111', 'Construcciones Norte')");
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS PAIS");
			objBBDD.ExecuteNonQuery("CREATE TABLE PAIS (PaisCod CHAR(10) NOT NULL, PaisNom CHAR(30), PaisConNeg CHAR(1), Automatico CHAR(1), PRIMARY KEY (PaisCod))");
			objBBDD.ExecuteNonQuery("INSERT INTO PAIS VALUES ('ES', 'España', 'N', 'N')");
			objBBDD.ExecuteNonQuery("INSERT INTO PAIS VALUES ('PT', 'Portugal', 'N', 'N')");
			objBBDD.CerrarConexion();
		}
	}

	/// <summary>A program window: the domain controls take their core and error icons from it.</summary>
	internal class Ventana : Form, NormalWindow
	{
		private readonly ICore objCore = CoreFactory.createCore();
		private readonly ErrorProvider objErrores = new ErrorProvider();

		public Ventana(params Control[] aobjControles)
		{
			Controls.AddRange(aobjControles);
			Show();
			Application.DoEvents();
		}

		public ICore getCore() { return objCore; }
		public ErrorProvider getErrorProvider() { return objErrores; }

		protected override void Dispose(bool disposing)
		{
			if (disposing) objCore.Dispose();
			base.Dispose(disposing);
		}
	}
}
