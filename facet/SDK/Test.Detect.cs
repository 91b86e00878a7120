/*
 * Reads four device settings with JSON-RPC "configCentre.getConfig" calls sent one after another
 * over a single MyHttpClient, and returns them as strings through out parameters. TryDigest sets
 * the client up once with the connection fields and a session ID from getNewSessionID, and all
 * four requests then reuse it. Each request follows the same steps: build the body with a new
 * packet ID, send it, preset the output to null, parse the reply and copy one field when "result"
 * is true. A failure leaves that output null, and the method goes on to the next request.
 */
using System;
using System.Windows.Forms.Design;
using Codeplex.Data;
using facet.SDK;
using sdk.cs.http;
using System.Net.Sockets;
using System.Xml.XPath;


namespace facet.SDK
{
    public partial class Test
    {
        /// <summary>
        /// Each out value is the string form of one device setting, or null when its reply could
        /// not be parsed or read.
        /// </summary>
        public void Detect(out String getPermitStranger, out String getAccessType, out String maskDetect, out String tempDetect)
        {
            Console.WriteLine("参照 Detect");
            MyHttpClient httpClient = new MyHttpClient();
            // This runs only once, and all four Rpc calls below go through this same client.
            httpClient.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());

            // Global.GetPacketID is called again for every request, so each body carries its own
            // "id" value.
            String post_data = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"DoorGlobalTime\"},\"id\":" + Global.GetPacketID().ToString() + "}";
            String res_str = httpClient.Rpc(post_data);
            if (string.IsNullOrEmpty(res_str))
            {
                getPermitStranger = null;
                Console.WriteLine("##########IsNullOrEmpty(res_str) :Detect : ");
            }
            // This is assigned whatever the check above found, so the out parameter is definitely
            // assigned on every path, including through the catch.
            getPermitStranger = null;

            try
            {
                dynamic data_json = DynamicJson.Parse(res_str);

                // The "result" member is used directly as the condition, so a reply where it can't
                // act as a boolean ends up in the catch block.
                if (data_json["result"])
                {//成功
                    // The path goes through content's first element, then that element's first
                    // item, then the first PassTimes entry. Any failure along it is caught below
                    // and leaves the value null.
                    getPermitStranger = data_json["params"]["content"][0][0]["PassTimes"][0]["AccessTypeNew"].ToString();
                }
                else
                {//成功失敗
                    String err_retCode = data_json["error"]["code"];
                    Console.WriteLine("Error=" + err_retCode);
                }
            }
            catch
            {
                // The bare catch takes every exception, so a bad reply is only logged and the
                // method moves on to the next setting.
                Console.WriteLine(" #### catch######未登録者:Detect : ");
            }

            //############################################

            post_data = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"DoorGlobalTime\"},\"id\":" + Global.GetPacketID().ToString() + "}";
            // This sends the same DoorGlobalTime request again with a new packet ID. This reply is
            // read for AccessType instead of AccessTypeNew.
            res_str = httpClient.Rpc(post_data);
            if (string.IsNullOrEmpty(res_str))
            {
                getAccessType = null;
            }
            getAccessType = null;
            try
            {
                dynamic data_json = DynamicJson.Parse(res_str);

                if (data_json["result"])
                {//成功
                    getAccessType = data_json["params"]["content"][0][0]["PassTimes"][0]["AccessType"].ToString();
                }
                else
                {//成功失敗
                    String err_retCode = data_json["error"]["code"];
                    Console.WriteLine("Error=" + err_retCode);
                }
            }
            catch
            {
                Console.WriteLine(" #### catch######アクセスタイプ:Detect : ");
            }


            //############################################

            post_data = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"TempDetectConfig\"},\"id\":" + Global.GetPacketID().ToString() + "}";
            // TempDetectConfig is queried before MaskDetectConfig, even though tempDetect comes
            // after maskDetect in the parameter list.
            res_str = httpClient.Rpc(post_data);
            if (string.IsNullOrEmpty(res_str))
            {
                tempDetect = null;
            }
            tempDetect = null;
            try
            {
                dynamic data_json = DynamicJson.Parse(res_str);

                if (data_json["result"])
                {//成功
                    // Here content is read as an object rather than as the nested arrays used for
                    // DoorGlobalTime, and DetectMode is returned as text.
                    tempDetect = data_json["params"]["content"]["DetectMode"].ToString();
                }
                else
                {//成功失敗
                    String err_retCode = data_json["error"]["code"];
                }
            }
            catch
            {
                Console.WriteLine(" #### catch######体温検出:Detect : ");
            }


            //############################################

            post_data = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"MaskDetectConfig\"},\"id\":" + Global.GetPacketID().ToString() + "}";
            res_str = httpClient.Rpc(post_data);
            if (string.IsNullOrEmpty(res_str))
            {
                maskDetect = null;
            }
            maskDetect = null;
            try
            {
                dynamic data_json = DynamicJson.Parse(res_str);

                if (data_json["result"])
                {//成功
                    // This uses the same path as TempDetectConfig, with DetectMode directly under
                    // content.
                    maskDetect = data_json["params"]["content"]["DetectMode"].ToString();
                }
                else
                {//成功失敗
                    String err_retCode = data_json["error"]["code"];
                }
            }
            catch
            {
                Console.WriteLine(" #### catch######マスク検出:Detect : ");
            }

        }
    }
}
