/*
 * Hashes a string's UTF-8 bytes with SHA-256 and returns lowercase hex, unsalted, so it matches
 * HashTest's output for no input pattern it shares.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace facet
{
    public class LoginPwdSetting
    {
        private static readonly SHA256CryptoServiceProvider sha256Crypto = new SHA256CryptoServiceProvider();

        public static string GetSha256HashedString(string value)
        {
            return string.Join("", sha256Crypto.ComputeHash(Encoding.UTF8.GetBytes(value)).Select(s => string.Format("{0:x2}", s)));
        }
    }
}
