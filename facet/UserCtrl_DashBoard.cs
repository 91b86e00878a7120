/*
 * Runs a dashboard control that shows a live video box, a detail area for one recognition result,
 * and a grid of past detections filtered by the calendar's selected range. GetLog reads DETECTION
 * rows, left-joined with USER, for that range and turns each row's text columns into gate,
 * temperature, mask and sex values. It feeds them oldest first to AddDataRow, which inserts each
 * row at the top of the grid and keeps the raw values in cell Tags. selectEvent later reads those
 * Tags back with exact casts and repaints both this control's labels and the embedded UserInfo
 * panel. SetGroup and addDataRowDEP map USER_DEP keys to names through the main form's DEPMaster.
 * Live view is requested only from the third visibility change on while the device is connected,
 * and fitRealPlayBox sets m_realPlayStarted once a stream size is known, which enables grid clicks
 * and calendar reloads.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using sdk.cs.netmanager;
using sdk.cs.playmanager;
using Microsoft.Win32;
using System.Diagnostics;
using System.Collections.Specialized;

using System.Globalization;
using System.Threading;


namespace facet
{
	/// <summary>
	/// Dashboard control that shows the live camera picture, the latest check result and a per-day
	/// list of past detections read from the local database, with a calendar that marks the days
	/// that have records.
	/// </summary>
	public class UserCtrl_DashBoard : UserControl
	{
        //メンバ変数
		private const int ADD_LOG_NUMBER = 10;
		/// <summary>
		/// Owning main form. It supplies the SQLite connection, device configuration, network
		/// handle, OK/NG/unknown marks, DEPMaster lookup and image loaders used throughout this
		/// control. It is set once, in the constructor.
		/// </summary>
		private FaceMainForm m_FaceMainForm = null;

		string recogUserId = "";
		/// <summary>
		/// Time of the previous grid click. DateTime.MinValue means no click has happened yet,
		/// which lets the first click through without the 500 ms check.
		/// </summary>
		DateTime lastTime = DateTime.MinValue;
		/// <summary>
		/// Time of the current click, copied into lastTime after every click that passes the outer
		/// flag check.
		/// </summary>
		DateTime nowTime = DateTime.MinValue;

		/// <summary>
		/// Detail panel that is repainted alongside this control's own labels. It is created in the
		/// constructor and docked to fill panelDetected.
		/// </summary>
		private UserInfo userInfo1;
        /// <summary>
        /// Becomes true only after GetFlagStartRealPlay's start call succeeds. Grid clicks need it
        /// together with m_realPlayStarted, and while it stays false each qualifying show asks for
        /// live view again.
        /// </summary>
        private bool StartRealPlayFlag = false;
		/// <summary>
		/// Set to true by fitRealPlayBox after a stream size has been fitted. Nothing in this class
		/// sets it back to false.
		/// </summary>
		public bool m_realPlayStarted = false;

		/// <summary>
		/// Has the same parameters as AddDataRow, so AddDataRow can be passed wherever this
		/// delegate is expected.
		/// </summary>
		public delegate void AddDataRowCB(int pass, NetHandle.DOOR_ACCESS gateCtrl, NetHandle.TEMP_ALARM faceMode, double temp, NetHandle.WEAR_STATUS maskStyle, DateTime dateTime, string serialNO, string id, string name, EM_SEX_TYPE sexType, int RecordID, string faceFile, string cmnt, string score);

        /// <summary>
        /// The main form is stored before InitializeComponent because the setup steps below and
        /// every handler read it. The grid, calendar and labels exist only after
        /// InitializeComponent, so the setup calls must stay after it.
        /// </summary>
        public UserCtrl_DashBoard(FaceMainForm faceMain)
		{
			m_FaceMainForm = faceMain;

            this.InitializeComponent();

			// The UserInfo panel must exist before the SetLogoImageIfIdle wrapper below runs,
			// because the wrapper forwards to it.
			userInfo1 = new UserInfo();
			this.panelDetected.Controls.Add(userInfo1);
			userInfo1.Dock = System.Windows.Forms.DockStyle.Fill;

			// The logo fills panel3 at start. SetLogoImageDisconnected later shrinks it to a
			// centred square.
			pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
			pictureBoxLogo.Visible = true;					// ロゴ表示
			pictureBoxThroughImage.Visible = false;         // スルー画像

			// Writes the clock text at once, so the label is not blank before the first timer
			// tick.
			lbl_LiveDateTime.Text = "LIVE  " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

			//待機画面にロゴを表示する
			userInfo1.SetLogoImageIfIdle("image\\logo.png", true);
			SetLogoImageIfIdle("image\\logo.png", true);
			// Uses the string overload. The path is relative, so it resolves against the process's
			// current directory.
			SetUserImage("image/logo.png");

            //画像設定
			SetImageFaceMark(NetHandle.TEMP_ALARM.Unknown);
			// 0.0 falls under the 30.0 cut-off, so the temperature label starts blank.
			SetTempreture(0.0);
			// Unknown gives a 1x1 blank bitmap on a white box. When dspAlert_Mask is off, every
			// value becomes Unknown anyway.
			SetImageMask(NetHandle.WEAR_STATUS.Unknown);
			// -1 selects the unknown branch of SetImageGate, unless gate display is off, which
			// forces the value to 1.
			SetImageGate(-1);
			SetImageNameAndGender("", EM_SEX_TYPE.UNKNOWN);
			SetDateAndTime("");

			// RecordID and FaceFILE stay hidden because they only feed selectEvent's choice
			// between the two GetCutImage overloads.
			dgvGateReal.Columns["RecordID"].Visible = false;
			dgvGateReal.Columns["FaceFILE"].Visible = false;

			// Header visual styles must be off for the LightCyan header background to show.
			dgvGateReal.EnableHeadersVisualStyles = false;
			dgvGateReal.ColumnHeadersDefaultCellStyle.BackColor = Color.LightCyan;

			// Clears the designer's sample texts before any record is shown.
			label_Time.Text = "";
			label_Name.Text = "";
			label_Sex.Text = "";
			label_temp.Text = "";
			label_group1.Text = "";
			label_group2.Text = "";
			label_group3.Text = "";
			label_wearMask.Text = "";

			// Starts the LIVE clock. No Interval is set, so the Windows Forms Timer ticks at its
			// 100 ms default.
			timer1.Enabled = true;

			// Right after InitializeComponent the grid has no rows, so the idle branch runs here.
			if (dgvGateReal.Rows.Count > 0)
			{
				selectEvent(dgvGateReal, 0);
			}
			else
			{
				// This is the same idle reset that InitView and monthCalendar1_DateChanged run for
				// an empty grid.
				userInfo1.SetLogoImageIfIdle("image\\logo.png", true);
				SetLogoImageIfIdle("image\\logo.png", true);
				SetUserImage("image/logo.png");
				SetImageFaceMark(NetHandle.TEMP_ALARM.Unknown);
				SetTempreture(0.0);
				SetImageMask(NetHandle.WEAR_STATUS.Unknown);
				SetImageGate(-1);
				SetDateAndTime("");
				SetImageNameAndGender("", EM_SEX_TYPE.UNKNOWN);
				label_group1.Text = "";
				label_group2.Text = "";
				label_group3.Text = "";
			}
		}
		
		
		//詳細検索　DataGridViewTextBoxColumnの追加
		public void AddDataRow(int gate, NetHandle.DOOR_ACCESS gateCtrl, NetHandle.TEMP_ALARM faceMode, double temp, NetHandle.WEAR_STATUS maskStyle, DateTime dateTime, string serialNo, string id, string name, EM_SEX_TYPE sexType, int RecordID, string faceFile, string cmnt, string score)
        {
            // A null comment becomes empty so that the reason text below can be appended with +=.
            if (cmnt == null)
            {
                cmnt = "";
            }

            // The new row always goes in at index 0, so idx 0 below is that row and the newest
            // entry stays on top.
            dgvGateReal.Rows.Insert(0, 1);
            int idx = 0;

            //NetHandle.DOOR_ACCESSの内容　詳細検索　理由
            bool errflag = false;
            // Only the blacklist, authentication, unregistered, fever and mask cases set errflag,
            // which later colours the comment cell pink.
            switch (gateCtrl)
            {
                // Pass adds no text. Each other listed reason appends its label after any text the
                // caller supplied. Example: cmnt "" with FailFever gives "温度異常" and marks the row
                // as an error.
                case NetHandle.DOOR_ACCESS.Pass:
                    break;
                case NetHandle.DOOR_ACCESS.FailOffHour:
                    cmnt += "[時間外]";
                    break;
                case NetHandle.DOOR_ACCESS.FailNoAuthority:
                    cmnt += "[権限無し]";
                    break;
                case NetHandle.DOOR_ACCESS.FailOutOfTerm:
                    cmnt += "[期間外]";
                    break;
                case NetHandle.DOOR_ACCESS.FailBlackList:
                    cmnt += "ブラックリスト";
                    errflag = true;
                    break;
                case NetHandle.DOOR_ACCESS.FailAuthenticate:
                    cmnt += "認証方式エラー";
                    errflag = true;
                    break;
                case NetHandle.DOOR_ACCESS.PassAlways:
                    cmnt += "[常時開放]";
                    break;
                case NetHandle.DOOR_ACCESS.FailAlways:
                    cmnt += "[常時閉鎖]";
                    break;
                case NetHandle.DOOR_ACCESS.FailStranger:
                    cmnt += "未登録";
                    errflag = true;
                    break;
                case NetHandle.DOOR_ACCESS.FailFever:
                    cmnt += "温度異常";
                    errflag = true;
                    break;
                case NetHandle.DOOR_ACCESS.FailNoMask:
                    cmnt += "マスクを確認できませんでした";
                    errflag = true;
                    break;
                default:
                    // An unlisted value appends its enum name, or its number, inside the unknown
                    // label, so new device reasons still show something.
                    cmnt += "[不明(" + gateCtrl.ToString() + ")]";
                    break;
            }

            // GetLog passes the parsed PASS column here. 1 shows the OK mark, 0 shows the NG mark
            // on pink, and -1 or any other value shows the unknown mark.
            switch (gate)
            {
                case 1:
                    dgvGateReal["Gate", idx].Value = m_FaceMainForm.mark_OK;
                    break;
                case 0:
                    dgvGateReal["Gate", idx].Value = m_FaceMainForm.mark_NG;
                    dgvGateReal["Gate", idx].Style.BackColor = Color.Pink;
                    break;
                case -1:
                default:
                    dgvGateReal["Gate", idx].Value = m_FaceMainForm.mark_UNKNOWN;
                    break;
            }
            // Each cell's Tag keeps the raw value that selectEvent unboxes later with an exact
            // cast (int, TEMP_ALARM, double, WEAR_STATUS, EM_SEX_TYPE), so the stored types must
            // not change.
            dgvGateReal["Gate", idx].Tag = gate;

            // Only Alarm turns pink. Normal shows OK, and Unknown or any other value shows the
            // unknown mark.
            switch (faceMode)
            {
                case NetHandle.TEMP_ALARM.Normal:
                    dgvGateReal["faceMode", idx].Value = m_FaceMainForm.mark_OK;
                    break;
                case NetHandle.TEMP_ALARM.Alarm:
                    dgvGateReal["faceMode", idx].Value = m_FaceMainForm.mark_NG;
                    dgvGateReal["faceMode", idx].Style.BackColor = Color.Pink;
                    break;
                default:
                    dgvGateReal["faceMode", idx].Value = m_FaceMainForm.mark_UNKNOWN;
                    break;
            }
            dgvGateReal["faceMode", idx].Tag = faceMode;

            // Readings below 30.0 show as blank, the same cut-off SetTempreture uses; the Tag
            // still holds the raw value, so 0.0 round-trips as "no reading".
            dgvGateReal["Temp2", idx].Value = temp < 30.0 ? "" : temp.ToString("F1") + "℃";
            dgvGateReal["Temp2", idx].Tag = temp;
            // The reading cell turns pink together with the fever cell, so an alarm stays visible
            // even when the reading is below 30.0 and shown blank.
            if (faceMode == NetHandle.TEMP_ALARM.Alarm)
            {
                dgvGateReal["Temp2", idx].Style.BackColor = Color.Pink;
            }

            // TakeOff shows a pink NG, Wear shows OK, and Unknown or any other value shows the
            // unknown mark.
            switch (maskStyle)
            {
                case NetHandle.WEAR_STATUS.Wear:
                    dgvGateReal["Mask", idx].Value = m_FaceMainForm.mark_OK;
                    break;
                case NetHandle.WEAR_STATUS.TakeOff:
                    dgvGateReal["Mask", idx].Value = m_FaceMainForm.mark_NG;
                    dgvGateReal["Mask", idx].Style.BackColor = Color.Pink;
                    break;
                case NetHandle.WEAR_STATUS.Unknown:
                default:
                    dgvGateReal["Mask", idx].Value = m_FaceMainForm.mark_UNKNOWN;
                    break;
            }
            dgvGateReal["Mask", idx].Tag = maskStyle;

            // Date and time go into separate text cells. selectEvent joins them with one space to
            // build the detail label text.
            dgvGateReal["Day", idx].Value = dateTime.ToString("yyyy/MM/dd");    // 年月日
            dgvGateReal["Time", idx].Value = dateTime.ToString("HH:mm:ss");     // 時刻

            //過去ログ検索日を色付けする
            DateTime dt = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            // The bold mark appears once UpdateBoldedDates runs, as it does at the end of
            // SetCalMarkBolded.
            monthCalendar1.AddBoldedDate(dt);

            // The Tag keeps the full id even when the shown text is blanked for AUTOCODE_ ids, so
            // selectEvent still finds the user image and groups.
            dgvGateReal["ID", idx].Tag = id;
            // An id that contains AUTOCODE_ anywhere, not only as a prefix, is shown blank in the
            // grid.
            if (id.IndexOf("AUTOCODE_") >= 0)
            {
                id = "";
            }
            dgvGateReal["ID", idx].Value = id;                                  // ID

            dgvGateReal["SERIALNO", idx].Value = serialNo;

            dgvGateReal["ColumnName", idx].Value = name;                        // 氏名

            // The gender text follows the same mapping as SetImageNameAndGender, so an unknown
            // value gives an empty cell.
            string sexName = "";
            switch (sexType)
            {
                case EM_SEX_TYPE.MALE:
                    sexName = "男";
                    break;
                case EM_SEX_TYPE.FEMALE:
                    sexName = "女";
                    break;
                case EM_SEX_TYPE.UNKNOWN:
                default:
                    break;
            }
            dgvGateReal["Gender", idx].Value = sexName;                         // 性別

            dgvGateReal["Gender", idx].Tag = sexType;                           // 性別

            // RecordID is stored as a boxed int. selectEvent reads it back through ToString and
            // int.TryParse.
            dgvGateReal["RecordID", idx].Value = RecordID;                      // RecordID
            dgvGateReal["FaceFILE", idx].Value = faceFile;                      // FaceFile

            // The comment text holds the caller's remark plus the reason label. The Tag keeps the
            // raw DOOR_ACCESS value, which selectEvent passes to userInfo1.SetImageGate.
            dgvGateReal["comment", idx].Value = cmnt;                           // 備考
            dgvGateReal["comment", idx].Tag = gateCtrl;
            if (errflag)
            {
                dgvGateReal["comment", idx].Style.BackColor = Color.Pink;
            }

            // The score is stored as given. GetLog has already cut it to at most five characters.
            dgvGateReal["Score", idx].Value = score;

            // The grid allows one selected row, so this moves the selection to the row just added.
            dgvGateReal.ClearSelection();
            dgvGateReal.Rows[0].Selected = true;

            // The full id is read back from the Tag rather than from the local id, because the
            // local id may have been blanked for AUTOCODE_.
            addDataRowDEP(idx, serialNo, (string)dgvGateReal["ID", idx].Tag, name, dateTime);
        }

        //詳細検索　グループの追加
        public void addDataRowDEP(int rowIndex, string serialNo, string id, string name, DateTime dateTime)
        {

            // Group columns are filled only when the group display setting is on; otherwise DEP1
            // to DEP3 stay empty.
            if (Properties.Settings.Default.dspRecog_Group == true)
            {
                SQLiteCommand dbCommand = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand();

                // テスト
                try
                {
                    dbCommand.CommandText = "select * from USER_DEP where USER_ID = @id";
                    dbCommand.Parameters.AddWithValue("@id", id);
                    SQLiteDataReader reader = dbCommand.ExecuteReader();
                    if (reader.HasRows)
                    {
                        if (reader.Read())
                        {
                            reader["DEP_NAME1"].ToString();
                            reader["DEP_NAME2"].ToString();
                            reader["DEP_NAME3"].ToString();
                        }
                    }
                    reader.Close();
                }
                catch (Exception e)
                {
                }


                // DEP_NAMEn holds a key into DEPMaster; a key not found gives "". A DBNull column
                // turns into "" through ToString, so val is not null here.
                Func<OrderedDictionary, string, string> getDepName = (dic, val) =>
                {
                    // Example: if DEPMaster holds key K1, the value K1 returns that entry's name,
                    // and K9 returns "".
                    if (val != null)
                    {
                        return dic.Contains(val) ? ((DEPMasterVo)dic[val]).name : "";
                    }
                    else
                    {
                        return "";
                    }
                };

                // These stay null when USER_DEP has no row for the id or the query throws, which
                // leaves the group cells empty without stopping the row insert.
                string groupName1 = null;
                string groupName2 = null;
                string groupName3 = null;

                // A new command starts with an empty parameter collection, so @id is bound once
                // for this query.
                dbCommand = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand();

                try
                {
                    // The id is bound as a parameter rather than placed in the SQL text. Only the
                    // first matching USER_DEP row is read.
                    dbCommand.CommandText = "select * from USER_DEP where USER_ID = @id";
                    dbCommand.Parameters.AddWithValue("@id", id);
                    SQLiteDataReader reader = dbCommand.ExecuteReader();
                    if (reader.HasRows)
                    {
                        if (reader.Read())
                        {
                            // Each stored key is mapped through DEPMaster. A DBNull column becomes
                            // an empty string through ToString before the lookup.
                            groupName1 = getDepName(m_FaceMainForm.DEPMaster, reader["DEP_NAME1"].ToString());
                            groupName2 = getDepName(m_FaceMainForm.DEPMaster, reader["DEP_NAME2"].ToString());
                            groupName3 = getDepName(m_FaceMainForm.DEPMaster, reader["DEP_NAME3"].ToString());
                        }
                    }
                    reader.Close();
                }
                catch (Exception e)
                {
                }
				// When called from AddDataRow, rowIndex is 0, the row just inserted. Null names
				// leave the group cells empty.
				dgvGateReal["DEP1", rowIndex].Value = groupName1;
				dgvGateReal["DEP2", rowIndex].Value = groupName2;
				dgvGateReal["DEP3", rowIndex].Value = groupName3;
            }
        }

        /// <summary>
        /// Refreshes the LIVE clock text; the label shows whole seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
		{
			lbl_LiveDateTime.Text = "LIVE  " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
		}


		//文字サイズ設定
		private void setFontSize(ref Label ctl, float sz)
		{
			// Each call builds a new Font that keeps the family and style and changes only the
			// size.
			ctl.Font = new Font(ctl.Font.FontFamily, sz, ctl.Font.Style);
		}

		//画面初期化
		public void InitView()
		{
			// Reads the device's temperature-detection block from the main form. It may be null,
			// which the branch below handles.
			NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT tmpDetect = m_FaceMainForm.m_DevCfg.door_cfg_temperature_detect;

			// With no temperature-detection settings from the device, the normal range is hidden
			// instead of showing a made-up range.
			if (tmpDetect == null)
			{
				label_tempRange.Visible = false;
			}
			else
			{
				label_tempRange.Visible = true;
				// Example: a minimum of 35.0 and a maximum of 37.5 give 適正値：35.0℃～37.5℃, with one
				// decimal place each.
				label_tempRange.Text = String.Format("適正値：{0:F1}℃～{1:F1}℃", tmpDetect.fNormalMinimum, tmpDetect.fNormalMaximum);
			}

			// The font set is chosen from the screen that holds this control at the time InitView
			// runs. It is not recomputed anywhere else here.
			Screen sc = Screen.FromControl(this);
			// Screens 1600 pixels wide or narrower get the smaller font set; anything wider gets
			// the larger one.
			if (sc.Bounds.Width <= 1600)
			{
				// 15inch
				setFontSize(ref lbl_LiveDateTime, 18f);
				setFontSize(ref label1, 18f);
				setFontSize(ref label2, 24f);
				setFontSize(ref label3, 16f);
				setFontSize(ref label_temp, 16f);
				setFontSize(ref label_tempRange, 9f);
				setFontSize(ref label6, 16f);
				setFontSize(ref label_wearMask, 16f);
				setFontSize(ref label_MaskDef, 9f);

				// The detail-table captions and values get their own size, smaller than the
				// headline labels in both sets.
				setFontSize(ref label4, 10f);
				setFontSize(ref label5, 10f);
				setFontSize(ref label7, 10f);
				setFontSize(ref label_Sex, 10f);
				setFontSize(ref label_Name, 10f);
				setFontSize(ref label_Time, 10f);
				setFontSize(ref label_group1, 10f);
				setFontSize(ref label_group2, 10f);
				setFontSize(ref label_group3, 10f);
				setFontSize(ref label_groupNAME1, 10f);
				setFontSize(ref label_groupNAME2, 10f);
				setFontSize(ref label_groupNAME3, 10f);
			}
			else
			{
				// 24inch
				setFontSize(ref lbl_LiveDateTime, 24f);
				setFontSize(ref label1, 24f);
				setFontSize(ref label2, 32f);
				setFontSize(ref label3, 24f);
				setFontSize(ref label_temp, 24f);
				setFontSize(ref label_tempRange, 14f);
				setFontSize(ref label6, 24f);
				setFontSize(ref label_wearMask, 24f);
				setFontSize(ref label_MaskDef, 14f);

				setFontSize(ref label4, 18f);
				setFontSize(ref label5, 18f);
				setFontSize(ref label7, 18f);
				setFontSize(ref label_Sex, 18f);
				setFontSize(ref label_Name, 18f);
				setFontSize(ref label_Time, 18f);
				setFontSize(ref label_group1, 18f);
				setFontSize(ref label_group2, 18f);
				setFontSize(ref label_group3, 18f);
				setFontSize(ref label_groupNAME1, 18f);
				setFontSize(ref label_groupNAME2, 18f);
				setFontSize(ref label_groupNAME3, 18f);
			}

			// With an empty grid, the detail area returns to the idle logo with blank marks, as in
			// the constructor's empty case.
			if (dgvGateReal.Rows.Count <= 0)
			{
				//待機画面にロゴを表示する
				userInfo1.SetLogoImageIfIdle("image\\logo.png", true);
				SetLogoImageIfIdle("image\\logo.png", true);
				SetUserImage("image/logo.png");

				SetImageFaceMark(NetHandle.TEMP_ALARM.Unknown);
				SetTempreture(0.0);
				SetImageMask(NetHandle.WEAR_STATUS.Unknown);
				SetImageGate(-1);
				SetDateAndTime("");
				SetImageNameAndGender("", EM_SEX_TYPE.UNKNOWN);
				label_group1.Text = "";
				label_group2.Text = "";
				label_group3.Text = "";
			}
		}

		private void UserCtrl_DashBoard_Load(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Shows one live recognition result in the detail area; it does not add a grid row.
		/// </summary>
		public void RecognizeOne(string file, int pass, NetHandle.DOOR_ACCESS gateCtrl, NetHandle.TEMP_ALARM faceMode, double temp, NetHandle.WEAR_STATUS maskStyle, DateTime dateTime, string id, string name, EM_SEX_TYPE sexType, string cmnt, Image userImg)
        {
            // 画面出力
            userInfo1.SetImage(file);
            // This control's marks and userInfo1 receive the same values. The one difference is
            // the gate: this control gets the int pass, while userInfo1 gets gateCtrl.
            SetImageFaceMark(faceMode);
            SetTempreture(temp);
            SetImageMask(maskStyle);
            SetImageGate(pass);
            SetImageNameAndGender(name, sexType);
            SetUserImage(userImg);
            // This is the same yyyy/MM/dd HH:mm:ss text that selectEvent rebuilds from the Day and
            // Time cells.
            SetDateAndTime(dateTime.ToString("yyyy/MM/dd HH:mm:ss"));
            userInfo1.SetImageFaceMark(faceMode);
            userInfo1.SetTempreture(temp);
            userInfo1.SetImageMask(maskStyle);
            userInfo1.SetImageGate(gateCtrl);
            userInfo1.SetImageNameAndGender(name, sexType);
            userInfo1.SetUserImage(userImg);
            userInfo1.SetDateAndTime(dateTime.ToString("yyyy/MM/dd HH:mm:ss"));

            recogUserId = id;

            // Group labels follow the recognised id and are looked up in USER_DEP at call time
            // when the group display setting is on.
            SetGroup(id);
        }
		
        /// <summary>
        /// Returns the window handle of pictureBoxThroughImage, the same box that fitRealPlayBox
        /// sizes to the stream.
        /// </summary>
        public IntPtr GetRealPlayHandle()
		{
			try
			{
				// Reading Handle creates the window handle if it does not exist yet; IntPtr.Zero
				// is returned when that fails.
				return this.pictureBoxThroughImage.Handle;
			}
			catch (Exception e)
			{
				Console.WriteLine("%%%% catch された異常　GetRealPlayHandle()　Exception = " + e);

			}
			return IntPtr.Zero;
		}


		/// <summary>
		/// Every resize refits the stream box. With a network handle and a known picture size, this
		/// also switches the view from the logo to the stream.
		/// </summary>
		private void UserCtrl_DashBoard_Resize(object sender, EventArgs e)
		{
			fitRealPlayBox();
		}

		public void fitRealPlayBox()
		{
			// These are filled through ref by PlayMS_GetPictureSize and start at 0 for the size
			// check below.
			int width = 0;
			int height = 0;


			// Without a network handle there is no stream size to fit to, so the box just fills
			// panel3 and the idle view is left as it is.
			if (m_FaceMainForm.m_netHandle == null)
			{
				pictureBoxThroughImage.Location = new System.Drawing.Point(0, 0);
				pictureBoxThroughImage.Size = new System.Drawing.Size(panel3.Width, panel3.Height);
				return;
			}

			// Asks the play library for the picture size of the stream on the realplay port.
			PlayClient.PlayMS_GetPictureSize(m_FaceMainForm.m_netHandle.playPort_realplay, ref width, ref height);

			// Until the stream reports a picture size this returns early, which also keeps the
			// divisions below from dividing by zero and leaves the idle view in place.
			if (height <= 0 || panel3.Height <= 0)
			{
				return;
			}
			int panelW = panel3.Width;
			int panelH = panel3.Height;
			// Letterboxes the stream inside panel3 while keeping its aspect ratio. Example: panel
			// 800x600 and picture 1920x1080 give 1.33 < 1.78, so the height becomes 800*1080/1920
			// = 450 and the box is 800x450 placed at (0, 75). Integer division rounds down.
			if (((double)panelW)/((double)panelH) > ((double)width) / ((double)height))
			{
				// When the panel is wider than the picture, the height fills the panel and the
				// width shrinks. Example: panel 1000x500 and picture 1280x720 give 2.0 > 1.78, so
				// the width is 500*1280/720 = 888 and the box sits at (56, 0).
				panelW = panelH * width / height;
				pictureBoxThroughImage.Width = panelW;
				pictureBoxThroughImage.Height = panelH;
			}
			else
			{
				panelH = panelW * height / width;
				pictureBoxThroughImage.Height = panelH;
				pictureBoxThroughImage.Width = panelW;
			}
			// Centres the box inside panel3. An odd leftover loses one pixel to integer division.
			pictureBoxThroughImage.Location = new Point((panel3.Width - panelW) / 2, (panel3.Height - panelH) / 2);

			// Only a fitted stream counts as started; CellClick and DateChanged do nothing until
			// this flag is set.
			m_realPlayStarted = true;
			// idle表示はスルー画像表示に切り替え
			SetIdle_OFF();
		}


		//ログ情報取得
		public void GetLog()
		{
			System.Data.DataTable loggerDT = new System.Data.DataTable();

			// Without a database, the method returns before clearing, so the grid keeps its rows
			// and the calendar marks are not rebuilt.
			if (m_FaceMainForm.m_Sql == null)
			{
				return;
			}

			//データグリッドビューの初期化
			dgvGateReal.Rows.Clear();

			// ユーザーマスターと紐付けして性別や誕生日の情報を入れる
			string sql = "select DETECTION.*,USER.SEX,USER.BIRTHDAY,USER.GROUPNAME,USER.TYPE" +
						" from DETECTION left outer join USER on DETECTION.ID=USER.ID" +
						" where ENTRY >= @start and ENTRY <= @end ORDER BY entry DESC";

			try
			{
				// The command runs on the main form's shared connection. Fill opens the connection
				// only if it is closed and then restores that state.
				SQLiteCommand sqlCommand = new SQLiteCommand(sql, m_FaceMainForm.m_Sql.m_SqlConn);
				// The bounds are bound as text, so the range test compares strings. It covers
				// whole days only while ENTRY is stored in the same zero-padded yyyy/MM/dd
				// HH:mm:ss form.
				sqlCommand.Parameters.AddWithValue("@start", monthCalendar1.SelectionRange.Start.ToString("yyyy/MM/dd 00:00:00"));
				// The end bound uses 23:59:59 of the last selected day, so a multi-day selection
				// covers its whole range.
				sqlCommand.Parameters.AddWithValue("@end", monthCalendar1.SelectionRange.End.ToString("yyyy/MM/dd 23:59:59"));
				SQLiteDataAdapter sqlDataAdapter = new SQLiteDataAdapter();
				sqlDataAdapter.SelectCommand = sqlCommand;
				// An invariant locale keeps the DataTable's string comparisons independent of the
				// user's culture.
				loggerDT.Locale = CultureInfo.InvariantCulture;
				sqlDataAdapter.Fill(loggerDT);

				if (loggerDT.Rows.Count > 0)
				{

					// pass is declared outside the loop but is reset to 0 for each record before
					// PASS is read.
					int pass;
					// The query returns newest first and AddDataRow inserts at the top, so walking
					// backwards leaves the newest row on top. Example: 11:00, 10:00, 09:00 come
					// back; 09:00 goes in first, then 10:00 above it, then 11:00.
					for (int forCnt = loggerDT.Rows.Count - 1; forCnt >= 0; forCnt--)
					{
						DataRow record = loggerDT.Rows[forCnt];

						//初期化
						NetHandle.DOOR_ACCESS gateCtrl = NetHandle.DOOR_ACCESS.Unknown;
						// These defaults apply when a column is empty: a Normal fever state, which
						// is recomputed below, a 0.0 temperature, TakeOff for the mask, which the
						// mask switch always replaces, and a fixed default entry time.
						NetHandle.TEMP_ALARM faceMode = NetHandle.TEMP_ALARM.Normal;	// 体温結果
						double sBodyTemp = 0.0;          // 体温
						NetHandle.WEAR_STATUS sMask = NetHandle.WEAR_STATUS.TakeOff; // マスク結果
						DateTime sEntry = DateTime.Parse("2000/1/1 00:00:00"); //データ取得日時
						string sID = "";         // ID
						string sName = "";         // 氏名
						EM_SEX_TYPE sFaceType = EM_SEX_TYPE.UNKNOWN;

						// ゲート
						pass = 0;
						// An empty or unparsable PASS leaves pass at 0; only 1 maps to Pass here,
						// and a recognised DETAIL text below overrides it.
						if (!string.IsNullOrEmpty(record["PASS"].ToString()))
						{
							// Example: PASS "1" gives pass 1 and Pass. "0" gives pass 0 and leaves
							// gateCtrl Unknown. "x" fails TryParse, which sets pass to 0.
							int.TryParse(record["PASS"].ToString(), out pass);
							if (pass == 1)
							{
								gateCtrl = NetHandle.DOOR_ACCESS.Pass;
							}
						}

						// English and Japanese texts are both accepted. Unmatched text keeps the
						// value taken from PASS.
						if (!string.IsNullOrEmpty(record["DETAIL"].ToString()))
						{
							// Matches are exact and case-sensitive. The fever case also forces
							// Alarm, so the temperature recheck below is skipped for that row.
							switch (record["DETAIL"].ToString())
							{
								case "Access Success":
								case "通行許可":
									gateCtrl = NetHandle.DOOR_ACCESS.Pass;
									break;
								case "Blacklist":
								case "ブラックリスト":
									gateCtrl = NetHandle.DOOR_ACCESS.FailBlackList;
									break;
								case "Abnormal Body Temperature":
								case "温度異常":
									gateCtrl = NetHandle.DOOR_ACCESS.FailFever;
									faceMode = NetHandle.TEMP_ALARM.Alarm;
									break;
								case "Not Registered":
								case "未登録者":
									gateCtrl = NetHandle.DOOR_ACCESS.FailStranger;
									break;
								case "Not Wearing Mask":
								case "マスクを確認できませんでした":
									gateCtrl = NetHandle.DOOR_ACCESS.FailNoMask;
									break;
								case "認証方式エラー":
									gateCtrl = NetHandle.DOOR_ACCESS.FailAuthenticate;
									break;
							}
						}

						//マスクの記憶
						string maskText = record["MASKDETECT"].ToString();
						// Only "1" and "2" are known; empty, "0" and anything else become Unknown,
						// so the TakeOff start value is always replaced.
						switch (maskText)
						{
							case "1":
								sMask = NetHandle.WEAR_STATUS.Wear;
								break;
							case "2":
								sMask = NetHandle.WEAR_STATUS.TakeOff;
								break;
							case "0":
							default:
								sMask = NetHandle.WEAR_STATUS.Unknown;
								break;
						}

						// A BODYTEMP text that does not parse falls back to 0.0. That value shows
						// blank and becomes Unknown in the recheck below.
						if (!string.IsNullOrEmpty(record["BODYTEMP"].ToString()))
						{
							if (!double.TryParse(record["BODYTEMP"].ToString(), out sBodyTemp)){
								sBodyTemp = 0.0;
							}
						}
						// An alarm taken from DETAIL is kept. Otherwise the state is worked out
						// again from the device's normal range. Example with a range of 35.0 to
						// 37.5: 36.2 gives Normal, 38.1 gives Alarm, 34.0 (inside 30.0 to the
						// minimum) gives Unknown, and 29.5 gives Unknown. Detection missing or
						// disabled also gives Unknown.
						if (faceMode != NetHandle.TEMP_ALARM.Alarm)
						{
							if (m_FaceMainForm.m_DevCfg.door_cfg_temperature_detect != null &&
								m_FaceMainForm.m_DevCfg.door_cfg_temperature_detect.bEnable == true
								)
							{
								if (sBodyTemp >= 30.0)
								{
									if (m_FaceMainForm.m_DevCfg.door_cfg_temperature_detect.fNormalMinimum <= sBodyTemp &&
										sBodyTemp <= m_FaceMainForm.m_DevCfg.door_cfg_temperature_detect.fNormalMaximum)
									{
										faceMode = NetHandle.TEMP_ALARM.Normal;
									}
									else if (m_FaceMainForm.m_DevCfg.door_cfg_temperature_detect.fNormalMaximum < sBodyTemp)
									{
										faceMode = NetHandle.TEMP_ALARM.Alarm;
									}
									else
									{
										faceMode = NetHandle.TEMP_ALARM.Unknown;
									}
								}
								else
								{
									faceMode = NetHandle.TEMP_ALARM.Unknown;
								}
							}
							else
							{
								faceMode = NetHandle.TEMP_ALARM.Unknown;
							}
						}

						//時刻の記録
						if (!string.IsNullOrEmpty(record["ENTRY"].ToString()))
						{
							// An empty ENTRY keeps the 2000/1/1 default; text that does not parse
							// sets sEntry to DateTime.MinValue, and that date is then bolded in
							// the calendar too.
							DateTime.TryParse(record["ENTRY"].ToString(), out sEntry);
						}


						//IDの記憶
						if (!string.IsNullOrEmpty(record["ID"].ToString()))
						{
							// ID and NAME stay empty when the column is empty or DBNull, because
							// DBNull's ToString gives an empty string.
							sID = record["ID"].ToString();
						}

						//氏名の記録
						if (!string.IsNullOrEmpty(record["NAME"].ToString()))
						{
							sName = record["NAME"].ToString();
						}

						//顔種別の記録
						sFaceType = EM_SEX_TYPE.UNKNOWN;
						// Sex comes from the joined USER table. Case is ignored, so MALE and Male
						// also match, and a detection with no matching user gives UNKNOWN.
						switch (record["Sex"].ToString().ToLower())
						{
							case "male":
								sFaceType = EM_SEX_TYPE.MALE;
								break;
							case "female":
								sFaceType = EM_SEX_TYPE.FEMALE;
								break;
						}
						// -1 marks "no record id"; selectEvent then loads the face picture from
						// FACEFILE instead.
						int RecordID = -1;
						if (!string.IsNullOrEmpty(record["RecordID"].ToString()))
						{
							if (!int.TryParse(record["RecordID"].ToString(), out RecordID))
							{
								RecordID = -1;
							}
						}
						// FACEFILE is passed through unchanged. selectEvent uses it only when the
						// RecordID is not positive.
						string faceFile = record["FACEFILE"].ToString();
						// シリアル番号
						string serialNO = record["SerialNo"].ToString();
						string score = record["SCORE"].ToString();
						// The shown score is cut to five characters, e.g. "0.987654" becomes
						// "0.987".
						if (score.Length > 5)
						{
							score = score.Substring(0, 5);
						}
						//一覧に出力
						AddDataRow(pass, gateCtrl, faceMode, sBodyTemp, sMask, sEntry, serialNO, sID, sName, sFaceType, RecordID, faceFile, "", score);
					}
				}
			}
			catch (Exception se)
			{
				// Rows read before a failure stay in the grid, and the calendar marks are rebuilt
				// anyway.
				MessageBox.Show(se.Message + "\r\n" + se.StackTrace);
			}
			// This runs after the AddDataRow calls, so the bold dates they added are cleared and
			// rebuilt from every ENTRY in the table.
			SetCalMarkBolded();
		}

		//一覧で選択した記録を表示する
		private void selectEvent(DataGridView dataGridView, int rowIndex)
		{
			Console.WriteLine("%%%% selectEvent() 実行開始");

            // Both start as the main form's blank image and are replaced on every path that
            // reaches the setters below.
            Image img = m_FaceMainForm.imageBlank;
            Image userimg = m_FaceMainForm.imageBlank;
            try

            {
                // An empty grid leaves the detail area exactly as it was.
                if (dataGridView.Rows.Count <= 0)
                {
                    Console.WriteLine("%%%% selectEvent() dataGridView.Rows.Count <= 0");
                    return;
                }
                if (rowIndex >= 0)
                {
                    Console.WriteLine("%%%% selectEvent() drowIndex >= 0  rowIndex: " + rowIndex.ToString());
                    DataGridViewRow row = dataGridView.Rows[rowIndex];
                    Console.WriteLine("%%%% selectEvent() row = " + row.ToString());
                    int RecordID = -1;
                    // Value is unboxed as set by AddDataRow; an empty or non-numeric id falls back
                    // to -1.
                    string sRecordID = row.Cells["RecordID"].Value.ToString();
                    if (string.IsNullOrEmpty(sRecordID) || !int.TryParse(sRecordID, out RecordID))
                    {
                        Console.WriteLine("%%%% selectEvent() string.IsNullOrEmpty(sRecordID) || !int.TryParse(sRecordID, out RecordID) " + sRecordID);
                        RecordID = -1;
                    }
                    // Only positive ids go to GetCutImage as uint, so the cast never sees a
                    // negative number.
                    if (RecordID > 0)
                    {
                        Console.WriteLine("%%%% selectEvent() RecordID > 0 " + RecordID.ToString());
                        img = m_FaceMainForm.GetCutImage((uint)RecordID);
                    }
                    else
                    {
                        Console.WriteLine("%%%% selectEvent() RecordID : " + RecordID.ToString());
                        // Zero and -1 both take this path, loading the face by its stored file
                        // name instead of a record id.
                        string sFaceFile = row.Cells["FaceFILE"].Value.ToString();
                        img = m_FaceMainForm.GetCutImage(sFaceFile);
                    }
                    userInfo1.SetImage(img, false);
                    img = null;
                    // The casts below require Tags of exactly the types stored by AddDataRow; any
                    // mismatch throws and ends up in the catch below with the panel partly
                    // updated.
                    SetImageFaceMark(
                        (NetHandle.TEMP_ALARM)row.Cells["faceMode"].Tag);
                    SetTempreture((double)row.Cells["Temp2"].Tag);
                    SetImageMask(
                        (NetHandle.WEAR_STATUS)row.Cells["Mask"].Tag);
                    // This control's gate mark uses the int Tag of the Gate cell, while userInfo1
                    // below uses the DOOR_ACCESS Tag of the comment cell.
                    SetImageGate((int)row.Cells["Gate"].Tag);
                    SetImageNameAndGender(row.Cells["ColumnName"].Value.ToString(),
                            (EM_SEX_TYPE)row.Cells["Gender"].Tag);

                    // An empty stored id clears the user picture instead of loading one.
                    if (!string.IsNullOrEmpty(row.Cells["ID"].Tag.ToString()))
                    {
                        userimg = m_FaceMainForm.GetUserImage(row.Cells["ID"].Tag.ToString());
                    }
                    else
                    {
                        userimg = null;
                    }
                    SetUserImage(userimg);

                    string strDate = row.Cells["Day"].Value.ToString() + " " + row.Cells["Time"].Value.ToString();
                    SetDateAndTime(strDate);
                    // userInfo1 is repainted after this control's labels, and the group labels are
                    // refreshed last, so a cast failure above leaves the previous group names on
                    // screen.
                    userInfo1.SetImageFaceMark((NetHandle.TEMP_ALARM)row.Cells["faceMode"].Tag);
                    userInfo1.SetTempreture((double)row.Cells["Temp2"].Tag);
                    userInfo1.SetImageMask((NetHandle.WEAR_STATUS)row.Cells["Mask"].Tag);
                    userInfo1.SetImageGate((NetHandle.DOOR_ACCESS)row.Cells["comment"].Tag);
                    userInfo1.SetImageNameAndGender(row.Cells["ColumnName"].Value.ToString(), (EM_SEX_TYPE)row.Cells["Gender"].Tag);
                    userInfo1.SetUserImage(userimg);
                    userInfo1.SetDateAndTime(strDate);

                    // グループ情報
                    SetGroup(row.Cells["ID"].Tag.ToString());

                }
            }
            catch (Exception e)
            {
                // On any failure, the play library's last error code is logged with the message.
                // Nothing on screen is reset.
                string errorCode = NetClient.Net_LastError().ToString();
                Console.WriteLine("####catch selectEvent 捕獲された異常errorCode " + errorCode + " " + e.Message);

                if (errorCode.Equals("3959424161"))
                {
                    Console.WriteLine("####catch selectEvent 捕獲された異常 --　timeout");
                }

            }
        }
		/// <summary>
		/// Header clicks give RowIndex -1, which selectEvent ignores.
		/// </summary>
		private void dgvGateReal_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// ネットに接続していないと動かさない
			// スルー画像にしない限り一覧にある画像を流さない
			if (m_realPlayStarted && StartRealPlayFlag == true)
			{
				DataGridView dataGridView = (DataGridView)sender;

				if (dataGridView == null || dataGridView.Rows.Count <= 0)
				{
					return;
				}
				// A click within 500 ms of the previous one is ignored. lastTime moves on every
				// click, including ignored ones, so clicks less than 500 ms apart keep being
				// dropped.
				if (lastTime.Ticks > DateTime.MinValue.Ticks)
				{
					nowTime = DateTime.Now;
					TimeSpan sub = new TimeSpan(nowTime.Ticks - lastTime.Ticks);
					// Ceiling rounds up, so 500.2 ms counts as 501 and passes. Example: clicks at
					// 0 ms and 300 ms drop the second, and a third click at 900 ms is 600 ms after
					// the dropped one, so it is handled.
					if ((long)Math.Ceiling(sub.TotalMilliseconds) > 500)
					{
						selectEvent(dataGridView, e.RowIndex);

					}
				}
				else
				{
					nowTime = DateTime.Now;
					selectEvent(dataGridView, e.RowIndex);
				}
				lastTime = nowTime;
			}
		}









        private void dgvGateReal_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Handling this event keeps the grid from showing its own error dialog for a cell that
			// cannot be displayed.
			e.Cancel = true;
		}

		private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
		{
			// Date changes before the live stream is fitted do not reload the list.
			if (m_realPlayStarted == false)
			{
				return;
			}

			// Reloads the grid for the new selection. Afterwards the top row, the newest
			// detection, is shown.
			GetLog();

			if (dgvGateReal.Rows.Count > 0)
			{
				selectEvent(dgvGateReal, 0);
			}
			else
			{
				// This is the same idle reset as in the constructor and InitView.
				userInfo1.SetLogoImageIfIdle("image\\logo.png", true);
				SetLogoImageIfIdle("image\\logo.png", true);
				SetUserImage("image/logo.png");
				SetImageFaceMark(NetHandle.TEMP_ALARM.Unknown);
				SetTempreture(0.0);
				SetImageMask(NetHandle.WEAR_STATUS.Unknown);
				SetImageGate(-1);
				SetDateAndTime("");
				SetImageNameAndGender("", EM_SEX_TYPE.UNKNOWN);
				label_group1.Text = "";
				label_group2.Text = "";
				label_group3.Text = "";
			}
		}

		//過去の記録がある日付を色付けする
		public void SetCalMarkBolded()
		{
			// Rebuilds the marks from every ENTRY in DETECTION, not just the shown range; entries
			// that do not parse as a date are skipped.
			monthCalendar1.RemoveAllBoldedDates();
			// Reads every ENTRY without a filter, so the work grows with the size of the DETECTION
			// table.
			SQLiteCommand sqlCommand = new SQLiteCommand("select ENTRY from DETECTION", m_FaceMainForm.m_Sql.m_SqlConn);
			SQLiteDataAdapter sqlDataAdapter = new SQLiteDataAdapter();
			sqlDataAdapter.SelectCommand = sqlCommand;
			System.Data.DataTable loggerDT = new System.Data.DataTable();
			sqlDataAdapter.Fill(loggerDT);
			for (int forCnt = 0; forCnt < loggerDT.Rows.Count; forCnt++)
			{
				DateTime dt;
				// TryParse follows the current culture's date rules. Text it cannot read adds no
				// mark.
				if (DateTime.TryParse(loggerDT.Rows[forCnt]["ENTRY"].ToString(), out dt))
				{
					monthCalendar1.AddBoldedDate(dt);
				}
			}
			// Bold marks added above only show after this call.
			monthCalendar1.UpdateBoldedDates();
		}

		//Idle画像の反映
		public void SetLogoImageIfIdle(string imgPath, Boolean idle = false)
		{
			// Forwards to userInfo1 so that callers need not reach into the panel. idle defaults
			// to false.
			userInfo1.SetLogoImageIfIdle(imgPath, idle);
		}

		///切断のとき画像反映
		///
		public void SetLogoImageDisconnected(string imagePath)
		{
			Image img;
			// The bytes are read into memory first, so the resulting image does not keep the file
			// open.
			try
			{
				// Switches to the logo before loading, so the stream box is hidden even when
				// loading fails.
				pictureBoxLogo.Visible = true; // ロゴ表示
				pictureBoxThroughImage.Visible = false; // スルー画像

				// A file that cannot be read falls back to setting_off.png.
				img = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message + "\r\n" + e.StackTrace);
				Console.WriteLine("%%%%catch  された異常1 SetLogoImageDisconnected() ");
				// The fallback uses new Bitmap with a path. Unlike the read above, that keeps the
				// file open while the image lives.
				img = new Bitmap("image/setting_off.png");
			}

			try
			{
				// The box is made square on its shorter side and centred in panel3. Example:
				// 300x200 becomes 200x200.
				pictureBoxLogo.Image = img;
				// CenterImage draws at native size without scaling, so a logo larger than the box
				// is cropped.
				pictureBoxLogo.SizeMode = PictureBoxSizeMode.CenterImage;

                // ロゴは常に正方形にする
                if (pictureBoxLogo.Width > pictureBoxLogo.Height)
                {
                    pictureBoxLogo.Width = pictureBoxLogo.Height;
                }
                else
                {
                    pictureBoxLogo.Size = new Size(pictureBoxLogo.Width, pictureBoxLogo.Width);
                }

                // Example: panel3 at 627x614 with a 200x200 box gives the location (213, 207).
                pictureBoxLogo.Location = new Point((panel3.Width - pictureBoxLogo.Width) / 2,
                                                     (panel3.Height - pictureBoxLogo.Height) / 2);
			}
			catch (Exception e)
			{
				Console.WriteLine("%%%%catch  された異常2 SetLogoImageDisconnected() ");
				Console.WriteLine(e.Message + "\r\n" + e.StackTrace);
			}
		}

		// idle表示はスルー画像表示に切り替え
		public void SetIdle_ON()
		{
			// Logo view, the reverse of SetIdle_OFF. Both methods flip the same two boxes so that
			// only one shows.
			pictureBoxThroughImage.Visible = false;
			pictureBoxLogo.Visible = true;
		}
		/// <summary>
		/// Stream view. fitRealPlayBox calls it after a successful fit.
		/// </summary>
		public void SetIdle_OFF()
		{
			pictureBoxThroughImage.Visible = true;
			pictureBoxLogo.Visible = false;
		}
		//----------
		//成否画像の更新
		private void SetImageGate(int gate)
		{
			// With gate display off, the value is forced to 1, so panel4 still turns AliceBlue
			// while the mark itself is hidden below.
			if (Properties.Settings.Default.dspRecog_Gate == false)
				gate = 1;
			// Each call creates a new Bitmap, so the old one is disposed first. The
			// null-conditional skips disposal when the box has no image yet.
			pictureBox_GateOK.Image?.Dispose();
			// Example: gate 0 shows a cross on red with a pink panel, gate 1 shows a circle on sky
			// blue with an AliceBlue panel, and -1 or any other value shows a 1x1 bitmap on white.
			switch (gate)
			{
				case 0: // ゲートNG
					pictureBox_GateOK.Image = new Bitmap("Image/cross.png");
					pictureBox_GateOK.BackColor = Color.Red;
					panel4.BackColor = Color.Pink;
					break;
				case -1: // 不明
				default:
					pictureBox_GateOK.Image = new Bitmap(1, 1);
					pictureBox_GateOK.BackColor = Color.White;
					panel4.BackColor = Color.White;
					break;
				case 1: // ゲートOK
					pictureBox_GateOK.Image = new Bitmap("Image/circle.png");
					pictureBox_GateOK.BackColor = Color.SkyBlue;
					panel4.BackColor = Color.AliceBlue;
					break;
			}
			pictureBox_GateOK.Visible = Properties.Settings.Default.dspRecog_Gate;
		}

		//検知画像体温の更新
		private void SetTempreture(double temp)
		{
			// Values under 30.0, including the 0.0 used for "no reading", show as blank. Example:
			// 36.48 shows as "36.5℃".
			if (temp < 30.0)
			{
				label_temp.Text = "";
			}
			else
			{
				label_temp.Text = temp.ToString("F1") + "℃";

			}
			// Visibility follows dspRecog_Temp each time the method runs, so a changed setting
			// takes effect on the next call.
			label_temp.Visible = Properties.Settings.Default.dspRecog_Temp;
		}

		//検知画像マスクの更新
		private void SetImageMask(NetHandle.WEAR_STATUS maskStyle)
		{
			// Mask content depends on dspAlert_Mask, but visibility depends on dspRecog_Mask
			// below. With the alert off, a shown mask box stays blank.
			if (Properties.Settings.Default.dspAlert_Mask == false)
				maskStyle = NetHandle.WEAR_STATUS.Unknown;
			// This follows the same dispose-then-replace pattern as SetImageGate.
			pictureBox_MaskOK.Image?.Dispose();
			switch (maskStyle)
			{
				case NetHandle.WEAR_STATUS.Unknown:            // 不明
					pictureBox_MaskOK.Image = new Bitmap(1, 1);
					pictureBox_MaskOK.BackColor = Color.White;
					// Unknown also clears the text, so with dspAlert_Mask off the mask label stays
					// empty even when it is visible.
					label_wearMask.Text = "";
					break;
				case NetHandle.WEAR_STATUS.TakeOff:
					pictureBox_MaskOK.Image = new Bitmap("Image/cross.png");
					pictureBox_MaskOK.BackColor = Color.Red;
					label_wearMask.Text = "未着用";
					break;
				case NetHandle.WEAR_STATUS.Wear:
					pictureBox_MaskOK.Image = new Bitmap("Image/circle.png");
					pictureBox_MaskOK.BackColor = Color.SkyBlue;
					label_wearMask.Text = "着用";
					break;
			}
			pictureBox_MaskOK.Visible = Properties.Settings.Default.dspRecog_Mask;
			label_wearMask.Visible = Properties.Settings.Default.dspRecog_Mask;
		}

		//検知画像名前の更新
		private void SetImageNameAndGender(string name, EM_SEX_TYPE sexType)
		{
			switch (sexType)
			{
				case EM_SEX_TYPE.UNKNOWN:
				default:
					label_Sex.Text = "";
					break;
				case EM_SEX_TYPE.MALE:
					label_Sex.Text = "男";
					break;
				case EM_SEX_TYPE.FEMALE:
					label_Sex.Text = "女";
					break;
			}
			// Name and gender labels, and the user picture in SetUserImage, all follow the single
			// dspRecog_UserName setting.
			label5.Visible = label_Name.Visible = Properties.Settings.Default.dspRecog_UserName;
			label7.Visible = label_Sex.Visible = Properties.Settings.Default.dspRecog_UserName;

			label_Name.Text = name;
		}

		//検知顔画像の更新
		private void SetImageFaceMark(NetHandle.TEMP_ALARM faceMode)
        {
            // With temperature display off, the mark is always blank, though SetTempreture still
            // follows dspRecog_Temp for the figure.
            if (Properties.Settings.Default.dspRecog_Temp == false)
                faceMode = NetHandle.TEMP_ALARM.Unknown;

            // This follows the same dispose-then-replace pattern as SetImageGate and SetImageMask.
            pictureBox_TempOK.Image?.Dispose();
            // Unlike the gate, this mark sets no panel colour and no Visible flag. Only the blank
            // Unknown case reflects a hidden setting.
            switch (faceMode)
            {
                case NetHandle.TEMP_ALARM.Normal:
                    pictureBox_TempOK.Image = new Bitmap("Image/circle.png");
                    pictureBox_TempOK.BackColor = Color.SkyBlue;
                    break;

                case NetHandle.TEMP_ALARM.Alarm:
                    pictureBox_TempOK.Image = new Bitmap("Image/cross.png");
                    pictureBox_TempOK.BackColor = Color.Red;
                    break;

                case NetHandle.TEMP_ALARM.Unknown:
                default:
                    pictureBox_TempOK.Image = new Bitmap(1, 1);
                    pictureBox_TempOK.BackColor = Color.White;
                    break;
            }
        }

		///検知ユーザ画像の更新
		private void SetUserImage(Image img)
		{
			// A null image clears the picture box.
			pictureBox_UserFace.Image = img;
			pictureBox_UserFace.Visible = Properties.Settings.Default.dspRecog_UserName;
		}

		//検知ユーザ画像の更新
		private void SetUserImage(string faceImg)
		{
			try
			{
				// If the file cannot be loaded, the previous picture stays.
				pictureBox_UserFace.Image = new Bitmap(faceImg);
			}
			catch (Exception e)
			{
			}
			pictureBox_UserFace.Visible = Properties.Settings.Default.dspRecog_UserName;
		}

		//検知画像日付の更新
		private void SetDateAndTime(string date)
		{
			// The 認証時刻 caption, label4, and its value hide and show together under dspRecog_Date.
			label_Time.Visible = Properties.Settings.Default.dspRecog_Date;
			label4.Visible = Properties.Settings.Default.dspRecog_Date;
			label_Time.Text = date;
		}

		/// <summary>
		/// Counts every Visible change since construction, whether shown or hidden. It is never
		/// reset, so once it passes 2 the live-view check stays open.
		/// </summary>
		private int dashBoard_VisibleChangedTimes = 0;
		private void UserCtrl_DashBoard_VisibleChanged(object sender, EventArgs e)
		{
			dashBoard_VisibleChangedTimes++;
            Console.WriteLine("##### 1 :dashBoard_VisibleChangedTimes" + dashBoard_VisibleChangedTimes.ToString());
            if (Visible)
			{
				Console.WriteLine("##### 2 :dashBoard_VisibleChangedTimes" + dashBoard_VisibleChangedTimes.ToString());

				// Each time the control is shown, the list is reloaded for the calendar's
				// selection and the top row is displayed.
				GetLog();
				// Runs right after GetLog. With no rows, selectEvent returns without touching the
				// display.
				selectEvent(dgvGateReal, 0);

				// Live view is requested only from the third visibility change on, and only while
				// StartRealPlayFlag is still false.
				if (m_FaceMainForm.m_devConnected == true && dashBoard_VisibleChangedTimes > 2)
				{
					Console.WriteLine("#################画像が流れ始めるフラグUserCtrl_DashBoard_VisibleChanged 1: " + StartRealPlayFlag.ToString());
					Console.WriteLine("#################画像が流れ始めるrequest");

					if (StartRealPlayFlag == false)
					{
						GetFlagStartRealPlay(); // 通常
					}
					Console.WriteLine("#################画像が流れ始めるフラグUserCtrl_DashBoard_VisibleChanged 2: " + StartRealPlayFlag.ToString());
				}
			}
			else
			{
				Console.WriteLine("##### 3 :dashBoard_VisibleChangedTimes" + dashBoard_VisibleChangedTimes.ToString());
				if (dashBoard_VisibleChangedTimes > 2
					&& m_FaceMainForm.m_devConnected == true
					&& m_FaceMainForm.m_netHandle.playPort_realplay != 0
					&& m_realPlayStarted == true)
				{
				}
			}
		}


        /// <summary>
        /// This is async void, so callers cannot await it. StartRealPlayFlag is set only after the
        /// start call finishes, which is after the show handler has returned.
        /// </summary>
        public async void GetFlagStartRealPlay()
        {
            // The flag is set only when the start call reports success. A failed start leaves it
            // false, so the next show tries again.
            if (await m_FaceMainForm.startRealPlayByAsynchronous())
            {
                StartRealPlayFlag = true;
            }
        }
        
        
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
        }

        private void pictureBox_GateOK_Click(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// The raw DEP_NAMEn keys are collected first and mapped through DEPMaster afterwards, so
		/// each label ends up as a mapped name or "".
		/// </summary>
		private void SetGroup(string id)
		{
			// All three labels end up as "" when the group display is off or no group is found.
			string[] groupName = new string[] { "", "", "" };

			if (Properties.Settings.Default.dspRecog_Group == true)
			{

				// Failures in the query are ignored; the labels then get whatever DEPMaster maps
				// the empty keys to.
				SQLiteCommand dbCommand = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand();

				try
				{
					dbCommand.CommandText = "select * from USER_DEP where USER_ID = @id";
					dbCommand.Parameters.AddWithValue("@id", id);
					SQLiteDataReader reader = dbCommand.ExecuteReader();
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							groupName[0] = reader["DEP_NAME1"].ToString();
							groupName[1] = reader["DEP_NAME2"].ToString();
							groupName[2] = reader["DEP_NAME3"].ToString();

						}
					}
					reader.Close();
				}
				catch (Exception err)
				{
				}

				Func<OrderedDictionary, string, string> getDepName = (dic, val) =>
				{
					if (val != null)
					{
						return dic.Contains(val) ? ((DEPMasterVo)dic[val]).name : "";
					}
					else
					{
						return "";
					}
				};
				// Example: with only K1 in DEPMaster, the keys K1 and K9 give K1's name and "".
				groupName[0] = getDepName(m_FaceMainForm.DEPMaster, groupName[0]);
				groupName[1] = getDepName(m_FaceMainForm.DEPMaster, groupName[1]);
				groupName[2] = getDepName(m_FaceMainForm.DEPMaster, groupName[2]);
			}
			// The labels are always written, so turning the group setting off still blanks any
			// names shown earlier.
			label_group1.Text = groupName[0];
			label_group2.Text = groupName[1];
			label_group3.Text = groupName[2];
		}

		private void dgvGateReal_SelectionChanged(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Disposes the designer's component container, which owns timer1, before the base control
		/// disposes its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: tableLayoutPanel4 stacks the clock and caption row, then the stream,
		/// detail and result column, then the grid with the calendar. The column Name values set
		/// here are the keys the code uses to index cells.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label_MaskDef = new System.Windows.Forms.Label();
			this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
			this.label_tempRange = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_temp = new System.Windows.Forms.Label();
			this.pictureBox_TempOK = new System.Windows.Forms.PictureBox();
			this.lbl_LiveDateTime = new System.Windows.Forms.Label();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.dgvGateReal = new System.Windows.Forms.DataGridView();
			this.Gate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.faceMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Temp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Day = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SERIALNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Gender = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DEP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DEP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DEP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FaceFILE = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.pictureBox_MaskOK = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.label6 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			this.pictureBoxThroughImage = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox_GateOK = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBox_UserFace = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
			this.label_groupNAME3 = new System.Windows.Forms.Label();
			this.label_group3 = new System.Windows.Forms.Label();
			this.label_groupNAME2 = new System.Windows.Forms.Label();
			this.label_group2 = new System.Windows.Forms.Label();
			this.label_groupNAME1 = new System.Windows.Forms.Label();
			this.label_group1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label_Sex = new System.Windows.Forms.Label();
			this.label_Name = new System.Windows.Forms.Label();
			this.label_Time = new System.Windows.Forms.Label();
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
			this.label_wearMask = new System.Windows.Forms.Label();
			this.panelDetected = new System.Windows.Forms.Panel();
			this.tableLayoutPanel10.SuspendLayout();
			this.tableLayoutPanel14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_TempOK)).BeginInit();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvGateReal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_MaskOK)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxThroughImage)).BeginInit();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel8.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_GateOK)).BeginInit();
			this.tableLayoutPanel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_UserFace)).BeginInit();
			this.tableLayoutPanel13.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			this.tableLayoutPanel11.SuspendLayout();
			this.tableLayoutPanel15.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_MaskDef
			// 
			this.label_MaskDef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label_MaskDef.BackColor = System.Drawing.Color.Transparent;
			this.label_MaskDef.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.label_MaskDef.Location = new System.Drawing.Point(0, 114);
			this.label_MaskDef.Margin = new System.Windows.Forms.Padding(0);
			this.label_MaskDef.Name = "label_MaskDef";
			this.label_MaskDef.Size = new System.Drawing.Size(224, 37);
			this.label_MaskDef.TabIndex = 9;
			this.label_MaskDef.Text = "マスク非着用時警告";
			this.label_MaskDef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanel10
			// 
			this.tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel10.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel10.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel10.ColumnCount = 2;
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel14, 0, 0);
			this.tableLayoutPanel10.Controls.Add(this.pictureBox_TempOK, 1, 0);
			this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 1;
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel10.Size = new System.Drawing.Size(302, 153);
			this.tableLayoutPanel10.TabIndex = 1;
			// 
			// tableLayoutPanel14
			// 
			this.tableLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel14.ColumnCount = 1;
			this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel14.Controls.Add(this.label_tempRange, 0, 2);
			this.tableLayoutPanel14.Controls.Add(this.label3, 0, 0);
			this.tableLayoutPanel14.Controls.Add(this.label_temp, 0, 1);
			this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel14.Location = new System.Drawing.Point(1, 1);
			this.tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel14.Name = "tableLayoutPanel14";
			this.tableLayoutPanel14.RowCount = 3;
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
			this.tableLayoutPanel14.Size = new System.Drawing.Size(224, 151);
			this.tableLayoutPanel14.TabIndex = 0;
			// 
			// label_tempRange
			// 
			this.label_tempRange.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label_tempRange.BackColor = System.Drawing.Color.Transparent;
			this.label_tempRange.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.label_tempRange.Location = new System.Drawing.Point(0, 114);
			this.label_tempRange.Margin = new System.Windows.Forms.Padding(0);
			this.label_tempRange.Name = "label_tempRange";
			this.label_tempRange.Size = new System.Drawing.Size(224, 37);
			this.label_tempRange.TabIndex = 8;
			this.label_tempRange.Text = "適正値：34.5℃～37.5℃";
			this.label_tempRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(218, 57);
			this.label3.TabIndex = 4;
			this.label3.Text = "測定結果";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_temp
			// 
			this.label_temp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label_temp.BackColor = System.Drawing.Color.Transparent;
			this.label_temp.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
			this.label_temp.Location = new System.Drawing.Point(3, 57);
			this.label_temp.Name = "label_temp";
			this.label_temp.Size = new System.Drawing.Size(218, 57);
			this.label_temp.TabIndex = 5;
			this.label_temp.Text = "35.4℃";
			this.label_temp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox_TempOK
			// 
			this.pictureBox_TempOK.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox_TempOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox_TempOK.Location = new System.Drawing.Point(226, 1);
			this.pictureBox_TempOK.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox_TempOK.Name = "pictureBox_TempOK";
			this.pictureBox_TempOK.Size = new System.Drawing.Size(75, 151);
			this.pictureBox_TempOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_TempOK.TabIndex = 1;
			this.pictureBox_TempOK.TabStop = false;
			// 
			// lbl_LiveDateTime
			// 
			this.lbl_LiveDateTime.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl_LiveDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_LiveDateTime.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
			this.lbl_LiveDateTime.Location = new System.Drawing.Point(3, 3);
			this.lbl_LiveDateTime.Margin = new System.Windows.Forms.Padding(3);
			this.lbl_LiveDateTime.Name = "lbl_LiveDateTime";
			this.lbl_LiveDateTime.Size = new System.Drawing.Size(627, 44);
			this.lbl_LiveDateTime.TabIndex = 0;
			this.lbl_LiveDateTime.Text = "LIVE  2020/07/22 12:18:00";
			this.lbl_LiveDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 2;
			this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanel5, 3);
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel5.Controls.Add(this.dgvGateReal, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.monthCalendar1, 1, 0);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 667);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 1;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(1858, 404);
			this.tableLayoutPanel5.TabIndex = 2;
			// 
			// dgvGateReal
			// 
			this.dgvGateReal.AllowUserToAddRows = false;
			this.dgvGateReal.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvGateReal.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvGateReal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvGateReal.ColumnHeadersHeight = 29;
			this.dgvGateReal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvGateReal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Gate,
			this.faceMode,
			this.Temp2,
			this.Mask,
			this.Day,
			this.Time,
			this.SERIALNO,
			this.ID,
			this.ColumnName,
			this.Gender,
			this.DEP1,
			this.DEP2,
			this.DEP3,
			this.comment,
			this.RecordID,
			this.FaceFILE,
			this.Score});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvGateReal.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvGateReal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvGateReal.EnableHeadersVisualStyles = false;
			this.dgvGateReal.Location = new System.Drawing.Point(0, 3);
			this.dgvGateReal.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.dgvGateReal.MultiSelect = false;
			this.dgvGateReal.Name = "dgvGateReal";
			this.dgvGateReal.ReadOnly = true;
			this.dgvGateReal.RowHeadersVisible = false;
			this.dgvGateReal.RowHeadersWidth = 51;
			this.dgvGateReal.RowTemplate.Height = 21;
			this.dgvGateReal.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvGateReal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvGateReal.Size = new System.Drawing.Size(1641, 401);
			this.dgvGateReal.TabIndex = 1;
			this.dgvGateReal.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGateReal_CellClick);
			this.dgvGateReal.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvGateReal_DataError);
			// 
			// Gate
			// 
			this.Gate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.Gate.HeaderText = "入場";
			this.Gate.MinimumWidth = 80;
			this.Gate.Name = "Gate";
			this.Gate.ReadOnly = true;
			this.Gate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Gate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Gate.Width = 80;
			// 
			// faceMode
			// 
			this.faceMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.faceMode.HeaderText = "発熱";
			this.faceMode.MinimumWidth = 80;
			this.faceMode.Name = "faceMode";
			this.faceMode.ReadOnly = true;
			this.faceMode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.faceMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.faceMode.Width = 80;
			// 
			// Temp2
			// 
			this.Temp2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.Temp2.HeaderText = "測定値";
			this.Temp2.MinimumWidth = 120;
			this.Temp2.Name = "Temp2";
			this.Temp2.ReadOnly = true;
			this.Temp2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Temp2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Temp2.Width = 120;
			// 
			// Mask
			// 
			this.Mask.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.Mask.HeaderText = "マスク";
			this.Mask.MinimumWidth = 80;
			this.Mask.Name = "Mask";
			this.Mask.ReadOnly = true;
			this.Mask.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Mask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Mask.Width = 80;
			// 
			// Day
			// 
			this.Day.HeaderText = "年月日";
			this.Day.MinimumWidth = 100;
			this.Day.Name = "Day";
			this.Day.ReadOnly = true;
			this.Day.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Day.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Day.Width = 125;
			// 
			// Time
			// 
			this.Time.HeaderText = "時刻";
			this.Time.MinimumWidth = 100;
			this.Time.Name = "Time";
			this.Time.ReadOnly = true;
			this.Time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Time.Width = 125;
			// 
			// SERIALNO
			// 
			this.SERIALNO.HeaderText = "シリアル番号";
			this.SERIALNO.MinimumWidth = 160;
			this.SERIALNO.Name = "SERIALNO";
			this.SERIALNO.ReadOnly = true;
			this.SERIALNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.SERIALNO.Width = 160;
			// 
			// ID
			// 
			this.ID.HeaderText = "ID";
			this.ID.MinimumWidth = 100;
			this.ID.Name = "ID";
			this.ID.ReadOnly = true;
			this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ID.Width = 125;
			// 
			// ColumnName
			// 
			this.ColumnName.HeaderText = "氏名";
			this.ColumnName.MinimumWidth = 200;
			this.ColumnName.Name = "ColumnName";
			this.ColumnName.ReadOnly = true;
			this.ColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnName.Width = 200;
			// 
			// Gender
			// 
			this.Gender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.Gender.HeaderText = "性別";
			this.Gender.MinimumWidth = 80;
			this.Gender.Name = "Gender";
			this.Gender.ReadOnly = true;
			this.Gender.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Gender.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Gender.Width = 80;
			// 
			// DEP1
			// 
			this.DEP1.HeaderText = "グループ①";
			this.DEP1.MinimumWidth = 150;
			this.DEP1.Name = "DEP1";
			this.DEP1.ReadOnly = true;
			this.DEP1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DEP1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DEP1.Width = 150;
			// 
			// DEP2
			// 
			this.DEP2.HeaderText = "グループ②";
			this.DEP2.MinimumWidth = 150;
			this.DEP2.Name = "DEP2";
			this.DEP2.ReadOnly = true;
			this.DEP2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DEP2.Width = 150;
			// 
			// DEP3
			// 
			this.DEP3.HeaderText = "グループ③";
			this.DEP3.MinimumWidth = 150;
			this.DEP3.Name = "DEP3";
			this.DEP3.ReadOnly = true;
			this.DEP3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DEP3.Width = 150;
			// 
			// comment
			// 
			this.comment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.comment.DefaultCellStyle = dataGridViewCellStyle4;
			this.comment.HeaderText = "備考";
			this.comment.MinimumWidth = 200;
			this.comment.Name = "comment";
			this.comment.ReadOnly = true;
			this.comment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.comment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// RecordID
			// 
			this.RecordID.HeaderText = "RecordID";
			this.RecordID.MinimumWidth = 6;
			this.RecordID.Name = "RecordID";
			this.RecordID.ReadOnly = true;
			this.RecordID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.RecordID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.RecordID.Width = 125;
			// 
			// FaceFILE
			// 
			this.FaceFILE.HeaderText = "FaceFile";
			this.FaceFILE.MinimumWidth = 6;
			this.FaceFILE.Name = "FaceFILE";
			this.FaceFILE.ReadOnly = true;
			this.FaceFILE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FaceFILE.Width = 125;
			// 
			// Score
			// 
			this.Score.HeaderText = "SCORE";
			this.Score.MinimumWidth = 6;
			this.Score.Name = "Score";
			this.Score.ReadOnly = true;
			this.Score.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.monthCalendar1.CalendarDimensions = new System.Drawing.Size(1, 2);
			this.monthCalendar1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.monthCalendar1.Location = new System.Drawing.Point(1650, 9);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 0;
			this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
			this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
			// 
			// pictureBox_MaskOK
			// 
			this.pictureBox_MaskOK.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox_MaskOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox_MaskOK.Location = new System.Drawing.Point(226, 1);
			this.pictureBox_MaskOK.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox_MaskOK.Name = "pictureBox_MaskOK";
			this.pictureBox_MaskOK.Size = new System.Drawing.Size(75, 151);
			this.pictureBox_MaskOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_MaskOK.TabIndex = 1;
			this.pictureBox_MaskOK.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(3, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(218, 57);
			this.label6.TabIndex = 6;
			this.label6.Text = "マスク";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel3
			// 
			this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.pictureBoxLogo);
			this.panel3.Controls.Add(this.pictureBoxThroughImage);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panel3.Location = new System.Drawing.Point(3, 50);
			this.panel3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(627, 614);
			this.panel3.TabIndex = 0;
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.Location = new System.Drawing.Point(31, 88);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(109, 118);
			this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxLogo.TabIndex = 1;
			this.pictureBoxLogo.TabStop = false;
			// 
			// pictureBoxThroughImage
			// 
			this.pictureBoxThroughImage.Location = new System.Drawing.Point(40, 121);
			this.pictureBoxThroughImage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.pictureBoxThroughImage.Name = "pictureBoxThroughImage";
			this.pictureBoxThroughImage.Size = new System.Drawing.Size(150, 155);
			this.pictureBoxThroughImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxThroughImage.TabIndex = 0;
			this.pictureBoxThroughImage.TabStop = false;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel4.ColumnCount = 3;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.label1, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 2, 1);
			this.tableLayoutPanel4.Controls.Add(this.lbl_LiveDateTime, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.panelDetected, 1, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 3;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(1864, 1074);
			this.tableLayoutPanel4.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tableLayoutPanel4.SetColumnSpan(this.label1, 2);
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(636, 3);
			this.label1.Margin = new System.Windows.Forms.Padding(3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(1225, 44);
			this.label1.TabIndex = 1;
			this.label1.Text = "認証結果";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel7.ColumnCount = 1;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel7.Controls.Add(this.panel4, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel12, 0, 4);
			this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 2);
			this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel7.Location = new System.Drawing.Point(1251, 50);
			this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 5;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(610, 614);
			this.tableLayoutPanel7.TabIndex = 2;
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel4.BackColor = System.Drawing.Color.LightSkyBlue;
			this.panel4.Controls.Add(this.panel8);
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Margin = new System.Windows.Forms.Padding(0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(610, 184);
			this.panel4.TabIndex = 0;
			// 
			// panel8
			// 
			this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel8.Controls.Add(this.tableLayoutPanel9);
			this.panel8.Location = new System.Drawing.Point(66, 26);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(483, 135);
			this.panel8.TabIndex = 3;
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel9.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel9.ColumnCount = 2;
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel9.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.pictureBox_GateOK, 1, 0);
			this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 1;
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel9.Size = new System.Drawing.Size(483, 135);
			this.tableLayoutPanel9.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.White;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(1, 1);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.label2.Size = new System.Drawing.Size(336, 133);
			this.label2.TabIndex = 3;
			this.label2.Text = "入場";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox_GateOK
			// 
			this.pictureBox_GateOK.BackColor = System.Drawing.Color.White;
			this.pictureBox_GateOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox_GateOK.ErrorImage = null;
			this.pictureBox_GateOK.Location = new System.Drawing.Point(339, 1);
			this.pictureBox_GateOK.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.pictureBox_GateOK.Name = "pictureBox_GateOK";
			this.pictureBox_GateOK.Size = new System.Drawing.Size(143, 133);
			this.pictureBox_GateOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_GateOK.TabIndex = 0;
			this.pictureBox_GateOK.TabStop = false;
			// 
			// tableLayoutPanel12
			// 
			this.tableLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel12.ColumnCount = 2;
			this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel12.Controls.Add(this.pictureBox_UserFace, 1, 0);
			this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 0, 0);
			this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel12.Location = new System.Drawing.Point(0, 385);
			this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel12.Name = "tableLayoutPanel12";
			this.tableLayoutPanel12.RowCount = 1;
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel12.Size = new System.Drawing.Size(610, 229);
			this.tableLayoutPanel12.TabIndex = 1;
			// 
			// pictureBox_UserFace
			// 
			this.pictureBox_UserFace.BackColor = System.Drawing.Color.White;
			this.pictureBox_UserFace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox_UserFace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox_UserFace.Location = new System.Drawing.Point(399, 3);
			this.pictureBox_UserFace.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.pictureBox_UserFace.Name = "pictureBox_UserFace";
			this.pictureBox_UserFace.Size = new System.Drawing.Size(211, 226);
			this.pictureBox_UserFace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_UserFace.TabIndex = 3;
			this.pictureBox_UserFace.TabStop = false;
			// 
			// tableLayoutPanel13
			// 
			this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel13.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel13.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel13.ColumnCount = 2;
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66667F));
			this.tableLayoutPanel13.Controls.Add(this.label_groupNAME3, 0, 5);
			this.tableLayoutPanel13.Controls.Add(this.label_group3, 1, 5);
			this.tableLayoutPanel13.Controls.Add(this.label_groupNAME2, 0, 4);
			this.tableLayoutPanel13.Controls.Add(this.label_group2, 1, 4);
			this.tableLayoutPanel13.Controls.Add(this.label_groupNAME1, 0, 3);
			this.tableLayoutPanel13.Controls.Add(this.label_group1, 1, 3);
			this.tableLayoutPanel13.Controls.Add(this.label7, 0, 2);
			this.tableLayoutPanel13.Controls.Add(this.label5, 0, 1);
			this.tableLayoutPanel13.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel13.Controls.Add(this.label_Sex, 1, 2);
			this.tableLayoutPanel13.Controls.Add(this.label_Name, 1, 1);
			this.tableLayoutPanel13.Controls.Add(this.label_Time, 1, 0);
			this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 3);
			this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
			this.tableLayoutPanel13.Name = "tableLayoutPanel13";
			this.tableLayoutPanel13.RowCount = 6;
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.68753F));
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.68752F));
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.68752F));
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.64581F));
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.64581F));
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.64581F));
			this.tableLayoutPanel13.Size = new System.Drawing.Size(393, 226);
			this.tableLayoutPanel13.TabIndex = 4;
			// 
			// label_groupNAME3
			// 
			this.label_groupNAME3.BackColor = System.Drawing.Color.Transparent;
			this.label_groupNAME3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_groupNAME3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_groupNAME3.Location = new System.Drawing.Point(4, 186);
			this.label_groupNAME3.Name = "label_groupNAME3";
			this.label_groupNAME3.Size = new System.Drawing.Size(123, 39);
			this.label_groupNAME3.TabIndex = 15;
			this.label_groupNAME3.Text = "グループ③";
			this.label_groupNAME3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_group3
			// 
			this.label_group3.BackColor = System.Drawing.Color.Transparent;
			this.label_group3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_group3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_group3.Location = new System.Drawing.Point(134, 186);
			this.label_group3.Name = "label_group3";
			this.label_group3.Size = new System.Drawing.Size(255, 39);
			this.label_group3.TabIndex = 14;
			this.label_group3.Text = "-";
			this.label_group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_groupNAME2
			// 
			this.label_groupNAME2.BackColor = System.Drawing.Color.Transparent;
			this.label_groupNAME2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_groupNAME2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_groupNAME2.Location = new System.Drawing.Point(4, 149);
			this.label_groupNAME2.Name = "label_groupNAME2";
			this.label_groupNAME2.Size = new System.Drawing.Size(123, 36);
			this.label_groupNAME2.TabIndex = 13;
			this.label_groupNAME2.Text = "グループ②";
			this.label_groupNAME2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_group2
			// 
			this.label_group2.BackColor = System.Drawing.Color.Transparent;
			this.label_group2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_group2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_group2.Location = new System.Drawing.Point(134, 149);
			this.label_group2.Name = "label_group2";
			this.label_group2.Size = new System.Drawing.Size(255, 36);
			this.label_group2.TabIndex = 12;
			this.label_group2.Text = "-";
			this.label_group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_groupNAME1
			// 
			this.label_groupNAME1.BackColor = System.Drawing.Color.Transparent;
			this.label_groupNAME1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_groupNAME1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_groupNAME1.Location = new System.Drawing.Point(4, 112);
			this.label_groupNAME1.Name = "label_groupNAME1";
			this.label_groupNAME1.Size = new System.Drawing.Size(123, 36);
			this.label_groupNAME1.TabIndex = 11;
			this.label_groupNAME1.Text = "グループ①";
			this.label_groupNAME1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_group1
			// 
			this.label_group1.BackColor = System.Drawing.Color.Transparent;
			this.label_group1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_group1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_group1.Location = new System.Drawing.Point(134, 112);
			this.label_group1.Name = "label_group1";
			this.label_group1.Size = new System.Drawing.Size(255, 36);
			this.label_group1.TabIndex = 10;
			this.label_group1.Text = "-";
			this.label_group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label7.Location = new System.Drawing.Point(4, 75);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(123, 36);
			this.label7.TabIndex = 7;
			this.label7.Text = "性別";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label5.Location = new System.Drawing.Point(4, 38);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(123, 36);
			this.label5.TabIndex = 6;
			this.label5.Text = "氏名";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(4, 1);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(123, 36);
			this.label4.TabIndex = 5;
			this.label4.Text = "認証時刻";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Sex
			// 
			this.label_Sex.BackColor = System.Drawing.Color.Transparent;
			this.label_Sex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_Sex.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_Sex.Location = new System.Drawing.Point(134, 75);
			this.label_Sex.Name = "label_Sex";
			this.label_Sex.Size = new System.Drawing.Size(255, 36);
			this.label_Sex.TabIndex = 9;
			this.label_Sex.Text = "-";
			this.label_Sex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Name
			// 
			this.label_Name.BackColor = System.Drawing.Color.Transparent;
			this.label_Name.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_Name.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_Name.Location = new System.Drawing.Point(134, 38);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(255, 36);
			this.label_Name.TabIndex = 9;
			this.label_Name.Text = "-";
			this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Time
			// 
			this.label_Time.BackColor = System.Drawing.Color.Transparent;
			this.label_Time.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_Time.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
			this.label_Time.Location = new System.Drawing.Point(134, 1);
			this.label_Time.Name = "label_Time";
			this.label_Time.Size = new System.Drawing.Size(255, 36);
			this.label_Time.TabIndex = 8;
			this.label_Time.Text = "2020/07/27 18:48:00";
			this.label_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel8.ColumnCount = 2;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel11, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel10, 0, 0);
			this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 208);
			this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 1;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(610, 153);
			this.tableLayoutPanel8.TabIndex = 0;
			// 
			// tableLayoutPanel11
			// 
			this.tableLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel11.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel11.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel11.ColumnCount = 2;
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel15, 0, 0);
			this.tableLayoutPanel11.Controls.Add(this.pictureBox_MaskOK, 1, 0);
			this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel11.Location = new System.Drawing.Point(308, 0);
			this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			this.tableLayoutPanel11.RowCount = 1;
			this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel11.Size = new System.Drawing.Size(302, 153);
			this.tableLayoutPanel11.TabIndex = 2;
			// 
			// tableLayoutPanel15
			// 
			this.tableLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel15.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel15.ColumnCount = 1;
			this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel15.Controls.Add(this.label_MaskDef, 0, 2);
			this.tableLayoutPanel15.Controls.Add(this.label6, 0, 0);
			this.tableLayoutPanel15.Controls.Add(this.label_wearMask, 0, 1);
			this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel15.Location = new System.Drawing.Point(1, 1);
			this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel15.Name = "tableLayoutPanel15";
			this.tableLayoutPanel15.RowCount = 3;
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
			this.tableLayoutPanel15.Size = new System.Drawing.Size(224, 151);
			this.tableLayoutPanel15.TabIndex = 1;
			// 
			// label_wearMask
			// 
			this.label_wearMask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label_wearMask.BackColor = System.Drawing.Color.Transparent;
			this.label_wearMask.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
			this.label_wearMask.Location = new System.Drawing.Point(3, 57);
			this.label_wearMask.Name = "label_wearMask";
			this.label_wearMask.Size = new System.Drawing.Size(218, 57);
			this.label_wearMask.TabIndex = 7;
			this.label_wearMask.Text = "未着用";
			this.label_wearMask.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelDetected
			// 
			this.panelDetected.BackColor = System.Drawing.Color.White;
			this.panelDetected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDetected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDetected.Location = new System.Drawing.Point(636, 50);
			this.panelDetected.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.panelDetected.Name = "panelDetected";
			this.panelDetected.Size = new System.Drawing.Size(609, 614);
			this.panelDetected.TabIndex = 1;
			// 
			// UserCtrl_DashBoard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel4);
			this.Name = "UserCtrl_DashBoard";
			this.Size = new System.Drawing.Size(1864, 1074);
			this.Load += new System.EventHandler(this.UserCtrl_DashBoard_Load);
			this.VisibleChanged += new System.EventHandler(this.UserCtrl_DashBoard_VisibleChanged);
			this.Resize += new System.EventHandler(this.UserCtrl_DashBoard_Resize);
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel14.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_TempOK)).EndInit();
			this.tableLayoutPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvGateReal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_MaskOK)).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxThroughImage)).EndInit();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel7.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.tableLayoutPanel9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_GateOK)).EndInit();
			this.tableLayoutPanel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_UserFace)).EndInit();
			this.tableLayoutPanel13.ResumeLayout(false);
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel11.ResumeLayout(false);
			this.tableLayoutPanel15.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Owns timer1, so disposing it also stops and releases the timer.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label_MaskDef;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
		private System.Windows.Forms.Label label_tempRange;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_temp;
		private System.Windows.Forms.PictureBox pictureBox_TempOK;
		public System.Windows.Forms.Label lbl_LiveDateTime;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
		private System.Windows.Forms.PictureBox pictureBoxThroughImage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox_GateOK;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
		private System.Windows.Forms.PictureBox pictureBox_UserFace;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
		private System.Windows.Forms.Label label_groupNAME3;
		private System.Windows.Forms.Label label_group3;
		private System.Windows.Forms.Label label_groupNAME2;
		private System.Windows.Forms.Label label_group2;
		private System.Windows.Forms.Label label_groupNAME1;
		private System.Windows.Forms.Label label_group1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label_Sex;
		private System.Windows.Forms.Label label_Name;
		private System.Windows.Forms.Label label_Time;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label_wearMask;
		private System.Windows.Forms.PictureBox pictureBox_MaskOK;
		private System.Windows.Forms.Panel panelDetected;
		/// <summary>
		/// Result grid. Columns are addressed by their Name strings, so renaming a column in
		/// InitializeComponent breaks the lookups in AddDataRow and selectEvent.
		/// </summary>
		private System.Windows.Forms.DataGridView dgvGateReal;
		/// <summary>
		/// Its selected range drives GetLog's date filter, and its bold dates come from
		/// SetCalMarkBolded and AddDataRow.
		/// </summary>
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Gate;
		private System.Windows.Forms.DataGridViewTextBoxColumn faceMode;
		private System.Windows.Forms.DataGridViewTextBoxColumn Temp2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Mask;
		private System.Windows.Forms.DataGridViewTextBoxColumn Day;
		private System.Windows.Forms.DataGridViewTextBoxColumn Time;
		private System.Windows.Forms.DataGridViewTextBoxColumn SERIALNO;
		private System.Windows.Forms.DataGridViewTextBoxColumn ID;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Gender;
		private System.Windows.Forms.DataGridViewTextBoxColumn DEP1;
		private System.Windows.Forms.DataGridViewTextBoxColumn DEP2;
		private System.Windows.Forms.DataGridViewTextBoxColumn DEP3;
		/// <summary>
		/// This column uses Fill mode, so it takes whatever grid width the fixed-width columns
		/// leave.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn comment;
		private System.Windows.Forms.DataGridViewTextBoxColumn RecordID;
		private System.Windows.Forms.DataGridViewTextBoxColumn FaceFILE;
		private System.Windows.Forms.DataGridViewTextBoxColumn Score;
    }
}
