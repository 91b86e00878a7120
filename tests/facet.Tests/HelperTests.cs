/*
 * Exercises the program's standalone helpers one at a time: the SQLite schema setup, salted
 * SHA-256 password hashing, the password kept in the registry, the disabled text box's painting,
 * the stamped log writer, group master equality, the light alert HTTP client, alert mail and label
 * printing. Most tests create their own temp file, registry key or local sink and remove it at the
 * end. Process-wide state such as the console, environment variables and the static registry path
 * is put back in finally blocks.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using MimeKit;
using Xunit;

namespace facet.Tests
{
    /// <summary>The helpers of job 36.</summary>
    public class HelperTests
    {
        /// <summary>
        /// Writes each byte as two lowercase hex digits, so byte 10 becomes "0a" and a 32-byte
        /// SHA-256 digest becomes 64 characters, the form the program's hashes are compared in.
        /// </summary>
        static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        [Fact]
        public void SqlMgrCreatesTheProgramsTablesOnceAndAgain()
        {
            SqlMgr sql = new SqlMgr();
            // The database file is named after Dev.Code() in the temp folder and deleted once the
            // connection is closed.
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder { DataSource = Path.Combine(Path.GetTempPath(), Dev.Code() + ".db") };
            Assert.True(sql.SqlConnection(builder.ToString()));
            sql.createTable();
            // createTable runs a second time to show that a call on an existing schema neither
            // fails nor adds tables.
            sql.createTable();
            using (SQLiteCommand cmd = sql.m_SqlConn.CreateCommand())
            {
                // Collects table names from both the main and temp schemas; the inner query sorts
                // them, so the joined string is compared in alphabetical order.
                cmd.CommandText = "select group_concat(name) from (select name from sqlite_master where type = 'table' union select name from sqlite_temp_master where type = 'table' order by name)";
                Assert.Equal("CONFIG,DETECTION,USER,USER_DEP", cmd.ExecuteScalar());
                // A row with these columns must insert, which shows DETECTION has them;
                // ExecuteNonQuery reports the one affected row.
                cmd.CommandText = "insert into DETECTION(ENTRY,SERIALNO,NAME,RECORDID,SCORE) values('2024/01/02 03:04:05','SN','n',1,'100')";
                Assert.Equal(1, cmd.ExecuteNonQuery());
            }
            // Close has to report success before the file can be deleted.
            Assert.True(sql.Close());
            File.Delete(builder.DataSource);
        }

        [Fact]
        public void PasswordHashesAreSaltedSha256AndDifferForAnotherPassword()
        {
            SHA256 sha = SHA256.Create();
            // The salt is itself the hex SHA-256 of the ASCII password, and the stored value
            // hashes the password followed by that salt.
            string salt = Hex(sha.ComputeHash(Encoding.ASCII.GetBytes("secret")));
            string expected = Hex(sha.ComputeHash(Encoding.ASCII.GetBytes("secret" + salt)));
            Assert.Equal(expected, new HashTest().TestHashSalt("secret"));
            // Two fresh HashTest instances give the same output, so the hash depends on the
            // password alone.
            Assert.Equal(new HashTest().TestHashSalt("secret"), new HashTest().TestHashSalt("secret"));
            // Changing the case of one letter changes the hash.
            Assert.NotEqual(expected, new HashTest().TestHashSalt("Secret"));
            // A non-ASCII password shows that GetSha256HashedString hashes the UTF-8 bytes, with
            // no salt added.
            Assert.Equal(Hex(sha.ComputeHash(Encoding.UTF8.GetBytes("パス"))), LoginPwdSetting.GetSha256HashedString("パス"));
        }

        [Fact]
        public void RegistryPasswordIsReadAndAnAbsentOneIsCreatedEmpty()
        {
            // A key of this test's own, so that no start of the program meets its password; and a
            // RegistryKey for each step, as Mono marks a key the program closed as deleted.
            string path = GetRegistry.REGPATH;
            // REGPATH is a static field that regValue reads; it is swapped here and restored in
            // the finally block.
            GetRegistry.REGPATH = path + "-" + Dev.Code();
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GetRegistry.REGPATH))
                {
                    key.SetValue(GetRegistry.REGNAME, "abc123");
                }
                Assert.Equal("abc123", GetRegistry.regValue());
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GetRegistry.REGPATH))
                {
                    key.DeleteValue(GetRegistry.REGNAME);
                }
                // With the value deleted, regValue returns an empty string rather than null or an
                // exception.
                Assert.Equal("", GetRegistry.regValue());
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GetRegistry.REGPATH))
                {
                    // Reading the key directly shows that regValue also wrote the empty value
                    // back.
                    Assert.Equal("", key.GetValue(GetRegistry.REGNAME));
                }
            }
            finally
            {
                // Passing false lets cleanup succeed even when the key is missing.
                Registry.CurrentUser.DeleteSubKeyTree(GetRegistry.REGPATH, false);
                GetRegistry.REGPATH = path;
            }
        }

        /// <summary>MyTextBox with its paint style in view.</summary>
        class ProbeTextBox : MyTextBox
        {
            /// <summary>
            /// Exposes the protected GetStyle check for UserPaint, which the test reads while
            /// toggling Enabled.
            /// </summary>
            public bool UserPaint
            {
                get { return GetStyle(ControlStyles.UserPaint); }
            }
        }

        [Fact]
        public void DisabledTextBoxPaintsItsTextItself()
        {
            Ui.Run(() =>
            {
                using (ProbeTextBox box = new ProbeTextBox { Text = "WWWWWW", ForeColor = Color.Red })
                {
                    // The control is created first, so Enabled changes on a control that has a
                    // handle.
                    box.CreateControl();
                    box.Enabled = false;
                    // While disabled the box paints its own text; once enabled again it hands
                    // painting back to the system.
                    Assert.True(box.UserPaint);
                    box.Enabled = true;
                    Assert.False(box.UserPaint);
                }
            });
        }

        [Fact]
        public void LoggerWritesEachLineStampedUnderAStartLine()
        {
            string dir = Path.Combine(Path.GetTempPath(), Dev.Code());
            Directory.CreateDirectory(dir);
            // The logger creates its .log file in the given folder; Single fails unless exactly
            // one such file exists.
            LoggerTextWriter logger = new LoggerTextWriter(dir);
            logger.WriteLine("first");
            logger.Write("second");
            string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "*.log").Single());
            // The file opens with an unstamped start line, and each entry gets its own line
            // prefixed with a timestamp to the millisecond, for example "[2024/01/02
            // 03:04:05.123]: first".
            Assert.Equal("log start", lines[0]);
            Assert.Matches(@"^\[\d{4}/\d\d/\d\d \d\d:\d\d:\d\d\.\d{3}\]: first$", lines[1]);
            // Write ends its entry with a line break just as WriteLine does, so "second" is a line
            // of its own.
            Assert.EndsWith("]: second", lines[2]);
            // Init removes the folder's files, which leaves the folder empty so that
            // Directory.Delete succeeds.
            logger.Init();
            Assert.Empty(Directory.GetFiles(dir));
            Directory.Delete(dir);
        }

        [Fact]
        public void GroupMasterEntriesAreEqualByNumberAndShowTheirName()
        {
            DEPMasterVo a = new DEPMasterVo { no = "1", name = "総務", address = "x" };
            DEPMasterVo b = new DEPMasterVo { no = "1", name = "別名" };
            // Equality and the hash code depend only on no; name and address differ here, yet the
            // entries are equal.
            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.False(a.Equals(new DEPMasterVo { no = "2", name = "総務" }));
            // ToString gives the name.
            Assert.Equal("総務", a.ToString());
        }

        [Fact]
        public void LightAlertGetsTheReplyAndNullOnAnError()
        {
            Ui.Run(() =>
            {
                using (HttpSink light = new HttpSink())
                {
                    // htmlGet returns a task whose result is the reply body of the control URL.
                    Task<string> ok = new LightAlertHttpClient().htmlGet("http://" + light.Address + "/api/control?acop=1");
                    Assert.True(Ui.WaitFor(() => ok.IsCompleted));
                    Assert.Equal("Success.", ok.Result);
                    Task<string> missing = new LightAlertHttpClient().htmlGet("http://" + light.Address + "/other");
                    Assert.True(Ui.WaitFor(() => missing.IsCompleted));
                    // Another path ends in a null result rather than an exception.
                    Assert.Null(missing.Result);
                }
            });
        }

        [Fact]
        public void AlertMailIsSentWithTheTemplateFilledIn()
        {
            Ui.Run(() =>
            {
                using (SmtpSink smtp = new SmtpSink())
                {
                    // The SMTP host and port point at the local sink; the returned task's result
                    // is a status string, "テスト成功" on success.
                    Task<string> sent = new mail_Setting().sendMail(null, true, false, false, "", "38.1", "SN1", "山田", "ID7", "総務", "", "",
                        sdk.cs.netmanager.EM_SEX_TYPE.MALE, "Not Registered", "from@example.com", "to@example.com", "user", "pass",
                        "127.0.0.1", smtp.Port.ToString());
                    Assert.True(Ui.WaitFor(() => sent.IsCompleted && smtp.Messages.Count > 0, 20000));
                    Assert.Equal("テスト成功", sent.Result);
                    // The captured raw message is parsed with MimeKit so that the subject,
                    // recipient and text body can be checked.
                    MimeMessage mail = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(smtp.Messages[0])));
                    Assert.EndsWith("-facet] 異常が検知されました。", mail.Subject);
                    Assert.Equal("to@example.com", mail.To.Mailboxes.Single().Address);
                    string body = mail.TextBody;
                    // Each template line pairs a caption with a filled-in value; the "Not
                    // Registered" argument comes out as 未登録 in the 備考 line.
                    Assert.Contains("入場可否：×", body);
                    Assert.Contains("発熱有無：○", body);
                    Assert.Contains("測定値：38.1", body);
                    Assert.Contains("ID：ID7", body);
                    Assert.Contains("氏名：山田", body);
                    Assert.Contains("備考：未登録", body);
                }
            });
        }

        [Fact]
        public void LabelIsPrintedWithTheRecognitionsFields()
        {
            string template = Path.Combine(Path.GetTempPath(), Dev.Code() + ".lbx");
            File.WriteAllText(template, "template");
            string installDir = Environment.GetEnvironmentVariable("BPACINSTALLDIR");
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // The install directory variable is saved and then aimed at a dummy template file, and
            // the console is captured, because the label fields are read from standard output.
            Environment.SetEnvironmentVariable("BPACINSTALLDIR", template);
            Console.SetOut(output);
            try
            {
                // The arguments are an entry time with milliseconds, an empty ID and name, 36.5
                // degrees, "Wear" and true as the last argument.
                new PrintStecker().print("2024/01/02 03:04:05.123", "", "", 36.5, "Wear", "SN1", true);
            }
            finally
            {
                // The console and the variable are restored before any assertion, so a failing
                // check cannot leave them redirected.
                Console.SetOut(console);
                Environment.SetEnvironmentVariable("BPACINSTALLDIR", installDir);
                File.Delete(template);
            }
            string label = output.ToString();
            // The expected fields are the time cut to whole seconds, the empty ID and name
            // replaced by 未登録 and 未登録者, "Wear" shown as mask=有, and true shown as sign=入場可.
            foreach (string field in new[] { "entryDate=2024/01/02 03:04:05,", "id=未登録,", "name=未登録者,", "mask=有,", "temp=36.5,", "TerminalNum=SN1,", "sign=入場可" })
            {
                Assert.Contains(field, label);
            }
        }
    }
}
