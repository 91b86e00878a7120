/*
 * Stands in as a TextWriter that sends text to a log file in the given directory, named from the
 * creation time. Every write call goes to WriteLog, which reopens the file, appends one
 * timestamped line and closes it, so no handle stays open between calls. Init clears an earlier
 * file of the same name.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace facet
{
    class LoggerTextWriter : TextWriter
    {

        private string m_outputLogPath;

        public LoggerTextWriter(string launcherDir)
        {

            // For example, a writer made at 14:05:03.042 gets a name ending in _140503042.log.
            string out_fname = DateTime.Now.ToString("yyyyMMdd_HHmmssfff");


            Console.WriteLine("nowDate : " + out_fname);

            m_outputLogPath = Path.Combine(launcherDir, out_fname + ".log");
        }

        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }

        // 文字列書き込み時の処理
        public override void Write(String value)
        {
            WriteLog(value);
        }

        // 文字列改行書き込み時の処理
        public override void WriteLine(String value)
        {
            WriteLog(value);
        }

        // 文字書き込み時の処理
        public override void Write(char value)
        {
            // Each single character is logged on its own timestamped line.
            WriteLog(value.ToString());
        }

        // Writer終了時の処理
        public override void Close()
        {
            base.Close();
        }

        public void Init()
        {
            // ログファイルがある場合は削除
            if (File.Exists(m_outputLogPath))
            {
                File.Delete(m_outputLogPath);
            }
        }

        public void WriteLog(String msg)
        {

            try
            {
                FileStream fileStream;
                StreamWriter streamWriter;
                StringBuilder sb = new StringBuilder(16);
                // Only the call that creates the file writes the log start header first. ReadWrite
                // sharing lets other processes open the file while it is written.
                if (!File.Exists(m_outputLogPath))
                {
                    fileStream = new FileStream(m_outputLogPath, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite);
                    streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
                    sb.Append("log start");
                    sb.AppendLine();
                }
                else
                {
                    fileStream = new FileStream(m_outputLogPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
                }
                sb.Append("[");
                sb.Append(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                sb.Append("]: ");
                sb.Append(msg);
                streamWriter.WriteLine(sb.ToString());
                streamWriter.Flush();
                streamWriter.Close();
                fileStream.Close();
            }
            catch (Exception) { }
        }

    }
}
