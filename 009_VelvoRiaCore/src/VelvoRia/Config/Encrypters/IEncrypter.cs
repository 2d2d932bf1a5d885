using System.Xml;

namespace VelvoRia.Config.Encrypters
{
    /// <summary>
    /// Encrypt and decrypt take the key as a parameter; getDefaultKey supplies the one to use when
    /// the caller has none.
    /// </summary>
    public interface IEncrypter
    {
        string EncryptString(string InputString, string EncryptionKey);
        string DecryptString(string DecryptString, string EncryptionKey);
        string getDefaultKey();

        /// <summary>
        /// Desencripta un archivo y lo vuelca en disco
        /// </summary>
        /// <param name="strFilePath">Ruta del objeto a desencriptar</param>
        /// <param name="strTmpPath">Ruta donde se resguarda el archivo descriptado</param>
        void descifrarXML(string strFilePath, string strTmpPath);
        /// <summary>
        /// Encripta un stream con los datos del reporte
        /// </summary>
        /// <param name="inStream">Stream de entrada con el XML</param>
        /// <returns>XmlDocument cifrado</returns>
        XmlDocument cifrarXML(System.IO.Stream inStream);
        /// <summary>
        /// Encripta un archivo y lo devuelve listo para ser alojado en disco
        /// </summary>
        /// <param name="strFilePath">Path del archivo a cifrar</param>
        /// <returns>XmlDocument encriptado</returns>
        XmlDocument cifrarXML(string strFilePath);

    }
}
