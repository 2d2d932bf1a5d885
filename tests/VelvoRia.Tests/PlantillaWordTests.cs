/*
 * Runs Word template printing end to end. Each test loads the settings, opens a BBDD connection
 * and makes sure the NetPlantillasWord table exists. It then stores a template row together with
 * the RTF file from the PlantillasRTF output folder. Finally it asks an ICore from CoreFactory to
 * fill the template and save the result in the temp folder. Whether the table was created here
 * decides the cleanup: a table built by the test is dropped with Destruir, and a table that
 * already existed loses only the rows the test added. The class shares the "Tabla BANCOS"
 * collection, so its tests never run in parallel with those in PersistenciaTests.
 */
using System;
using System.Collections;
using System.IO;
using Xunit;
using VelvoRia.Config;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.ImputacionCostos.GestionDeCompras;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;
using static Zalvovex.TiposDatos.GEnumerados;

namespace VelvoRia.Tests
{
	/// <summary>
	/// The Word template job (PlantillaWordController through the Aspose.Words stand-in): a template
	/// shipped in 021's PlantillasRTF, stored in NetPlantillasWord as CREACIONBBDD stores it, filled
	/// with a purchase order as the template printing screen asks for it.
	/// </summary>
	[Collection("Tabla BANCOS")]
	public class PlantillaWordTests
	{
		[Fact]
		public void UnPedidoDeCompraRellenaSuPlantillaWord()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			BBDD objBBDD = new BBDD(Conexion.CadenaConexion, TipoBD.OracleMS);
			objBBDD.AbrirConexion();
			// The database of .ci/start-db holds the base schema, without the templates table; one that
			// CREACIONBBDD brought up keeps its table and loses only this test's row.
			bool bCrear = objBBDD.ExecuteInt64("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'netplantillasword'") == 0;
			if (bCrear)
			{
				// The table is built with both Construir and Construir1; Destruir in finally
				// removes it again.
				NetPlantillasWord.Construir(objBBDD);
				NetPlantillasWord.Construir1(objBBDD);
			}
			// Starts at 0 so that the finally block has a value to delete by even if
			// InsertaNuevaPlantilla throws.
			long lCodigo = 0;
			try
			{
				// InsertaNuevaPlantilla returns the new row's code, which keys both the upload of
				// the RTF file and the print request.
				lCodigo = NetPlantillasWord.InsertaNuevaPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PedidosManuales, "Pedidos de Compra con Precios (estilo 01)", "PedCompraConPrecios_01.rtf", objBBDD);
				// The file's bytes go into the Documento column of the row found by matching the
				// key column names in the first ArrayList to the values in the second, here Codigo
				// = lCodigo.
				objBBDD.InsertarFichero("NetPlantillasWord", "Documento", File.ReadAllBytes(Path.Combine(sBase, "PlantillasRTF", "PedCompraConPrecios_01.rtf")),
					new ArrayList { "Codigo" }, new ArrayList { lCodigo });

				// The order number and the order date are the values searched for in the output
				// below.
				Pedido objPedido = new Pedido { CodEmpresa = "01", NroPedido = 4711, FechaPedido = new DateTime(2024, 5, 6), FechaEntrega = new DateTime(2024, 5, 20), Nombre = "Ferralla Norte" };
				string sSalida = Path.Combine(Path.GetTempPath(), "PedidoDeCompra.txt");
				// PlainText with SaveFile writes the filled template as text to sSalida. The
				// template code is cast to int for this call.
				using (ICore core = CoreFactory.createCore())
					core.PlantillaPedidoDeCompra(ConvertFileFormat.PlainText, ActionOnReturnReport.SaveFile, (int)lCodigo, sSalida, new BusinessContainer<Pedido> { objPedido });

