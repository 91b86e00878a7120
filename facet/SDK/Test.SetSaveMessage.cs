/*
 * Updates one entry of the SaveMessage configuration: it reads the current table, sets the key,
 * flattens the table into a comma-separated key=value string and sends it back in a
 * configCentre.setConfig RPC, returning the RPC's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sdk.cs.http;
using Codeplex.Data;

namespace facet.SDK
{
    public partial class Test
    {
        public bool setSaveMessage(string key, string value)
        {
            Dictionary<string, string> table = getSaveMessage ();
            // If the current table cannot be read, nothing is sent.
            if (table == null) {
                return false;
            }

            // Adds the key or overwrites its existing value.
            table[key] = value;

            System.Console.WriteLine("参照");
            MyHttpClient client = new MyHttpClient();
            client.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());

            string str = "";
            StringBuilder buffer = new StringBuilder ();
            foreach (KeyValuePair<string, string> cur in table) {
                if (buffer.Length != 0) {
                    buffer.Append (",");
                }
                // Commas, equals signs and double quotes become full-width look-alikes so they
                // cannot break the pair separators or the JSON string, e.g. "a,b" becomes "a，b".
                buffer.Append (cur.Key.Replace (",", "，").Replace ("=", "＝").Replace ("\"", "”"));
                buffer.Append ("=");
                buffer.Append (cur.Value.Replace (",", "，").Replace ("=", "＝").Replace ("\"", "”"));
            }
            str = "{\"method\":\"configCentre.setConfig\",\"params\":{ \"name\":\"SaveMessage\", \"content\":{\"Message\":\"" + buffer + "\"},\"id\":"+Global.GetPacketID()+"},\"id\":" + Global.GetPacketID() + "}";
            string response = client.Rpc(str);
            // A null or empty reply counts as failure.
            if (string.IsNullOrEmpty(response))
                return false;

            dynamic json = DynamicJson.Parse(response);
            bool ret = json["result"];
            if (!ret)
            {
                string error = json["error"]["code"];
            }
            return ret;
        }
    }
}
