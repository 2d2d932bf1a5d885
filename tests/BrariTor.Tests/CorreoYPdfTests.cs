using System;
using System.Collections;
using System.IO;
using GarlaVan;
using Xunit;

namespace BrariTor.Tests
{
    // The purchase screens send their orders, price requests and contracts with Email.EnviarCorreo and turn the
    // generated Word documents into PDF with ZalvovexPDFPrinter.
    public class CorreoYPdfTests
    {
        // A mail the SMTP server does not take is refused with code 24, the one the screens report per supplier.
        [Fact]
        public void CorreoQueNoSePuedeEnviarDaElCodigo24()
        {
            BrariTorException ex = Assert.Throws<BrariTorException>(() =>
                Email.EnviarCorreo("compras@orathor.test", "proveedor@orathor.test", "Pedido de precios", "Cuerpo", "localhost", "", "", new ArrayList()));
            Assert.Equal(24, ex.GetCodigo());
        }

        [Fact]
        public void DocumentoWordSeConvierteEnPdfJuntoAEl()
        {
            string sDocumento = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".docx");
            new Aspose.Words.Document().Save(sDocumento, Aspose.Words.SaveFormat.Docx);

            string[] asPdf = new ZalvovexPDFPrinter().ConvertirWordAPDF(new[] { sDocumento });

            Assert.Equal(Path.ChangeExtension(sDocumento, ".pdf"), asPdf[0]);
            Assert.StartsWith("%PDF", File.ReadAllText(asPdf[0]));
        }
    }
}