				string sTexto = File.ReadAllText(sSalida);
				Assert.Contains("Pedidos de Compra con Precios (estilo 01)", sTexto);
				Assert.Contains("4711", sTexto);
				// The expected date is built with ToShortDateString, so it follows the culture the
				// test runs under.
				Assert.Contains(new DateTime(2024, 5, 6).ToShortDateString(), sTexto);
				// No "<<" may remain anywhere in the filled text.
				Assert.DoesNotContain("<<", sTexto);
			}
			finally
			{
				// The cleanup follows bCrear: it drops the table this test built, or it deletes
				// only this test's row from a table that already existed.
				if (bCrear) NetPlantillasWord.Destruir(objBBDD);
				else objBBDD.ExecuteNonQuery("DELETE FROM NetPlantillasWord WHERE Codigo = " + lCodigo);
				objBBDD.CerrarConexion();
			}
		}

		// The same order asked for as PDF: the file written is a PDF, and the report handed back holds the same bytes.
		[Fact]
		public void UnPedidoDeCompraEnPdfSeGuardaYSeDevuelveEnPdf()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			BBDD objBBDD = new BBDD(Conexion.CadenaConexion, TipoBD.OracleMS);
			objBBDD.AbrirConexion();
			bool bCrear = objBBDD.ExecuteInt64("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'netplantillasword'") == 0;
			if (bCrear)
			{
				NetPlantillasWord.Construir(objBBDD);
				NetPlantillasWord.Construir1(objBBDD);
			}
			long lCodigo = 0;
			try
			{
				lCodigo = NetPlantillasWord.InsertaNuevaPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PedidosManuales, "Pedidos de Compra con Precios (estilo 01)", "PedCompraConPrecios_01.rtf", objBBDD);
				objBBDD.InsertarFichero("NetPlantillasWord", "Documento", File.ReadAllBytes(Path.Combine(sBase, "PlantillasRTF", "PedCompraConPrecios_01.rtf")),
					new ArrayList { "Codigo" }, new ArrayList { lCodigo });

				Pedido objPedido = new Pedido { CodEmpresa = "01", NroPedido = 4712, FechaPedido = new DateTime(2024, 5, 6), FechaEntrega = new DateTime(2024, 5, 20), Nombre = "Ferralla Norte" };
				string sSalida = Path.Combine(Path.GetTempPath(), "PedidoDeCompra.pdf");
				PlantillaWordReportDTO objInforme;
				using (ICore core = CoreFactory.createCore())
					objInforme = core.PlantillaPedidoDeCompra(ConvertFileFormat.Pdf, ActionOnReturnReport.SaveFile, (int)lCodigo, sSalida, new BusinessContainer<Pedido> { objPedido });

				byte[] aFichero = File.ReadAllBytes(sSalida);
				// A PDF file starts with the ASCII bytes %PDF.
				Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(aFichero, 0, 4));
				// Decoding the file with code page 1252 lets the order number be searched for
				// among the PDF's raw bytes.
				Assert.Contains("4712", System.Text.Encoding.GetEncoding(1252).GetString(aFichero));
				// Equal on byte arrays compares them element by element, so the report must hold
				// exactly the bytes that were saved.
				Assert.Equal(aFichero, objInforme.ReportArray);
			}
			finally
			{
				if (bCrear) NetPlantillasWord.Destruir(objBBDD);
				else objBBDD.ExecuteNonQuery("DELETE FROM NetPlantillasWord WHERE Codigo = " + lCodigo);
				objBBDD.CerrarConexion();
			}
		}

		// Sales invoice ZF 1 of company ZFV1 printed with the shipped manual invoice template (style 01):
		// the header shows the company's name.
		[Fact]
		public void UnaFacturaDeVentaMuestraElNombreDeSuEmpresa()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			BBDD objBBDD = new BBDD(Conexion.CadenaConexion, TipoBD.OracleMS);
			objBBDD.AbrirConexion();
			bool bCrear = objBBDD.ExecuteInt64("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'netplantillasword'") == 0;
			if (bCrear)
			{
				NetPlantillasWord.Construir(objBBDD);
				NetPlantillasWord.Construir1(objBBDD);
			}
			// The delete statements are set before try, so finally removes the invoice rows and
			// then the company row even if an insert fails.
			string[] aBorrar = { "DELETE FROM IMFRA WHERE EMIBCOD = 'ZFV1'", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZFV1'" };
			long lCodigo = 0;
			try
			{
				lCodigo = NetPlantillasWord.InsertaNuevaPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.Manuales, "Factura de Venta - Manual (estilo 01)", "FacVentaManual_01.rtf", objBBDD);
				objBBDD.InsertarFichero("NetPlantillasWord", "Documento", File.ReadAllBytes(Path.Combine(sBase, "PlantillasRTF", "FacVentaManual_01.rtf")),
					new ArrayList { "Codigo" }, new ArrayList { lCodigo });
				// One company and one invoice, series ZF number 1, linked through EMIBCOD, give
				// the template a record to be filled from.
				objBBDD.ExecuteNonQuery("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZFV1', 'Construcciones Ribera')");
				objBBDD.ExecuteNonQuery("INSERT INTO IMFRA (EMIBCOD, SERFIM, NROFIM, TIPFIM, FECFIM) VALUES ('ZFV1', 'ZF', 1, 'M', TO_DATE('2024-05-06', 'YYYY-MM-DD'))");

				string sSalida = Path.Combine(Path.GetTempPath(), "FacturaDeVenta.txt");
				using (ICore core = CoreFactory.createCore())
					core.PlantillaFacturaDeVenta(ConvertFileFormat.PlainText, ActionOnReturnReport.SaveFile, (int)lCodigo, sSalida, "ZFV1", "ZF", 1);

				Assert.Contains("Construcciones Ribera", File.ReadAllText(sSalida));
			}
			finally
			{
				foreach (string sBorrar in aBorrar) objBBDD.ExecuteNonQuery(sBorrar);
				if (bCrear) NetPlantillasWord.Destruir(objBBDD);
				else objBBDD.ExecuteNonQuery("DELETE FROM NetPlantillasWord WHERE Codigo = " + lCodigo);
				objBBDD.CerrarConexion();
			}
		}

		// With template 999 stored, an uploaded template takes code 1000, which the three-digit code column refuses:
		// the upload fails and leaves no lock behind on template 999.
		[Fact]
		public void UnaPlantillaQueNoSeGuardaNoDejaBloqueos()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			BBDD objBBDD = new BBDD(Conexion.CadenaConexion, TipoBD.OracleMS);
			objBBDD.AbrirConexion();
			bool bCrear = objBBDD.ExecuteInt64("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'netplantillasword'") == 0;
			if (bCrear)
			{
				NetPlantillasWord.Construir(objBBDD);
				NetPlantillasWord.Construir1(objBBDD);
			}
			try
			{
				// Any 999 row left by an earlier run is deleted first, so the insert below cannot
				// fail on its key.
				objBBDD.ExecuteNonQuery("DELETE FROM NetPlantillasWord WHERE Codigo = 999");
				// Only Codigo, Tipo and Descripcion are set; the row is there only so that its
				// code is taken when the next code is chosen.
				objBBDD.ExecuteNonQuery("INSERT INTO NetPlantillasWord (Codigo, Tipo, Descripcion) VALUES (999, 'Manuales', 'Plantilla 999')");
				using (ICore core = CoreFactory.createCore())
				{
					PlantillaWord objPlantilla = core.createPlantillaWord();
					objPlantilla.Tipo = "Manuales";
					objPlantilla.Descripcion = "Plantilla subida";
					objPlantilla.NombreDocumento = "Subida.rtf";
					objPlantilla.Idioma = "es";
					// Saving under code 1000 is expected to end in an OrathorException.
					Assert.Throws<OrathorException>(() => core.writePlantillaWordBCtl(objPlantilla));

					// FOR UPDATE NOWAIT on objBBDD's connection fails at once if row 999 is still
					// locked, so getting 999 back shows that the failed upload released its lock.
					Assert.Equal(999, objBBDD.ExecuteInt64("SELECT Codigo FROM NetPlantillasWord WHERE Codigo = 999 FOR UPDATE NOWAIT"));
				}
			}
			finally
			{
				if (bCrear) NetPlantillasWord.Destruir(objBBDD);
				else objBBDD.ExecuteNonQuery("DELETE FROM NetPlantillasWord WHERE Codigo = 999 OR Descripcion = 'Plantilla subida'");
				objBBDD.CerrarConexion();
			}
		}
	}
}
