/*
 * Saves the log export schedule to application settings after checking that the export folder
 * exists, restores the mail template box from the saved template, and keeps the three print-gate
 * checkboxes mutually exclusive. Checking any one box unchecks the other two, and the control's
 * components are released when it is disposed.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace facet
{
    public partial class UserCtrl_Settings : UserControl
    {
        /// <summary>
        /// ログ出力の設定を保存する
        /// </summary>
        private void btn_settingOutputLog_Click(object sender, EventArgs e)
        {

            // "HH" gives a 24-hour, two-digit hour, so 7:05 PM yields "19" and "05", which convert
            // to 19 and 5.
            string hour = dateTimePicker_outputTime.Value.ToString("HH");
            string min = dateTimePicker_outputTime.Value.ToString("mm");
            int int_hour = Convert.ToInt32(hour);
            int int_min = Convert.ToInt32(min);

            bool outputPhotoFlag = chkBox_addPhoto.Checked;
            int outputDate = 0; //0は当日　1は前日
            if (radioBtn_yesterdayLog.Checked)
            {
                outputDate = 1;
            }
            //出力先フォルダの存在を確認
            if (Directory.Exists(txt_logExportDirectry.Text) || txt_logExportDirectry.Text == "")
            {
                // Reached when the folder exists or the box is empty, so an empty path is saved as
                // it stands.
                Properties.Settings.Default.log_outputHour = int_hour;
                Properties.Settings.Default.log_outputMin = int_min;
                Properties.Settings.Default.log_outputDate = outputDate;
                Properties.Settings.Default.log_outputPhoto = outputPhotoFlag;
                Properties.Settings.Default.log_exportDirectry = txt_logExportDirectry.Text;
                // Save persists all five values, and Reload then re-reads the stored values into
                // Default.
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Reload();
            }
            else
            {
                MessageBox.Show("出力先が見つかりません");
                // Returning here skips the success message, and no settings are written.
                return;
            }
            MessageBox.Show("保存しました");
        }


        //リセットボタンの処理
        private void resetText_Click(object sender, EventArgs e)
        {
            // Replaces any unsaved edits in the box with the last saved template.
            template.Text = Properties.Settings.Default.mailTemplate;
        }

        private void chkBox_printGateAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_printGateAll.Checked)
            {

                // Unchecking the other boxes fires their handlers, but those handlers only act
                // when their box is checked, so the chain stops after one level.
                chkBox_printGateOpen.Checked = false;
                chkBox_printGateClose.Checked = false;
            }
        }

        private void chkBox_printGateOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_printGateOpen.Checked)
            {

                chkBox_printGateAll.Checked = false;
                chkBox_printGateClose.Checked = false;
            }
        }

        private void chkBox_printGateClose_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_printGateClose.Checked)
            {

                chkBox_printGateAll.Checked = false;
                chkBox_printGateOpen.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer,
            // before the base control releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
