/*
 * Runs the main window end to end against the device. Each test opens FaceMainForm and waits for
 * its device connection, registers a face with Kit.AddPerson and presents it with Kit.Drop, then
 * waits for the dashboard grid and panels to show the result. Private dashboard controls and
 * fields are reached through Modal.Field, private handlers are called through Kit.Call, and
 * database checks run through Kit.Scalar on the form. Tests that change Properties.Settings, the
 * console or the registry restore them in finally blocks. Each test takes a fresh face from the
 * advancing seed and a new person code, so records from earlier tests cannot match.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace facet.Tests
{
    /// <summary>
    /// The main window's start and recognition flow, and the dashboard it hosts.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Advanced after each face is taken, so that no two tests use the same seed.
        /// </summary>
        static int seed = 100;

        /// <summary>
        /// Returns only once the form reports a device connection, which the rest of each test
        /// relies on.
        /// </summary>
        static FaceMainForm Open()
        {
            FaceMainForm form = new FaceMainForm();
            form.Show();
            Assert.True(Ui.WaitFor(() => form.m_devConnected));
            return form;
        }

        /// <summary>
        /// The dashboard's real-time detection grid; row 0 holds the newest entry.
        /// </summary>
        static DataGridView Grid(FaceMainForm form)
        {
            return Modal.Field<DataGridView>(form.m_ctrlDashBoard, "dgvGateReal");
        }

        static string NewCode()
        {
            // "mw" followed by the first ten hex digits of a new GUID, for example "mw3f2a9c0b1d",
            // which keeps person codes apart between tests.
            return "mw" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        [Fact]
        public void RecognitionBecomesDetectionRowAndTopRow()
        {
            Ui.Run(() =>
            {
                string code = NewCode();
                byte[] face = Kit.Face(seed++);
                Kit.AddPerson(code, "山田太郎", face);
                FaceMainForm form = Open();
                Kit.Drop(face, "36.5", true);
                DataGridView grid = Grid(form);
                // Waiting for the name in row 0, and not only for a row count, makes sure the new
                // recognition is the one at the top.
                Assert.True(Ui.WaitFor(() => grid.Rows.Count > 0 && "山田太郎".Equals(grid["ColumnName", 0].Value)));
                // The detection was stored with PASS 1, the dropped temperature of 36.5, and
                // MASKDETECT 1 for Drop's true argument.
                Assert.Equal(1L, Kit.Scalar(form, "select count(*) from DETECTION where ID = @p0 and PASS = 1 and BODYTEMP = 36.5 and MASKDETECT = 1", code));
                // The gate column shows ○ for this entry.
                Assert.Equal("○", grid["Gate", 0].Value);
                string code2 = NewCode();
                byte[] face2 = Kit.Face(seed++);
                Kit.AddPerson(code2, "山田次郎", face2);
                Kit.Drop(face2, "36.6", true);
                // A second recognition pushes the first one down: the count grows past one and the
                // new name takes row 0.
                Assert.True(Ui.WaitFor(() => grid.Rows.Count > 1 && "山田次郎".Equals(grid["ColumnName", 0].Value)));
                PictureBox userFace = Modal.Field<PictureBox>(form.m_ctrlDashBoard, "pictureBox_UserFace");
                // The user face picture is filled in asynchronously, so the test waits for an
                // image 32 pixels wide.
                Assert.True(Ui.WaitFor(() => userFace.Image != null && userFace.Image.Width == 32));
                // The picture must lie fully inside its parent's client area; the failure message
                // reports both rectangles.
                Assert.True(userFace.Parent.ClientRectangle.Contains(userFace.Bounds), userFace.Bounds + " outside " + userFace.Parent.ClientRectangle);
                // After the new row is added, only the top row is selected.
                Assert.Equal(new[] { 0 }, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.Index));
                form.Close();
            });
        }

        [Fact]
        public void RowOfAUserWithAGeneratedIdShowsTheUsersGroups()
        {
            Ui.Run(() =>
            {
                // With the AUTOCODE_ prefix the person's ID is treated as generated, and the
                // grid's ID column shows it as empty.
                string code = "AUTOCODE_" + NewCode();
                byte[] face = Kit.Face(seed++);
                Kit.AddPerson(code, "自動採番", face);
                FaceMainForm form = Open();
                // The group link is inserted after Open, when the form's database is available,
                // and before the drop, so the new row can read it; '1' is a group number.
                Kit.Scalar(form, "insert into USER_DEP(SERIALNO,USER_ID,DEP_NAME1) values('x',@p0,'1')", code);
                Kit.Drop(face, "36.1", true);
                DataGridView grid = Grid(form);
                Assert.True(Ui.WaitFor(() => grid.Rows.Count > 0 && "自動採番".Equals(grid["ColumnName", 0].Value)));
                Assert.Equal("", grid["ID", 0].Value);
                // The grid shows the group number as its name from the group master in the DEP1
                // column.
                Assert.Equal("総務部", grid["DEP1", 0].Value);
                form.Close();
            });
        }

        [Fact]
        public void DetailPanelShowsEachGroupBesideItsCaption()
        {
            Ui.Run(() =>
            {
                string code = NewCode();
                byte[] face = Kit.Face(seed++);
                Kit.AddPerson(code, "三部署", face);
                FaceMainForm form = Open();
                // Three group numbers are linked, so each of the three captions has a value to
                // show.
                Kit.Scalar(form, "insert into USER_DEP(SERIALNO,USER_ID,DEP_NAME1,DEP_NAME2,DEP_NAME3) values('x',@p0,'1','2','3')", code);
                Kit.Drop(face, "36.4", true);
                DataGridView grid = Grid(form);
                Assert.True(Ui.WaitFor(() => grid.Rows.Count > 0 && "三部署".Equals(grid["ColumnName", 0].Value)));
                TableLayoutPanel panel = Modal.Field<TableLayoutPanel>(form.m_ctrlDashBoard, "tableLayoutPanel13");
                string[] captions = { "グループ①", "グループ②", "グループ③" };
                for (int i = 0; i < 3; i++)
                {
                    // Each caption is found by its text, and its value is read from column 1 of
                    // the same table row.
                    Control caption = panel.Controls.Cast<Control>().Single(c => c.Text == captions[i]);
                    Control value = panel.GetControlFromPosition(1, panel.GetPositionFromControl(caption).Row);
                    // The value must be the name that DEPMaster holds under the group number, "1"
                    // to "3".
                    Assert.Equal(((DEPMasterVo)form.DEPMaster[(i + 1).ToString()]).name, value.Text);
                }
                form.Close();
            });
        }

        [Fact]
        public void RowClickShowsRecordPictureAndRegisteredPhoto()
        {
            Ui.Run(() =>
            {
                string code = NewCode();
                byte[] face = Kit.Face(seed++);
                Kit.AddPerson(code, "鈴木花子", face);
                FaceMainForm form = Open();
                Kit.Drop(face, "36.2", false);
                DataGridView grid = Grid(form);
                Assert.True(Ui.WaitFor(() => grid.Rows.Count > 0 && "鈴木花子".Equals(grid["ColumnName", 0].Value)));
                PictureBox userFace = Modal.Field<PictureBox>(form.m_ctrlDashBoard, "pictureBox_UserFace");
                // The picture is cleared first, so that the click, not the earlier recognition,
                // must fill it in again.
                userFace.Image = null;
                Thread.Sleep(600);
                // Calls the grid's private click handler directly with the first cell of row 0.
                Kit.Call(form.m_ctrlDashBoard, "dgvGateReal_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(32, userFace.Image.Width);
                UserInfo info = Modal.Field<UserInfo>(form.m_ctrlDashBoard, "userInfo1");
                // The same click also loads the detail panel's record picture.
                Assert.Equal(32, Modal.Field<PictureBox>(info, "pictureBoxReal").Image.Width);
                form.Close();
            });
        }

        [Fact]
        public void DetailPanelAndPictureOverlaysFollowTheirOwnSwitches()
        {
            Ui.Run(() =>
            {
                Properties.Settings st = Properties.Settings.Default;
                try
                {
                    // Name and group are hidden and temperature is shown; each overlay has to
                    // follow only its own switch.
                    st.dspRecog_UserName = false;
                    st.dspRecog_Temp = true;
                    st.dspRecog_Group = false;
                    string code = NewCode();
                    byte[] face = Kit.Face(seed++);
                    Kit.AddPerson(code, "表示確認", face);
                    FaceMainForm form = Open();
                    Label group1 = Modal.Field<Label>(form.m_ctrlDashBoard, "label_group1");
                    // The prefilled text acts as a previous person's group; with groups hidden it
                    // must be cleared rather than left in place.
                    group1.Text = "前の人のグループ";
                    Kit.Drop(face, "36.3", true);
                    DataGridView grid = Grid(form);
                    Assert.True(Ui.WaitFor(() => grid.Rows.Count > 0 && "表示確認".Equals(grid["ColumnName", 0].Value)));
                    UserInfo info = Modal.Field<UserInfo>(form.m_ctrlDashBoard, "userInfo1");
                    // The face mark, gate and mask overlays still appear while the name and group
                    // are hidden.
                    Assert.True(Modal.Field<PictureBox>(info, "pictureBoxFaceMark").Visible);
                    Assert.Equal(32, Modal.Field<PictureBox>(info, "pictureBoxGate").Image.Width);
                    Assert.Equal(32, Modal.Field<PictureBox>(info, "pictureBoxMask").Image.Width);
                    Assert.Equal("", group1.Text);
                    form.Close();
                }
                finally
                {
                    // Reload discards the in-memory changes, so later tests start from the stored
                    // settings.
                    st.Reload();
                }
            });
        }

        [Fact]
        public void CalendarDayListsThatDaysDetectionsAndBoldsIt()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                string code = NewCode();
                // A day three days back keeps the row out of today's view until the calendar
                // selects that day.
                DateTime day = DateTime.Today.AddDays(-3);
                // RECORDID -1 stores a detection that no device record stands behind.
                Kit.Scalar(form, "insert into DETECTION(ENTRY,SERIALNO,ID,NAME,PASS,RECORDID) values(@p0,'x',@p1,'昨日の人',1,-1)",
                    day.ToString("yyyy/MM/dd 10:00:00"), code);
                MonthCalendar calendar = Modal.Field<MonthCalendar>(form.m_ctrlDashBoard, "monthCalendar1");
                // The date is changed only after live view has started.
                Assert.True(Ui.WaitFor(() => Modal.Field<bool>(form.m_ctrlDashBoard, "m_realPlayStarted")));
                calendar.SetDate(day);
                DataGridView grid = Grid(form);
                // Selecting that day shows exactly its one detection.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("昨日の人", grid["ColumnName", 0].Value);
                // Days that have detections are bolded on the calendar.
                Assert.Contains(calendar.BoldedDates, d => d.Date == day);
                form.Close();
            });
        }

        [Fact]
        public void DayWithoutRecordsShowsTheLogoInsteadOfTheLastFace()
        {
            Ui.Run(() =>
            {
                string code = NewCode();
                byte[] face = Kit.Face(seed++);
                Kit.AddPerson(code, "待機確認", face);
                FaceMainForm form = Open();
                Kit.Drop(face, "36.2", true);
                DataGridView grid = Grid(form);
                Assert.True(Ui.WaitFor(() => grid.Rows.Count > 0 && "待機確認".Equals(grid["ColumnName", 0].Value)));
                PictureBox userFace = Modal.Field<PictureBox>(form.m_ctrlDashBoard, "pictureBox_UserFace");
                // While the last face is shown, its top-left pixel is opaque.
                Assert.True(Ui.WaitFor(() => userFace.Image != null && ((Bitmap)userFace.Image).GetPixel(0, 0).A == 255));
                Assert.True(Ui.WaitFor(() => Modal.Field<bool>(form.m_ctrlDashBoard, "m_realPlayStarted")));
                // A day five years back has no detections, so the grid empties.
                Modal.Field<MonthCalendar>(form.m_ctrlDashBoard, "monthCalendar1").SetDate(DateTime.Today.AddYears(-5));
                Assert.Equal(0, grid.Rows.Count);
                // With no rows, the picture is replaced by one whose top-left pixel is fully
                // transparent instead of the last face.
                Assert.Equal(0, ((Bitmap)userFace.Image).GetPixel(0, 0).A);
                form.Close();
            });
        }

        [Fact]
        public void LiveViewStartsAndClockRuns()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                Assert.True(Ui.WaitFor(() => Modal.Field<bool>(form.m_ctrlDashBoard, "m_realPlayStarted")));
                // A positive play port shows that live view received one.
                Assert.True(form.m_netHandle.playPort_realplay > 0);
                Label clock = Modal.Field<Label>(form.m_ctrlDashBoard, "lbl_LiveDateTime");
                // The clock shows "LIVE", two spaces and the current time to the second; matching
                // the exact text within the wait shows that the clock keeps updating.
                Assert.True(Ui.WaitFor(() => clock.Text == "LIVE  " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), 3000));
                form.Close();
            });
        }

        [Fact]
        public void DownloadUsersFillsUserTableFromDevice()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                string code = NewCode();
                // The person is added after the form has opened, so the USER row can only come
                // from downloadUsers copying the device's users.
                Kit.AddPerson(code, "佐藤次郎", Kit.Face(seed++));
                form.downloadUsers();
                Assert.Equal("佐藤次郎", Kit.Scalar(form, "select NAME from USER where ID = @p0", code));
                form.Close();
            });
        }

        [Fact]
        public void LoginPasswordGateRefusesWrongAndOpensOnRight()
        {
            Ui.Run(() =>
            {
                // Stores the salted hash of "secret" under the program's registry path, so that
                // the window asks for a password at start.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GetRegistry.REGPATH))
                {
                    key.SetValue(GetRegistry.REGNAME, new HashTest().TestHashSalt("secret"));
                }
                try
                {
                    FaceMainForm refused = ShowAnswering("wrong");
                    // A wrong password closes or hides the window, and m_Sql stays null, so no
                    // database was opened.
                    Assert.True(Ui.WaitFor(() => refused.IsDisposed || !refused.Visible));
                    Assert.Null(refused.m_Sql);

                    FaceMainForm opened = ShowAnswering("secret");
                    // The right password lets start-up continue through to the device connection.
                    Assert.True(Ui.WaitFor(() => opened.m_devConnected));
                    opened.Close();
                }
                finally
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GetRegistry.REGPATH))
                    {
                        // Leaves an empty value, the same value that regValue writes back for an
                        // absent one.
                        key.SetValue(GetRegistry.REGNAME, "");
                    }
                }
            });
        }

        /// <summary>Shows the main window, typing the password into its prompt and answering a message.</summary>
        static FaceMainForm ShowAnswering(string password)
        {
            FaceMainForm form = new FaceMainForm();
            // Acts only on a form that has a password text box: it types the password into the
            // form's first TextBox and clicks its accept button. For any other form it returns
            // null.
            Func<Form, Action> prompt = f => f.Controls.OfType<TextBox>().Any(b => b.UseSystemPasswordChar) ? () =>
            {
                f.Controls.OfType<TextBox>().First().Text = password;
                ((Button)f.AcceptButton).PerformClick();
            } : (Action)null;
            // The Modal applies only while Show runs, so the prompt raised during start-up is
            // answered inside it.
            using (new Modal(prompt, Modal.Message))
            {
                form.Show();
            }
            return form;
        }

        [Fact]
        public void RefusedEntryMailsAlertAndLightsFirstEventInOrder()
        {
            Ui.Run(() =>
            {
                Properties.Settings st = Properties.Settings.Default;
                using (SmtpSink smtp = new SmtpSink())
                using (HttpSink light = new HttpSink())
                {
                    try
                    {
                        // Mail on refused admission is switched on, with SMTP pointed at the local
                        // sink.
                        st.mailCheckBox = true;
                        st.admissionCheckBox = true;
                        st.mailSmtp = "127.0.0.1";
                        st.mailPort = smtp.Port.ToString();
                        st.fromAddress = "from@example.com";
                        st.toAddress = "to@example.com";
                        st.mailUser = "user";
                        st.mailPass = "pass";
                        // A stranger is both "入場×" (2) and "未登録者" (3); the order puts 3 first.
                        st.light_use = true;
                        st.light_IPAddr = light.Address;
                        st.light_buzzerGateClose = true;
                        st.lightCmd_buzzerGateClose = "b2";
                        st.light_voiceStranger = true;
                        st.lightCmd_voiceStranger = "v3";
                        st.lightAlert_order = "32";

                        FaceMainForm form = Open();
                        // The face is never registered, so the recognition is of a stranger.
                        Kit.Drop(Kit.Face(seed++), "36.4", true);
                        Assert.True(Ui.WaitFor(() => smtp.Messages.Count > 0 && light.Urls.Count > 0));
                        // Only the first event in the order sends its command, so exactly one URL
                        // arrives, the one carrying v3.
                        Assert.Equal(new[] { "/api/control?acop=v3" }, light.Urls.ToArray());
                        Assert.Contains("to@example.com", smtp.Messages[0]);
                        form.Close();
                    }
                    finally
                    {
                        st.Reload();
                    }
                }
            });
        }

        [Fact]
        public void PassedEntryPrintsLabelWhenGateOpenIsChosen()
        {
            Ui.Run(() =>
            {
                Properties.Settings st = Properties.Settings.Default;
                TextWriter console = Console.Out;
                StringWriter log = new StringWriter();
                try
                {
                    // An empty template file is enough for the print path.
                    File.WriteAllText(Path.Combine(Ui.WorkDir, "label.lbx"), "");
                    st.print_exec = true;
                    // With print_All off, printing depends on print_GateOpen and on the entry
                    // passing the gate.
                    st.print_All = false;
                    st.print_GateOpen = true;
                    st.print_directry = Path.Combine(Ui.WorkDir, "label.lbx");
                    string code = NewCode();
                    byte[] face = Kit.Face(seed++);
                    Kit.AddPerson(code, "印刷者", face);
                    FaceMainForm form = Open();
                    // The console is captured after Open, so the log holds only what follows the
                    // recognition.
                    Console.SetOut(log);
                    Kit.Drop(face, "36.6", true);
                    Assert.True(Ui.WaitFor(() => log.ToString().Contains("label print")));
                    Assert.Contains("name=印刷者", log.ToString());
                    // The label's sign field carries the text of the printAdmission setting.
                    Assert.Contains("sign=" + st.printAdmission, log.ToString());
                    form.Close();
                }
                finally
                {
                    Console.SetOut(console);
                    st.Reload();
                }
            });
        }

        [Fact]
        public void BlackListPersonAtTheCameraRaisesAnAlarm()
        {
            Ui.Run(() =>
            {
                TextWriter console = Console.Out;
                StringWriter log = new StringWriter();
                try
                {
                    string code = NewCode();
                    byte[] face = Kit.Face(seed++);
                    // The person is added with 3 as the fourth argument, and the test expects a
                    // black list alarm when they are seen.
                    Kit.AddPerson(code, "黒田次郎", face, 3);
                    FaceMainForm form = Open();
                    // A synchronized writer keeps concurrent console writes from interleaving
                    // within the captured log.
                    Console.SetOut(TextWriter.Synchronized(log));
                    Kit.Drop(face, "36.4", true);
                    // The expected line carries the person's name and code.
                    Assert.True(Ui.WaitFor(() => log.ToString().Contains("人员姓名:黒田次郎 证件编号:" + code)));
                    Assert.Contains("ALARM_EVENT_DOOR_BLACK_LIST", log.ToString());
                    form.Close();
                }
                finally
                {
                    Console.SetOut(console);
                }
            });
        }

        [Fact]
        public void AttendanceCsvIsWrittenAtTheSetTime()
        {
            Ui.Run(() =>
            {
                Properties.Settings st = Properties.Settings.Default;
                string dir = Path.Combine(Ui.WorkDir, "attendance");
                Directory.CreateDirectory(dir);
                try
                {
                    FaceMainForm form = Open();
                    DateTime now = DateTime.Now;
                    // The export time is set to the current hour and minute, so the tick handler
                    // finds the export due now.
                    st.ExcAttend_hour = now.Hour;
                    st.ExcAttend_min = now.Minute;
                    st.ExcAttend_path = dir + Path.DirectorySeparatorChar;
                    // Calls the private timer handler directly instead of waiting for the timer to
                    // fire.
                    Kit.Call(form, "timerAttendance_Tick", null, EventArgs.Empty);
                    // The path was given a trailing separator, and the file is expected directly
                    // inside dir, named by ExcAttend_fileName plus ExcAttend_fileExtension.
                    Assert.True(File.Exists(Path.Combine(dir, st.ExcAttend_fileName + st.ExcAttend_fileExtension)));
                    form.Close();
                }
                finally
                {
                    st.Reload();
                }
            });
        }
    }
}
