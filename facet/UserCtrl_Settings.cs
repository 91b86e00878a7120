/*
 * Runs a settings screen: each tab loads values from Properties.Settings, the registry or the
 * connected device into its controls, and each save button checks those controls and writes them
 * back, calling Save so the values persist. UserCtrl_Settings_Load fills every tab, attaches the
 * mail check-box handlers only after the saved states are in place, and then applies the mail and
 * warning-light enable rules once. The attendance export pairs getDataTable, which takes each ID's
 * first and last entry of one day from SQLite, with writeCsv, which writes those rows as
 * fixed-width Shift_JIS text. A timer moves the firmware upgrade forward using state kept in class
 * fields.
 */
using sdk.cs.netmanager;
using licensing;
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Speech.Synthesis;

namespace facet
{
    public partial class UserCtrl_Settings : UserControl
    {
        /// <summary>
        /// ログインパスワード設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_loginSetting_Click(object sender, EventArgs e)
        {
            // 入力された現在のパスワードをinputPwを代入
            inputPw = txt_nowPw.Text;

            // The current-password box shows this placeholder text when no password is stored, so
            // it is treated as an empty entry.
            if (inputPw == "未設定")
            {
                // With nothing stored, nowPw is also empty and the typed value is not hashed, so
                // an empty entry compares equal to the empty stored value and lets the user set a
                // first password.
                inputPw = "";
            }

            // 新しく入力したパスワードをsetPwに代入
            setPw = txt_newLogPw.Text;

            // 新しく入力した確認用再入力したパスワードをreLoginPwに代入
            reLoginPw = txt_ReLoginPw.Text;

            // パスワード一致確認
            // bool型matchPwをfalse代入
            matchPw = false;

            // 現在のパスワード取得
            // レジストリに保存しているログインパスワードをnowPwに代入
            RegistryKey passKey = Registry.CurrentUser.CreateSubKey(GetRegistry.REGPATH);

            // The stored value is either an empty string, meaning no password, or a salted hash
            // written by an earlier save.
            nowPw = passKey.GetValue(GetRegistry.REGNAME).ToString();

            // 暗号化パスワード取得するInstance生成
            HashTest hashTest = new HashTest();

            // パスワード空じゃない判定
            if (nowPw != "")
            {
                // Hashing only when a password exists decides the comparison below. With stored ""
                // and typed "", the strings are compared as they are. With a stored hash, the
                // typed text is hashed first. This works only if TestHashSalt returns the same
                // string each time it gets the same input.
                inputPw = hashTest.TestHashSalt(inputPw);
            }

            // レジストリに保存してあるハッシュ化パスワードと入力した現在のパスワードを比較
            // パスワード比較開始
            if (inputPw == nowPw)
            {
                // パスワードが一致した場合
                // 再入力したパスワードと新しく入力したパスワードを比較
                if (setPw == reLoginPw)
                {
                    // 新しく入力されたパスワードが空かどうか判定
                    if (setPw == "" && (MessageBox.Show("新しいパスワードが入力されていません。よろしいですか？", Properties.Settings.Default.AppTitle, MessageBoxButtons.OKCancel) == DialogResult.OK))
                    {
                        // 未入力保存処理
                        passKey.SetValue(GetRegistry.REGNAME, setPw);

                        // 保存完了
                        matchPw = true;
                    }

                    // 新しく入力されたパスワードが空じゃない場合
                    // 新しく入力したパスワードを設定
                    if (setPw != "" && MessageBox.Show("パスワードを更新します。よろしいですか？", Properties.Settings.Default.AppTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // パスワード保存
                        // パスワード暗号化処理Instance生成
                        string afterSetPw = hashTest.TestHashSalt(setPw);

                        // Only the hash is written back, so later comparisons must hash the typed
                        // password the same way.
                        passKey.SetValue(GetRegistry.REGNAME, afterSetPw);

                        // 保存完了を設定
                        matchPw = true;
                    }
                }

                // 再入力したパスワードと新しく入力したパスワードが一致していない場合
                else
                {
                    // メッセージボックスで「パスワードが一致していません。」と表示する
                    MessageBox.Show("パスワードが一致していません", Properties.Settings.Default.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // End パスワードが一致している判定

            }
            // レジストリに保存してあるハッシュ化パスワードと入力した現在のパスワードが一致していない場合
            else
            {
                // メッセージボックスで「パスワードが違います。」と表示する
                MessageBox.Show("パスワードが違います", Properties.Settings.Default.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // End パスワードを比較

            // レジストリの読込、表示
            string loginPw = passKey.GetValue(GetRegistry.REGNAME).ToString();

            // The key stays open until this read is done, because every save and the final read
            // use the same handle.
            passKey.Close();

            // 入力した内容を空にする(入力したパスワードを空にする)
            txt_nowPw.ResetText();

            // 設定画面の現在のパスワードが未設定にする
            if (loginPw == "")
            {
                // 入力ボックスを編集不可処理
                txt_nowPw.Enabled = false;

                // nowLoginPw未設定処理
                txt_nowPw.Text = "未設定";

                //パスワードを非表示
                txt_nowPw.PasswordChar = '\0';
            }

            // 設定画面の現在のパスワードに「● * 6」を表示する
            else
            {
                // 入力ボックスを編集可能処理
                txt_nowPw.Enabled = true;

                // The box is enabled for the next change and masked. Its text was just reset, so
                // it shows an empty masked field, not the stored hash.
                txt_nowPw.PasswordChar = '●';
            }

            // 入力したパスワードが空になる
            txt_newLogPw.ResetText();
            // Both new-password boxes are cleared on every path, whether the change was saved,
            // declined or rejected, so the user must type them again for a retry.
            txt_ReLoginPw.ResetText();

        }

        /// <summary>
        /// メール設定を保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveMailSetting_Click(object sender, EventArgs e)
        {
            // メール設定保存の確認のメッセージ出力
            if (MessageBox.Show("メール設定を更新しますか？", "メール設定の更新", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                // Cancel is the default button, so pressing Enter on the prompt saves nothing.
                return;        
            }
            else
            {
                // 保存処理へ
                // チェック入っていて、メール送信の入力ボックスが空ではいけない
                // メールアドレスの指定が空はだめ
                if (mailCheckBox.Checked)
                {
                    // Only the six connection fields are required, and only while mail is on.
                    // Template and title may stay empty. With mail off, no field is checked and
                    // every box is saved exactly as typed.
                    if (fromMailAddress.Text == "" || toMailAddress.Text == "" || userBox.Text == "" ||
                        userPassBox.Text == "" || smtpBox.Text == "" || portBox.Text == "")
                    {
                        // The message is shown before any assignment to Properties.Settings, so an
                        // incomplete form changes none of the stored mail values.
                        MessageBox.Show("未入力の項目があります。");

                        // The early return skips Save as well, so settings already in memory stay
                        // unpersisted too.
                        return;
                    }
                }
                // 使用する場合はメール設定を追加する
                // 未使用の場合はwebフック解析で対応するため、使用欄はcheckboxだけで判定

                // フロムメールアドレス保存
                Properties.Settings.Default.fromAddress = fromMailAddress.Text;

                // 宛先メールアドレス保存
                Properties.Settings.Default.toAddress = toMailAddress.Text;

                // テンプレート保存
                Properties.Settings.Default.mailTemplate = template.Text;

                // ユーザー保存
                Properties.Settings.Default.mailUser = userBox.Text;

                // ユーザーパスワード保存
                Properties.Settings.Default.mailPass = userPassBox.Text;

                // SMTPサーバー保存
                Properties.Settings.Default.mailSmtp = smtpBox.Text;

                // ポート番号保存
                Properties.Settings.Default.mailPort = portBox.Text;

                // メールボックスの有効/無効
                Properties.Settings.Default.mailCheckBox = mailCheckBox.Checked;
                // These per-item flags are saved together with the master mail flag so the three
                // check-box handlers find a consistent state on reload.
                Properties.Settings.Default.tempCheckBox = tempCheckBox.Checked;
                Properties.Settings.Default.maskCheckBox = maskCheckBox.Checked;
                Properties.Settings.Default.admissionCheckBox = admissionCheckBox.Checked;
                Properties.Settings.Default.depCheckBox = DEPCheckBox.Checked;

                // メールタイトル保存
                Properties.Settings.Default.mailTitle = mailTitle.Text;

                // チェックボックス保存
                Properties.Settings.Default.temp = temp;           // 温度
                // These values come from class fields, not from controls read in this method, so
                // they keep the values loaded with the settings.
                Properties.Settings.Default.measured_value = measured_value;// 測定値
                Properties.Settings.Default.mask = mask;           // マスク
                Properties.Settings.Default.date = date;           // 日付
                Properties.Settings.Default.time = time;           // 時刻
                Properties.Settings.Default.serial = serial;       // デバイスID
                Properties.Settings.Default.sexType = sexType;     // 性別
                Properties.Settings.Default.remarks = remarks;     // 備考欄

                // 入力欄のメール設定保存処理(すべての入力を保存する)
                // メール設定を更新
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// 各種メール設定使用/未使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // メール設定有効/無効処理
            fromMailAddress.Enabled = mailCheckBox.Checked;
            // Every mail input follows the master box. Turning mail off greys the boxes but keeps
            // their text, and saveMailSetting_Click saves that text either way.
            toMailAddress.Enabled = mailCheckBox.Checked;
            userBox.Enabled = mailCheckBox.Checked;
            userPassBox.Enabled = mailCheckBox.Checked;
            smtpBox.Enabled = mailCheckBox.Checked;
            portBox.Enabled = mailCheckBox.Checked;
            // The template and title follow the same switch, although saveMailSetting_Click does
            // not require them.
            template.Enabled = mailCheckBox.Checked;
            mailTitle.Enabled = mailCheckBox.Checked;

            // 〇登録者の場合、全ての項目のチェックを入れる処理
            if (mailCheckBox.Checked && !tempCheckBox.Checked && !maskCheckBox.Checked && !admissionCheckBox.Checked)
            {
                // Turning mail on while none of the three items is checked checks all three;
                // DEPCheckBox is never touched by this handler. Once Load has attached the item
                // handlers, each assignment raises that item's handler, which finds mail already
                // on and makes no further change.
                tempCheckBox.Checked = mailCheckBox.Checked;
                maskCheckBox.Checked = mailCheckBox.Checked;
                admissionCheckBox.Checked = mailCheckBox.Checked;
            }

            // 〇未登録者の場合、全ての項目のチェックを外す処理
            // 基本はfalseだから、falseのままでも〇未登録者のチェック外しておく。
            if (!mailCheckBox.Checked)
            {
                // Clearing the items one after another runs their handlers. After the third is
                // cleared, admissionCheckBox_CheckedChanged sets mail to false, which it already
                // is, so CheckedChanged does not fire again and the chain stops.
                tempCheckBox.Checked = mailCheckBox.Checked;
                maskCheckBox.Checked = mailCheckBox.Checked;
                admissionCheckBox.Checked = mailCheckBox.Checked;
            }
        }

        

        /// <summary>
        /// 勤怠CSV表示 タブページ表示・非表示
        /// </summary>
        private void tabpageVisible()
        {
            // The attendance tab is shown only when the file named in visiblePage_kintai exists;
            // otherwise it is removed from the tab control.
            bool visible = false;

            // File.Exists returns false for a null, empty or malformed path, so an unset setting
            // hides the tab in the same way as a missing file.
            if (File.Exists(Properties.Settings.Default.visiblePage_kintai))
            {
                visible = true;
            }

            // RemoveByKey matches the tab page's Name. When no page has that name, for example
            // after an earlier removal, nothing is removed and no error is raised.
            if (!visible)
            {
                // 表示条件合わないので非表示
                tabControl1.TabPages.RemoveByKey("tabPage_attendanceCSV");
            }
        }

        /// <summary>
        /// インスタンスのDateメソッド
        /// </summary>
        /// <returns></returns>
        private DateTime setdate()
        {
            // True selects yesterday as the output day, false selects today; both are taken from
            // local midnight.
            bool btn_yesterdayOutput = Properties.Settings.Default.rdobtn_ytd;

            // The default DateTime is only a starting value; one of the two branches below always
            // replaces it.
            DateTime selectDate = new DateTime();

            // rdobtn_today is not read here. Only the yesterday flag decides, so a saved state
            // with both flags false still selects today.
            if (btn_yesterdayOutput)
            {
                //出力対象、前日：システムの現在日(new DateTime.Today)にマイナス１する
                selectDate = DateTime.Today.AddDays(-1);
            }
            else
            {
                //出力対象、当日：システムの現在日をDateTime選択
                selectDate = DateTime.Today;
            }

            // The result is local midnight of the chosen day, and getDataTable turns it into its
            // text bounds.
            return selectDate;
        }


        /// <summary>
        /// DataTable設定
        /// </summary>
        /// <returns></returns>
        public DataTable getDataTable()
        {
            //DataTable定義:dt
            DataTable dt = new DataTable();

            //DateTime選択:selectDate
            DateTime selectDate = setdate();

            // ENTRY is compared as text, so these bounds rely on ENTRY being stored in the same
            // yyyy/MM/dd HH:mm:ss layout, where string order equals time order.
            string startTime = selectDate.ToString("yyyy/MM/dd 00:00:00");
            // The '/' in a custom format is replaced by the current culture's date separator, so
            // these bounds match the stored ENTRY text only where that separator is '/'. For a
            // chosen day the pair runs from "yyyy/MM/dd 00:00:00" to "yyyy/MM/dd 23:59:59", and
            // BETWEEN includes both ends.
            string endTime = selectDate.ToString("yyyy/MM/dd 23:59:59");

            // workClass(勤務区分)、exception(例外事由)、terminal(端末No.)固定値
            string workClass = Properties.Settings.Default.ExcAttend_workClass;
            // These are the two-digit strings that settingCsv stored after padding, so each fills
            // exactly two characters of the fixed-width row.
            string exception = Properties.Settings.Default.ExcAttend_exception;
            string terminal = Properties.Settings.Default.ExcAttend_terminal;

            // The database file path is DataPath followed directly by DataSource with no separator
            // added, so DataPath must already end with a path separator.
            string dataSource = Properties.Settings.Default.DataSource;
            string dataPath = Properties.Settings.Default.DataPath;

            SQLiteConnectionStringBuilder connectionStringBuilder =
            new SQLiteConnectionStringBuilder
                    {
                        DataSource = dataPath + dataSource
                    };

            // The builder produces a properly formed connection string from the path, including
            // quoting if the path needs it.
            string dbConnectionPath = connectionStringBuilder.ToString();

            //カラムは日付、時刻固定作成：1列目から12まで取得して日時(yyyyMMddHHmm)、入室区分、ID列にする。
            string sqlCmd = @"select " +
                "substr(replace(replace(replace(ENTRY, '/', ''),' ',''),':', ''), 1, 12)," +
                "replace(min(ENTRY), ENTRY, '01')," +
                "substr('0000000000'|| ID, -10, 10) " +

                "from DETECTION " +
                "WHERE ID is not null and ID != '' and " +
                "(ENTRY BETWEEN " +
                //選択した日の0時から23時59分59秒まで
                "@startTime AND " +
                "@endTime " +
                ") " +
                "group by ID " +

                "union " +

                //取得したデータから
                "select " +
                //1列目から12まで取得して日時(yyyyMMddHHmm)にする。
                "substr(replace(replace(replace(ENTRY, '/', ''),' ',''),':', ''), 1, 12), " +
                //後半2段見は、退室ラベルを作る部分になる。
                "replace (max(ENTRY), ENTRY, '02'), " +
                "substr('0000000000'|| ID, -10, 10) " +

                "from DETECTION " +

                "WHERE ID is not null and ID != '' and " +
                "(ENTRY BETWEEN " +
                //選択した日の0時から23時59分59秒まで
                "@startTime AND " +
                "@endTime " +
                ") " +
                "group by ID ";

            //SQLite接続と同時にSQL押し出し
            using (var cnn = new SQLiteConnection(dbConnectionPath))
            {
                // The query gives three columns per row. The first is ENTRY with '/', ' ' and ':'
                // removed, cut to twelve characters as yyyyMMddHHmm. The second is '01' for the
                // first half and '02' for the second. The third is ID left-padded with zeros to
                // ten characters. SQLite takes a bare column from the row that holds min() or
                // max(), so ID 123 seen at 08:55:10 and 17:30:02 gives
                // "yyyyMMdd0855","01","0000000123" and "yyyyMMdd1730","02","0000000123". UNION
                // removes duplicate rows, and the two labels keep both rows apart.
                using (var command = cnn.CreateCommand())
                {
                    try
                    {
                        // Dates are passed as parameters, so the query text stays the same for
                        // every day.
                        command.CommandText = sqlCmd;
                        command.Parameters.AddWithValue("@startTime", startTime);
                        command.Parameters.AddWithValue("@endTime", endTime);
                        // Fill opens the closed connection itself and closes it again. Its result
                        // columns are named after the select expressions, and later code reaches
                        // them only by position.
                        var adapter = new SQLiteDataAdapter(command);
                        // On any query failure the error is only written to the console and an
                        // empty table comes back, so the CSV is still written, just with no rows.
                        adapter.Fill(dt);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }

            //DataTableの番兵等をセットする
            DataColumn en1 = new DataColumn();
            // The final column order is fixed value, date-time, work class, 01/02 label, ID,
            // exception code, terminal number; each SetOrdinal depends on the columns placed
            // before it, so changing the order of these blocks changes the file layout.
            en1.ColumnName = "fixedValue";
            en1.DataType = typeof(string);
            // Unlike the other added columns, this value is hard-coded and not read from settings.
            en1.DefaultValue = "31";//端末ID
            // Adding a column with a DefaultValue fills that value into the rows already in the
            // table, so every fetched row gets the same text in the new column.
            dt.Columns.Add(en1);
            // The three query columns move right, giving fixedValue, date-time, label, ID.
            en1.SetOrdinal(0);

            DataColumn en2 = new DataColumn();
            en2.ColumnName = "workDiv";
            en2.DataType = typeof(string);
            en2.DefaultValue = workClass; //勤務区分
            dt.Columns.Add(en2);
            // Index 2 places it after the date-time, giving fixedValue, date-time, workDiv, label,
            // ID.
            en2.SetOrdinal(2);

            DataColumn en5 = new DataColumn();
            en5.ColumnName = "codeException";
            en5.DataType = typeof(string);
            en5.DefaultValue = exception; //例外事由
            dt.Columns.Add(en5);
            // Once added, the table has six columns and the new one is already at index 5, after
            // ID.
            en5.SetOrdinal(5);

            DataColumn en7 = new DataColumn();
            en7.ColumnName = "terminalNum";
            en7.DataType = typeof(string);
            en7.DefaultValue = terminal; //端末No
            dt.Columns.Add(en7);
            // Index 6 is the last position, which completes the seven-column layout that writeCsv
            // writes left to right.
            en7.SetOrdinal(6);

            // Each call builds a new table from the database, so the rows reflect the data at the
            // moment of the call.
            return dt;
        }

        /// <summary>
        /// 勤怠連携Csv出力
        /// </summary>
        public void exportCsv()
        {
            string dir = Properties.Settings.Default.ExcAttend_path;
            string file = Properties.Settings.Default.ExcAttend_fileName;
            string extension = Properties.Settings.Default.ExcAttend_fileExtension;
            // The file date is always today, while the rows come from the day setdate picks. With
            // the yesterday option, the dated file carries today's date but holds yesterday's
            // entries.
            string dateStr = DateTime.Today.ToString("yyyyMMdd");

            // The fixed name is the file name and the extension joined directly, so the extension
            // setting must include its dot, for example ".csv".
            string filePath = Path.Combine(dir, file + extension);

            // Two files are written: one with a fixed name for the receiving system to pick up,
            // and one with today's date, e.g. name20221101.csv, as a dated copy.
            string filedatePath = Path.Combine(dir, file + dateStr + extension);

            // If the folder doesn't exist nothing is written and no error is raised here.
            if (System.IO.Directory.Exists(dir))
            {
                // append is false, so each export overwrites both files for the same name.
                writeCsv(filePath, false);
                // Each writeCsv call queries the database again, so both files reflect the data at
                // their own moment of writing.
                writeCsv(filedatePath, false);
            }
        }

        /// <summary>
        /// Csv出力に責任者:conf_Controlで入れて読み出しだけをする
        /// </summary>
        /// <param name="file"></param>
        private void writeCsv(String file, bool append)
        {
            //CSVへの書き込み
            using (StreamWriter sw = new StreamWriter(
            file, append, System.Text.Encoding.GetEncoding("shift_jis")))
            {
                // The row loop runs over one table from getDataTable, and the column count in the
                // inner loop comes from further calls that build the same seven-column layout.
                foreach (DataRow row in getDataTable().Rows)
                {
                    // Fields are written one after another with no delimiter, so each row depends
                    // on the fixed widths produced by the query and the two-digit padding.
                    for (int i = 0; i < getDataTable().Columns.Count; i++)
                    {
                        // TextWriter.Write(object) writes the value's ToString text. A sample row
                        // is "31" + "yyyyMMddHHmm" + "01" + "01" + "0000000123" + "00" + "05", all
                        // run together.
                        sw.Write(row[i]);
                    }
                    // Rows end with CRLF, and the encoding is Shift_JIS regardless of the system
                    // code page.
                    sw.Write("\r\n");
                }
            }
        }

        /// <summary>
        /// csv出力詳細設定
        /// </summary>
        private void settingCsv()
        {
            //csv出力のための
            string strH = dateTimePicker1.Value.ToString("HH");
            string strM = dateTimePicker1.Value.ToString("mm");

            // Formatting the picker to "HH" and "mm" and parsing back gives the 24-hour hour 0–23
            // and the minute 0–59.
            int hour = Convert.ToInt32(strH);
            int min = Convert.ToInt32(strM);

            //ラジオボタンの値を保存

            Boolean rdobtn_yesterdayOutput = rdobtn_ytd.Checked;
            // Both radio states are kept separately, although setdate reads only the yesterday
            // flag.
            Boolean rdobtn_todayOutput = rdobtn_today.Checked;

            //テキストボックスラベルの値を保存

            string workClass = txt_workClass.Text.PadLeft(2, '0');
            // PadLeft only lengthens text and never cuts it: "5" becomes "05", "" becomes "00",
            // and "123" stays three characters. A three-digit value therefore widens its field in
            // every CSV row.
            string exception = txt_exCode.Text.PadLeft(2, '0');
            string terminal = txt_selectTerminal.Text.PadLeft(2, '0');
            string path = txt_outputFolder.Text;
            
            //入力値チェック
            int num1;
            int num2;
            int num3;
            // TryParse also rejects an empty box, because padding "" gives "00"? No: padding ""
            // gives "00", which parses as 0, so an empty work class or exception code is stored as
            // 00.
            bool chkWorkClass = int.TryParse(workClass, out num1);
            bool chkExCode = int.TryParse(exception, out num2);
            // TryParse sets the out value to 0 when it fails, so a non-numeric terminal gives num3
            // = 0, the same as an empty box padded to "00".
            bool chkTerminal = int.TryParse(terminal, out num3);

            //数値の表示
            txt_workClass.Text = workClass;
            // The padded values are written back to the boxes before validation, so the user sees
            // the two-digit form even when the save is refused.
            txt_exCode.Text = exception;
            txt_selectTerminal.Text = terminal;


            
            // 数値項目の判定
            if (chkWorkClass & chkExCode & chkTerminal && num3 <= 31 && num3 > 0 && !string.IsNullOrEmpty(path))
            {
                // pathのフォルダチェック
                if (System.IO.Directory.Exists(path))
                {
                    //取得した日時、日時の数値格納できること確認組まない
                    Properties.Settings.Default.ExcAttend_hour = hour;
                    // The hour and minute are stored only after every check and the folder test
                    // pass; a refusal leaves the previous export time in place.
                    Properties.Settings.Default.ExcAttend_min = min;

                    //ラジオボタンの値を保存
                    Properties.Settings.Default.rdobtn_ytd = rdobtn_yesterdayOutput;
                    Properties.Settings.Default.rdobtn_today = rdobtn_todayOutput;

                    //テキストボックスラベルの値を保存
                    Properties.Settings.Default.ExcAttend_workClass = workClass;
                    Properties.Settings.Default.ExcAttend_exception = exception;
                    Properties.Settings.Default.ExcAttend_terminal = terminal;
                    // The folder is stored as typed, once Directory.Exists has confirmed it.
                    Properties.Settings.Default.ExcAttend_path = path;

                    // Reload right after Save makes the in-memory values match what was written.
                    Properties.Settings.Default.Save();
                    Properties.Settings.Default.Reload();

                    // Both error labels are cleared only on a successful save, so a message from
                    // an earlier refusal stays until a save succeeds.
                    ErrorMsg.ResetText();
                    ErrorMsgTerminal.ResetText();
                }
                else
                {
                    //メッセージボックスupデータ出力先確認
                    MessageBox.Show("ファイルの出力先が見つかりません", Properties.Settings.Default.AppTitle);

                }

            }
            // 判定数値
            else if ((chkWorkClass & chkExCode & chkTerminal && num3 > 31) || num3 == 0)
            {
                
                // This branch also catches num3 == 0, which covers an empty terminal box and a
                // non-numeric terminal text. For example, a terminal of "ab" fails TryParse,
                // leaves num3 at 0 and shows the 01–31 message, not the half-width-digits one.
                ErrorMsgTerminal.Text = "端末No.は01～31のコードを指定してください";
            }
            // ファイルの指定
            else if (path == "")
            {

                // This runs when the terminal number is in range but the folder box is empty,
                // whether or not the other two codes parsed.
                ErrorMsg.Text = "ファイルの出力先を選択してください";
            }
            // 半角数値について退場ませんの
            else
            {
                // ラベルに半角数字表記
                ErrorMsg.Text = "全項目半角数字で入力してください。";
            }
        }

        /// <summary>
        /// 勤怠設定連携Timer設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_UpdateCSVExportTimer_Click(object sender, EventArgs e)
        {
            // All checking and saving happens in settingCsv; this button adds no export.
            settingCsv();
        }

        /// <summary>
        /// 勤怠設定連携Timer設定
        /// </summary>
        private void setWorkAttendance()
        {

            DateTime dt = DateTime.Now;
            //取得した日時、日時の数値格納できること確認組まない 日時のDataに確認していく
            int hourTimerCSV = Properties.Settings.Default.ExcAttend_hour;
            // These values were stored by settingCsv after it parsed them from the same picker, so
            // they lie in 0–23 and 0–59, which the DateTime constructor below requires.
            int minTimerCSV = Properties.Settings.Default.ExcAttend_min;
            // The picker is set to today's date, and only its hour and minute are used for the
            // timer setting.
            dateTimePicker1.Value = new DateTime(dt.Year, dt.Month, dt.Day, hourTimerCSV, minTimerCSV, 0);

            //ラジオボタンの値を読込
            rdobtn_ytd.Checked = Properties.Settings.Default.rdobtn_ytd;
            // Both radios are restored from their own settings, so the pair shows whatever
            // combination was saved.
            rdobtn_today.Checked = Properties.Settings.Default.rdobtn_today;
            //テキストボックスラベルの値を読込
            txt_workClass.Text = Properties.Settings.Default.ExcAttend_workClass;
            txt_exCode.Text = Properties.Settings.Default.ExcAttend_exception;
            txt_selectTerminal.Text = Properties.Settings.Default.ExcAttend_terminal;
            // The folder is shown without checking that it still exists; settingCsv checks it
            // again on the next save.
            txt_outputFolder.Text = Properties.Settings.Default.ExcAttend_path;
        }

        /// <summary>
        /// 共通のテキストボックス寒くしないと、バグ化テキストボックスを1つの起用方向に制御する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_OnlyNum(object sender, KeyPressEventArgs e)
        {
            // 0～9までの数値または、BackSpaceのみを通す
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
            {
                // Handling the key drops the character, so only 0–9 and Backspace reach the box
                // from typing. Text set from code, for example the padding in settingCsv, is not
                // filtered.
                e.Handled = true;
            }
        }
        private void txt_workClass_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The three attendance-code boxes and txt_alertOrder all share this digit-only filter.
            txtBox_OnlyNum(sender, e);
        }

        private void txt_exCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtBox_OnlyNum(sender, e);
        }

        private void txt_selectTerminal_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtBox_OnlyNum(sender, e);
        }
        /// <summary>
        /// Unlike the timer-driven export, this button first saves the on-screen values through
        /// settingCsv and then writes both CSV files at once.
        /// </summary>
        private void btn_outputNow_Click(object sender, EventArgs e)
        {
            // Settings are saved first so the export uses the values on screen; if validation
            // fails, the export runs with the previously saved values.
            settingCsv();
            exportCsv();

            // Success is shown only when the folder on screen was saved and exists, so the files
            // went there.
            if(txt_outputFolder.Text == "" || txt_outputFolder.Text != Properties.Settings.Default.ExcAttend_path || !System.IO.Directory.Exists(txt_outputFolder.Text)){

                // The message depends on whether the on-screen folder is non-empty, equal to the
                // saved folder and present on disk. A failed save leaves the saved folder
                // different, and that leads to the failure message.
                MessageBox.Show("出力できませんでした。出力先を確認してください", Properties.Settings.Default.AppTitle);
            }else{
                MessageBox.Show("勤怠連携csvを" + txt_outputFolder.Text + "に発行しました" , Properties.Settings.Default.AppTitle);
            }
        }

        private void btn_SelectDirectry_Click(object sender, EventArgs e)
        {
            selectFolder();
        }

        private void selectFolder(){

            // The using block disposes the dialog after it closes, whatever the user picked.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "ファイルを選択してください";
                // OpenFileDialog is used as a folder picker: the dummy file name with
                // CheckFileExists off lets the user confirm inside a folder, and the folder is
                // taken from the returned path.
                ofd.FileName = "フォルダ選択";
                // The dialog starts at the C: drive on every call; it does not remember the last
                // chosen folder.
                ofd.InitialDirectory = @"C:";
                ofd.Filter = @"Folder|";
                ofd.CheckFileExists = false;

                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // GetDirectoryName removes the dummy file name from the returned path and
                    // keeps the folder the user was browsing when OK was pressed.
                    txt_outputFolder.Text = Path.GetDirectoryName(ofd.FileName);    
                }
            }
        }
        private void rdobtn_PrintTrue_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdobtn_printFalse_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Chooses the label file for printing. The dialog filter shows .lbx files, and
        /// CheckFileExists is off, so a name that does not exist yet is also accepted.
        /// </summary>
        private void btn_selectPrintFile_Click1(object sender, EventArgs e)
        {


            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                string fileName = "";
                string directory = Properties.Settings.Default.print_directry;
                ofd.Title = "編集するファイルを選択してください";
                ofd.FileName = fileName;
                ofd.Filter = @".lbxファイル|*.lbx";
                ofd.CheckFileExists = false;
                // The dialog starts in the folder of the last saved print file only when one has
                // been saved; otherwise it uses its own default.
                if(!string.IsNullOrEmpty(directory)){
                    // The saved print path is a full file path, so everything before its last
                    // backslash is used as the folder the dialog opens in.
                    ofd.InitialDirectory = directory.Substring( 0, directory.LastIndexOf("\\"));
                }
                
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The result is split into folder and name and joined again with a backslash,
                    // giving the same path the dialog returned.
                    string directoryPath = Path.GetDirectoryName(ofd.FileName);
                    string name = Path.GetFileName(ofd.FileName);
                    // This rebuilds the chosen path from its folder and file name parts, giving
                    // the same full path the dialog returned.
                    txt_printFilePath.Text = directoryPath + "\\" + name;
                }
            }
        }

        /// <summary>
        /// Saves the print tab: the print flag, the two message texts, the label file path and the
        /// three gate check boxes. All are taken from the controls with no checks.
        /// </summary>
        private void btn_PrintSetting_Click( object sender, EventArgs e ) {

            // Any state other than the print-true button being checked is saved as no printing.
            if (rdobtn_PrintTrue.Checked)
            {
                // 印刷する
                Properties.Settings.Default.print_exec = true;
            }
            else
            {
                // 印刷しない
                Properties.Settings.Default.print_exec = false;
            }

            // 表示メッセージ 許可
            Properties.Settings.Default.printAdmission = txt_PrintMsgAdmission.Text;
            
            // 表示メッセージ 不許可
            Properties.Settings.Default.printNotAdmission = txt_PrintMsgNotAdmission.Text; 

            // 印刷ファイル選択
            Properties.Settings.Default.print_directry = txt_printFilePath.Text;
            
            // チェックボックス
            Properties.Settings.Default.print_All = chkBox_printGateAll.Checked;
            Properties.Settings.Default.print_GateOpen = chkBox_printGateOpen.Checked;
            // The three gate check boxes are stored independently; no rule here ties "all" to the
            // open and close boxes.
            Properties.Settings.Default.print_GateClose = chkBox_printGateClose.Checked;


            // Nothing is persisted until Save; Reload then reads the stored values back.
            Properties.Settings.Default.Save();
            // Reload reads back what Save wrote, so later reads of Properties.Settings.Default see
            // the stored values.
            Properties.Settings.Default.Reload();
        }
        
        /// <summary>
        /// 体温がオンならメールオンにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tempCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // 体温：ON、メール送信：OFFの場合
            if (tempCheckBox.Checked && !mailCheckBox.Checked)
            {
                // 体温：ON、メール送信：ON状態にする。
                mailCheckBox.Checked = true;
            }

            // 体温：OFF、マスク：OFF、アドミション：OFF、メール送信：のまんま状態ならメール送信：OFFの状態にする。
            if ( !tempCheckBox.Checked && !maskCheckBox.Checked && !admissionCheckBox.Checked )
            {
                // Setting mail off here runs mailCheckBox_CheckedChanged, which disables the mail
                // boxes and clears the items, which are already clear.
                mailCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// マスク検知がオンならメールオンする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maskCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            
            // Same rule as for temperature. Checking mask while mail is off turns mail on, and
            // mailCheckBox_CheckedChanged then finds mask already checked and leaves the other
            // items alone.
            if (maskCheckBox.Checked && !mailCheckBox.Checked)
            {
                mailCheckBox.Checked = true;
            }

            // Mail turns off only when all three items are clear. DEPCheckBox does not count, so
            // mail can be off while DEP stays checked.
            if (! tempCheckBox.Checked && !maskCheckBox.Checked && !admissionCheckBox.Checked)
            {
                mailCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// アドミッションがオンならメールオンする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void admissionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same linkage for admission. The three item handlers together keep mail on whenever
            // at least one of the three is checked.
            if (admissionCheckBox.Checked && !mailCheckBox.Checked)
            {
                mailCheckBox.Checked = true;
            }

            if (!tempCheckBox.Checked && !maskCheckBox.Checked && !admissionCheckBox.Checked)
            {
                // Setting mail to false when it is already false raises no CheckedChanged, so this
                // assignment ends the chain without recursion.
                mailCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// メール送信設定テスト処理
        /// </summary>
        private async void testSendMailButton_Click(object sender, EventArgs e){
            //テスト用

            string fromMail = fromMailAddress.Text;
            // The connection values are read from the boxes at the moment of the click, not from
            // the saved settings.
            string toMail = toMailAddress.Text;
            string user = userBox.Text;
            string pass = userPassBox.Text;
            string smtp = smtpBox.Text;
            string port = portBox.Text;

            // The fixed sample values stay in this test; the fields that saveMailSetting_Click
            // persists keep their own values.
            string temp = "38.70";
            // The class fields measured_value and mask are overwritten with the saved settings.
            // mailId and mailName are class fields as well and receive the test values, while
            // temp, serial and remarks are locals that hide the fields of the same name.
            measured_value = Properties.Settings.Default.measured_value;
            mask = Properties.Settings.Default.mask;  
            string serial = "--"; 
            mailId = "test";
            mailName = "テスト";
            // The sample uses an unknown sex type and fixed company, department and section texts,
            // so the test mail shows placeholder person data.
            EM_SEX_TYPE sextype = EM_SEX_TYPE.UNKNOWN;
            string remarks = "メール送信テスト";

            mail_Setting mySetting = new mail_Setting();

            // The same six fields that saveMailSetting_Click requires are checked here, so a setup
            // that passes the test also passes the save check.
            if ( fromMail != ""  && toMail != "" && user != "" && pass  != ""
                    && smtp != "" && port != "" )
            {

                // The test uses what is typed in the boxes, not the saved settings, so a setup can
                // be checked before it is saved.
                string _testMyMailSend = await mySetting.sendMail( notifyIcon1 , true , true,true, "" , temp , serial , mailName , mailId , "株式会社テスト","テスト部","テスト課" , sextype , remarks , fromMail , toMail , user , pass , smtp , port);
                
                // The result is compared with the exact success text; any other string is shown to
                // the user as the error.
                if(  _testMyMailSend .ToString()== "テスト成功")
                {
                    // Only the exact success text returned by sendMail counts as success.
                    MessageBox.Show("テスト成功");
                }
                else{

                    // Any other returned text is shown to the user as it is, which makes it the
                    // only error detail available.
                    MessageBox.Show( _testMyMailSend.ToString() );
                }
            }
            else
            {
                // The mail is not attempted, and nothing is stored, when any of the six fields is
                // empty.
                MessageBox.Show("未入力の項目があります。");
            }

        }

        /// <summary>
        /// Turning the light on enables the address box, the connect button and the alert group,
        /// and makes each command box read-only when its check box is off. Turning it off locks the
        /// address box and disables the button and group. The command boxes keep their ReadOnly
        /// state either way.
        /// </summary>
        private void chkBox_light_CheckedChanged(object sender, EventArgs e)
        {
            // When the light is enabled, each command box stays read-only unless its own check box
            // is on; the individual handlers below keep that rule afterwards.
            if(chkBox_light.Checked)
            {
                txt_lightIPAddrr.ReadOnly = false;
                btn_connectLight.Enabled = true;
                grpBox_lightAlert.Enabled = true;

                //音量
                if(!chkBox_buzzerGateOpen.Checked){
                    // Only the read-only direction is applied here. A box whose check box is on
                    // keeps whatever state its own handler set, which is editable.
                    txt_buzzerGateOpen.ReadOnly = true;
                }

                if( !chkBox_buzzerGateClose.Checked ){
                    txt_buzzerGateClose.ReadOnly = true;
                }

                if( !chkBox_buzzerStranger.Checked ){
                    txt_buzzerStranger.ReadOnly = true;
                }

                if( !chkBox_buzzerNoMask.Checked){
                    txt_buzzerNoMask.ReadOnly = true;
                }

                if( !chkBox_buzzerFever.Checked ){
                    txt_buzzerFever.ReadOnly = true;
                }

                if( !chkBox_buzzerBlackList.Checked ){
                    txt_buzzerBlackList.ReadOnly = true;
                }

                if( !chkBox_voiceGateOpen.Checked ){
                    txt_voiceGateOpen.ReadOnly = true;
                }

                if( !chkBox_voiceGateClose.Checked ){
                    txt_voiceGateClose.ReadOnly = true;
                }

                if( !chkBox_voiceStranger.Checked ){
                    txt_voiceStranger.ReadOnly = true;
                }

                if( !chkBox_voiceNoMask.Checked ){
                    txt_voiceNoMask.ReadOnly = true;
                }

                if( !chkBox_voiceFever.Checked ){
                    txt_voiceFever.ReadOnly = true;
                }

                if( !chkBox_voiceBlackList.Checked ){
                    txt_voiceBlackList.ReadOnly = true;
                }
            }
            else{
                txt_lightIPAddrr.ReadOnly = true;
                btn_connectLight.Enabled = false;
                // Disabling a container disables the controls inside it, so whatever the alert
                // group holds cannot be edited while the light is off, regardless of ReadOnly.
                grpBox_lightAlert.Enabled = false;

            }
        }

        private void chkBox_buzzerGateOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the twelve buzzer and voice handlers follows one rule: its command box is
            // editable exactly when its own check box is checked. That rule does not depend on
            // chkBox_light.
            if(chkBox_buzzerGateOpen.Checked){

                    txt_buzzerGateOpen.ReadOnly = false;

            }else{

                txt_buzzerGateOpen.ReadOnly = true;
            }
        }

        private void chkBox_buzzerGateClose_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_buzzerGateClose.Checked){

                txt_buzzerGateClose.ReadOnly = false;

            }else{

                txt_buzzerGateClose.ReadOnly = true;
            }
        }

        private void chkBox_buzzerStranger_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_buzzerStranger.Checked){

                txt_buzzerStranger.ReadOnly = false;

            }else{

                txt_buzzerStranger.ReadOnly = true;
            }
        }

