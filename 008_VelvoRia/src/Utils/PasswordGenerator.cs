/*
 * Builds the allowed characters once in the constructor: lower case always, upper case and digits
 * as chosen, minus any excluded character. Generate then draws longitud characters from them, with
 * a new cryptographic generator on each call.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace VelvoRia.Utils
{
    /// <summary>
    /// Random passwords and login tickets: lower-case letters, plus upper-case letters and digits
    /// when asked, less the characters given as excluded; drawn from a cryptographic generator.
    /// </summary>
    public class PasswordGenerator
    {
        private const string MINUSCULAS = "abcdefghijklmnopqrstuvwxyz";
        private const string MAYUSCULAS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string NUMEROS = "0123456789";

        private readonly int longitud;
        private readonly string caracteres;

        public PasswordGenerator(int longitud, bool conMayusculas, bool conNumeros, string excluidos)
        {
            this.longitud = longitud;
            StringBuilder sb = new StringBuilder();
            // Excluded characters outside the alphabet have no effect, and a null list excludes
            // nothing.
            foreach (char c in MINUSCULAS + (conMayusculas ? MAYUSCULAS : string.Empty) + (conNumeros ? NUMEROS : string.Empty))
            {
                if (excluidos == null || excluidos.IndexOf(c) < 0)
                {
                    sb.Append(c);
                }
            }
            this.caracteres = sb.ToString();
        }

        public string Generate()
        {
            StringBuilder password = new StringBuilder(longitud);
            byte[] azar = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                // A longitud of 0 or less skips the loop and gives an empty string.
                for (int i = 0; i < longitud; i++)
                {
                    rng.GetBytes(azar);
                    // Four random bytes form an unsigned number, reduced modulo the alphabet size;
                    // with 26 letters, 1000 gives index 12, 'm'. If every character was excluded,
                    // the size is 0 and this throws DivideByZeroException.
                    password.Append(caracteres[(int)(BitConverter.ToUInt32(azar, 0) % (uint)caracteres.Length)]);
                }
            }
            return password.ToString();
        }
    }
}
