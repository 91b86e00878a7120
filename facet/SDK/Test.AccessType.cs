/*
 * Reads the DoorGlobalTime configuration from a device over a JSON-RPC call and returns the
 * AccessType of its first pass-time entry, or null when the reply is empty or reports failure.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using Codeplex.Data;
using sdk.cs.http;

namespace facet.SDK
{
    public partial class Test
    {
public string AccessType()
        {
            Console.WriteLine("参照");

            sdk.cs.http.MyHttpClient myHttpClient = new sdk.cs.http.MyHttpClient();
            // Digest authentication with a fresh session ID is set up on this client before the
            // RPC request is sent through it.
            myHttpClient.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            string body = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"DoorGlobalTime\"},\"id\":" + Global.GetPacketID().ToString() + "}";
            string str = myHttpClient.Rpc(body);
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            string txt = null;
            dynamic json = DynamicJson.Parse(str);

            // A false result leaves txt null.
            if ((bool)json["result"])
            {
                // Only the first element at each array level is read.
                txt = json["params"]["content"][0][0]["PassTimes"][0]["AccessType"].ToString();
            }
            else
            {
                string code = json["error"]["code"];
            }
            return txt;
        }
    }    
}
