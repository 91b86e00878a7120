/*
 * Hosts the three-tab main window and ties together the face-recognition device, the SQLite store
 * and the notification outputs. On Load it checks the optional password, opens the database, reads
 * the group CSV, builds NetHandle with its callbacks, logs in, and starts a one-second timer for
 * the daily attendance export. Recognition events arrive on NetHandle's thread through
 * ShowRealLoadFaceImage and are posted to the UI thread. Recognize then writes each one to the
 * DETECTION table, updates the dashboard, and drives mail, sticker printing, the warning light and
 * the voice guide. The tab controls receive this form and use its public fields, such as
 * m_netHandle, m_Sql and DEPMaster.
 */
using System;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using sdk.cs.netmanager;

namespace facet
{
    /// <summary>
    /// メイン画面（ダッシュボード・ユーザー登録・設定の3画面）
    /// </summary>
    public class FaceMainForm : Form
    {
        /// <summary>
        /// デバイスから読み込んだ設定
        /// </summary>
        public class DEV_CFG
        {
            /// <summary>
            /// Filled by LoginDevice on each successful login; GetTempAlarm reads it, and while it
            /// is null every temperature judges Unknown unless the device reports FailFever.
            /// </summary>
            public NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT door_cfg_temperature_detect;
        }

        /// <summary>
        /// Created in FaceMainForm_Load only after the password check passes, so it is null before
        /// that; most methods below test it and LoginID before they talk to the device.
        /// </summary>
        public NetHandle m_netHandle;
        public SqlMgr m_Sql;
        public DEV_CFG m_DevCfg = new DEV_CFG();
        /// <summary>
        /// Maps group number strings to DEPMasterVo in file order; readDEPCsv fills it and
        /// SendAlertMail turns USER_DEP numbers into names through it.
        /// </summary>
        public OrderedDictionary DEPMaster = new OrderedDictionary();
        /// <summary>
        /// Set by LoginDevice and cleared by DisConnect on the UI thread;
        /// startRealPlayByAsynchronous refuses to start while it is false.
        /// </summary>
        public bool m_devConnected = false;
        public string m_icon = "image\\facet.ico";

        // 一覧の判定マーク
        public string mark_OK = "○";
        public string mark_NG = "×";
        public string mark_UNKNOWN = "－";

        public UserCtrl_DashBoard m_ctrlDashBoard;
        public UserCtrl_Regist m_ctrlRegist;
        public UserCtrl_Settings m_ctrlSettings;

        private TabControl tabControl;
        /// <summary>
        /// Replaced on every successful login and set to null by ReLoginDevice, so it stays null
        /// after a failed re-login.
        /// </summary>
        private CEventSubscribe m_eventSubscribe;
        private Timer timerAttendance;
        private NotifyIcon notifyIcon;
        /// <summary>
        /// Starts at MinValue so that the first matching minute always exports; after that it
        /// limits the export to one per calendar day.
        /// </summary>
        private DateTime lastAttendanceExport = DateTime.MinValue;

        /// <summary>
        /// 画像なしの代わりの空画像（呼出し側が破棄しても次回は新しい画像を返す）
        /// </summary>
        public Image imageBlank
        {
            // Each read builds a new 1x1 bitmap, so the caller owns it and may dispose it without
            // affecting later reads.
            get { return new Bitmap(1, 1); }
        }

        public FaceMainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.m_ctrlDashBoard = new UserCtrl_DashBoard(this);
            this.m_ctrlRegist = new UserCtrl_Regist(this);
            this.m_ctrlSettings = new UserCtrl_Settings(this);
            this.timerAttendance = new Timer();
            this.notifyIcon = new NotifyIcon();

