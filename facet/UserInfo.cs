/*
 * Shows one recognition result as overlays on a main image: temperature, face mark, mask, gate,
 * name with gender icon, timestamp and user photo. The constructor moves every overlay control
 * into the main picture box, and each setter then replaces one overlay's image or text and applies
 * that overlay's visibility from application settings. An idle flag, set through SetImage or
 * SetLogoImageIfIdle, switches the main picture box from filling the control to a centred,
 * unscaled image. While the flag is set, the resize handler keeps that image centred.
 * SetLogoImageIfIdle also blanks every overlay by calling each setter with an Unknown or empty
 * value.
 */
namespace facet
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using static NetHandle;

    public partial class UserInfo : UserControl
    {
        private bool idling = false;

        public UserInfo()
        {
            InitializeComponent();
            // Making the overlays children of pictureBoxReal lets their Transparent backgrounds
            // show its image instead of the control behind it; their designer coordinates now
            // count from the picture box's corner.
            pictureBoxReal.Controls.Add(bodyTemp);
            pictureBoxReal.Controls.Add(userName);

            pictureBoxReal.Controls.Add(pictureBoxFaceMark);
            pictureBoxReal.Controls.Add(pictureBoxGate);
            pictureBoxReal.Controls.Add(pictureBoxGender);
            pictureBoxReal.Controls.Add(pictureBoxMask);
            pictureBoxReal.Controls.Add(pictureBoxUser);
            pictureBoxReal.Controls.Add(dateAndTime);

            // Alpha 128 of 255 gives a half-transparent grey band behind each text so it stays
            // readable over any image.
            bodyTemp.BackColor = Color.FromArgb(128, Color.LightGray);
            dateAndTime.BackColor = Color.FromArgb(128, Color.LightGray);
            userName.BackColor = Color.FromArgb(128, Color.LightGray);
        }

        public void SetImageFaceMark(TEMP_ALARM faceMode)
        {
            // The old bitmap is disposed before a new one is made on every call, so repeated
            // results do not pile up undisposed images.
            pictureBoxFaceMark.Image?.Dispose();
            switch (faceMode)
            {
                case TEMP_ALARM.Normal:  pictureBoxFaceMark.Image = new Bitmap("Image/Temp_OK.png"); break;
                case TEMP_ALARM.Alarm:   pictureBoxFaceMark.Image = new Bitmap("Image/Temp_NG.png"); break;
                // A 1x1 blank bitmap, not null, is how these setters show "nothing"; the same
                // pattern is used for mask, gate, gender and user photo.
                default:                 pictureBoxFaceMark.Image = new Bitmap(1, 1); break;
            }
            // The face mark shares the dspRecog_Temp setting with the temperature label, so both
            // show or hide together.
            pictureBoxFaceMark.Visible = Properties.Settings.Default.dspRecog_Temp;
        }
        public void SetImageMask(WEAR_STATUS mask)
        {
            pictureBoxMask.Image?.Dispose();
            switch (mask)
            {
                case WEAR_STATUS.Unknown:  pictureBoxMask.Image = new Bitmap(1, 1); break;
                case WEAR_STATUS.TakeOff:  pictureBoxMask.Image = new Bitmap("Image/mask_off.png"); break;
                case WEAR_STATUS.Wear:     pictureBoxMask.Image = new Bitmap("Image/mask_on.png"); break;
            }
            pictureBoxMask.Visible = Properties.Settings.Default.dspRecog_Mask;
        }
        public void SetImageGate(DOOR_ACCESS gateCtrl)
        {
            // open works as three states: -1 denied (Gate_NG image), 0 unknown (blank), 1 passed
            // (Gate_OK). Fail cases leave -1, so FailFever gives -1 and the NG image.
            int open = -1;
            string msg = "";
            switch (gateCtrl)
            {
                case DOOR_ACCESS.Pass:            open = 1; break;
                case DOOR_ACCESS.PassAlways:      open = 1; msg += "[常時開放]"; break;
                // Any value not listed falls in with Unknown and sets open to 0, so it shows a
                // blank gate rather than NG.
                default:
                case DOOR_ACCESS.Unknown:         open = 0; msg += $"[不明({gateCtrl.ToString()})]"; break;
                case DOOR_ACCESS.FailOffHour:     msg += "[時間外]"; break;
                case DOOR_ACCESS.FailNoAuthority: msg += "[権限無し]"; break;
                case DOOR_ACCESS.FailOutOfTerm:   msg += "[期間外]"; break;
                case DOOR_ACCESS.FailBlackList:   msg += "[ブラックリスト]"; break;
                case DOOR_ACCESS.FailAlways:      msg += "[常時閉鎖]"; break;
                case DOOR_ACCESS.FailStranger:    msg += "[部外者]"; break;
                case DOOR_ACCESS.FailFever:       msg += "[発熱あり]"; break;
            }
            pictureBoxGate.Image?.Dispose();
            switch (open)
            {
                case -1: pictureBoxGate.Image = new Bitmap("Image/Gate_NG.png"); break;
                default:
                case  0: pictureBoxGate.Image = new Bitmap(1, 1); break;
                case  1: pictureBoxGate.Image = new Bitmap("Image/Gate_OK.png"); break;
            }
            pictureBoxGate.Visible = Properties.Settings.Default.dspRecog_Gate;
        }
        public void SetDateAndTime(string dateTime)
        {
            dateAndTime.Text = dateTime;
            dateAndTime.Visible = Properties.Settings.Default.dspRecog_Date;
        }
        public void SetImageNameAndGender(string name, sdk.cs.netmanager.EM_SEX_TYPE sexType)
        {
            // The name and the gender icon share one setting, dspRecog_UserName.
            var visible = Properties.Settings.Default.dspRecog_UserName;
            userName.Visible = visible;
            pictureBoxGender.Visible = visible;

            userName.Text = name;
            // This relies on the AutoSize label having resized to the new text first. For example,
            // a label at Left 3 with width 212 has Right 215, so the icon goes to Left 217.
            pictureBoxGender.Left = userName.Right + 2;

            pictureBoxGender.Image?.Dispose();
            switch (sexType)
            {
                default:
                case sdk.cs.netmanager.EM_SEX_TYPE.UNKNOWN: pictureBoxGender.Image = new Bitmap(1, 1); break;
                case sdk.cs.netmanager.EM_SEX_TYPE.MALE: pictureBoxGender.Image = new Bitmap("Image/Male_32.png"); break;
                case sdk.cs.netmanager.EM_SEX_TYPE.FEMALE: pictureBoxGender.Image = new Bitmap("Image/Female_32.png"); break;
            }
        }
        public void SetTempreture(double temp)
        {
            bool visible = Properties.Settings.Default.dspRecog_Temp;

            // Readings under 30.0 are treated as no reading and shown blank; SetLogoImageIfIdle
            // passes 0 for this. 36.54 formats with F1 as "36.5℃".
            if (temp < 30.0) { bodyTemp.Text = ""; }
            else { bodyTemp.Text = temp.ToString("F1") + "℃"; }
            bodyTemp.Visible = visible;
        }

        public void SetImage(Image img, bool idle = false)
        {
            // In idle mode docking is turned off, so the box keeps its own size and shows the
            // image unscaled and centred. Otherwise it fills the control and zooms.
            idling = idle;
            if (idle)
            {
                pictureBoxReal.Dock = DockStyle.None;
                pictureBoxReal.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else
            {
                pictureBoxReal.Dock = DockStyle.Fill;
                pictureBoxReal.SizeMode = PictureBoxSizeMode.Zoom;
            }
            pictureBoxReal.Image = img;

            if (idling)
            {
                // For example, a 426x466 control with a 300x300 box places the box at (63, 83).
                pictureBoxReal.Location = new Point((this.Width - pictureBoxReal.Width) / 2, (this.Height - pictureBoxReal.Height) / 2);
            }
        }
        /// <summary>
        /// The file's bytes are read into memory, so the image does not depend on the file
        /// afterwards. Any read or decode failure shows setting_off.png instead.
        /// </summary>
        public void SetImage(string imgPath, bool idle = false)
        {
            Image img;

            try
            {
                //ファイルの中身をMemoryStreamに読み込んでBitmapを作る
                img = Image.FromStream(new MemoryStream(File.ReadAllBytes(imgPath)));
            }
            catch (Exception)
            {
                img = new Bitmap("image/setting_off.png");
            }
            SetImage(img, idle);
        }

        /// <summary>
        /// Unlike the other overloads, this one leaves the idle flag and docking unchanged. A blank
        /// name clears the image, and errors are shown in a message box rather than thrown.
        /// </summary>
        public void SetImage(string fileName)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    pictureBoxReal.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(fileName)));
                    pictureBoxReal.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    pictureBoxReal.Image = null;
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// A null photo becomes a 1x1 blank so the box shows nothing.
        /// </summary>
        public void SetUserImage(Image userImg)
        {
            try
            {
                if (userImg == null)
                {
                    userImg = new Bitmap(1, 1);
                }
                pictureBoxUser.Image = userImg;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// Only idle mode needs manual centring; in normal mode Dock Fill already tracks the
        /// control's size.
        /// </summary>
        private void UserInfo_Resize(object sender, EventArgs e)
        {
            if (idling)
            {
                pictureBoxReal.Location = new Point((this.Width - pictureBoxReal.Width) / 2, (this.Height - pictureBoxReal.Height) / 2);
            }
        }
        public void SetLogoImageIfIdle(string imagePath, bool idle)
        {
            // Passing false does not clear the flag, so a control already idle from an earlier
            // SetImage call still shows the logo.
            if(idle) { idling = idle; }

            if (idling)
            {
                Image img;

                try
                {
                    //ファイルの中身をMemoryStreamに読み込む
                    //Image.FromStreamメソッドを使用してMemoryStreamからImageを作成する
                    img = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
                }
                catch (System.Exception)
                {
                    img = new Bitmap("image/setting_off.png");
                }

                pictureBoxReal.Image = img;
                pictureBoxReal.SizeMode = PictureBoxSizeMode.CenterImage;

                try
                {
                    if(pictureBoxReal != null)
                    {
                        //向きが横長なら、高さを揃えて正方形に成形する
                        if (pictureBoxReal.Width > pictureBoxReal.Height)
                        {
                            pictureBoxReal.Width = pictureBoxReal.Height;
                        }
                        //向きが縦長なら、横幅を揃えて正方形に成形する
                        else
                        {
                            pictureBoxReal.Size = new Size(pictureBoxReal.Width, pictureBoxReal.Width);
                        }
                    }
                    pictureBoxReal.Location = new Point((this.Width - pictureBoxReal.Width) / 2, (this.Height - pictureBoxReal.Height) / 2);

                    // Each setter gets its "empty" value (Unknown, 0 or ""), which blanks every
                    // overlay while the logo is shown.
                    SetImageFaceMark(TEMP_ALARM.Unknown);
                    SetTempreture(0);
                    SetImageMask(WEAR_STATUS.Unknown);
                    SetImageGate(DOOR_ACCESS.Unknown);
                    SetImageNameAndGender("", sdk.cs.netmanager.EM_SEX_TYPE.UNKNOWN);
                    SetDateAndTime("");

                }
                catch { }
            }

        }


    }
}
