/*
 * Tests for the BrariTor helpers: zip compression and decompression, directory copy and file
 * search, amounts written in words, the exception log, the trimmed user and machine data, and
 * culture conversions. Each file-based test makes its own folder under the system temp path, and
 * the paths it hands to the code are joined with backslashes. Most tests call one static helper
 * and then check a file it wrote or a string it returned.
 */
using System;
using System.IO;
using System.Linq;
using BrariTor;
using ElmeTro;
using GarlaVan;
using Xunit;

namespace BrariTor.Tests
{
    public class BrariTorTests
    {
        // The code joins paths with "\\" as on Windows; under MONO_IOMAP=all they resolve to folders.
        static string NuevoDirectorio()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call returns a new
            // empty folder and tests cannot collide.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void ZipComprimeYDescomprimeUnFichero()
        {
            string dir = NuevoDirectorio();
            string fuente = Path.Combine(dir, "datos.txt");
            // "ORATHOR " plus 5000 'x' comes to 5008 single-byte characters, so the inner size
            // checked below is 5008.
            File.WriteAllText(fuente, "ORATHOR " + new string('x', 5000));
            // The "comprimidos" folder does not exist before ComprimirFichero runs.
            string zip = dir + "\\comprimidos\\datos.txt.zip";

            ZIP.ComprimirFichero(fuente, zip);
            Assert.False(ZIP.IsZipCorrupto(zip));
            Assert.Equal(new FileInfo(fuente).Length, ZIP.GetTamañoArchivoInterior(zip));

            ZIP.DescomprimirFichero(zip, dir + "\\salida");
            // The entry is extracted under its own name into "salida" and compared with the source
            // by text.
            Assert.Equal(File.ReadAllText(fuente), File.ReadAllText(Path.Combine(dir, "salida", "datos.txt")));
        }

        [Fact]
        public void ZipVacioEsCorrupto()
        {
            string zip = Path.Combine(NuevoDirectorio(), "vacio.zip");
            // A zero-byte file must count as corrupt, not make the check throw.
            File.WriteAllBytes(zip, new byte[0]);
            Assert.True(ZIP.IsZipCorrupto(zip));
        }

        [Fact]
        public void DirectoriosCopiaElArbolConSubcarpetas()
        {
            string origen = NuevoDirectorio();
            Directory.CreateDirectory(Path.Combine(origen, "sub"));
            File.WriteAllText(Path.Combine(origen, "a.txt"), "a");
            File.WriteAllText(Path.Combine(origen, "sub", "b.txt"), "b");
            string destino = NuevoDirectorio();

            Directorios.CopiarDirectorio(origen, destino);

            Assert.Equal("b", File.ReadAllText(Path.Combine(destino, "sub", "b.txt")));
            // BuscarFicheros is enumerated with Cast<FileInfo>, and it must also return b.txt from
            // "sub". The names are sorted, so the order of the search does not matter.
            Assert.Equal(new[] { "a.txt", "b.txt" }, Directorios.BuscarFicheros(destino).Cast<FileInfo>().Select(f => f.Name).OrderBy(n => n));
            // A folder that does not exist gives an empty result instead of an exception.
            Assert.Empty(Directorios.BuscarFicheros(Path.Combine(destino, "no-existe")));
        }

        [Fact]
        public void DirectoriosCopiaDentroDelDestinoConElOrigenAcabadoEnSeparador()
        {
            string origen = NuevoDirectorio();
            File.WriteAllText(Path.Combine(origen, "a.txt"), "a");
            string destino = NuevoDirectorio();

            // Even with a trailing separator on the source, a.txt must land directly in destino.
            Directorios.CopiarDirectorio(origen + Path.DirectorySeparatorChar, destino);

            Assert.Equal("a", File.ReadAllText(Path.Combine(destino, "a.txt")));
        }

        [Fact]
        public void ImporteEnLetraDeVeinteMillones()
        {
            // The expected text, trailing space included, must match exactly.
            Assert.Equal("veinte millones ", General.ConvertirImporteALetra(20000000m, true));
        }

        [Fact]
        public void LogEscribeLaExcepcionYSusLineas()
        {
            Log.LogException(new InvalidOperationException("fallo de prueba"), "Parámetros actuales: (x)");
            string texto = File.ReadAllText(Log.GetPathNombreFicheroLog());
            // The log lines end in "\r\n" on every platform. Contains is used because the log file
            // may already hold earlier entries.
            Assert.Contains("Message: fallo de prueba\r\nType: System.InvalidOperationException\r\n", texto);
            Assert.Contains("Parámetros actuales: (x)\r\n", texto);
        }

        [Fact]
        public void DatosUserGeneralRecortaLaMaquinaYLaSesion()
        {
            // The machine name is upper-cased and cut to at most 10 characters; Math.Min keeps
            // Substring from throwing on shorter names, and "workstation-01" becomes "WORKSTATIO".
            Assert.Equal(Environment.MachineName.ToUpper().Substring(0, Math.Min(10, Environment.MachineName.Length)), DatosUserGeneral.NombreMaquina);
            Assert.True(DatosUserGeneral.NombreSesion.Length <= 10);
            Assert.EndsWith("ZALVOVEX\\temp", DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        [Fact]
        public void GlobalizacionConvierteCulturasYFrases()
        {
            foreach (GlobalizationEnumerados.Cultura c in GlobalizationEnumerados.ObtenerArrayListCulturas())
            {
                // Every listed culture must survive a round trip through its descriptor and
                // through its integer.
                Assert.Equal(c, GlobalizationEnumerados.ToCultura(GlobalizationEnumerados.GetDescriptor(c)));
                Assert.Equal(c, GlobalizationEnumerados.ToCultura(GlobalizationEnumerados.ToInt(c)));
            }
            // "ES" is not an accepted descriptor and raises BrariTorException.
            Assert.Throws<BrariTorException>(() => GlobalizationEnumerados.ToCultura("ES"));
            Assert.Equal("inglés", GlobalizationEnumerados.ToString(GlobalizationEnumerados.Cultura.Ingles, true));
            // A key with no translation comes back unchanged with "\r\n" appended.
            Assert.Equal("clave sin traducir\r\n", ClassGlobalization.TraducirTextoFrases("clave sin traducir"));
        }
    }
}
