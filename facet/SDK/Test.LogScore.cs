/*
 * Sends a digest-authenticated JSON-RPC request for face access records in a time window, using
 * connection settings held in fields shared by the partial class. It returns the search score of
 * the first returned record whose local timestamp equals a given moment. It returns -1 when there
 * is no response, the call fails, or nothing matches.
 */
using System;
using System.Data.SQLite;
using System.Data.SqlClient;
using MimeKit;
using System.Net.Http;
using Codeplex.Data;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Windows;
using System.Net.NetworkInformation;
using System.Dynamic;
using MailKit.Net.Smtp;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MailKit.Search;
using MailKit.Net.Pop3;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

//SDK
using sdk.cs.netmanager;
using sdk.cs.http;
using sdk.cs.playmanager;

namespace facet.SDK
{
    public partial class Test
    {
        /// <summary>
        /// ログ検索してスコアを返す
        /// </summary>
        /// <param name="startDateTime">開始</param>
        /// <param name="endDateTime">終了</param>
        /// <param name="recordCount">取得する個数</param>
        /// <param name="entry">日時の指定</param>
        /// <returns>スコア</returns>
        public double logScore(int startDateTime, int endDateTime, int recordCount, System.DateTime entry)
        {
            Console.WriteLine("参照");
            MyHttpClient cli = new MyHttpClient();
            // Authentication is set up on the same client before the Rpc call, with a new session
            // id each time.
            cli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            // The bounds are inserted as raw integers, so 100 and 200 produce
            // "StartTime":100,"EndTime":200.
            string param = "{" +
            "\"method\":\"accessRecord.find\",\"params\":{\"Condition\":{\"AccessType\":\"Face\",\"StartTime\":" +
                startDateTime + ",\"EndTime\":" + endDateTime + ",\"Offset\":0,\"Limit\":1000}},\"id\":" + Global.GetPacketID() + "}";
            string response = cli.Rpc(param);
            if (String.IsNullOrEmpty(response))
            {
                // An empty reply gives the same -1 as "no match".
                return -1;
            }
            dynamic data = DynamicJson.Parse(response);
            bool result = data.result;
            dynamic records = data.@params.Records;
            double score = -1;
            if (result &&
                records != null)
            {
                // At most recordCount records are looked at, and no more than came back. The
                // request asks for at most 1000, starting at offset 0.
                for (int count = 0; count < recordCount && records.IsDefined(count); count++)
                {
                    // Record Time is read as Unix seconds and shifted to local time. In a UTC+9
                    // zone, Time 0 becomes 1970-01-01 09:00, which must equal entry to the tick
                    // because DateTime equality ignores Kind.
                    if (DateTimeOffset.FromUnixTimeSeconds((int)data.@params.Records[count].Time).LocalDateTime == entry)
                    {
                        // Only the first matching record is used.
                        score = data.@params.Records[count].SearchScore;
                        break;
                    }
                }
            }
            else if (records != null)
            {
                string errorCode = data.error.code;
            }
            // Still -1 when result is false, Records is missing, or no timestamp matched.
            return score;
        }
    }
}
