using System;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace VelvoRia.Core.WebVentas.Paypal
{
    /// <summary>
    /// Encrypted payment buttons: the button fields are signed with the seller's certificate
    /// (PKCS#12) and the signed data is enveloped for PayPal's public certificate, giving the
    /// "-----BEGIN PKCS7-----" block the button form posts.
    /// </summary>
    public class PaymentEncryption
    {
        private X509Certificate2 signerCert;

        public string RecipientPublicCertPath { get; set; }

        public void LoadSignerCredential(string signerPfxCertPath, string signerPfxCertPassword)
        {
            signerCert = new X509Certificate2(signerPfxCertPath, signerPfxCertPassword, X509KeyStorageFlags.Exportable);
        }

        public string SignAndEncrypt(string clearText)
        {
            SignedCms firmado = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(clearText)));
            CmsSigner firmante = new CmsSigner(signerCert);
            firmante.IncludeOption = X509IncludeOption.EndCertOnly;
            firmado.ComputeSignature(firmante);

            EnvelopedCms sobre = new EnvelopedCms(new ContentInfo(firmado.Encode()));
            sobre.Encrypt(new CmsRecipient(new X509Certificate2(RecipientPublicCertPath)));

            return "-----BEGIN PKCS7-----" + Convert.ToBase64String(sobre.Encode()) + "-----END PKCS7-----";
        }
    }
}
