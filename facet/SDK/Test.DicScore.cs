/*
 * Pages through face access records from a device's JSON-RPC endpoint between two Unix-second
 * times, 1000 per request, and maps each record's local time string to its search score. One
 * digest-authenticated client serves every page while the offset advances by 1000. An empty
 * response returns null, and a response without records ends paging early.
 */
using sdk.cs.http;
using System;
using System.Collections.Generic;

namespace facet.SDK
{
    public partial class Test
    {
        public Dictionary<string, double> dicScore(int startDateTime, int endDateTime, int recordCount)
        {
            Console.WriteLine("参照");
            MyHttpClient Client = new MyHttpClient();
            // Authenticates once with the stored connection settings and a new session id, and
            // every page request below reuses this client.
            Client.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            string msg;
            string result;

            Dictionary<string, double> scoreList = new Dictionary<string, double>();
            int offset = 0;

            int remainder;
            // Rounds up to a page count, so a recordCount of 2500 gives 2 with remainder 500, then
            // 3 pages.
            int count = Math.DivRem(recordCount, 1000, out remainder);
            if (remainder != 0)
            {
                count++;
            }

            for (int i = 0; i < count; i++)
            {
                msg = "{\"method\":\"accessRecord.find\"" +
                        ",\"params\":{\"Condition\":{\"AccessType\":\"Face\"" +
                                                    ",\"StartTime\":" + startDateTime.ToString() +
                                                    ",\"EndTime\":" + endDateTime.ToString() +
                                                    ",\"Offset\":" + offset.ToString() +
                                                    ",\"Limit\":1000}}" +
                        ",\"id\":" + Global.GetPacketID() + "}";

                result = Client.Rpc(msg);
                if (string.IsNullOrEmpty(result))
                {
                    return null;
                }
                dynamic jsonData = Codeplex.Data.DynamicJson.Parse(result);
                bool isSuccess = jsonData["result"];
                dynamic records = jsonData["params"]["Records"];
                double score = -1;
                string dateTime = "";

                if (isSuccess && (records != null))
                {
                    int readCount;
                    // A single page reads recordCount entries, and the last of several pages reads
                    // the remainder (500 in the 2500 example). Any other page reads 1000.
                    if (count == 1) { readCount = recordCount; }
                    else if ((count - (i+1)) == 0 && remainder != 0) { readCount = remainder; }
                    else { readCount = 1000; }

                    for (int j = 0; j < readCount; j++)
                    {
                        try
                        {
                            // Turns the record's Unix time into a local date-time string used as
                            // the key, and a failure reading the record is swallowed.
                            dateTime = DateTimeOffset.FromUnixTimeSeconds((int)jsonData["params"]["Records"][j]["Time"]).LocalDateTime.ToString();
                            score = jsonData["params"]["Records"][j]["SearchScore"];
                        }
                        catch (Exception)
                        {
                        }

                        // A time string already present keeps its first score.
                        if (!scoreList.ContainsKey(dateTime))
                        {
                            scoreList.Add(dateTime, score);
                        }
                    }
                }
                else if (records == null)
                {
                    break;
                }
                else
                {
                    string errorCode = jsonData["error"]["code"];
                }
                // Shifts the window to the next 1000 records for the following request.
                offset = offset + 1000;
            }

            return scoreList;
        }
    }
}
