/*
 * Encrypts and decrypts text with Triple DES in ECB mode, keyed by the MD5 digest of the ASCII key
 * text, with the built-in key standing in for a null key; ciphertext travels as Base64. The XML
 * methods rewrite each "value" attribute among the root's direct children whose "encrypted"
 * attribute reads "true" in any letter case, always with the built-in key. descifrarXML saves the
 * decrypted copy to a second path, and both cifrarXML overloads return the encrypted document.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

#pragma warning disable 1591

namespace VelvoRia.Config.Encrypters
{
    public class Encrypter : IEncrypter
    {
        /// <summary>
        /// Used whenever a key argument is null, and by every XML method through getDefaultKey.
        /// </summary>
        private string dftKey = "DEFAULT_ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// The default PKCS7 padding rounds the output up to the next multiple of 8 bytes: 5 bytes
        /// give 8, and 8 bytes give 16 because a full padding block is added.
        /// </summary>
        private byte[] EncryptBytes(byte[] InputString, string EncryptionKey)
        {
            if(EncryptionKey == null)
            {
                EncryptionKey = dftKey;
            }

            TripleDESCryptoServiceProvider desCrypt = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5Crypt = new MD5CryptoServiceProvider();

            // MD5 yields the 16 bytes Triple DES takes as a key; DecryptBytes derives it the same
            // way, so equal key text gives equal keys.
            desCrypt.Key = md5Crypt.ComputeHash(Encoding.ASCII.GetBytes(EncryptionKey));
            desCrypt.Mode = CipherMode.ECB;

            ICryptoTransform DesEncrypter = desCrypt.CreateEncryptor();

            byte[] buffer = InputString;
            return DesEncrypter.TransformFinalBlock(buffer, 0, buffer.Length);
        }

        private byte[] EncryptBytes(string DecryptString, string EncryptionKey)
        {
            return EncryptBytes(Encoding.ASCII.GetBytes(DecryptString), EncryptionKey);
        }

        /********* ENCRYPT THE STRING *********/
        public string EncryptString(string InputString, string EncryptionKey)
        {
            // Encoding.ASCII turns each non-ASCII character into '?', so such text does not
            // survive a round trip. A 5-character input gives 8 cipher bytes, shown as 12 Base64
            // characters.
            return Convert.ToBase64String(EncryptBytes(Encoding.ASCII.GetBytes(InputString), EncryptionKey));
        }
        /********* ENCRYPT THE STRING *********/

        /********* DECRYPT THE ENCRYPTED STRING *********/
        private byte[] DecryptBytes(byte[] DecryptBuffer, string EncryptionKey)
        {
            if(EncryptionKey == null)
            {
                EncryptionKey = dftKey;
            }

            TripleDESCryptoServiceProvider desCrypt = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5Crypt = new MD5CryptoServiceProvider();

            desCrypt.Key = md5Crypt.ComputeHash(Encoding.ASCII.GetBytes(EncryptionKey));
            desCrypt.Mode = CipherMode.ECB;

            ICryptoTransform DesDecrypter = desCrypt.CreateDecryptor();

            // Throws CryptographicException when the padding does not check out, which is the
            // usual result of a wrong key or altered data.
            return DesDecrypter.TransformFinalBlock(DecryptBuffer, 0, DecryptBuffer.Length);
        }

        private byte[] DecryptBytes(string DecryptString, string EncryptionKey)
        {
            return DecryptBytes(Convert.FromBase64String(DecryptString), EncryptionKey);
        }

        public string DecryptString(string DecryptString, string EncryptionKey)
        {
            return Encoding.ASCII.GetString(DecryptBytes(Convert.FromBase64String(DecryptString), EncryptionKey));
        }
        /********* DECRYPT THE ENCRYPTED STRING *********/


        public string getDefaultKey()
        {
            return dftKey;
        }

        /// <summary>
        /// The source file stays unchanged unless both paths are equal. Any failure, including a
        /// missing attribute, is rethrown as a plain Exception holding the original as
        /// InnerException.
        /// </summary>
        public void descifrarXML(string strFilePath, string strTmpPath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFilePath);

                XmlElement root = doc.DocumentElement;
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);

                string encrypted;

                foreach(XmlNode xn in root.ChildNodes)
                {
                    if(xn.NodeType == XmlNodeType.Element)
                    {
                        // Every element child needs an "encrypted" attribute; a missing one makes
                        // the indexer return null and InnerText throw, which the catch below
                        // rewraps.
                        encrypted = xn.Attributes["encrypted"].InnerText;
                        if(encrypted.ToLower().Equals("true"))
                        {
                            xn.Attributes["value"].InnerText = DecryptString(xn.Attributes["value"].InnerText, getDefaultKey());
                        }
                    }
                }

                doc.Save(strTmpPath);

            }
            catch(Exception ex)
            {
                throw new Exception("Error en el cifrado de XML", ex);
            }
        }

        /// <summary>
        /// The flag stays "true" after encryption, so passing an already encrypted document through
        /// again encrypts its values a second time.
        /// </summary>
        public XmlDocument cifrarXML(System.IO.Stream inStream)
        {

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(inStream);

                XmlElement root = doc.DocumentElement;
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);

                string encrypted;

                foreach(XmlNode xn in root.ChildNodes)
                {
                    if(xn.NodeType == XmlNodeType.Element)
                    {
                        encrypted = xn.Attributes["encrypted"].InnerText;
                        if(encrypted.ToLower().Equals("true"))
                        {
                            xn.Attributes["value"].InnerText = EncryptString(xn.Attributes["value"].InnerText, getDefaultKey());
                        }
                    }
                }

                return doc;

            }
            catch(Exception ex)
            {
                throw new Exception("Error en descifrado de XML", ex);
            }
        }

        /// <summary>
        /// Unlike the stream overload, this one does not filter by node type, so every child of the
        /// root must be an element carrying both attributes; a comment child ends in the exception
        /// below.
        /// </summary>
        public XmlDocument cifrarXML(string strFilePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFilePath);

                XmlElement root = doc.DocumentElement;
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);

                string encrypted;

                foreach(XmlNode xn in root.ChildNodes)
                {
                    encrypted = xn.Attributes["encrypted"].InnerText;
                    if(encrypted.ToLower().Equals("true"))
                    {
                        xn.Attributes["value"].InnerText = EncryptString(xn.Attributes["value"].InnerText, getDefaultKey());
                    }
                }

                return doc;

            }
            catch(Exception ex)
            {
                // Only the message text is kept; the original exception is not attached as
                // InnerException.
                throw new Exception("Error en cifrado de XML : " + ex.Message);
            }
        }

    }
    
 
}
