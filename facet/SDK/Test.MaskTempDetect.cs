/*
 * Reads the DetectMode setting of the mask-detection and temperature-detection configurations over
 * JSON-RPC. Each method logs in with digest authentication using the shared connection fields and
 * a fresh session id. It then sends configCentre.getConfig with a config name and a new packet id,
 * and returns params.content.DetectMode as a string. It returns null when the reply is empty or
 * its result is false.
 */
using System;

using Codeplex.Data;

using sdk.cs.http;

namespace facet.SDK
{
    public partial class Test
    {
        public string MaskDetect()
        {
            Console.WriteLine("参照");
            MyHttpClient http = new MyHttpClient();
            // Digest login runs on this client before the request is sent through it.
            http.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            string req = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"MaskDetectConfig\"},\"id\":" + Global.GetPacketID().ToString() + "}";

            string rsp = http.Rpc(req);
            if (string.IsNullOrEmpty(rsp))
            {
                return null;
            }
            string res = null;
            dynamic json = DynamicJson.Parse(rsp);
            // When result is false, res stays null, so callers get the same null as for an empty
            // reply.
            if (json["result"])
            {
                res = json["params"]["content"]["DetectMode"].ToString();
            }
            else 
            {
                String code = json["error"]["code"];
            }
            return res;
        }

        public string TempDetect()
        {
            Console.WriteLine("参照");
            MyHttpClient http = new MyHttpClient();
            http.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            string req = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"TempDetectConfig\"},\"id\":" + Global.GetPacketID().ToString() + "}";

            string rsp = http.Rpc(req);
            if (string.IsNullOrEmpty(rsp))
            {
                return null;
            }
            string res = null;
            dynamic json = DynamicJson.Parse(rsp);
            if (json["result"])
            {
                // The temperature config is read through the same DetectMode key as the mask
                // config.
                res = json["params"]["content"]["DetectMode"].ToString();
            }
            else
            {
                String code = json["error"]["code"];
            }
            return res;
        }
    }
}