            TabPage pageDashBoard = new TabPage("ダッシュボード");
            TabPage pageRegist = new TabPage("ユーザー登録");
            TabPage pageSettings = new TabPage("設定");
            this.m_ctrlDashBoard.Dock = DockStyle.Fill;
            this.m_ctrlRegist.Dock = DockStyle.Fill;
            this.m_ctrlSettings.Dock = DockStyle.Fill;
            pageDashBoard.Controls.Add(this.m_ctrlDashBoard);
            pageRegist.Controls.Add(this.m_ctrlRegist);
            pageSettings.Controls.Add(this.m_ctrlSettings);
            this.tabControl.TabPages.Add(pageDashBoard);
            this.tabControl.TabPages.Add(pageRegist);
            this.tabControl.TabPages.Add(pageSettings);
            this.tabControl.Dock = DockStyle.Fill;

            this.timerAttendance.Interval = 1000;
            this.timerAttendance.Tick += new EventHandler(this.timerAttendance_Tick);

            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            this.Controls.Add(this.tabControl);
            this.Text = Properties.Settings.Default.AppTitle;
            this.Load += new EventHandler(this.FaceMainForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.FaceMainForm_FormClosed);
        }

        /// <summary>
        /// The order matters: the database and group master must exist before login, because
        /// LoginDevice triggers dashboard views that read them.
        /// </summary>
        private void FaceMainForm_Load(object sender, EventArgs e)
        {
            // ログインパスワード確認（違う・キャンセルは終了）
            if (!CheckLoginPassword())
            {
                // Returning here leaves m_netHandle and m_Sql null, which FaceMainForm_FormClosed
                // checks for.
                Close();
                return;
            }

            // データベース
            m_Sql = new SqlMgr();
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = Properties.Settings.Default.DataPath + Properties.Settings.Default.DataSource;
            // The tables are created only when the connection opens; m_Sql is kept either way.
            if (m_Sql.SqlConnection(builder.ToString()))
            {
                m_Sql.createTable();
            }

            // グループマスター
            readDEPCsv(Properties.Settings.Default.DEPPath_csv, DEPMaster);

            // デバイス
            NetHandle.PARAMS prm = new NetHandle.PARAMS(true);
            // Relative paths resolve against the process working directory; CreateDir returns its
            // argument unchanged so it can be assigned in one step.
            prm.downloadDir = CreateDir("Download");
            prm.realLoadPicDir = CreateDir(Path.Combine("Picture", "RealLoad"));
            prm.offlineLoadPicDir = CreateDir(Path.Combine("Picture", "OfflineLoad"));
            prm.idCardRealloadDir = CreateDir(Path.Combine("Picture", "IDCard"));
            prm.cloudRealLoadPicDir = CreateDir(Path.Combine("Picture", "Cloud"));
            prm.recordDir = CreateDir("Record");
            prm.pictureDir = CreateDir("Picture");
            CreateDir(Path.Combine("Picture", "Real"));
            // 1x1 bitmaps serve as the background images NetHandle is given.
            prm.realLoad_bk_image = new Bitmap(1, 1);
            prm.offline_bk_image = new Bitmap(1, 1);
            prm.cloud_bk_image = new Bitmap(1, 1);
            // These callbacks run on NetHandle's threads; ShowRealLoadFaceImage and DisConnect
            // hand their work to the UI thread with BeginInvoke, and AlarmInfo only writes to the
            // console.
            prm.sl_ShowRealLoadFaceImageCb = new NetHandle.SL_ShowRealLoadFaceImageCallBack(ShowRealLoadFaceImage);
            prm.sl_fDisConnectCb = new NetHandle.SL_fDisConnectCallBack(DisConnect);
            prm.sl_fAlarmInfoCb = new NetHandle.SL_fAlarmInfoCallBack(AlarmInfo);
            m_netHandle = new NetHandle(this, prm);

            // A failed login only shows a message: the form stays open without a connection, the
            // timer still starts, and ReLoginDevice can try again.
            if (!LoginDevice())
            {
                MessageBox.Show("デバイスに接続できませんでした。" + NetHandle.GetErrInfo(NetClient.Net_LastError()), Properties.Settings.Default.AppTitle);
            }

            // 勤怠CSVの定時出力
            timerAttendance.Start();
        }