        private void chkBox_buzzerNoMask_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_buzzerNoMask.Checked){

                txt_buzzerNoMask.ReadOnly = false;

            }else{

                txt_buzzerNoMask.ReadOnly = true;
            }
        }

        private void chkBox_buzzerFever_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_buzzerFever.Checked){

                txt_buzzerFever.ReadOnly = false;

            }else{

                txt_buzzerFever.ReadOnly = true;
            }
        }

        private void chkBox_buzzerBlackList_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_buzzerBlackList.Checked){

                txt_buzzerBlackList.ReadOnly = false;

            }else{

                txt_buzzerBlackList.ReadOnly = true;
            }
        }

        /// <summary>
        /// The voice handlers mirror the buzzer handlers one for one, for the same six events.
        /// </summary>
        private void chkBox_voiceGateOpen_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_voiceGateOpen.Checked){

                txt_voiceGateOpen.ReadOnly = false;

            }else{

                txt_voiceGateOpen.ReadOnly = true;
            }
        }

        private void chkBox_voiceGateClose_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_voiceGateClose.Checked){

                txt_voiceGateClose.ReadOnly = false;

            }else{

                txt_voiceGateClose.ReadOnly = true;
            }
        }

        private void chkBox_voiceStranger_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_voiceStranger.Checked){

                txt_voiceStranger.ReadOnly = false;

            }else{

                txt_voiceStranger.ReadOnly = true;
            }
        }

        private void chkBox_voiceNoMask_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_voiceNoMask.Checked){

                txt_voiceNoMask.ReadOnly = false;

            }else{

                txt_voiceNoMask.ReadOnly = true;
            }
        }

        private void chkBox_voiceFever_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_voiceFever.Checked){

                txt_voiceFever.ReadOnly = false;

            }else{

                txt_voiceFever.ReadOnly = true;
            }
        }

        private void chkBox_voiceBlackList_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_voiceBlackList.Checked){

                txt_voiceBlackList.ReadOnly = false;

            }else{

                txt_voiceBlackList.ReadOnly = true;
            }
        }

        /// <summary>
        /// Validates and saves the warning-light tab. The checks run in order: a same-event pair
        /// must have no order; more than one item with the light on needs a 0–6 order; one item
        /// must have no order; the light on with no item is refused. Any refusal returns before
        /// anything is assigned.
        /// </summary>
        private void btn_settingLightAlert_Click(object sender, EventArgs e)
        {
            // チェック状態保存
            bool light_use = chkBox_light.Checked;

            // 音量
            bool buzzerGateOpen = chkBox_buzzerGateOpen.Checked;
            // Each check box counts once toward chkItemCnt, so the count runs from 0 to 12.
            bool buzzerGateClose = chkBox_buzzerGateClose.Checked;
            bool buzzerStranger = chkBox_buzzerStranger.Checked;
            bool buzzerNoMask = chkBox_buzzerNoMask.Checked;
            bool buzzerFever = chkBox_buzzerFever.Checked;
            bool buzzerBlackList = chkBox_buzzerBlackList.Checked;

            // 音声
            bool voiceGateOpen = chkBox_voiceGateOpen.Checked;
            bool voiceGateClose = chkBox_voiceGateClose.Checked;
            bool voiceStranger = chkBox_voiceStranger.Checked;
            bool voiceNoMask = chkBox_voiceNoMask.Checked;
            bool voiceFever = chkBox_voiceFever.Checked;
            bool voiceBlackList = chkBox_voiceBlackList.Checked;
            
            // チェック項目数量
            int chkItemCnt = ( buzzerGateOpen?1:0 ) + ( buzzerGateClose?1:0)  + (buzzerStranger ?1:0) + (buzzerNoMask?1:0)
                            + (buzzerFever?1:0) + (buzzerBlackList?1:0) + (voiceGateOpen?1:0) + (voiceGateClose?1:0)
                            + (voiceStranger?1:0) + (voiceNoMask?1:0) + (voiceFever?1:0) + (voiceBlackList?1:0);

            // チェック2個で名前が同じだったら、優先順位入れない
            // チェック2個あるかて、名前違っていたら、優先順位入れる

            // 優先順位
            string alertOrder = txt_alertOrder.Text;

            // 同じ項目の組み合わせで優先順位が不要な場合
            bool noOrderNeeded = false;

            // Exactly two checks on the same event, buzzer and voice, fire together and need no
            // order, so an order given then is rejected.
            if( light_use && chkItemCnt == 2)
            {
                // 同じ項目が選択されている判定
                if( ( buzzerGateOpen && voiceGateOpen ) || ( buzzerGateClose && voiceGateClose ) || ( buzzerStranger && voiceStranger ) || ( buzzerNoMask && voiceNoMask )
                    || ( buzzerFever && voiceFever ) || ( buzzerBlackList && voiceBlackList ))
                {
                    // 優先順位設定が入っていたら判定ok
                    if(string.IsNullOrWhiteSpace(alertOrder))
                    {
                        // nullだったら処理へ進む
                        noOrderNeeded = true;
                    }
                    else
                    {
                        // For example, with the light on and only the fever buzzer and fever voice
                        // checked, any order text leads here.
                        MessageBox.Show("優先順位を指定する必要はありません");
                        // Returning here leaves every light setting as it was, including the check
                        // boxes and command texts.
                        return;
                    }
                }
            }
            
            // 優先順位入力されていた処理とリンク
            // 音　音だったら優先順位
            // 音　もだったら優先順位
            if( light_use && chkItemCnt > 1 && !noOrderNeeded )
            {
                // 優先順位 nullor空白の場合
                if(string.IsNullOrWhiteSpace( alertOrder ) )
                {
                    //優先順位を正しく入力してくださいメッセージ表示
                    MessageBox.Show("優先順位を正しく入力してください");
                    // A blank order is refused whenever two or more items are checked with the
                    // light on, unless they form one same-event pair.
                    return;
                }

                // 優先順位 0～6か判定
                if ( System.Text.RegularExpressions.Regex.IsMatch( alertOrder , @"^[0-6]+$" ) )
                {
                    // テキストボックスは音と音声の６のxリストをに順位をつける順番処理
                    // テキストボックスの横がシリアル処理
                    Properties.Settings.Default.lightAlert_order = alertOrder;
                }
                else
                {
                    // The pattern accepts one or more digits from 0 to 6 of any length. "12" and
                    // "6600" pass, "17" fails on the 7 and "1 2" fails on the space.
                    MessageBox.Show("優先順位を正しく入力してください");
                    return;
                }

            }

            // 選択項目が１つだったら
            if(chkItemCnt == 1
            && !string.IsNullOrWhiteSpace( alertOrder ))
            {
                // This check does not look at light_use, so one checked item plus order text is
                // refused even with the light off.
                MessageBox.Show("優先順位を指定する必要はありません");
                return;
            }
            
            // 通電デバイス使用チェック
            if( light_use && chkItemCnt == 0 )
            {
                // The light can be switched on only together with at least one alert item; with
                // the light off, an empty selection is saved.
                MessageBox.Show("発報条件を選択してください");
                return;
            }

            // 通電デバイス使用チェック
            Properties.Settings.Default.light_use = light_use;

            // IPアドレス
            Properties.Settings.Default.light_IPAddr = txt_lightIPAddrr.Text;

            // 音量
            Properties.Settings.Default.light_buzzerGateOpen = buzzerGateOpen;
            // Every flag and command text is saved whatever the light state, so turning the light
            // back on later restores the whole setup.
            Properties.Settings.Default.light_buzzerGateClose = buzzerGateClose;
            Properties.Settings.Default.light_buzzerStranger = buzzerStranger;
            Properties.Settings.Default.light_buzzerNoMask = buzzerNoMask;
            Properties.Settings.Default.light_buzzerFever= buzzerFever;
            Properties.Settings.Default.light_buzzerBlackList = buzzerBlackList;

            // 音声
            Properties.Settings.Default.light_voiceGateOpen = voiceGateOpen;
            Properties.Settings.Default.light_voiceGateClose = voiceGateClose;
            Properties.Settings.Default.light_voiceStranger = voiceStranger;
            Properties.Settings.Default.light_voiceNoMask = voiceNoMask;
            Properties.Settings.Default.light_voiceFever = voiceFever;
            Properties.Settings.Default.light_voiceBlackList = voiceBlackList;

            // 音量
            Properties.Settings.Default.lightCmd_buzzerGateOpen = txt_buzzerGateOpen.Text;
            Properties.Settings.Default.lightCmd_buzzerGateClose = txt_buzzerGateClose.Text;
            Properties.Settings.Default.lightCmd_buzzerStranger = txt_buzzerStranger.Text;
            Properties.Settings.Default.lightCmd_buzzerNoMask = txt_buzzerNoMask.Text;
            Properties.Settings.Default.lightCmd_buzzerFever = txt_buzzerFever.Text;
            Properties.Settings.Default.lightCmd_buzzerBlackList = txt_buzzerBlackList.Text;

            // 音声
            Properties.Settings.Default.lightCmd_voiceGateOpen = txt_voiceGateOpen.Text;
            Properties.Settings.Default.lightCmd_voiceGateClose = txt_voiceGateClose.Text;
            Properties.Settings.Default.lightCmd_voiceStranger = txt_voiceStranger.Text;
            Properties.Settings.Default.lightCmd_voiceNoMask = txt_voiceNoMask.Text;
            Properties.Settings.Default.lightCmd_voiceFever= txt_voiceFever.Text;
            Properties.Settings.Default.lightCmd_voiceBlackList= txt_voiceBlackList.Text;

            // 優先順位
            Properties.Settings.Default.lightAlert_order = alertOrder;

            // The order text saved is the one typed, which may be empty when no order was
            // required.
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();

            // Confirmation appears only after Save and Reload have run.
            MessageBox.Show("保存しました");

        }

        /// <summary>
        /// Tests the warning light by sending one fixed command over HTTP and showing OK or NG in
        /// label_testResult.
        /// </summary>
        private async void btn_connectLight_Click(object sender, EventArgs e)
        {
            string lightIp = txt_lightIPAddrr.Text;
            // The label is set before the address check, so after the empty-address message it
            // still shows 接続中.
            label_testResult.Text = "接続中";
            string url = null;

            //IPアドレスがからっぽだったら
            if(lightIp == ""){
                // The request is not sent when the address box is empty.
                MessageBox.Show("IPアドレスが入力されていません");
                return;
            }

            // The test sends one fixed control command to the device's HTTP API; the address is
            // used as typed, without validation.
            url = "http://" + lightIp + "/api/control?acop=22201xx0&spop=100100";

            // HTTPGET
            LightAlertHttpClient lightAlertHttpClient = new LightAlertHttpClient();

            // awaitで正常終了したらSuccess.が受信できる
            if(await lightAlertHttpClient.htmlGet(url)== "Success."){

                // メッセージ
                label_testResult.Text = "OK"; 

            }else{

                // Anything htmlGet returns other than the exact text "Success." is shown as NG.
                label_testResult.Text = "NG";
            }
        }

        private void txt_alertOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is limited to digits, but 7–9 can still be entered; the regex check on save
            // refuses them.
            txtBox_OnlyNum(sender, e);
        }

        private void btn_settingDirectry_Click(object sender, EventArgs e)
        {
            // Uses the same folder-picker method as selectFolder and writes the chosen folder to
            // the log export box.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {

                ofd.Title = "フォルダを選択してください";
                ofd.FileName = "フォルダ選択";
                ofd.InitialDirectory = @"C:";
                ofd.Filter = @"Folder|";
                ofd.CheckFileExists = false;

                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The folder is only shown here; this handler saves nothing.
                    txt_logExportDirectry.Text = Path.GetDirectoryName(ofd.FileName);    
                }
            }
        }

        /// <summary>
        /// The two log radio buttons are kept mutually exclusive by hand, so only one day can be
        /// selected at a time.
        /// </summary>
        private void radioBtn_todayLog_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the other button raises its handler, which sees it unchecked and does
            // nothing, so the two handlers never call each other in a loop.
            if (radioBtn_todayLog.Checked)
            {
                radioBtn_yesterdayLog.Checked = false;
            }
        }

        private void radioBtn_yesterdayLog_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtn_yesterdayLog.Checked)
            {
                radioBtn_todayLog.Checked = false;
            }
        }
    

        /// <summary>
        /// 設定画面の表示：各タブを保存した設定とデバイスの設定で埋める
        /// </summary>
        private void UserCtrl_Settings_Load(object sender, EventArgs e)
        {
            // st refers to the same settings object the save handlers write to, so the screen
            // shows whatever was last saved or reloaded.
            Properties.Settings st = Properties.Settings.Default;

            // 基本
            txt_IPaddr.Text = st.IPaddr;
            // NumericUpDown.Value throws when set outside Minimum–Maximum, so the saved ports must
            // lie within the two controls' ranges.
            num_Port.Value = st.Port;
            num_HTTPport.Value = st.httpPort;
            txt_User.Text = st.User;
            txt_Passwd.Text = st.Passwd;
            // The status reflects the connection state held by the main form when the screen
            // loads.
            showLoginStatus(m_FaceMainForm.m_devConnected);

            // ダッシュボード
            dspOnRecog_UserName.Checked = st.dspRecog_UserName;
            dspOnRecog_Temp.Checked = st.dspRecog_Temp;
            dspOnRecog_Mask.Checked = st.dspRecog_Mask;
            dspOnRecog_Gate.Checked = st.dspRecog_Gate;
            dspOnRecog_Date.Checked = st.dspRecog_Date;
            dspOnRecog_Group.Checked = st.dspRecog_Group;
            dspOnAlert_Mask.Checked = st.dspAlert_Mask;

            // 測定、ディスプレイ（デバイスの設定）
            if (m_FaceMainForm.m_devConnected)
            {
                // Device values are read only while connected; otherwise the temperature and logo
                // controls keep their designer values.
                showTempDetect(m_FaceMainForm.m_netHandle.config_GetDoorTemperatureDetect());
                showLogo();
            }

            // 音声ガイド
            chkSpeech.Checked = st.speechUse;
            foreach (Speaking sp in getSpeakings())
            {
                // Cells are added in the order name, guide, default, message, use.
                // btn_UPdateAudioGuide_Click and btn_RestoreAudioGuide_Click read the cells by the
                // column names name, use, value and def, so the grid's column order must match
                // this order.
                dgv_SpeechMsgList.Rows.Add(sp.name, sp.guide, sp.def, sp.value, sp.act);
            }

            // ログイン（Btn_loginSetting_Clickの後と同じ表示）
            if (GetRegistry.regValue() == "")
            {
                // Same display rule as at the end of Btn_loginSetting_Click: no stored password
                // shows the locked 未設定 placeholder.
                txt_nowPw.Enabled = false;
                txt_nowPw.Text = "未設定";
                txt_nowPw.PasswordChar = '\0';
            }
            else
            {
                txt_nowPw.Enabled = true;
                txt_nowPw.PasswordChar = '●';
            }

            // アラートメール（チェックボックスの連動は読込後に結ぶ）
            fromMailAddress.Text = st.fromAddress;
            toMailAddress.Text = st.toAddress;
            template.Text = st.mailTemplate;
            userBox.Text = st.mailUser;
            userPassBox.Text = st.mailPass;
            smtpBox.Text = st.mailSmtp;
            portBox.Text = st.mailPort;
            mailTitle.Text = st.mailTitle;
            // The check boxes are set before their handlers are attached, so loading a saved
            // combination does not set off the automatic checking and clearing between mail and
            // the items.
            mailCheckBox.Checked = st.mailCheckBox;
            tempCheckBox.Checked = st.tempCheckBox;
            maskCheckBox.Checked = st.maskCheckBox;
            admissionCheckBox.Checked = st.admissionCheckBox;
            DEPCheckBox.Checked = st.depCheckBox;
            // These fields hold the values that saveMailSetting_Click writes back, so saving the
            // mail tab keeps them unchanged.
            temp = st.temp;
            measured_value = st.measured_value;
            mask = st.mask;
            date = st.date;
            time = st.time;
            serial = st.serial;
            sexType = st.sexType;
            remarks = st.remarks;
            mailCheckBox.CheckedChanged += new EventHandler(mailCheckBox_CheckedChanged);
            tempCheckBox.CheckedChanged += new EventHandler(tempCheckBox_CheckedChanged);
            maskCheckBox.CheckedChanged += new EventHandler(maskCheckBox_CheckedChanged);
            admissionCheckBox.CheckedChanged += new EventHandler(admissionCheckBox_CheckedChanged);
            // One direct call applies the enable state for the loaded mail flag. If mail was saved
            // on with no item checked, this call checks all three items on screen, and they are
            // stored at the next save.
            mailCheckBox_CheckedChanged(mailCheckBox, EventArgs.Empty);

            // 勤怠CSV
            setWorkAttendance();

            // プリント
            rdobtn_PrintTrue.Checked = st.print_exec;
            // Exactly one of the two print radios is checked after load.
            rdobtn_printFalse.Checked = !st.print_exec;
            txt_PrintMsgAdmission.Text = st.printAdmission;
            txt_PrintMsgNotAdmission.Text = st.printNotAdmission;
            txt_printFilePath.Text = st.print_directry;
            chkBox_printGateAll.Checked = st.print_All;
            chkBox_printGateOpen.Checked = st.print_GateOpen;
            chkBox_printGateClose.Checked = st.print_GateClose;

            // 警告灯
            txt_lightIPAddrr.Text = st.light_IPAddr;
            chkBox_buzzerGateOpen.Checked = st.light_buzzerGateOpen;
            chkBox_buzzerGateClose.Checked = st.light_buzzerGateClose;
            chkBox_buzzerStranger.Checked = st.light_buzzerStranger;
            chkBox_buzzerNoMask.Checked = st.light_buzzerNoMask;
            chkBox_buzzerFever.Checked = st.light_buzzerFever;
            chkBox_buzzerBlackList.Checked = st.light_buzzerBlackList;
            chkBox_voiceGateOpen.Checked = st.light_voiceGateOpen;
            chkBox_voiceGateClose.Checked = st.light_voiceGateClose;
            chkBox_voiceStranger.Checked = st.light_voiceStranger;
            chkBox_voiceNoMask.Checked = st.light_voiceNoMask;
            chkBox_voiceFever.Checked = st.light_voiceFever;
            chkBox_voiceBlackList.Checked = st.light_voiceBlackList;
            txt_buzzerGateOpen.Text = st.lightCmd_buzzerGateOpen;
            txt_buzzerGateClose.Text = st.lightCmd_buzzerGateClose;
            txt_buzzerStranger.Text = st.lightCmd_buzzerStranger;
            txt_buzzerNoMask.Text = st.lightCmd_buzzerNoMask;
            txt_buzzerFever.Text = st.lightCmd_buzzerFever;
            txt_buzzerBlackList.Text = st.lightCmd_buzzerBlackList;
            txt_voiceGateOpen.Text = st.lightCmd_voiceGateOpen;
            txt_voiceGateClose.Text = st.lightCmd_voiceGateClose;
            txt_voiceStranger.Text = st.lightCmd_voiceStranger;
            txt_voiceNoMask.Text = st.lightCmd_voiceNoMask;
            txt_voiceFever.Text = st.lightCmd_voiceFever;
            txt_voiceBlackList.Text = st.lightCmd_voiceBlackList;
            txt_alertOrder.Text = st.lightAlert_order;
            // Setting Checked raises CheckedChanged only when the value changes, so the direct
            // call makes sure the light rules are applied even when the saved value equals the
            // designer default.
            chkBox_light.Checked = st.light_use;
            chkBox_light_CheckedChanged(chkBox_light, EventArgs.Empty);

            // ログ出力
            dateTimePicker_outputTime.Value = DateTime.Today.AddHours(st.log_outputHour).AddMinutes(st.log_outputMin);
            // A stored log day of 1 selects yesterday; any other value selects today.
            radioBtn_yesterdayLog.Checked = (st.log_outputDate == 1);
            radioBtn_todayLog.Checked = (st.log_outputDate != 1);
            chkBox_addPhoto.Checked = st.log_outputPhoto;
            txt_logExportDirectry.Text = st.log_exportDirectry;

            // Called last, so removing the attendance tab cannot interfere with filling the other
            // tabs.
            tabpageVisible();
        }

        /// <summary>
        /// ログイン状態（失敗時はエラー内容）
        /// </summary>
        private void showLoginStatus(bool login)
        {
            // When logged in, the text shows the saved address and port; otherwise it shows the
            // error text for the network client's last error code.
            login_Status.Text = login ? "ログイン中：" + Properties.Settings.Default.IPaddr + ":" + Properties.Settings.Default.Port
                : NetHandle.GetErrInfo(NetClient.Net_LastError());
            login_Status.BackColor = login ? Color.LightGreen : Color.LightPink;
        }

        /// <summary>
        /// 基本設定を保存してログインし直す
        /// </summary>
        private void btn_UPdateBasic_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.IPaddr = txt_IPaddr.Text;
            Properties.Settings.Default.Port = num_Port.Value;
            Properties.Settings.Default.httpPort = num_HTTPport.Value;
            Properties.Settings.Default.User = txt_User.Text;
            Properties.Settings.Default.Passwd = txt_Passwd.Text;
            // Save runs before the re-login, so ReLoginDevice can use the new values through
            // Properties.Settings.
            Properties.Settings.Default.Save();

            // The status shows the outcome of this login attempt, including its error text on
            // failure.
            showLoginStatus(m_FaceMainForm.ReLoginDevice());
        }

        /// <summary>
        /// ダッシュボードの表示設定を保存
        /// </summary>
        private void btn_SaveDashboard_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.dspRecog_UserName = dspOnRecog_UserName.Checked;
            Properties.Settings.Default.dspRecog_Temp = dspOnRecog_Temp.Checked;
            Properties.Settings.Default.dspRecog_Mask = dspOnRecog_Mask.Checked;
            Properties.Settings.Default.dspRecog_Gate = dspOnRecog_Gate.Checked;
            Properties.Settings.Default.dspRecog_Date = dspOnRecog_Date.Checked;
            Properties.Settings.Default.dspRecog_Group = dspOnRecog_Group.Checked;
            Properties.Settings.Default.dspAlert_Mask = dspOnAlert_Mask.Checked;
            // Only the dashboard flags are saved; other tabs' unsaved edits are also written if
            // they were already assigned to settings.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// デバイスの体温検知設定を表示
        /// </summary>
        private void showTempDetect(NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT cfg)
        {
            if (cfg == null)
            {
                // With no configuration from the device, the controls keep what they showed
                // before.
                return;
            }
            use_TempDetect.Checked = cfg.bEnable;
            // Mode 0 checks one radio and mode 1 the other; any other mode leaves both unchecked.
            radio_RecogOnly.Checked = (cfg.nDetectMode == 0);
            radio_DenyAbNorm.Checked = (cfg.nDetectMode == 1);
            // Device floats go through setNumValue so an out-of-range value cannot make the
            // assignment throw.
            setNumValue(temp_NormLow, cfg.fNormalMinimum);
            setNumValue(temp_NormHigh, cfg.fNormalMaximum);
            setNumValue(tempCompensation, cfg.fCorrection);
            chk_useNormalDisp.Checked = cfg.stNormalTips.bShowEnable;
            text_NormalDisp.Text = cfg.stNormalTips.szShowTips;
            chk_useNormalSpeak.Checked = cfg.stNormalTips.bVoiceEnable;
            text_NormalSpeak.Text = cfg.stNormalTips.szVoiceTips;
            chk_AbNormDisp.Checked = cfg.stAbnormalTips.bShowEnable;
            text_AbNormDisp.Text = cfg.stAbnormalTips.szShowTips;
            chk_useAbNormSpeak.Checked = cfg.stAbnormalTips.bVoiceEnable;
            text_AbNormSpeak.Text = cfg.stAbnormalTips.szVoiceTips;
        }

        /// <summary>
        /// デバイスの値を入力欄の範囲に収めて表示
        /// </summary>
        private static void setNumValue(NumericUpDown num, float value)
        {
            // The value is rounded to one decimal with the default to-even rule and then clamped.
            // For example, 37.25 becomes 37.2, and with a Maximum of 42.0, 45.3 becomes 42.0.
            num.Value = Math.Min(num.Maximum, Math.Max(num.Minimum, Math.Round((decimal)value, 1)));
        }

        /// <summary>
        /// 体温検知設定をデバイスへ書き込む
        /// </summary>
        private void btn_UpdateBodyTemp_Click(object sender, EventArgs e)
        {
            // Checking the range before any network call keeps an inverted range off the device.
            if (temp_NormLow.Value > temp_NormHigh.Value)
            {
                MessageBox.Show("測定基準値の下限が上限を超えています", Properties.Settings.Default.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A fresh copy is read from the device and only the on-screen fields are changed, so
            // any other fields in the structure keep the device's values.
            NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT cfg = m_FaceMainForm.m_netHandle.config_GetDoorTemperatureDetect();
            if (cfg != null)
            {
                cfg.bEnable = use_TempDetect.Checked;
                // The abnormal-deny radio maps to mode 1; anything else, including neither radio
                // checked, sends mode 0.
                cfg.nDetectMode = radio_DenyAbNorm.Checked ? 1 : 0;
                cfg.fNormalMinimum = (float)temp_NormLow.Value;
                cfg.fNormalMaximum = (float)temp_NormHigh.Value;
                cfg.fCorrection = (float)tempCompensation.Value;
                cfg.stNormalTips.bShowEnable = chk_useNormalDisp.Checked;
                cfg.stNormalTips.szShowTips = text_NormalDisp.Text;
                cfg.stNormalTips.bVoiceEnable = chk_useNormalSpeak.Checked;
                cfg.stNormalTips.szVoiceTips = text_NormalSpeak.Text;
                cfg.stAbnormalTips.bShowEnable = chk_AbNormDisp.Checked;
                cfg.stAbnormalTips.szShowTips = text_AbNormDisp.Text;
                cfg.stAbnormalTips.bVoiceEnable = chk_useAbNormSpeak.Checked;
                cfg.stAbnormalTips.szVoiceTips = text_AbNormSpeak.Text;
            }
            // A failed read and a failed write both end here, with the network client's last error
            // text.
            if (cfg == null || !m_FaceMainForm.m_netHandle.config_SetDoorTemperatureDetect(cfg))
            {
                MessageBox.Show("設定を変更できませんでした。" + NetHandle.GetErrInfo(NetClient.Net_LastError()), Properties.Settings.Default.AppTitle);
                return;
            }
            // The cached copy and the dashboard are updated only after the device accepted the
            // change.
            m_FaceMainForm.m_DevCfg.door_cfg_temperature_detect = cfg;
            m_FaceMainForm.m_ctrlDashBoard.InitView();
        }

        private void btn_NormalTempTrial_Click(object sender, EventArgs e)
        {
            // The trial speaks the text now in the box, not the value stored on the device.
            speak(text_NormalSpeak.Text);
        }

        private void btn_AbnormalTempTrial_Click(object sender, EventArgs e)
        {
            speak(text_AbNormSpeak.Text);
        }

        /// <summary>
        /// 読み上げ
        /// </summary>
        private void speak(string text)
        {
            // SpeakAsync returns at once and queues the prompt, so trials clicked in quick
            // succession play one after another.
            m_speech.SpeakAsync(text);
        }

        /// <summary>
        /// デバイスの現在のロゴを表示（ロゴなしは空）
        /// </summary>
        private void showLogo()
        {
            // GetTempFileName creates an empty file; it is passed by reference, so GetLogo may
            // replace the path, and the finally block deletes whatever path the variable holds
            // after the call.
            string file = Path.GetTempFileName();
            try
            {
                // When GetLogo reports no logo, the picture box is cleared rather than left with
                // an older image.
                imgLogo.Image = new CDoorPersonOperate(m_FaceMainForm.m_netHandle).GetLogo(ref file) ? m_FaceMainForm.GetCutImage(file) : null;
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 選んだ画像をデバイスのロゴにする
        /// </summary>
        private void btnLogoUpdate_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "ロゴの画像を選択してください";
                ofd.Filter = "画像ファイル|*.png;*.jpg;*.jpeg;*.bmp";
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The preview shows the chosen image before upload, and it stays even if the
                // device then refuses it.
                afterLogo.Image = m_FaceMainForm.GetCutImage(ofd.FileName);
                if (!new CDoorPersonOperate(m_FaceMainForm.m_netHandle).SetLogo(ofd.FileName))
                {
                    MessageBox.Show("ロゴを変更できませんでした。" + NetHandle.GetErrInfo(NetClient.Net_LastError()), Properties.Settings.Default.AppTitle);
                    return;
                }
                // Re-reading from the device shows the logo as stored there.
                showLogo();
            }
        }

        /// <summary>
        /// デバイスのロゴを消してデフォルトに戻す
        /// </summary>
        private void btnLogoReset_Click(object sender, EventArgs e)
        {
            if (!new CDoorPersonOperate(m_FaceMainForm.m_netHandle).ClearLogo())
            {
                MessageBox.Show("ロゴを戻せませんでした。" + NetHandle.GetErrInfo(NetClient.Net_LastError()), Properties.Settings.Default.AppTitle);
                return;
            }
            // The preview is cleared only after the device confirmed the reset.
            afterLogo.Image = null;
            showLogo();
        }

        /// <summary>
        /// 識別結果ごとの音声ガイド（既定値はダッシュボードの表示文言、保存した値で上書き）
        /// </summary>
        private Speaking[] getSpeakings()
        {
            // Each row gives the result name, the guide text shown in the grid and the default
            // message. speakGuide matches the name against the door-access result's ToString, so
            // each name must equal the enum member's name exactly.
            string[,] defs = {
                { "Pass", "認証成功", "入場" },
                { "PassAlways", "常時開放", "常時開放" },
                { "FailOffHour", "通行時間外", "時間外" },
                { "FailNoAuthority", "権限無し", "権限無し" },
                { "FailOutOfTerm", "期間外", "期間外" },
                { "FailAlways", "常時閉鎖", "常時閉鎖" },
                { "FailBlackList", "ブラックリスト", "ブラックリスト" },
                { "FailAuthenticate", "認証方式エラー", "認証方式エラー" },
                { "FailStranger", "未登録者", "未登録" },
                { "FailFever", "温度異常", "温度異常" },
                { "FailNoMask", "マスク未着用", "マスクを確認できませんでした" },
            };
            Speaking[] list = new Speaking[defs.GetLength(0)];
            for (int i = 0; i < list.Length; i++)
            {
                list[i].name = defs[i, 0];
                list[i].guide = defs[i, 1];
                // The message starts as the default, so a result with no saved line speaks its
                // default text.
                list[i].def = list[i].value = defs[i, 2];
                // Every result starts enabled; a saved line can turn it off.
                list[i].act = true;
            }

            // 保存形式：1行に「名称<TAB>使用(1/0)<TAB>メッセージ」
            foreach (string line in Properties.Settings.Default.speechMsgList.Split('\n'))
            {
                // The limit of three parts keeps any tabs inside the message as part of it. An
                // empty line, such as the one after the final newline the save writes, splits to
                // [""] and matches no name.
                string[] items = line.Split(new char[] { '\t' }, 3);
                int idx = Array.FindIndex(list, sp => sp.name == items[0]);
                // Lines with an unknown name or fewer than three parts are skipped. If a name
                // appears twice, the later line wins. For example, "Pass\t0\tWelcome" disables
                // Pass and sets its message to Welcome.
                if (items.Length == 3 && idx >= 0)
                {
                    // Only the exact text "1" enables an entry; "0", "true" or a blank value all
                    // disable it.
                    list[idx].act = (items[1] == "1");
                    list[idx].value = items[2];
                }
            }
            return list;
        }

        /// <summary>
        /// 音声ガイドを保存
        /// </summary>
        private void btn_UPdateAudioGuide_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited, so a value still being typed is included in
            // the save.
            dgv_SpeechMsgList.EndEdit();
            string lines = "";
            foreach (DataGridViewRow row in dgv_SpeechMsgList.Rows)
            {
                // true.Equals is true only for a boxed boolean true, so an unchecked or empty cell
                // saves "0". Each row ends with a newline, which getSpeakings reads back as one
                // line per result.
                lines += row.Cells["name"].Value + "\t" + (true.Equals(row.Cells["use"].Value) ? "1" : "0") + "\t" + row.Cells["value"].Value + "\n";
            }
            Properties.Settings.Default.speechMsgList = lines;
            Properties.Settings.Default.speechUse = chkSpeech.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// メッセージを既定値に戻す（保存は変更するボタン）
        /// </summary>
        private void btn_RestoreAudioGuide_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgv_SpeechMsgList.Rows)
            {
                // Only the grid changes here; the stored list stays as it was until the save
                // button is pressed.
                row.Cells["value"].Value = row.Cells["def"].Value;
            }
        }

        /// <summary>
        /// 識別結果の音声ガイドを読み上げる（音声ガイドを使うとき、使用する結果のみ）
        /// </summary>
        public void speakGuide(NetHandle.DOOR_ACCESS gateCtrl)
        {
            // When the guide is off nothing is spoken, whatever the per-result flags say.
            if (!Properties.Settings.Default.speechUse)
            {
                return;
            }
            // The list is rebuilt from settings on every call, so a saved change takes effect on
            // the next result without reopening the screen.
            foreach (Speaking sp in getSpeakings())
            {
                if (sp.name == gateCtrl.ToString() && sp.act)
                {
                    speak(sp.value);
                }
            }
        }

        /// <summary>
        /// ファイルのドロップを受け付ける
        /// </summary>
        private void tabPage2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops get the copy effect; any other data keeps the default effect and
                // is refused.
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// ドロップしたファームウェアのパスを表示
        /// </summary>
        private void tabPage2_DragDrop(object sender, DragEventArgs e)
        {
            // When several files are dropped, only the first path is used.
            textBox1.Text = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
        }

        /// <summary>
        /// ファームウェアのアップグレードを始める（進行はtimerUpgrade_Tick）
        /// </summary>
        private void doUpgrade_Click(object sender, EventArgs e)
        {
            if (!File.Exists(textBox1.Text))
            {
                MessageBox.Show("ファームウェアのファイルが見つかりません", Properties.Settings.Default.AppTitle);
                return;
            }
            // The whole file is read into memory before the device session starts, and the tick
            // handler sends it from there.
            upgradeData = File.ReadAllBytes(textBox1.Text);
            upgradeSent = 0;
            // The device is given the total size up front, and the tick handler must send exactly
            // that many bytes.
            upgradeHandle = NetClient.Net_StartUpgrade(m_FaceMainForm.m_netHandle.LoginID, (uint)upgradeData.Length);
            // A zero handle counts as failure; the error is shown and no timer is created.
            if (upgradeHandle == 0)
            {
                label_upgradeState.Text = NetHandle.GetErrInfo(NetClient.Net_LastError());
                return;
            }
            upgradeStep = Upgrades.TIMER_ID_UPGRADE_SENDING_FILE_DATA;
            // The button stays disabled until the tick handler finishes or fails, so a second
            // upgrade cannot start alongside the first.
            doUpgrade.Enabled = false;
            timerUpgrade = new Timer();
            // One step runs every 100 ms: either one file packet or one progress poll.
            timerUpgrade.Interval = 100;
            timerUpgrade.Tick += new EventHandler(timerUpgrade_Tick);
            timerUpgrade.Start();
        }

        /// <summary>
        /// アップグレードの進行：ファイルを送り、続いてデバイスの更新の進み具合を見る
        /// </summary>
        private void timerUpgrade_Tick(object sender, EventArgs e)
        {
            bool ok;
            bool done = false;
            int progress = 0;
            if (upgradeStep == Upgrades.TIMER_ID_UPGRADE_SENDING_FILE_DATA)
            {
                // Packets are at most 64 KiB. For a 150000-byte file the ticks send 65536, 65536
                // and 18928 bytes, showing 43%, 87% and 100%.
                byte[] packet = new byte[Math.Min(64 * 1024, upgradeData.Length - upgradeSent)];
                Array.Copy(upgradeData, upgradeSent, packet, 0, packet.Length);
                ok = NetClient.Net_SendUpgradeData(upgradeHandle, packet, packet.Length);
                upgradeSent += packet.Length;
                // The long cast keeps upgradeSent * 100 from exceeding int range, which would
                // happen past about 21.4 million bytes.
                progress = (int)((long)upgradeSent * 100 / upgradeData.Length);
                label_upgradeState.Text = "ファイル送信中 " + progress + "%";
                if (upgradeSent == upgradeData.Length)
                {
                    // Reaching the end of the file only switches to polling; done stays false, so
                    // the timer keeps running.
                    upgradeStep = Upgrades.TIMER_ID_UPGRADE_GET_DEV_UPGRADE_PROG;
                }
            }
            else
            {
                ok = NetClient.Net_GetUpgradeProgress(upgradeHandle, ref progress);
                label_upgradeState.Text = "アップグレード中 " + progress + "%";
                // The upgrade ends only when the device reports exactly 100.
                done = (progress == 100);
            }

            if (ok)
            {
                // The bar is updated only on success, and the values stay within 0–100 while the
                // bar keeps its default range.
                progressBar_upGrade.Value = progress;
            }
            if (!ok || done)
            {
                // Disposing the timer stops further ticks before the session is closed.
                timerUpgrade.Dispose();
                label_upgradeState.Text = ok ? "アップグレード完了" : NetHandle.GetErrInfo(NetClient.Net_LastError());
                // The session is stopped on success and on failure, so the handle is always
                // released once the upgrade ends.
                NetClient.Net_StopUpgrade(upgradeHandle);
                doUpgrade.Enabled = true;
            }
        }

        /// <summary>
        /// 4文字入力したら次の欄へ
        /// </summary>
        private void input_licenseBox1_TextChanged(object sender, EventArgs e)
        {
            if (input_licenseBox1.TextLength == 4)
            {
                // Reaching four characters moves focus on. Deleting back below four does not move
                // focus back.
                input_licenseBox2.Focus();
            }
        }

        private void input_licenseBox2_TextChanged(object sender, EventArgs e)
        {
            if (input_licenseBox2.TextLength == 4)
            {
                input_licenseBox3.Focus();
            }
        }

        private void input_licenseBox3_TextChanged(object sender, EventArgs e)
        {
            if (input_licenseBox3.TextLength == 4)
            {
                input_licenseBox4.Focus();
            }
        }

        private void input_licenseBox4_TextChanged(object sender, EventArgs e)
        {
            if (input_licenseBox4.TextLength == 4)
            {
                input_licenseBox5.Focus();
            }
        }

        private void input_licenseBox5_TextChanged(object sender, EventArgs e)
        {
            if (input_licenseBox5.TextLength == 4)
            {
                // After the fifth group, focus moves to the confirm button so Enter submits the
                // key.
                btn_licenseOK.Focus();
            }
        }

        /// <summary>
        /// ライセンスキーの確認
        /// </summary>
        private void btn_licenseOK_Click(object sender, EventArgs e)
        {
            // The five groups are joined with hyphens, for example "AAAA-BBBB-CCCC-DDDD-EEEE".
            // Group lengths are not checked here, so shorter groups are sent as they are.
            string key = input_licenseBox1.Text + "-" + input_licenseBox2.Text + "-" + input_licenseBox3.Text + "-"
                + input_licenseBox4.Text + "-" + input_licenseBox5.Text;
            string message;
            if (LicenseClient.Activate(key, out message))
            {
                MessageBox.Show("ライセンスキーを変更しました", Properties.Settings.Default.AppTitle);
            }
            else
            {
                // The message from Activate is shown only on failure and is added after the fixed
                // text.
                MessageBox.Show("ライセンスキーが認証されませんでした。" + message, Properties.Settings.Default.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void chkSpeech_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chk_AbNormDisp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chk_useAbNormSpeak_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chk_useNormalDisp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chk_useNormalSpeak_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void num_HTTPport_ValueChanged(object sender, EventArgs e)
        {
        }

        private void num_Port_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownLogNum_ValueChanged(object sender, EventArgs e)
        {
        }

        private void radio_DenyAbNorm_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radio_RecogOnly_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void temp_NormHigh_ValueChanged(object sender, EventArgs e)
        {
        }

        private void temp_NormLow_ValueChanged(object sender, EventArgs e)
        {
        }

        private void text_AbNormDisp_TextChanged(object sender, EventArgs e)
        {
        }

        private void text_AbNormSpeak_TextChanged(object sender, EventArgs e)
        {
        }

        private void text_NormalDisp_TextChanged(object sender, EventArgs e)
        {
        }

        private void text_NormalSpeak_TextChanged(object sender, EventArgs e)
        {
        }

        private void txt_IPaddr_TextChanged(object sender, EventArgs e)
        {
        }

        private void txt_Passwd_TextChanged(object sender, EventArgs e)
        {
        }

        private void txt_User_TextChanged(object sender, EventArgs e)
        {
        }

        private void use_TempDetect_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
