/*
 * Builds and sends one alert mail over SMTP with MailKit. The subject and body both come from
 * templates in the settings, and one shared lambda fills their bracketed placeholders. An empty
 * subject template falls back to a fixed subject. On success it returns a fixed success text. On
 * any send failure it shows a tray balloon, appends the error to a file beside the executable,
 * waits ten seconds and returns the error text.
 */
using MailKit.Net.Smtp;
using MailKit.Security;
using MailKit;
using MimeKit;
using MimeKit.Text;
using sdk.cs.netmanager;
using System;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace facet
{
    class mail_Setting
    {
        public async Task<String> sendMail(
           NotifyIcon notifyIcon1,
           bool tempAlert,
           bool maskAlert,
           bool admissionAlert,
           string mark,
           string temp,
           string sereal,
           string name,
           string id,
           string depName1,
           string depName2,
           string depName3,
           EM_SEX_TYPE sexType,
           string remarks,
           string fromAddress,
           string toAddress,
           string user,
           string pass,
           string smtp,
           string port
           )
        {
            // Relative path, resolved against the process's current directory when the error
            // balloon loads it.
            string m_icon = "image\\facet.ico";
            // Parsed before the try block, so a non-numeric port throws to the caller instead of
            // taking the error path below.
            int portInt = Int32.Parse(port);

            Encoding enc = Encoding.GetEncoding("utf-8");

            string toSmtp = smtp;

            // 日時


            DateTime nowTime = DateTime.Now;
            string date = nowTime.ToShortDateString();
            string time = nowTime.ToLongTimeString();

            // メール作成
            MimeMessage mailMessage = new MimeMessage();
            // The sender's display name is the SMTP host string.
            mailMessage.From.Add(new MailboxAddress(enc, toSmtp, fromAddress));
            mailMessage.To.Add(new MailboxAddress(enc, "GALRALIX-facetAlertMail", toAddress)); // 受信者

            //件名の設定
            Func<string, string> titleSetVal = (val) =>
            {
                //入場可否
                val = val.Replace("[入場可否]", (admissionAlert ? "○" : "×"));
                //発熱有無
                val = val.Replace("[発熱有無]", (tempAlert ? "○" : "×"));
                //測定値
                val = val.Replace("[測定値]", temp);
                //マスク
                val = val.Replace("[マスク]", (maskAlert ? "○" : "×"));
                //年月日
                val = val.Replace("[年月日]", date);
                //時刻
                val = val.Replace("[時刻]", time);
                //シリアル番号
                val = val.Replace("[シリアル番号]", sereal);
                //ID
                val = val.Replace("[ID]", id);
                //グループ①
                val = val.Replace("[グループ①]", depName1);
                //グループ②
                val = val.Replace("[グループ②]", depName2);
                //グループ③
                val = val.Replace("[グループ③]", depName3);
                //氏名
                val = val.Replace("[氏名]", name);
                //備考
                switch (remarks)
                {
                    case "Not Registered":
                        remarks = "未登録";
                        break;
                    case "Access Success":
                    case "通行許可":
                        remarks = "";
                        break;
                    case "Abnormal Body Temperature":
                        remarks = "温度異常";
                        break;
                    case "Blacklist":
                        remarks = "ブラックリスト";
                        break;
                    case "Not Wearing Mask":
                        remarks = "マスクを確認できませんでした";
                        break;
                    default:
                        break;
                    
                }
                val = val.Replace("[備考]", remarks);
                return val;
            };
            mailMessage.Subject = titleSetVal(Properties.Settings.Default.mailTitle);//件名

            //件名が1文字でも入力されていない場合にテンプレートが適応される
            if (Properties.Settings.Default.mailTitle == "")
            {
                // Reached only for an empty template, replacing the subject set above.
                mailMessage.Subject = "[GALRALIX-facet] 異常が検知されました。";//件名
            }

            TextPart textPart = new TextPart(TextFormat.Plain);
            textPart.Text = titleSetVal(Properties.Settings.Default.mailTemplate);// メール本文
            mailMessage.Body = textPart;

            SmtpClient smtpClient = new SmtpClient();
            try
            {

                //サーバーを介してメールを送信する
                await smtpClient.ConnectAsync(toSmtp, portInt, SecureSocketOptions.Auto);

                // Credentials are always sent; no path skips authentication.
                await smtpClient.AuthenticateAsync(user, pass);

                await smtpClient.SendAsync(mailMessage);
                
                //接続終了
                await smtpClient.DisconnectAsync(true);

                return "テスト成功";
            }
            catch (Exception e)
            {

                notifyIcon1.Icon = new Icon(m_icon);
                notifyIcon1.BalloonTipTitle = "メール送信エラー";
                notifyIcon1.BalloonTipText = "メールが送信出来ませんでした";
                notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon1.ShowBalloonTip(5000);
                // The file sits in the executable's folder: removing facet.exe from the entry
                // assembly path leaves the directory, and another backslash is added.
                File.AppendAllText(Assembly.GetEntryAssembly().Location.Replace("facet.exe", "") + "\\sendMailErr.txt",
            "Type[" + e.GetType()?.ToString() + "] \n Message[" + e.Message + "] \n" + e.StackTrace + "\n");

                var err = "Type[" + e.GetType()?.ToString() + "] \n Message[" + e.Message + "] \n" + e.StackTrace;

                // The caller receives the error text only after a ten-second pause.
                await Task.Delay(10000);

                return err;
            }
            finally
            {
                // The client is disposed on both the success and failure paths.
                smtpClient.Dispose();
            }
        }
    }
}
