/*
 * Encrypts strings to Base64 AES ciphertext and decrypts them back, deriving the AES key from a
 * caller passphrase. EncryptString and DecryptString share the same setup: an empty passphrase
 * becomes the default key, and getHashKey turns it into 16 bytes. Because that derivation is
 * deterministic, decrypting works only with the passphrase that was used to encrypt. The
 * single-argument overloads pass the default key through getDefaultKey.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Security.Cryptography;

namespace VelvoRia.Config.Encrypters
{
    /// <summary>
    /// Métodos para encriptar
    /// </summary>
    public class EncrypterSilverlight : IEncrypter
    {
        /// <summary>
        /// Clave de encriptado
        /// </summary>
        private string dftKey = "CHANGE_ME_DEFAULT_KEY";

        /// <summary>
        /// Returns the passphrase the single-argument overloads use. getHashKey also always uses
        /// this same field as its salt, whatever passphrase it is given.
        /// </summary>
        public string getDefaultKey()
        {
            return dftKey;
        }

        /// <summary>
        /// Runs Rfc2898DeriveBytes (PBKDF2) on the passphrase, salted with the UTF-8 bytes of
        /// dftKey and using the library's default iteration count, and takes 16 bytes, an AES-128
        /// key. The same passphrase always yields the same bytes, which is what lets DecryptString
        /// reverse EncryptString.
        /// </summary>
        private byte[] getHashKey(string hashKey)
        {
            UTF8Encoding encoding = new UTF8Encoding();            

            string saltKey = this.dftKey;
            byte[] saltByteValue = encoding.GetBytes(saltKey);

            // Derivamos la clave
            Rfc2898DeriveBytes cryptoKey = new Rfc2898DeriveBytes(hashKey, saltByteValue);
            byte[] key = cryptoKey.GetBytes(16);

            return key;
        }

        /// <summary>
        ///  Encriptar un string usando el algoritmo de Rijndael
        /// </summary>
        /// <param name="InputString">String a encriptar</param>
        /// <param name="EncryptionKey">Clave para encriptar el string</param>
        public string EncryptString(string InputString, string EncryptionKey)
        {
            try
            {
                // Only an exactly empty key falls back to the default; a null key is passed on
                // unchanged to getHashKey.
                if (EncryptionKey == string.Empty)
                    EncryptionKey = dftKey;

                byte[] key = getHashKey(EncryptionKey);
                AesManaged AES = new AesManaged();
                AES.Key = key;
                AES.IV = key;

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    // Ciphertext collects in msEncrypt. FlushFinalBlock writes the padded last
                    // block, so the array read afterwards holds the complete output.
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, AES.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] dataBytes = Encoding.UTF8.GetBytes(InputString);

                        csEncrypt.Write(dataBytes, 0, dataBytes.Length);
                        csEncrypt.FlushFinalBlock();
                        csEncrypt.Close();

                        // Padding rounds the output up to whole 16-byte blocks: an empty input
                        // still gives 16 bytes (24 Base64 characters), and a 20-byte input gives
                        // 32 bytes.
                        return System.Convert.ToBase64String(msEncrypt.ToArray());
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure, including a null InputString, surfaces as this Exception with the
                // original error kept as InnerException.
                throw new Exception("Error en cifrado de string", exc);
            }
        }

        /// <summary>
        /// Encriptar un string usando la clave por defecto(dftKey)
        /// </summary>
        /// <param name="InputString">String a encriptar</param>
        public string EncryptString(string InputString)
        {
            return EncryptString(InputString, getDefaultKey());
        }

        /// <summary>
        /// Desencriptar un string usando el algoritmo de Rijndael
        /// </summary>
        /// <param name="DecryptString">String a desencriptar</param>
        /// <param name="EncryptionKey">Clave para desencriptar el string</param>
        public string DecryptString(string DecryptString, string EncryptionKey)
        {
            try
            {
                AesManaged AES = new AesManaged();

                // The Base64 text is decoded before any key work, so malformed text fails here. An
                // empty string decodes to zero bytes and returns empty without deriving a key.
                byte[] dataBytes = Convert.FromBase64String(DecryptString);

                if (dataBytes.Length == 0)
                {
                    return string.Empty;
                }

                if (EncryptionKey == string.Empty)
                    EncryptionKey = dftKey;

                byte[] key = getHashKey(EncryptionKey);
                AES.Key = key;
                AES.IV = key;

                using (MemoryStream msDecrypt = new MemoryStream())
                {
                    // Decryption also runs in write mode: ciphertext is written in and plaintext
                    // collects in msDecrypt. Close completes the final block and removes padding
                    // before ToArray is read, so a wrong key or damaged data can fail at that
                    // point and is wrapped below.
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, AES.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        csDecrypt.Write(dataBytes, 0, dataBytes.Length);
                        csDecrypt.Flush();
                        csDecrypt.Close();

                        byte[] ret = msDecrypt.ToArray();
                        return Encoding.UTF8.GetString(ret, 0, ret.Length);
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Error en descifrado de string", exc);
            }
        }

        /// <summary>
        /// Decencriptar un string usando la clave por defector(dftKey)
        /// </summary>
        /// <param name="EncryptedString">String a desencriptar</param>
        public string DecryptString(string EncryptedString)
        {
            return DecryptString(EncryptedString, getDefaultKey());
        }

        public void descifrarXML(string strFilePath, string strTmpPath)
        {
        }

        public XmlDocument cifrarXML(Stream inStream)
        {
            return new XmlDocument();
        }

        public XmlDocument cifrarXML(string strFilePath)
        {
            return new XmlDocument();
        }
    }
}
