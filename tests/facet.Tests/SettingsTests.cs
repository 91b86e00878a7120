/*
 * Tests the settings screen inside a real main window. Each test passes a body to Run, which
 * copies every setting, opens a connected main window on the UI thread with its settings tab
 * showing, runs the body, then closes every form and writes the copied settings back. Bodies reach
 * the screen's private controls and handlers by reflection through Ctl and Invoke, and click
 * through Press, which brings the button's tab forward first. They check what was stored by
 * building a second screen with Reopen. Message boxes and the file dialog that a click opens are
 * answered by timers that tick inside the modal loop, and Said captures console output to check
 * spoken text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using sdk.cs.netmanager;
using Xunit;

namespace facet.Tests
{
    /// <summary>
    /// The settings screen's jobs, each through its buttons inside a main window.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void BasicSaveLogsInAgainAndShowsTheStatus()
        {
            Run(form =>
            {
                UserCtrl_Settings s = form.m_ctrlSettings;
                Label status = Ctl<Label>(s, "login_Status");
                Assert.Equal("ログイン中：127.0.0.1:" + Properties.Settings.Default.Port, status.Text);

                // A wrong password is still written to the settings, but the login fails: the
                // window drops to disconnected and the status shows the text NetHandle.GetErrInfo
                // gives for that error code.
                Ctl<TextBox>(s, "txt_Passwd").Text = "wrong";
                Press(s, "btn_UpdateBasic");
                Assert.Equal("wrong", Properties.Settings.Default.Passwd);
                Assert.False(form.m_devConnected);
                Assert.Equal(NetHandle.GetErrInfo(0xec0000d5), status.Text);

                // With StandInDevice's password and a new port, the same button logs in again, and
                // the status follows the new port.
                Ctl<TextBox>(s, "txt_Passwd").Text = StandInDevice.Password;
                Ctl<NumericUpDown>(s, "num_Port").Value = 40123;
                Press(s, "btn_UpdateBasic");
                Assert.True(form.m_devConnected);
                Assert.Equal("ログイン中：127.0.0.1:40123", status.Text);

                // A freshly built screen reads the port back from what was saved, not from the
                // screen that was edited.
                Assert.Equal(40123, Ctl<NumericUpDown>(Reopen(form), "num_Port").Value);
            });
        }

        [Fact]
        public void DashboardSwitchesAreSavedAndShownBack()
        {
            Run(form =>
            {
                // Each box name maps to its setting by dropping "On": "dspOnRecog_Temp" is read
                // from and written to "dspRecog_Temp".
                string[] boxes = { "dspOnRecog_UserName", "dspOnRecog_Temp", "dspOnRecog_Mask", "dspOnRecog_Gate",
                    "dspOnRecog_Date", "dspOnRecog_Group", "dspOnAlert_Mask" };
                foreach (string box in boxes)
                {
                    // Each box is set to the opposite of its stored value, so a box the save
                    // skipped would leave its setting unchanged and fail below.
                    Ctl<CheckBox>(form.m_ctrlSettings, box).Checked = !(bool)Properties.Settings.Default[box.Replace("dspOn", "dsp")];
                }
                Press(form.m_ctrlSettings, "btn_SaveDashboard");

                UserCtrl_Settings again = Reopen(form);
                foreach (string box in boxes)
                {
                    // The box on the edited screen, the stored setting and the box on the reopened
                    // screen must all agree.
                    bool shown = Ctl<CheckBox>(form.m_ctrlSettings, box).Checked;
                    Assert.Equal(shown, (bool)Properties.Settings.Default[box.Replace("dspOn", "dsp")]);
                    Assert.Equal(shown, Ctl<CheckBox>(again, box).Checked);
                }
            });
        }

        [Fact]
        public void SavingOneTabKeepsEveryOtherSettingAfterAReload()
        {
            Run(form =>
            {
                Properties.Settings st = Properties.Settings.Default;
                // Reloading first makes the snapshot hold the persisted values, not unsaved
                // changes in memory, so the second reload compares stored values with stored
                // values.
                st.Reload();
                Dictionary<string, object> before = st.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => st[p.Name]);
                Press(form.m_ctrlSettings, "btn_SaveDashboard");
                st.Reload();
                foreach (KeyValuePair<string, object> setting in before)
                {
                    // Every setting, including those of other tabs, must come back unchanged after
                    // only the dashboard tab is saved.
                    Assert.Equal(setting.Value, st[setting.Key]);
                }
            });
        }

        [Fact]
        public void TemperatureSettingsRoundTripThroughTheDeviceAndTheTipIsSpoken()
        {
            Run(form =>
            {
                UserCtrl_Settings s = form.m_ctrlSettings;
                // The device's temperature config is read before any change and written back in
                // the finally block, so later tests find the device as it was.
                NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT before = form.m_netHandle.config_GetDoorTemperatureDetect();
                try
                {
                    // All fields of the tab are set first, and then one press of the update button
                    // sends them together.
                    Ctl<CheckBox>(s, "use_TempDetect").Checked = true;
                    Ctl<RadioButton>(s, "radio_DenyAbNorm").Checked = true;
                    Ctl<NumericUpDown>(s, "temp_NormLow").Value = 35.2m;
                    Ctl<NumericUpDown>(s, "temp_NormHigh").Value = 37.6m;
                    Ctl<NumericUpDown>(s, "tempCompensation").Value = -0.3m;
                    Ctl<CheckBox>(s, "chk_useNormalDisp").Checked = true;
                    Ctl<TextBox>(s, "text_NormalDisp").Text = "正常です";
                    Ctl<CheckBox>(s, "chk_useAbNormSpeak").Checked = true;
                    Ctl<TextBox>(s, "text_AbNormSpeak").Text = "fever now";
                    Press(s, "btn_UpdateBodyTemp");

                    // The config is read back from the device itself, not from the screen. The
                    // deny radio shows up as detect mode 1, and the decimals arrive as the floats
                    // 35.2, 37.6 and -0.3.
                    NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT device = form.m_netHandle.config_GetDoorTemperatureDetect();
                    Assert.True(device.bEnable);
                    Assert.Equal(1, device.nDetectMode);
                    Assert.Equal(35.2f, device.fNormalMinimum);
                    Assert.Equal(37.6f, device.fNormalMaximum);
                    Assert.Equal(-0.3f, device.fCorrection);
                    Assert.True(device.stNormalTips.bShowEnable);
                    Assert.Equal("正常です", device.stNormalTips.szShowTips);
                    Assert.True(device.stAbnormalTips.bVoiceEnable);
                    Assert.Equal("fever now", device.stAbnormalTips.szVoiceTips);
                    // The main window's cached config and the dashboard's range label follow the
                    // same save.
                    Assert.Equal(37.6f, form.m_DevCfg.door_cfg_temperature_detect.fNormalMaximum);
                    Assert.Equal("適正値：35.2℃～37.6℃", Modal.Field<Label>(form.m_ctrlDashBoard, "label_tempRange").Text);

                    UserCtrl_Settings again = Reopen(form);
                    Assert.True(Ctl<RadioButton>(again, "radio_DenyAbNorm").Checked);
                    Assert.Equal(35.2m, Ctl<NumericUpDown>(again, "temp_NormLow").Value);
                    Assert.Equal(-0.3m, Ctl<NumericUpDown>(again, "tempCompensation").Value);
                    Assert.Equal("正常です", Ctl<TextBox>(again, "text_NormalDisp").Text);

                    // A low limit above the high one is refused and leaves the device as it was.
                    Ctl<NumericUpDown>(s, "temp_NormLow").Value = 38.0m;
                    // A low limit of 38.0 above the high limit of 37.6 shows exactly one message
                    // box, and the device minimum stays at 35.2.
                    List<string> shown = Answering(() => Press(s, "btn_UpdateBodyTemp"));
                    Assert.Single(shown);
                    Assert.Equal(35.2f, form.m_netHandle.config_GetDoorTemperatureDetect().fNormalMinimum);

                    // The trial button speaks the abnormal tip saved above, and Said waits until
                    // the log holds that speech line.
                    string said = Said(() => Press(s, "btn_AbnormalTempTrial"), "fever now");
                    Assert.Contains("speech: fever now", said);
                }
                finally
                {
                    form.m_netHandle.config_SetDoorTemperatureDetect(before);
                }
            });
        }

        [Fact]
        public void LogoIsSetReadBackAndReset()
        {
            Run(form =>
            {
                // A fresh file name per run keeps logos from earlier runs from being picked up.
                // The odd 7 by 5 size lets each picture box be checked against this image alone.
                string file = Path.Combine(Ui.WorkDir, "logo-" + Guid.NewGuid().ToString("N") + ".png");
                using (Bitmap logo = new Bitmap(7, 5))
                {
                    logo.Save(file, ImageFormat.Png);
                }
                // The update button opens a file dialog, and Picking answers it by typing the path
                // and clicking the dialog's open button.
                Picking(file, () => Press(form.m_ctrlSettings, "btnLogoUpdate"));
                Assert.Equal(new Size(7, 5), Ctl<PictureBox>(form.m_ctrlSettings, "afterLogo").Image.Size);
                Assert.Equal(new Size(7, 5), Ctl<PictureBox>(form.m_ctrlSettings, "imgLogo").Image.Size);
                // The preview and the current logo both show the new image, and a reopened screen
                // still shows it.
                Assert.Equal(new Size(7, 5), Ctl<PictureBox>(Reopen(form), "imgLogo").Image.Size);

                // Reset leaves the current logo box without an image.
                Press(form.m_ctrlSettings, "btnLogoReset");
                Assert.Null(Ctl<PictureBox>(form.m_ctrlSettings, "imgLogo").Image);
            });
        }

        [Fact]
        public void VoiceGuideIsSavedSpokenOnRecognitionAndRestored()
        {
            Run(form =>
            {
                UserCtrl_Settings s = form.m_ctrlSettings;
                DataGridView grid = Ctl<DataGridView>(s, "dgv_SpeechMsgList");
                // The row whose name cell is "FailStranger" is edited; Single throws if the grid
                // holds none or several such rows.
                DataGridViewRow stranger = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["name"].Value == "FailStranger");
                // A unique text means a matching speech line in the log can only come from this
                // run.
                string text = "unknown " + Guid.NewGuid().ToString("N");
                stranger.Cells["value"].Value = text;
                Ctl<CheckBox>(s, "chkSpeech").Checked = true;
                Press(s, "btn_UpdateAudioGuide");
                Assert.True(Properties.Settings.Default.speechUse);

                // The camera folder comes from the FACET_CAMERA_DIR environment variable. The
                // image dropped there is a face nobody registered, so the stranger's text is
                // expected to be spoken.
                string camera = Environment.GetEnvironmentVariable("FACET_CAMERA_DIR");
                Directory.CreateDirectory(camera);
                string said = Said(() => Face(Path.Combine(camera, "guide_36.2_mask.png")), text);
                Assert.Contains("speech: " + text, said);

                // The reopened grid's row at the same index must show the saved text.
                DataGridView shownBack = Ctl<DataGridView>(Reopen(form), "dgv_SpeechMsgList");
                Assert.Equal(text, shownBack.Rows[stranger.Index].Cells["value"].Value);

                // Restore puts the default text back into the same row of the edited screen.
                Press(s, "btn_RestoreAudioGuide");
                Assert.Equal("未登録", stranger.Cells["value"].Value);
            });
        }

        [Fact]
        public void FirmwareDroppedOnTheTabIsSentAndTheDeviceProgressFollowed()
        {
            Run(form =>
            {
                UserCtrl_Settings s = form.m_ctrlSettings;
                string file = Path.Combine(Ui.WorkDir, "firmware.bin");
                // 200 KiB of random bytes, so the final byte comparison proves the whole file
                // reached the device unchanged.
                byte[] firmware = new byte[200 * 1024];
                new Random().NextBytes(firmware);
                File.WriteAllBytes(file, firmware);

                // A file drop carrying the path, with Copy and Move allowed. The handlers are
                // called directly by reflection, with the screen as sender.
                DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { file }), 0, 0, 0,
                    DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
                Invoke(s, "tabPage2_DragEnter", drop);
                // DragEnter must accept the drop as a copy before DragDrop puts the first path
                // into the text box.
                Assert.Equal(DragDropEffects.Copy, drop.Effect);
                Invoke(s, "tabPage2_DragDrop", drop);
                Assert.Equal(file, Ctl<TextBox>(s, "textBox1").Text);

                Label state = Ctl<Label>(s, "label_upgradeState");
                HashSet<string> steps = new HashSet<string>();
                Press(s, "doUpgrade");
                Assert.True(Ui.WaitFor(() =>
                {
                    // Only the first word of the state label is kept, so a stage text followed by
                    // a progress count counts once per stage. Polling lasts up to 15 seconds.
                    steps.Add(state.Text.Split(' ')[0]);
                    return state.Text == "アップグレード完了";
                }, 15000));
                // Intersect drops every other label text and keeps the three stage texts in the
                // order the set yields them, so each stage must have been seen at least once.
                Assert.Equal(new[] { "ファイル送信中", "アップグレード中", "アップグレード完了" }, steps.Intersect(new[] { "ファイル送信中", "アップグレード中", "アップグレード完了" }));
                // After completion the progress bar is full and StandInDevice holds exactly the
                // bytes that were sent.
                Assert.Equal(100, Ctl<ProgressBar>(s, "progressBar_upGrade").Value);
                Assert.Equal(firmware, StandInDevice.Firmware);
            });
        }

        [Fact]
        public void LicenceKeyIsRefused()
        {
            Run(form =>
            {
                UserCtrl_Settings s = form.m_ctrlSettings;
                // The licence tab is brought forward first, since a control on a hidden tab cannot
                // take focus.
                Select(s, "btn_licenseOK");
                for (int i = 1; i <= 5; i++)
                {
                    // Each box gets one key part, "AB11" to "AB15". Filling a box must move the
                    // focus to the next box, or from the fifth box to the OK button, within two
                    // seconds.
                    Ctl<TextBox>(s, "input_licenseBox" + i).Text = "AB1" + i;
                    Assert.True(Ui.WaitFor(() => (i < 5 ? Ctl<Control>(s, "input_licenseBox" + (i + 1)) : Ctl<Control>(s, "btn_licenseOK")).Focused, 2000));
                }
                // The made-up key must be refused with exactly this one message.
                List<string> shown = Answering(() => Press(s, "btn_licenseOK"));
                Assert.Equal(new[] { "ライセンスキーが認証されませんでした。発行されていないライセンスキーです" }, shown);
            });
        }

        [Fact]
        public void AttendanceCsvIsWrittenInsideTheChosenFolder()
        {
            Run(form =>
            {
                UserCtrl_Settings s = form.m_ctrlSettings;
                // A six-digit id, used both to find the row in the CSV and to name a separate
                // output folder.
                string id = new Random().Next(100000, 999999).ToString();
                using (var cmd = form.m_Sql.m_SqlConn.CreateCommand())
                {
                    cmd.CommandText = "insert into DETECTION(ENTRY,SERIALNO,ID,NAME,RECORDID) values(@entry,'csv',@id,'csv',0)";
                    // The entry time is today plus id modulo 3600 seconds, so it always falls in
                    // the first hour of today. For example, id 123456 gives 1056 seconds, which is
                    // 00:17:36.
                    cmd.Parameters.AddWithValue("@entry", DateTime.Today.AddSeconds(int.Parse(id) % 3600).ToString("yyyy/MM/dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                }
                string folder = Path.Combine(Ui.WorkDir, "attendance" + id);
                Directory.CreateDirectory(folder);
                Ctl<TextBox>(s, "txt_workClass").Text = "1";
                Ctl<TextBox>(s, "txt_exCode").Text = "2";
                Ctl<TextBox>(s, "txt_selectTerminal").Text = "3";
                Ctl<RadioButton>(s, "rdobtn_today").Checked = true;
                Ctl<TextBox>(s, "txt_outputFolder").Text = folder;
                // Any message box the export shows is answered with OK.
                Answering(() => Press(s, "btn_outputNow"));

                // The export writes kintai.csv, holding the id after four zeros, and a second file
                // named kintai plus today's date as yyyyMMdd.
                string csv = File.ReadAllText(Path.Combine(folder, "kintai.csv"));
                Assert.Contains("0000" + id, csv);
                Assert.True(File.Exists(Path.Combine(folder, "kintai" + DateTime.Today.ToString("yyyyMMdd") + ".csv")));
                // The chosen folder is stored with the export and shown again by a reopened
                // screen.
                Assert.Equal(folder, Ctl<TextBox>(Reopen(form), "txt_outputFolder").Text);
            });
        }

        [Fact]
        public void PrintSettingsAreSavedAndShownBack()
        {
            Run(form =>
            {
                UserCtrl_Settings s = form.m_ctrlSettings;
                Ctl<RadioButton>(s, "rdobtn_PrintTrue").Checked = true;
                Ctl<CheckBox>(s, "chkBox_printGateClose").Checked = true;
                Ctl<TextBox>(s, "txt_PrintMsgNotAdmission").Text = "入場不可";
                Press(s, "btn_PrintSetting");
                // The print switch is stored at once in print_exec, and the reopened screen must
                // show all three fields back.
                Assert.True(Properties.Settings.Default.print_exec);

                UserCtrl_Settings again = Reopen(form);
                Assert.True(Ctl<RadioButton>(again, "rdobtn_PrintTrue").Checked);
                Assert.True(Ctl<CheckBox>(again, "chkBox_printGateClose").Checked);
                Assert.Equal("入場不可", Ctl<TextBox>(again, "txt_PrintMsgNotAdmission").Text);
            });
        }

        [Fact]
        public void LogOutputSettingsAreSavedAndShownBack()
        {
            Run(form =>
            {
                UserCtrl_Settings s = form.m_ctrlSettings;
                // The output time is set to 19:05 today. The stored setting is checked for its
                // hour only, and the reopened picker for the whole value.
                Ctl<DateTimePicker>(s, "dateTimePicker_outputTime").Value = DateTime.Today.AddHours(19).AddMinutes(5);
                Ctl<RadioButton>(s, "radioBtn_yesterdayLog").Checked = true;
                Ctl<CheckBox>(s, "chkBox_addPhoto").Checked = true;
                Ctl<TextBox>(s, "txt_logExportDirectry").Text = Ui.WorkDir;
                Answering(() => Press(s, "btn_settingOutputLog"));
                Assert.Equal(19, Properties.Settings.Default.log_outputHour);

                UserCtrl_Settings again = Reopen(form);
                Assert.Equal(DateTime.Today.AddHours(19).AddMinutes(5), Ctl<DateTimePicker>(again, "dateTimePicker_outputTime").Value);
                Assert.True(Ctl<RadioButton>(again, "radioBtn_yesterdayLog").Checked);
                Assert.True(Ctl<CheckBox>(again, "chkBox_addPhoto").Checked);
                Assert.Equal(Ui.WorkDir, Ctl<TextBox>(again, "txt_logExportDirectry").Text);
            });
        }

        [Fact]
        public void WarningLightTestShowsOkAndItsSettingsAreShownBack()
        {
            // HttpSink takes the light's requests and records their URLs. It is disposed only
            // after Run has closed the windows.
            using (HttpSink light = new HttpSink())
            {
                Run(form =>
                {
                    UserCtrl_Settings s = form.m_ctrlSettings;
                    Ctl<CheckBox>(s, "chkBox_light").Checked = true;
                    Ctl<TextBox>(s, "txt_lightIPAddrr").Text = light.Address;
                    Press(s, "btn_connectLight");
                    // The test result shows up once the request has been answered, so the label is
                    // polled instead of read once.
                    Assert.True(Ui.WaitFor(() => Ctl<Label>(s, "label_testResult").Text == "OK"));
                    // The first request sent to the light must go to the control path with a
                    // query.
                    Assert.StartsWith("/api/control?", light.Urls[0]);

                    Ctl<CheckBox>(s, "chkBox_buzzerFever").Checked = true;
                    // An empty alert order is saved along with the buzzer switch, and any message
                    // box from the save is answered.
                    Ctl<TextBox>(s, "txt_alertOrder").Text = "";
                    Answering(() => Press(s, "btn_settingLightAlert"));
                    UserCtrl_Settings again = Reopen(form);
                    Assert.True(Ctl<CheckBox>(again, "chkBox_light").Checked);
                    Assert.True(Ctl<CheckBox>(again, "chkBox_buzzerFever").Checked);
                    Assert.Equal(light.Address, Ctl<TextBox>(again, "txt_lightIPAddrr").Text);
                });
            }
        }

        [Fact]
        public void TestMailReachesTheServerAndMailSettingsAreShownBack()
        {
            // SmtpSink listens on a local port, and the mail settings below point at that port.
            using (SmtpSink smtp = new SmtpSink())
            {
                Run(form =>
                {
                    UserCtrl_Settings s = form.m_ctrlSettings;
                    Ctl<TextBox>(s, "fromMailAddress").Text = "terminal@example.com";
                    Ctl<TextBox>(s, "toMailAddress").Text = "guard@example.com";
                    Ctl<TextBox>(s, "userBox").Text = "terminal";
                    Ctl<TextBox>(s, "userPassBox").Text = "secret";
                    Ctl<TextBox>(s, "smtpBox").Text = "127.0.0.1";
                    Ctl<TextBox>(s, "portBox").Text = smtp.Port.ToString();
                    // The test mail may finish after the click returns, so the action waits for a
                    // modal box to open. Otherwise Answering's own wait for no modal windows could
                    // end before the result box appears.
                    List<string> shown = Answering(() =>
                    {
                        Press(s, "testSendMailButton");
                        Ui.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Modal));
                    });
                    // Exactly one box, the success box, must be shown.
                    Assert.Equal(new[] { "テスト成功" }, shown);
                    // The recorded lines are read while holding the list's lock. The recipient
                    // line and an AUTH command show that the address and the login were used.
                    lock (smtp.Lines)
                    {
                        Assert.Contains("RCPT TO:<guard@example.com>", smtp.Lines);
                        Assert.Contains(smtp.Lines, line => line.StartsWith("AUTH"));
                    }

                    Answering(() => Press(s, "saveMailSetting"));
                    UserCtrl_Settings again = Reopen(form);
                    Assert.Equal("guard@example.com", Ctl<TextBox>(again, "toMailAddress").Text);
                    Assert.Equal("127.0.0.1", Ctl<TextBox>(again, "smtpBox").Text);
                });
            }
        }

        [Fact]
        public void ChangedPasswordIsAskedAtTheStart()
        {
            // The registry value is cleared in the finally block whatever happens, since Run only
            // restores the application settings.
            try
            {
                Run(form =>
                {
                    UserCtrl_Settings s = form.m_ctrlSettings;
                    // Before any password is set, the current-password box shows "未設定" as plain
                    // text. After saving, it is masked with '●'.
                    Assert.Equal("未設定", Ctl<TextBox>(s, "txt_nowPw").Text);
                    Ctl<TextBox>(s, "txt_newLogPw").Text = "kagi1";
                    Ctl<TextBox>(s, "txt_ReLoginPw").Text = "kagi1";
                    Answering(() => Press(s, "Btn_loginSetting"));
                    Assert.Equal('●', Ctl<TextBox>(s, "txt_nowPw").PasswordChar);

                    bool asked = false;
                    // A second window started now asks for the password in a modal dialog. This
                    // timer answers every modal form by typing the new password into its only
                    // TextBox and pressing OK.
                    using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        answer.Tick += (sender, e) =>
                        {
                            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                            {
                                dialog.Controls.OfType<TextBox>().Single().Text = "kagi1";
                                asked = true;
                                dialog.DialogResult = DialogResult.OK;
                            }
                        };
                        answer.Start();
                        FaceMainForm next = new FaceMainForm();
                        next.Show();
                        // The second window must reach the connected state, and the timer must
                        // have answered at least one dialog.
                        Assert.True(Ui.WaitFor(() => next.m_devConnected));
                        next.Close();
                    }
                    Assert.True(asked);
                });
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GetRegistry.REGPATH))
                {
                    // An empty string is written back to the registry value, so later tests do not
                    // start with this password.
                    key.SetValue(GetRegistry.REGNAME, "");
                }
            }
        }

        /// <summary>
        /// Runs the body on the UI thread with a main window showing its settings screen, then
        /// closes it and puts back the settings as they were.
        /// </summary>
        static void Run(Action<FaceMainForm> body)
        {
            // Every setting is copied before the UI thread starts, so the restore in the finally
            // block undoes whatever the body saved.
            Dictionary<string, object> kept = Properties.Settings.Default.Properties.Cast<SettingsProperty>()
                .ToDictionary(p => p.Name, p => Properties.Settings.Default[p.Name]);
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                try
                {
                    body(form);
                }
                finally
                {
                    // Every open form is closed, including Reopen's holders and any leftover
                    // dialog. ToList copies the collection first, because closing a form removes
                    // it from OpenForms.
                    foreach (Form other in Application.OpenForms.Cast<Form>().ToList())
                    {
                        other.Close();
                    }
                    foreach (KeyValuePair<string, object> setting in kept)
                    {
                        // Each value is written back and then saved, so the original settings are
                        // stored again even when a test fails midway.
                        Properties.Settings.Default[setting.Key] = setting.Value;
                    }
                    Properties.Settings.Default.Save();
                }
            });
        }

        /// <summary>A main window, connected, with its settings screen shown (so its Load has run).</summary>
        static FaceMainForm Open()
        {
            FaceMainForm form = new FaceMainForm();
            form.Show();
            // The window must be connected to the device before the settings tab is chosen.
            Assert.True(Ui.WaitFor(() => form.m_devConnected));
            ((TabControl)form.Controls[0]).SelectedIndex = 2;
            Assert.True(Ui.WaitFor(() => form.m_ctrlSettings.Created));
            return form;
        }

        /// <summary>A second settings screen of the same window, freshly loaded.</summary>
        static UserCtrl_Settings Reopen(FaceMainForm form)
        {
            // A plain form hosts the new screen so that it is built and loaded on its own, apart
            // from the screen the test edited.
            Form holder = new Form();
            UserCtrl_Settings again = new UserCtrl_Settings(form);
            holder.Controls.Add(again);
            holder.Show();
            Assert.True(Ui.WaitFor(() => again.Created));
            return again;
        }

        static T Ctl<T>(UserCtrl_Settings s, string name) where T : class
        {
            // Only non-public instance fields declared on UserCtrl_Settings are looked up, and a
            // field of another type throws InvalidCastException.
            return (T)typeof(UserCtrl_Settings).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s);
        }

        static void Invoke(UserCtrl_Settings s, string handler, EventArgs e)
        {
            // The private handler is called with the screen itself as sender and the given event
            // arguments.
            typeof(UserCtrl_Settings).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, new object[] { s, e });
        }

        /// <summary>Brings the settings tab holding the control to the front.</summary>
        static void Select(UserCtrl_Settings s, string control)
        {
            Control c = Ctl<Control>(s, control);
            // Walks up the parents until it reaches the TabPage that holds the control.
            while (!(c is TabPage))
            {
                c = c.Parent;
            }
            Ctl<TabControl>(s, "tabControl1").SelectedTab = (TabPage)c;
            // DoEvents lets the tab switch be processed before the caller acts on the control.
            Application.DoEvents();
        }

        /// <summary>Clicks a button the way its user does: on its tab.</summary>
        static void Press(UserCtrl_Settings s, string button)
        {
            Select(s, button);
            // PerformClick raises Click only when the button can be selected, which needs it
            // visible, so its tab is selected first.
            Ctl<Button>(s, button).PerformClick();
        }

        /// <summary>Runs the action answering OK to each message box it shows; returns their texts.</summary>
        static List<string> Answering(Action action)
        {
            List<string> shown = new List<string>();
            // This timer keeps ticking inside each message box's modal loop, which would otherwise
            // block the action until a user answered.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message box forms are found by their private msgbox_text field. The
                        // DialogResult check keeps a box that is already closing from being
                        // counted twice.
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null && box.Visible && box.DialogResult == DialogResult.None)
                        {
                            shown.Add((string)text.GetValue(box));
                            box.DialogResult = DialogResult.OK;
                        }
                    }
                };
                answer.Start();
                action();
                // Waits up to two seconds for every modal window to close, so the returned list is
                // complete. The timer is disposed afterwards.
                Ui.WaitFor(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal), 2000);
            }
            return shown;
        }

        /// <summary>Runs the action choosing the file in the file dialog it opens.</summary>
        static void Picking(string file, Action action)
        {
            // Disposing the Modal stops its timer once the action has returned.
            using (new Modal(Modal.File(file)))
            {
                action();
            }
        }

        /// <summary>What the program logged while the action ran and until the text was spoken.</summary>
        static string Said(Action action, string text)
        {
            // Console output goes to a synchronized writer so that lines written from other
            // threads are captured too. The original writer is put back in the finally block.
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(log));
            try
            {
                action();
                // Waits up to 15 seconds for the speech line. On timeout the log is still
                // returned, and the caller's Contains check then fails.
                Ui.WaitFor(() => log.ToString().Contains("speech: " + text), 15000);
                return log.ToString();
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        /// <summary>Shows the camera a face nobody registered.</summary>
        static void Face(string file)
        {
            // A 16 by 16 image with one random pixel in each column, so each image differs from
            // the last.
            using (Bitmap face = new Bitmap(16, 16))
            {
                Random random = new Random();
                for (int x = 0; x < 16; x++)
                {
                    face.SetPixel(x, random.Next(16), Color.FromArgb(random.Next()));
                }
                // The image is written under a ".part" name and then moved, so the final file name
                // appears only once the PNG is complete.
                string part = file + ".part";
                face.Save(part, ImageFormat.Png);
                File.Move(part, file);
            }
        }
    }
}
