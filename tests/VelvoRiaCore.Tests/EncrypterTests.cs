/*
 * Checks that both IEncrypter implementations turn a connection-style string into different text
 * and back with their default key, and that the key affects the result. It also checks that the
 * XML settings routine encrypts only the items marked encrypted="true", and that the file-to-file
 * routine decrypts a saved copy.
 */
using System.IO;
using System.Text;
using System.Xml;
using VelvoRia.Config.Encrypters;
using Xunit;

namespace VelvoRiaCore.Tests
{
    public class EncrypterTests
    {
        [Theory]
        [InlineData(typeof(Encrypter))]
        [InlineData(typeof(EncrypterSilverlight))]
        public void EncryptersRoundTrip(System.Type type)
        {
            // Each type is built through its parameterless constructor, so both need one; xUnit
            // runs this body once per InlineData type.
            IEncrypter encrypter = (IEncrypter)System.Activator.CreateInstance(type);
            string key = encrypter.getDefaultKey();

            string cifrado = encrypter.EncryptString("Password=orathor;User=sa", key);

            Assert.NotEqual("Password=orathor;User=sa", cifrado);
            Assert.Equal("Password=orathor;User=sa", encrypter.DecryptString(cifrado, key));
            // The same text under a different key must give different ciphertext, so the key takes
            // part in the result and not only the default one.
            Assert.NotEqual(cifrado, encrypter.EncryptString("Password=orathor;User=sa", "otra clave"));
        }

        [Fact]
        public void SettingsFileEncryptsOnlyTheMarkedValues()
        {
            Encrypter encrypter = new Encrypter();
            string xml = "<settings><item name=\"user\" encrypted=\"false\" value=\"sa\"/>"
                + "<item name=\"password\" encrypted=\"true\" value=\"secreto\"/></settings>";

            XmlDocument cifrado = encrypter.cifrarXML(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
            XmlNodeList items = cifrado.DocumentElement.ChildNodes;
            Assert.Equal("sa", items[0].Attributes["value"].Value);
            Assert.NotEqual("secreto", items[1].Attributes["value"].Value);

            // GetTempFileName creates both files empty; descifrarXML reads origen and writes
            // destino, and the finally deletes both even when an assertion fails.
            string origen = Path.GetTempFileName(), destino = Path.GetTempFileName();
            try
            {
                cifrado.Save(origen);
                encrypter.descifrarXML(origen, destino);
                XmlDocument descifrado = new XmlDocument();
                descifrado.Load(destino);
                Assert.Equal("secreto", descifrado.DocumentElement.ChildNodes[1].Attributes["value"].Value);
            }
            finally
            {
                File.Delete(origen);
                File.Delete(destino);
            }
        }
    }
}
