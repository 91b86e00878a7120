/*
 * Redirects console output to a log writer rooted at the program folder, then runs the main form
 * on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace facet
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            // コンソール出力をプログラムのフォルダの日付ログへ
            Console.SetOut(new LoggerTextWriter(AppDomain.CurrentDomain.BaseDirectory));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FaceMainForm());
        }
    }
}
