/*
 * Reads a string value from a current-user registry subkey whose path and value name come from
 * application settings, creating the subkey and an empty value when missing so later reads find
 * it.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace facet
{
    public class GetRegistry
    {
        public static string REGPATH = Properties.Settings.Default.Login_RegPath;
        public static string REGNAME = Properties.Settings.Default.Login_RegName;

        public static string regValue()
        {
            RegistryKey regkeyExist = Registry.CurrentUser.CreateSubKey(REGPATH);
            string retValue;

            // GetValue returns null when the named value is absent; that case stores "" and
            // returns "" rather than null.
            if (regkeyExist.GetValue(REGNAME) == null)
            {
                // 값이 없을 경우 빈 값으로 생성
                regkeyExist.Close();
                regkeyExist = Registry.CurrentUser.CreateSubKey(REGPATH);
                regkeyExist.SetValue(REGNAME, "");

                retValue = "";
            }
            else
            {
                // 값이 있을 경우
                retValue = regkeyExist.GetValue(REGNAME).ToString();
            }

            regkeyExist.Close();
            return retValue;
        }
    }
}
