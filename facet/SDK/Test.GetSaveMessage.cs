/*
 * Reads the device's SaveMessage setting over a JSON-RPC call and turns its comma-separated
 * Message text into key/value pairs or a status string. getSaveMessage and checkDevice send the
 * same request and parse the reply the same way, but getSaveMessage returns the resulting
 * dictionary while checkDevice returns only a status string. getSavedMessage and getDeviceVersion
 * wrap them and turn null into an empty string. Each call opens a new client with the instance's
 * address, port, credentials and a fresh session ID, so every lookup makes its own round trip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sdk.cs.http;
using Codeplex.Data;
using sdk.cs.playmanager;
using System.Net.Http;
using System.Media;
using System.Net.Http.Headers;

namespace facet.SDK
{
   public partial class Test
    {

        public Dictionary<string, string> getSaveMessage() {
            Console.WriteLine("参照");

            MyHttpClient client = new MyHttpClient();
            // The client is prepared with the shared connection fields and a new session ID before
            // Rpc is called on it.
            client.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            // The packet ID from Global.GetPacketID becomes the JSON-RPC id of this request.
            string request = @"{""method"":""configCentre.getConfig"",""params"":{ ""name"":""SaveMessage""},""id"":" + Global.GetPacketID() + @"}";
           
            string response = client.Rpc(request);
            // A null or empty reply means no answer was read, so callers get null rather than an
            // empty map.
            if (string.IsNullOrEmpty(response))
            {
                return null;
            }

           
          
                Dictionary<string, string> di = new Dictionary<string, string>();

                dynamic json = DynamicJson.Parse(response);
                Console.WriteLine("" + json);
                // A truthy result selects the parsing path; otherwise the error path below runs.
                if (json["result"])
                {
                    try
                    {
                        string list = json["params"]["content"]["Message"].ToString();
                        if (!string.IsNullOrWhiteSpace(list))
                        {
                            // Entries are split on commas and then on '=', so "a=1, b" gives a→1
                            // and b→b.
                            foreach (string str in list.Trim().Split(',')) {
                            string[] add = str.Trim().Split('=');
                                // Any entry without exactly one '=' maps its first part to itself,
                                // so "a=b=c" gives a→a.
                                if (add.Length != 2)
                                {
                                    di.Add(add[0].Trim(), add[0].Trim());
                                }
                                else
                                {
                                    di.Add(add[0].Trim(), add[1].Trim());
                                }

                            }
                        }
                        return di;
                    }
                    catch (Exception e)
                    {
                        // This catch also receives the ArgumentException that Dictionary.Add
                        // throws when a key repeats, for example "a=1,a=2".
                        MessageBox.Show("test"+e);
                    return null;
                    }
                }
                else
                {
                    try
                    {
                        // Reading error.code only tests whether the member exists, and its value
                        // is discarded; if the read succeeds, the empty dictionary is returned
                        // below.
                        string errorCode = json["error"]["code"];
                    }
                    catch (Exception)
                    {
                         Dictionary<string, string> versionError = new Dictionary<string, string>();
                        versionError.Clear();
                        // The single entry "999" flags a reply that has neither a true result nor
                        // a readable error code.
                        versionError.Add("999", "ds-S-versionErr");
                        return versionError;
                    }

                }
            return di;
        }

        public string checkDevice()
        {
            Console.WriteLine("参照");

            MyHttpClient client = new MyHttpClient();
            client.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            string request = @"{""method"":""configCentre.getConfig"",""params"":{ ""name"":""SaveMessage""},""id"":" + Global.GetPacketID() + @"}";

            string response = client.Rpc(request);
            if (string.IsNullOrEmpty(response))
            {
                return null;
            }



            Dictionary<string, string> di = new Dictionary<string, string>();

            dynamic json = DynamicJson.Parse(response);
            Console.WriteLine("" + json);
            // A reply with a true result gives "" if the Message text parses and null if parsing
            // throws.
            if (json["result"])
            {
                try
                {
                    string list = json["params"]["content"]["Message"].ToString();
                    if (!string.IsNullOrWhiteSpace(list))
                    {
                        foreach (string str in list.Trim().Split(','))
                        {
                            string[] add = str.Trim().Split('=');
                            if (add.Length != 2)
                            {
                                di.Add(add[0].Trim(), add[0].Trim());
                            }
                            else
                            {
                                di.Add(add[0].Trim(), add[1].Trim());
                            }

                        }
                     
                    }
                  
                    return "";
                }
                catch (Exception e)
                {
                    return null;
                }
            }
            else
            {
                try
                {
                    string errorCode = json["error"]["code"];
                }
                catch (Exception e)
                {
                    // Returned when the reply has neither a true result nor a readable error.code.
                    return "ds-VersionErr";
                }

            }
            return "";
            }

        public string getDeviceVersion(string key) {
            // The incoming key is overwritten, so the result depends only on checkDevice.
            key = checkDevice();
            if (key == null)
            {
                return "";
            }
            else return key;
        }

        public string getSavedMessage(string key)
        {
            // The whole map is fetched on every lookup; a missing key and a failed request both
            // give "".
            Dictionary<string,string> message=getSaveMessage();
            if (message == null) {
                return "";
            }
            if (message.ContainsKey(key))
            {
                return message[key];
            }
            return "";
        }
    }
}