        private void FaceMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first so that no export starts while the device and database
            // are being shut down.
            timerAttendance.Stop();
            if (m_netHandle != null)
            {
                m_netHandle.Logout();
            }
            if (m_Sql != null && m_Sql.m_SqlConn != null)
            {
                m_Sql.Close();
            }
        }

        /// <summary>
        /// ログインパスワードが設定されていれば入力を求める
        /// </summary>
        private bool CheckLoginPassword()
        {
            // An empty stored value means no password has been set, so startup continues without
            // asking.
            string regPw = GetRegistry.regValue();
            if (regPw == "")
            {
                return true;
            }

            // The using blocks dispose the ad hoc dialog and its controls once the answer has been
            // read.
            using (Form dlg = new Form())
            using (TextBox txtPw = new TextBox())
            using (Button btnOK = new Button())
            using (Button btnCancel = new Button())
            {
                dlg.Text = Properties.Settings.Default.AppTitle;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.ClientSize = new Size(280, 80);
                txtPw.UseSystemPasswordChar = true;
                txtPw.SetBounds(12, 12, 256, 20);
                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.SetBounds(112, 44, 75, 24);
                btnCancel.Text = "キャンセル";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(193, 44, 75, 24);
                dlg.Controls.AddRange(new Control[] { txtPw, btnOK, btnCancel });
                dlg.AcceptButton = btnOK;
                dlg.CancelButton = btnCancel;

                // Cancel, Esc or closing the dialog all count as a refusal and end the program.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // The typed text is hashed and compared with the stored registry value; the plain
                // text itself is never compared.
                if (new HashTest().TestHashSalt(txtPw.Text) != regPw)
                {
                    MessageBox.Show("パスワードが違います", Properties.Settings.Default.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        private static string CreateDir(string dir)
        {
            // Directory.CreateDirectory does nothing when the folder already exists, so this is
            // safe to repeat on every start.
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// 保存済みの接続先でデバイスにログインする（失敗時はNetClient.Net_LastError()）
        /// </summary>
        public bool LoginDevice()
        {
            // The result is stored in m_devConnected before anything else, so a failed attempt
            // also marks the form as disconnected.
            m_devConnected = m_netHandle.Login(Properties.Settings.Default.IPaddr, (int)Properties.Settings.Default.Port,
                Properties.Settings.Default.User, Properties.Settings.Default.Passwd);
            if (!m_devConnected)
            {
                m_ctrlDashBoard.SetLogoImageDisconnected("image\\setting_off.png");
                return false;
            }

            // The temperature thresholds are read before StartRealLoad, so recognitions that
            // arrive afterwards already have them for GetTempAlarm.
            m_DevCfg.door_cfg_temperature_detect = m_netHandle.config_GetDoorTemperatureDetect();
            m_netHandle.StartRealLoad();
            m_eventSubscribe = new CEventSubscribe(m_netHandle);
            m_ctrlDashBoard.InitView();
            m_ctrlDashBoard.GetLog();
            m_ctrlDashBoard.GetFlagStartRealPlay();
            m_ctrlRegist.InitView(null);
            return true;
        }

        /// <summary>
        /// 設定の接続先でログインし直す
        /// </summary>
        public bool ReLoginDevice()
        {
            // Logs out before logging in again; if the new login fails, m_eventSubscribe stays
            // null and m_devConnected stays false.
            m_netHandle.Logout();
            m_eventSubscribe = null;
            return LoginDevice();
        }

        /// <summary>
        /// グループマスターCSV（no,name,address、Shift_JIS）を読み込む
        /// </summary>
        public void readDEPCsv(string path, OrderedDictionary dic)
        {
            // Cleared first, so a missing file leaves an empty master instead of stale entries.
            dic.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.GetEncoding("shift_jis")))
            {
                // A plain comma split with no quoting: "01,Sales,Tokyo" gives no 01, name Sales,
                // address Tokyo, while "02" alone gives empty name and address. A blank line gives
                // [""], which is skipped, and for a repeated number only the first line is kept.
                string[] items = line.Split(',');
                if (items[0] == "" || dic.Contains(items[0]))
                {
                    continue;
                }
                DEPMasterVo vo = new DEPMasterVo();
                vo.no = items[0];
                vo.name = (items.Length > 1) ? items[1] : "";
                vo.address = (items.Length > 2) ? items[2] : "";
                dic.Add(vo.no, vo);
            }
        }

        /// <summary>
        /// デバイスの人員一覧でUSERテーブルを置き換える
        /// </summary>
        public void downloadUsers()
        {
            // LoginID 0 means there is no device session, so nothing is requested.
            if (m_Sql == null || m_netHandle == null || m_netHandle.LoginID == 0)
            {
                return;
            }
            string request = "{\"method\":\"personManager.getPersons\",\"params\":{},\"id\":" + sdk.cs.http.Global.GetPacketID() + ",\"session\":0}";
            string reply;
            // The reply buffer is 4 MiB; a failed call or an empty reply leaves the USER table
            // untouched.
            if (!m_netHandle.Net_SendAndRevceive(request, out reply, 4 * 1024 * 1024) || string.IsNullOrEmpty(reply))
            {
                return;
            }

            NetHandle.PersonsInfo info;
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(reply)))
            {
                info = (NetHandle.PersonsInfo)new DataContractJsonSerializer(typeof(NetHandle.PersonsInfo)).ReadObject(ms);
            }
            // A reply the device marks as failed also leaves the table as it was.
            if (info == null || !info.result)
            {
                return;
            }

            // One serial number is used for every row; without system info it is stored as "".
            NetHandle.fr_STU_SYS_INFO sysInfo = m_netHandle.config_sysCfg();
            string serialNo = (sysInfo == null) ? "" : sysInfo.stuDeviceInfo.szSerialNumber;
            // The delete and all the inserts share one transaction, so disposing it without
            // reaching Commit discards the whole replacement.
            using (SQLiteTransaction tran = m_Sql.m_SqlConn.BeginTransaction())
            using (SQLiteCommand cmd = m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = "delete from USER";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert or replace into USER(SERIALNO,ID,NAME,SEX,BIRTHDAY,GROUPNAME,TYPE) values(@serial,@id,@name,@sex,@birthday,@group,@type)";
                // A reply with no Persons list still commits the delete, which leaves USER empty.
                if (info.param.Persons != null)
                {
                    foreach (NetHandle._person p in info.param.Persons)
                    {
                        // The parameters are cleared per row, so values from the previous person
                        // never carry over.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@serial", serialNo);
                        cmd.Parameters.AddWithValue("@id", p.Code);
                        cmd.Parameters.AddWithValue("@name", p.Name);
                        cmd.Parameters.AddWithValue("@sex", p.Sex);
                        cmd.Parameters.AddWithValue("@birthday", p.Birthday);
                        cmd.Parameters.AddWithValue("@group", p.GroupName);
                        cmd.Parameters.AddWithValue("@type", p.Type);
                        cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
            }
        }

        /// <summary>
        /// 記録番号の識別画像
        /// </summary>
        public Image GetCutImage(uint recordId)
        {
            if (m_netHandle == null || m_netHandle.LoginID == 0)
            {
                return null;
            }
            // GetTempFileName creates an empty file; the finally block deletes it on every path,
            // including the early null return.
            string file = Path.GetTempFileName();
            try
            {
                if (!new CDoorPersonOperate(m_netHandle).GetDoorPersonCutImage(0, recordId, file))
                {
                    return null;
                }
                // A download that leaves the file empty makes the string overload return null.
                return GetCutImage(file);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// ファイルの画像
        /// </summary>
        public Image GetCutImage(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file) || new FileInfo(file).Length == 0)
            {
                return null;
            }
            // The image is copied into a new Bitmap inside the using block, so it stays valid
            // after the stream closes and keeps no lock on the file.
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(file)))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// 登録者の顔写真
        /// </summary>
        public Image GetUserImage(string id)
        {
            if (m_netHandle == null || m_netHandle.LoginID == 0 || string.IsNullOrEmpty(id))
            {
                return null;
            }
            string file = Path.GetTempFileName();
            try
            {
                if (!new CDoorPersonOperate(m_netHandle).GetDoorPersonImage(0, id, file))
                {
                    return null;
                }
                return GetCutImage(file);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// ライブ映像の表示を開始する
        /// </summary>
        public async Task<bool> startRealPlayByAsynchronous()
        {
            if (m_netHandle == null || !m_devConnected)
            {
                return false;
            }
            // The window handle is read on the UI thread before the work moves to the thread pool.
            m_netHandle.PlayHwnd = m_ctrlDashBoard.GetRealPlayHandle();
            // StartRealPlay runs on a pool thread so the UI stays responsive; the playback port is
            // written back into NetHandle through ref.
            bool started = await Task.Run(() => m_netHandle.StartRealPlay(m_netHandle.PlayHwnd, ref m_netHandle.playPort_realplay, EM_REALPLAY_STREAM_TYPE.EM_REAL_STREAM_MAIN));
            if (started)
            {
                // After await, execution resumes on the UI thread, so the dashboard control can be
                // resized here.
                m_ctrlDashBoard.fitRealPlayBox();
            }
            return started;
        }

        /// <summary>
        /// 識別結果（NetHandleの表示スレッドから呼ばれるので画面スレッドへ渡す）
        /// </summary>
        private void ShowRealLoadFaceImage(EM_EVENT_SP_TYPE type, string filename, NetHandle.RL_PARAMS rlp)
        {
            // Every other event type is ignored; only face-recognition results reach Recognize.
            if (type != EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART)
            {
                return;
            }
            // BeginInvoke queues Recognize without waiting, so NetHandle's thread is not held by
            // database, UI or notification work.
            BeginInvoke((Action)(() => Recognize(filename, rlp.faceRecognizeCutout)));
        }

        private void Recognize(string file, STU_EVENT_FACE_RECOGNIZE_CUTOUT cutout)
        {
            NetHandle.DOOR_ACCESS gateCtrl = (NetHandle.DOOR_ACCESS)cutout.nPass;
            // Only Pass and PassAlways count as admitted (1); every failure code gives 0.
            int pass = (gateCtrl == NetHandle.DOOR_ACCESS.Pass || gateCtrl == NetHandle.DOOR_ACCESS.PassAlways) ? 1 : 0;
            // Rounded to one decimal for storage and display, e.g. 36.47 becomes 36.5.
            double temp = Math.Round(cutout.fTemperature, 1);
            NetHandle.TEMP_ALARM faceMode = GetTempAlarm(gateCtrl, temp);
            // Any mask code other than Wear or TakeOff is recorded as Unknown.
            NetHandle.WEAR_STATUS mask = (cutout.nMask == (int)NetHandle.WEAR_STATUS.Wear) ? NetHandle.WEAR_STATUS.Wear
                : (cutout.nMask == (int)NetHandle.WEAR_STATUS.TakeOff) ? NetHandle.WEAR_STATUS.TakeOff : NetHandle.WEAR_STATUS.Unknown;
            DateTime time = new DateTime((int)cutout.stuTime.year, (int)cutout.stuTime.month, (int)cutout.stuTime.day,
                (int)cutout.stuTime.hour, (int)cutout.stuTime.minute, (int)cutout.stuTime.second);
            string id = cutout.szCode ?? "";
            string name = cutout.szName ?? "";
            string detail = GetDetail(gateCtrl);
            string score = cutout.fSimilarity.ToString();
            // The serial number is fetched from the device again for every recognition.
            NetHandle.fr_STU_SYS_INFO sysInfo = m_netHandle.config_sysCfg();
            string serialNo = (sysInfo == null) ? "" : sysInfo.stuDeviceInfo.szSerialNumber;
            // This same text goes into DETECTION.ENTRY and onto the printed sticker.
            string entry = time.ToString("yyyy/MM/dd HH:mm:ss");

            // 通行記録
            try
            {
                // A database error is only logged; the dashboard and notifications below still
                // run.
                using (SQLiteCommand cmd = m_Sql.m_SqlConn.CreateCommand())
                {
                    cmd.CommandText = "insert or replace into DETECTION(ENTRY,SERIALNO,ID,NAME,PASS,BODYTEMP,MASKDETECT,RECORDID,FACEFILE,DETAIL,SCORE)" +
                                      " values(@entry,@serial,@id,@name,@pass,@temp,@mask,@recordId,@faceFile,@detail,@score)";
                    cmd.Parameters.AddWithValue("@entry", entry);
                    cmd.Parameters.AddWithValue("@serial", serialNo);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@pass", pass);
                    cmd.Parameters.AddWithValue("@temp", temp);
                    cmd.Parameters.AddWithValue("@mask", (int)mask);
                    cmd.Parameters.AddWithValue("@recordId", cutout.nRecNo);
                    cmd.Parameters.AddWithValue("@faceFile", file);
                    cmd.Parameters.AddWithValue("@detail", detail);
                    cmd.Parameters.AddWithValue("@score", score);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SQLiteException e)
            {
                Console.WriteLine(e.Message);
            }

            // 画面表示
            m_ctrlDashBoard.RecognizeOne(file, pass, gateCtrl, faceMode, temp, mask, time, id, name, cutout.emSex, "", GetUserImage(id));
            m_ctrlDashBoard.AddDataRow(pass, gateCtrl, faceMode, temp, mask, time, serialNo, id, name, cutout.emSex, (int)cutout.nRecNo, file, "", score);
            // Runs after the row is added, so the calendar shows the new record's date in bold.
            m_ctrlDashBoard.SetCalMarkBolded();

            // 通知
            SendAlertMail(pass, faceMode, temp, mask, serialNo, id, name, cutout.emSex, detail);
            // print_exec switches printing on; then print_All, or admitted with print_GateOpen, or
            // refused with print_GateClose, selects the case.
            if (Properties.Settings.Default.print_exec && (Properties.Settings.Default.print_All
                || (Properties.Settings.Default.print_GateOpen && pass == 1) || (Properties.Settings.Default.print_GateClose && pass == 0)))
            {
                new PrintStecker().print(entry, id, name, temp, mask.ToString(), serialNo, pass == 1);
            }
            // SendAlertMail and SendLightAlert are async void, so Recognize continues as soon as
            // each one reaches its first await.
            SendLightAlert(pass, gateCtrl, faceMode, mask);
            m_ctrlSettings.speakGuide(gateCtrl);
        }

        /// <summary>
        /// 体温の判定（UserCtrl_DashBoard.GetLogと同じ）
        /// </summary>
        private NetHandle.TEMP_ALARM GetTempAlarm(NetHandle.DOOR_ACCESS gateCtrl, double temp)
        {
            NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT detect = m_DevCfg.door_cfg_temperature_detect;
            // A FailFever result from the device is an alarm whatever the local thresholds say.
            if (gateCtrl == NetHandle.DOOR_ACCESS.FailFever)
            {
                return NetHandle.TEMP_ALARM.Alarm;
            }
            // Readings below 30.0 are treated as no measurement, as is a missing or disabled
            // config.
            if (detect == null || !detect.bEnable || temp < 30.0)
            {
                return NetHandle.TEMP_ALARM.Unknown;
            }
            // With a range of 35.5 to 37.5, a reading of 36.8 is Normal, 37.8 is Alarm and 35.0 is
            // Unknown.
            if (detect.fNormalMinimum <= temp && temp <= detect.fNormalMaximum)
            {
                return NetHandle.TEMP_ALARM.Normal;
            }
            // Only values above the maximum raise an alarm; low values judge Unknown.
            return (detect.fNormalMaximum < temp) ? NetHandle.TEMP_ALARM.Alarm : NetHandle.TEMP_ALARM.Unknown;
        }

        /// <summary>
        /// 通行結果の詳細（UserCtrl_DashBoard.GetLogが読み戻す文言）
        /// </summary>
        private static string GetDetail(NetHandle.DOOR_ACCESS gateCtrl)
        {
            // The returned text is stored in DETECTION.DETAIL and passed to the alert mail.
            switch (gateCtrl)
            {
                case NetHandle.DOOR_ACCESS.Pass: return "Access Success";
                case NetHandle.DOOR_ACCESS.FailBlackList: return "Blacklist";
                case NetHandle.DOOR_ACCESS.FailFever: return "Abnormal Body Temperature";
                case NetHandle.DOOR_ACCESS.FailStranger: return "Not Registered";
                case NetHandle.DOOR_ACCESS.FailNoMask: return "Not Wearing Mask";
                case NetHandle.DOOR_ACCESS.FailAuthenticate: return "認証方式エラー";
                // Any access code not listed, PassAlways included, gets an empty detail.
                default: return "";
            }
        }

        /// <summary>
        /// アラートメール（設定された条件に当たるとき）
        /// </summary>
        private async void SendAlertMail(int pass, NetHandle.TEMP_ALARM faceMode, double temp, NetHandle.WEAR_STATUS mask,
            string serialNo, string id, string name, EM_SEX_TYPE sex, string detail)
        {
            Properties.Settings st = Properties.Settings.Default;
            bool fever = faceMode == NetHandle.TEMP_ALARM.Alarm;
            bool noMask = mask == NetHandle.WEAR_STATUS.TakeOff;
            // mailCheckBox must be on, plus at least one enabled condition that matches; e.g. a
            // refused, fever-free entry sends only when admissionCheckBox is set.
            if (!st.mailCheckBox || !((st.tempCheckBox && fever) || (st.maskCheckBox && noMask) || (st.admissionCheckBox && pass == 0)))
            {
                return;
            }

            // 所属グループ名
            string[] groupName = new string[] { "", "", "" };
            using (SQLiteCommand cmd = m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.CommandText = "select DEP_NAME1,DEP_NAME2,DEP_NAME3 from USER_DEP where USER_ID = @id";
                cmd.Parameters.AddWithValue("@id", id);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Each of the three group number columns is looked up in DEPMaster; a
                        // number missing from it, or a user with no USER_DEP row, leaves the name
                        // "".
                        for (int i = 0; i < 3; i++)
                        {
                            string no = reader[i].ToString();
                            groupName[i] = DEPMaster.Contains(no) ? ((DEPMasterVo)DEPMaster[no]).name : "";
                        }
                    }
                }
            }

            // Passes !noMask as the mask flag, so an Unknown mask status is reported like a worn
            // mask.
            string result = await new mail_Setting().sendMail(notifyIcon, fever, !noMask, pass == 1, "", temp.ToString("F1"),
                serialNo, name, id, groupName[0], groupName[1], groupName[2], sex, detail,
                st.fromAddress, st.toAddress, st.mailUser, st.mailPass, st.mailSmtp, st.mailPort);
            Console.WriteLine("alert mail: " + result);
        }

        /// <summary>
        /// 警告灯（当てはまる発報条件のうち優先順位の最初のもの）
        /// </summary>
        private async void SendLightAlert(int pass, NetHandle.DOOR_ACCESS gateCtrl, NetHandle.TEMP_ALARM faceMode, NetHandle.WEAR_STATUS mask)
        {
            Properties.Settings st = Properties.Settings.Default;
            if (!st.light_use)
            {
                return;
            }
            // 1:入場〇 2:入場× 3:未登録者 4:マスク未着用 5:発熱者 6:ブラックリスト
            bool[] hit = new bool[] { false, pass == 1, pass == 0, gateCtrl == NetHandle.DOOR_ACCESS.FailStranger,
                mask == NetHandle.WEAR_STATUS.TakeOff, faceMode == NetHandle.TEMP_ALARM.Alarm, gateCtrl == NetHandle.DOOR_ACCESS.FailBlackList };
            // Index 0 of each array is a placeholder so the codes 1 to 6 in the comment above
            // index them directly.
            bool[] buzzer = new bool[] { false, st.light_buzzerGateOpen, st.light_buzzerGateClose, st.light_buzzerStranger,
                st.light_buzzerNoMask, st.light_buzzerFever, st.light_buzzerBlackList };
            bool[] voice = new bool[] { false, st.light_voiceGateOpen, st.light_voiceGateClose, st.light_voiceStranger,
                st.light_voiceNoMask, st.light_voiceFever, st.light_voiceBlackList };
            string[] buzzerCmd = new string[] { "", st.lightCmd_buzzerGateOpen, st.lightCmd_buzzerGateClose, st.lightCmd_buzzerStranger,
                st.lightCmd_buzzerNoMask, st.lightCmd_buzzerFever, st.lightCmd_buzzerBlackList };
            string[] voiceCmd = new string[] { "", st.lightCmd_voiceGateOpen, st.lightCmd_voiceGateClose, st.lightCmd_voiceStranger,
                st.lightCmd_voiceNoMask, st.lightCmd_voiceFever, st.lightCmd_voiceBlackList };

            // The configured order comes first and "123456" is appended, so codes left out of the
            // setting are still tried afterwards, e.g. "53" tries 5, 3, 1, 2, 3, 4, 5, 6.
            foreach (char c in (st.lightAlert_order ?? "") + "123456")
            {
                int n = c - '0';
                // Characters outside 1 to 6 are skipped, as are conditions that did not occur or
                // have neither buzzer nor voice enabled.
                if (n < 1 || n > 6 || !hit[n] || !(buzzer[n] || voice[n]))
                {
                    continue;
                }
                LightAlertHttpClient client = new LightAlertHttpClient();
                if (buzzer[n])
                {
                    // Sends the configured command as an HTTP GET to the light's control endpoint.
                    await client.htmlGet("http://" + st.light_IPAddr + "/api/control?acop=" + buzzerCmd[n]);
                }
                if (voice[n])
                {
                    await client.htmlGet("http://" + st.light_IPAddr + "/api/control?acop=" + voiceCmd[n]);
                }
                // Only the first condition that qualifies is sent, even when several occurred.
                return;
            }
        }

        /// <summary>
        /// 切断
        /// </summary>
        private void DisConnect(string ip, int port)
        {
            // Posted to the UI thread because the disconnect callback arrives on NetHandle's
            // thread.
            BeginInvoke((Action)(() =>
            {
                m_devConnected = false;
                m_ctrlDashBoard.SetLogoImageDisconnected("image\\setting_off.png");
            }));
        }

        /// <summary>
        /// アラーム情報をログに出力
        /// </summary>
        private void AlarmInfo(DateTime tm, EM_ALARM_EVENT_TYPE dwAlarmEvent, string type, string state, string detail)
        {
            // Alarms are only logged; with the console redirected in Program they end up in the
            // log file.
            Console.WriteLine("Alarm " + tm.ToString("yyyy/MM/dd HH:mm:ss") + " " + dwAlarmEvent + " " + type + " " + state + " " + detail);
        }

        /// <summary>
        /// 勤怠CSVを1日1回設定時刻に出力
        /// </summary>
        private void timerAttendance_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // Ticks come every second, so the time matches for up to 60 ticks; the date check lets
            // only the first of them export, e.g. a 18:30 setting fires once at 18:30 each day.
            if (now.Hour == Properties.Settings.Default.ExcAttend_hour && now.Minute == Properties.Settings.Default.ExcAttend_min
                && lastAttendanceExport.Date != now.Date)
            {
                // The date is recorded before the export, so an export that throws is not retried
                // that day.
                lastAttendanceExport = now;
                m_ctrlSettings.exportCsv();
            }
        }
    }
}
