/*
 * Part of the Test class that drives a device through its SDK and HTTP interfaces. TestAllSysCfg
 * calls a series of m_netHandle configuration getters one after another and decodes two door
 * entries. DoorOpenOnce and GetDeviceTime each create a MyHttpClient and authenticate it with
 * TryDigest, using the shared m_ip, m_httpPort, m_userName and m_password plus a new session ID,
 * before calling Rpc. Each then builds a JSON-RPC string tagged with Global.GetPacketID values and
 * reads the reply through DynamicJson.
 */
using System;
using System.Text;

using sdk.cs.netmanager;


using facet.SDK;

using sdk.cs.netmanager;
using sdk.cs.playmanager;

using System.Runtime.Serialization.Json;
using System.Data.SQLite;


using Codeplex.Data;

using sdk.cs.http;

#pragma warning disable CS0168 // 変数 'exc' は宣言されましたが、使用されていません。
#pragma warning disable CS0108

namespace facet.SDK
{
    public partial class Test
    {
        public void TestAllSysCfg()
        {
            m_netHandle.config_sysCfg();
            m_netHandle.config_netCfg();
            m_netHandle.config_timeCfg();
            m_netHandle.config_timeDstCfg();

            STU_CFG_INTELLI_RULE_FACE_STATISTIC intelliRuleFaceDetectStat = new STU_CFG_INTELLI_RULE_FACE_STATISTIC();
            // When a getter returns false, Net_LastError is called, its result is discarded, and
            // the sequence carries on with the next getter.
            if (!m_netHandle.config_intelliRuleFaceDetectStatCfg(ref intelliRuleFaceDetectStat))
                NetClient.Net_LastError();

            STU_CFG_ENCODE_PARAM encodeParam = new STU_CFG_ENCODE_PARAM();
            if (!m_netHandle.config_encodeCfg(ref encodeParam))
                NetClient.Net_LastError();

            m_netHandle.config_GetDoorTemperatureDetect();

            STU_DOOR_CFG_GLOBAL_SETTING stuDoorCfgGlobalSetting = new STU_DOOR_CFG_GLOBAL_SETTING();
            // The getter's return value is not checked, so the decoding below runs on whatever the
            // struct holds.
            m_netHandle.config_doorGlobalSettingCfg(ref stuDoorCfgGlobalSetting);

            // Indexes 0 and 1 require stDetails to hold at least two entries. GetString decodes
            // the whole fixed byte array, so trailing zero bytes stay in the string as '\0'
            // characters.
            var doorName0 = Encoding.GetEncoding("shift_jis").GetString(stuDoorCfgGlobalSetting.stDetails[0].szName);
            var welcome0 = Encoding.GetEncoding("shift_jis").GetString(stuDoorCfgGlobalSetting.stDetails[0].szWelcomeString);
            var doorName1 = Encoding.GetEncoding("shift_jis").GetString(stuDoorCfgGlobalSetting.stDetails[1].szName);
            var welcome1 = Encoding.GetEncoding("shift_jis").GetString(stuDoorCfgGlobalSetting.stDetails[1].szWelcomeString);



            //設定情報の取得
            STU_CFG_VIDEOIN_DAY_NIGHT_MODE stuVideoInDayNightMode = new STU_CFG_VIDEOIN_DAY_NIGHT_MODE();
            if (!m_netHandle.config_videoInDayNightModeCfg(ref stuVideoInDayNightMode))
                NetClient.Net_LastError();

        }

        /// <summary>
        /// Returns false if TryDigest fails, if the reply is empty, or if the reply's "result"
        /// field is false.
        /// </summary>
        public bool DoorOpenOnce()
        {
            MyHttpClient client = new MyHttpClient();

            //セキュリティモードを変更
            bool bRet = client.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            if (!bRet)
                return bRet;

            //リクエスト文字列を作成
            string request_data = "{\"method\":\"devDoor.openOnce\",\"params\":{\"channel\": 0, \"time\": 2},\"id\":" + Global.GetPacketID().ToString() + "}";

            string res_str = client.Rpc(request_data);
            if (string.IsNullOrEmpty(res_str))
                return false;

            var json = Codeplex.Data.DynamicJson.Parse(res_str);

            bRet = json["result"];
            if (!bRet)
            {
                string errorCode = json["error"]["code"];
            }

            return bRet;
        }

        /// <summary>
        /// Returns the device time string, with the time zone passed back through tmz. On an empty
        /// reply, a false result or any exception, it returns null and sets tmz to "".
        /// </summary>
        public string GetDeviceTime(out string tmz)
        {

            //デバイスの時刻を取得
            try
            {
            MyHttpClient client = new MyHttpClient();

            //セキュリティモードを変更
            bool bRet = client.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());

                // bRet is only logged here, and the request is sent whatever its value.
                Console.WriteLine("%%%%　:rr GetDeviceTime() :" + bRet.ToString());

            //リクエスト文字列を作成
            string request_data = "{\"method\":\"specific.multicall\",\"params\":[{\"method\":\"global.getTime\",\"params\":null,\"id\":" + Global.GetPacketID().ToString() + "},{\"method\":\"configCentre.getConfig\",\"params\":{\"name\":\"Locales\"},\"id\":" + Global.GetPacketID().ToString() + "}],\"id\":" + Global.GetPacketID().ToString() + "}";

            // The multicall reply carries a params array in request order: index 0 holds the
            // getTime answer and index 1 holds the Locales config.
            string res_str = client.Rpc(request_data);
            if (string.IsNullOrEmpty(res_str))
            {
                tmz = "";
                    System.Console.WriteLine("%%%%　:string.IsNullOrEmpty(res_str) GetDeviceTime() ");
                    return null;
            }
            string ret_str=null;
            var json = Codeplex.Data.DynamicJson.Parse(res_str);

            if (json["result"])
            {
                ret_str = json["params"][0]["params"]["time"];
                // TimeZone is read from the Locales content object.
                tmz = json["params"][1]["params"]["content"]["TimeZone"];
            }
            else
            {
                ret_str = null;
                tmz = "";
                string errorCode = json["error"]["code"];

            }
            return ret_str;
            }catch(Exception ex)
            {
                // Parse errors and missing keys also end up here. The result is the same as for an
                // empty reply, so callers cannot tell the cases apart.
                tmz = "";
                System.Console.WriteLine("%%%%catch された異常　GetDeviceTime() ");
                return null;

            }
        }
    }
}
