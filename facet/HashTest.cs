/*
 * Produces a salted SHA-256 digest of a password as lowercase hex, where the salt is the hex
 * SHA-256 of the same password, so equal passwords give equal results.
 */
using System.Security.Cryptography;
using System.Text;


namespace facet
{
    public class HashTest
    {
        public string TestHashSalt(string pwd)
        {
            string passwordSalt = null;
            string testPwsSalt = null;
            byte[] pwsSalt, byHash;

            passwordSalt = CreateSalt(pwd);
            // For "ab", the hashed input is "ab" followed by the 64 hex characters of its own
            // digest, 66 characters in all.
            testPwsSalt = pwd + passwordSalt;
            // ASCII encoding turns each non-ASCII character into '?' before hashing.
            pwsSalt = System.Text.Encoding.ASCII.GetBytes(testPwsSalt);

            SHA256CryptoServiceProvider SHA256Test = new SHA256CryptoServiceProvider();
            byHash = SHA256Test.ComputeHash(pwsSalt);


            string testValue = "";
            for (int i = 0; i < byHash.Length; i++)
            {
                // Two hex digits per byte turn the 32-byte digest into 64 characters.
                testValue += string.Format("{0:x2}", byHash[i]);
            }

            return testValue;


        }
        private string CreateSalt(string Pwd)
        {
            byte[] passwordBytes;
            passwordBytes = System.Text.Encoding.ASCII.GetBytes(Pwd);

            SHA256CryptoServiceProvider SHA256Context = new SHA256CryptoServiceProvider();

            byte[] byHash = SHA256Context.ComputeHash(passwordBytes);
            string strHash = "";
            for (int i = 0; i < byHash.Length; i++)
            {
                strHash += string.Format("{0:x2}", byHash[i]);
            }
            return strHash;


        }
    }
}
