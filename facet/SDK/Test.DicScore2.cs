/*
 * Collects face access records from a device over digest-authenticated JSON-RPC, paging through
 * accessRecord.find 1000 records at a time. Each record's Unix time becomes a local date-time
 * string key mapped to its search score. Paging ends when a response has no Records, when reading
 * an entry fails, or on an empty response, which returns null.
 */
using System;
using System.Collections.Generic;

namespace facet.SDK
{
    public partial class Test
    {
        /// <summary>
        /// startDateTime and endDateTime go into StartTime and EndTime as given.
        /// </summary>
        public Dictionary<string, double> dicScore2(int startDateTime, int endDateTime)
        {
            Console.WriteLine("参照");
            sdk.cs.http.MyHttpClient httpClient = new sdk.cs.http.MyHttpClient();

            // ダイジェスト認証
            httpClient.TryDigest(
                m_ip,                       //ホスト名
                m_httpPort,                 //デバイスHTTPポート
                m_userName,                 //ユーザー名
                m_password,                 //パスワード
                getNewSessionID()           //セッションID
            );

            string sendData;                    // RPC 送信データ(文字列型)
            string response;                    // RPC レスポンスデータ(文字列型)
            Dictionary<string, double> dic = new Dictionary<string, double>();   // 結果リスト
            // Moves forward 1000 per page to match Limit, so each request asks for the next block.
            int offset = 0;                     // 開始オフセット
            int count = 0;                      // ループカウント
            bool bError = false;

            while (true)
            {
                // Post-increment passes for count 0 to 99, allowing at most 100 requests; the
                // 101st pass throws.
                if (count++ >= 100)
                {
                    // 無限ループ防止
                    throw new Exception("無限ループ防止");
                }

                // RPC 送信データ
                sendData =
                    "{\"method\":\"accessRecord.find\",\"params\":{\"Condition\":{\"AccessType\":\"Face\",\"StartTime\":" +
                    startDateTime + ",\"EndTime\":" +
                    endDateTime + ",\"Offset\":" +
                    offset + ",\"Limit\":1000" +
                    "}},\"id\":" + sdk.cs.http.Global.GetPacketID() + "}";

                // Rpc通信実行
                response = httpClient.Rpc(sendData);   // レスポンス取得

                // Any pages already collected are dropped here.
                if (String.IsNullOrEmpty(response))
                {
                    return null;
                }

                var result = Codeplex.Data.DynamicJson.Parse(response);

                bool bResult = result["result"];
                var records = result["params"]["Records"];

                // A missing Records node ends paging, and the records gathered so far are
                // returned.
                if (records == null)
                {
                    break;
                }

                if (bResult && records != null)
                {
                    // 結果取得
                    for (int i = 0; i < 1000; i++)
                    {
                        try
                        {

                            // Two records in the same second give the same key, because the time
                            // string has no sub-second part.
                            string compareTime = DateTimeOffset.FromUnixTimeSeconds((int)result["params"]["Records"][i]["Time"]).LocalDateTime.ToString();
                            double searchScore = (double)result["params"]["Records"][i]["SearchScore"];
                            // Only the first score for each time string is kept; later ones are
                            // ignored.
                            if (!dic.ContainsKey(compareTime))
                            {
                                dic.Add(compareTime, searchScore);
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure while reading an entry, such as indexing past the last
                            // record if that throws, stops paging after this page.
                            bError = true;
                            break;
                        }
                    }
                }
                else
                {
                    string errorcode = result["error"]["code"];
                }

                if (bError)
                {
                    break;
                }

                offset += 1000;
            }

            return dic;
        }
    }
}
