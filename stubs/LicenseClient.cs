// Stand-in for the licence server that checks a licence key entered on the settings screen (the
// server can't be had here). This server has issued no key, so it accepts none: a key not made of
// five groups of four letters or digits is refused as malformed, any other as not issued.
using System.Text.RegularExpressions;

namespace licensing
{
    public static class LicenseClient
    {
        /// <summary>Asks the server to accept the key; false with the server's reason when it refuses.</summary>
        public static bool Activate(string key, out string message)
        {
            if (!Regex.IsMatch(key ?? "", "^[0-9A-Za-z]{4}(-[0-9A-Za-z]{4}){4}$"))
            {
                message = "ライセンスキーの形式が正しくありません";
                return false;
            }
            message = "発行されていないライセンスキーです";
            return false;
        }
    }
}
