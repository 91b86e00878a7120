/*
 * Lets a user register one person on a face-recognition device, or shows each record of a bulk
 * import that another caller drives. AddPerson uses MyHttpClient to insert the person record and
 * then upload a face image, converting non-JPEG files to a temporary JPEG first. If the face
 * upload fails, it deletes what it created. GetPersonID and CheckNameSuffix query the device
 * through NetHandle instead: the first opens and closes its own find instance, and the second uses
 * the one the constructor opens and FormClosed closes. After a successful add, addPersonDEP passes
 * the three group choices as SQLite parameters to the main form's registration controller, keyed
 * by the code AddPerson stored in m_RegId.
 */
using facet.SDK;
using sdk.cs.http;
using sdk.cs.netmanager;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace facet {
    /// <summary>
    /// Dialog that adds one person (ADD_SINGLE), or shows progress for a bulk import (ADD_MULTI),
    /// on the face-recognition device.
    /// </summary>
    public class FormAddPerson : Form {
        /// <summary>
        /// Read only in Load: ADD_SINGLE makes the inputs editable and shows the OK button, while
        /// ADD_MULTI shows the progress controls and hides the OK and image buttons.
        /// </summary>
        public enum ADD_MODE {
            ADD_SINGLE,
            ADD_MULTI,
        }

        /// <summary>
        /// Supplies the group master, the icon path, the registration controller and the NetHandle
        /// that GetPersonID uses for its lookups.
        /// </summary>
        private FaceMainForm m_FaceMainForm;
        private NetHandle m_netHandle;
        /// <summary>
        /// Find instance opened in the constructor and read by CheckNameSuffix. FormClosed closes
        /// it and resets it to 0.
        /// </summary>
        private uint m_faceInfoFindInstance;
        private uint m_groupID;

        /// <summary>
        /// Written by addPersonDEP just before use; it holds the last serial read, or empty when
        /// the config read returned null.
        /// </summary>
        public string m_devSerialNo;
        /// <summary>
        /// Null means no image is chosen, and button_ok refuses to register. It is set by the image
        /// picker or setFaceImage and reset by the clear button.
        /// </summary>
        private string m_imgPath;
        private string m_imgName;
        public UInt32 lastError;// http エラーの時の情報
        public string m_RegName;// 登録時の名前 
        public string m_RegId;// 登録時の ID
        public EM_SEX_TYPE m_Regsex;
        private ADD_MODE addMode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox DEPcomboBox3;
        private System.Windows.Forms.Label label_dep3;
        private System.Windows.Forms.ComboBox DEPcomboBox2;
        private System.Windows.Forms.Label dep_label2;
        private System.Windows.Forms.ComboBox DEPcomboBox1;
        private System.Windows.Forms.Label dep_label1;
        /// <summary>
        /// Same dictionary object as the main form's DEPMaster, not a copy; its values are
        /// DEPMasterVo entries.
        /// </summary>
        private System.Collections.Specialized.OrderedDictionary depMaster;
        // 以下 Designerが作っている
        private Label labelFailed;
        private Label labelProcessed;
        private ProgressBar progressBar1;
        private Button button_ClearFaceImg;
        private Button button_AddFaceImg;
        private PictureBox pictureBox_img;
        private Label label5;
        private DateTimePicker dateTimePicker_birth;
        private ComboBox comboBox_sex;
        private ComboBox comboBox_type;
        private TextBox textBox_name;
        private TextBox textBox_code;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label_name;
        private Label label_code;
        private Button button_cancel;
        private Button button_ok;

        /// <summary>
        /// InitializeComponent must run first, because every control used below is created there.
        /// </summary>
        public FormAddPerson(FaceMainForm faceMain, uint groupID, NetHandle handle, ADD_MODE mode) {
            InitializeComponent();
            this.addMode = mode;
            m_FaceMainForm = faceMain;
            m_groupID = groupID;
            m_netHandle = handle;
            // Starts the form on index 0 of each combo, which button_ok maps to male and to the
            // general type.
            comboBox_sex.SelectedIndex = 0;
            comboBox_type.SelectedIndex = 0;
            // Opens the find instance kept for CheckNameSuffix; it stays open until the form
            // closes.
            m_netHandle.PreFindFaceInfo(ref m_faceInfoFindInstance);

            // The icon is loaded from the main form's file path when one is set; otherwise the
            // designer's embedded icon stays.
            if (!String.IsNullOrEmpty(m_FaceMainForm.m_icon)) {
                this.Icon = new System.Drawing.Icon(m_FaceMainForm.m_icon);
            }

            // These lists exist only until Load, which clears them and refills them with
            // DEPMasterVo objects.
            this.DEPcomboBox1.Items.Clear();
            this.DEPcomboBox2.Items.Clear();
            this.DEPcomboBox3.Items.Clear();
            // The loop below adds names as plain strings, so each list holds strings rather than
            // DEPMasterVo objects until Load rebuilds it.
            depMaster = faceMain.DEPMaster;
            foreach (DEPMasterVo masterVo in depMaster.Values) {
                this.DEPcomboBox1.Items.Add(masterVo.name);
                this.DEPcomboBox2.Items.Add(masterVo.name);
                this.DEPcomboBox3.Items.Add(masterVo.name);
                // Dropping any blank name inside the loop keeps the single blank entry inserted at
                // index 0 below as the only one.
                this.DEPcomboBox1.Items.Remove("");
                this.DEPcomboBox2.Items.Remove("");
                this.DEPcomboBox3.Items.Remove("");
            }
            // Inserting after the loop puts the blank entry at index 0, ahead of every name.
            this.DEPcomboBox1.Items.Insert(0, "");
            this.DEPcomboBox2.Items.Insert(0, "");
            this.DEPcomboBox3.Items.Insert(0, "");
        }

        /// <summary>
        /// Finalizer, run on the garbage collector's thread; it passes whatever
        /// m_faceInfoFindInstance holds, which is 0 if FormClosed has already run.
        /// </summary>
        ~FormAddPerson() {
            m_netHandle.CloseFindFaceInfo(ref m_faceInfoFindInstance);
            pictureBox_img.Image = null;
        }


        /// <summary>
        /// Registers a person in two steps, the record and then the face image. When _client is
        /// null, a new digest session is built from the saved settings. Returns false on any
        /// failure, with lastError set only for device-reported HTTP errors.
        /// </summary>
        public bool AddPerson(MyHttpClient _client, string code, string name, EM_DOOR_PERSON_TYPE type, EM_SEX_TYPE _sex, DateTime birth, string imgPath, string imgName) {
            // Marks that imgPath now points to a file this method created, so the finally block
            // deletes only that file and never the caller's image.
            bool withTempFile = false;
            // Cleared first so a code left by an earlier call cannot be mistaken for this call's
            // failure.
            lastError = 0;
            MyHttpClient client;
            // With no client given, each call logs in again with a digest session and a fresh
            // session ID, using the saved address, HTTP port, user and password.
            if (_client == null) {
                string IPaddr = Properties.Settings.Default.IPaddr;
                int Port = (int)Properties.Settings.Default.Port;
                int httpPort = (int)Properties.Settings.Default.httpPort;
                string User = Properties.Settings.Default.User;
                string Passwd = Properties.Settings.Default.Passwd;

                client = new MyHttpClient();
                client.TryDigest(IPaddr, httpPort, User, Passwd, Test.getNewSessionID());
            } else {
                client = _client;
            }

            if (code == null || code == "") {
                // A blank code is replaced with a generated one of 32 characters, "AUTOCODE_" +
                // yyyyMMddHHmmss_fff + "12345". Two calls within the same millisecond produce the
                // same code.
                code = "AUTOCODE_" + DateTime.Now.ToString("yyyyMMddHHmmss_fff") + "12345";
            }

            // Enum value 0 is sent as "male" and any other value as "female".
            string sex = _sex == EM_SEX_TYPE.MALE ? "male" : "female";
            string tempFilePath = null;

            try {
                // jpg以外は jpgに変更
                if (Path.GetExtension(imgPath).ToLower() != ".jpg") {
                    try {
                        // The converted copy goes to a new file of its own, so no file of the user's
                        // is replaced.
                        tempFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");

                        // A GUID name is not expected to exist already; the check removes any file
                        // that does before saving.
                        if (File.Exists(tempFilePath)) {
                            File.Delete(tempFilePath);
                        }

                        // Bitmap decodes any format GDI+ reads. The using block releases the
                        // source file and the bitmap before the temporary file is used.
                        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(imgPath)) {
                            bitmap.Save(tempFilePath, ImageFormat.Jpeg);
                        }

                        imgPath = tempFilePath;
                        // The new name is derived from imgName, not from the converted path, so
                        // the two can differ if the caller passed mismatched values.
                        imgName = Path.GetFileNameWithoutExtension(imgName) + ".jpg";
                        // Set only after the save and the path swap succeed, so a failed
                        // conversion leaves nothing for finally to delete.
                        withTempFile = true;
                    } catch (Exception) {
                        // 一時ファイル(新フォーマット化したファイル)は使わないで、どうにかして読み込めなかったか？を調べる。
                        imgPath = null;
                        imgName = null;
                    }
                }

                // A failed conversion ends here before any request is sent, with lastError still
                // 0.
                if (imgPath == null || imgName == null) {
                    return false;
                }

                // レコードを追加する。
                dynamic result = client.SendReq_PersonManager_InsertPerson(code, name, (int)type, sex, birth, null);
                // No reply at all returns false with lastError 0, so callers cannot tell this
                // apart from a conversion failure by lastError alone.
                if (result == null) {
                    return false;
                }
                // A reply without a result, or with result false, is a failure, and the device
                // error code is kept in lastError.
                if (result["result"] == false) {
                    lastError = (UInt32)result["error"]["code"]; // http エラー番号

                    return false;
                }
                int replaceMode = 1;
                // 顔画像を追加する
                dynamic result2 = client.SendReq_FaceInfoUpdate_AddFace(code, name, sex, birth, imgName, imgPath, replaceMode);
                if (result2 == null) {
                    return false;
                }
                // A face upload failure keeps its own device error code in lastError, replacing
                // the 0 set at entry.
                if (result2["result"] == false) {
                    lastError = (UInt32)result2["error"]["code"]; // http エラー番号
                    // 顔画像の登録に失敗したら、レコードを削除して、登録前の状態に戻す。
                    STU_FACE_INFO_FIND_RESULT_OUT_PARAM outParam = GetPersonID(code);
                    // GetPersonID finds only a person with a face image, so the face data is
                    // deleted when found and the record is removed in any case.
                    if (outParam.nPersonFaceInfoArrSize > 0) {
                        // Deletes by the numeric person ID of the first match, which the device
                        // assigns, because this call does not take the code.
                        client.SendReq_FaceInfoUpdate_deletePerson(outParam.stPersonFaceInfoArr[0].stPersonInfo.nPersonID, 1);
                        NetClient.Net_LastError();
                    }
                    // Removes the record by code whether or not face data was found, so the device
                    // returns to its state before the insert.
                    client.SendReq_PersonManager_removePerson(code);
                    return false;
                }

            }
            finally {
                // Runs on every exit, including the early false returns and any exception from the
                // requests, so the temporary JPEG never outlives the call.
                if (withTempFile && !String.IsNullOrEmpty(tempFilePath) && File.Exists(tempFilePath)) {
                    File.Delete(tempFilePath);
                }
            }
            // These fields are set only after both requests succeed. On failure they keep the
            // values from the last successful call.
            m_RegName = name;
            m_Regsex = _sex;
            m_RegId = code;
            return true;
        }

        /// <summary>
        /// Looks up a person by ID code using its own find instance, which the finally block always
        /// closes. Every failure, and every exception, returns a result with nPersonFaceInfoArrSize
        /// 0. Callers must test that field before indexing the array.
        /// </summary>
        public STU_FACE_INFO_FIND_RESULT_OUT_PARAM GetPersonID(string id) {
            // A separate find instance, so this lookup does not disturb the constructor's instance
            // that CheckNameSuffix uses.
            UInt32 tmpFindInstance = 0;
            // This empty result, with size 0, is what every failure path returns.
            STU_FACE_INFO_FIND_RESULT_OUT_PARAM outParam = new STU_FACE_INFO_FIND_RESULT_OUT_PARAM();
            outParam.nPersonFaceInfoArrSize = 0;
            IntPtr unManagedPlace = new IntPtr();
            try {
                if (!m_FaceMainForm.m_netHandle.PreFindFaceInfo(ref tmpFindInstance)) {
                    return outParam;
                }

                STU_FACE_INFO_FIND_IN_PARAM inParam = new STU_FACE_INFO_FIND_IN_PARAM();
                STU_FACE_INFO_FIND_OUT_PARAM outParamTemp = new STU_FACE_INFO_FIND_OUT_PARAM();

                inParam.nFindInstance = tmpFindInstance;
                // The search is limited to group 1.
                inParam.nGroupID = 1;
                inParam.condition = new STU_FACE_INFO_FIND_CONDITION();

                // The ID code is the value being looked up; the other condition fields are fixed
                // for every call.
                inParam.condition.szID = id;
                inParam.condition.bEnable = true;
                inParam.condition.nPersonID = UInt32.MaxValue;
                inParam.condition.emSexType = EM_SEX_TYPE.UNKNOWN;


                if (!m_FaceMainForm.m_netHandle.StartFindFaceInfo(ref inParam, ref outParamTemp)) {
                    return outParam;
                }

                UInt32 nPersonCount = 0;

                // Both counts must be positive: a matching person alone is not enough, and at
                // least one face must also be reported.
                if (!m_FaceMainForm.m_netHandle.GetPersonCount(tmpFindInstance, ref nPersonCount)) {
                    return outParam;
                }

                if (nPersonCount <= 0) {
                    return outParam;
                }

                Int32 resultCount = -1;

                if (!m_FaceMainForm.m_netHandle.GetFaceCount(tmpFindInstance, ref resultCount)) {
                    return outParam;
                }

                if (resultCount <= 0) {
                    return outParam;
                }

                STU_FACE_INFO_FIND_RESULT_IN_PARAM inParam2 = new STU_FACE_INFO_FIND_RESULT_IN_PARAM();
                STU_FACE_INFO_FIND_RESULT_OUT_PARAM outParam2 = new STU_FACE_INFO_FIND_RESULT_OUT_PARAM();

                inParam2.nFindInstance = tmpFindInstance;
                // The count is cast to UInt16, so more than 65535 matches wraps; for example,
                // 65536 becomes 0.
                inParam2.nCount = (UInt16)nPersonCount;
                inParam2.nOffset = 0;
                inParam2.bEncSend = false;

                // GetFaceInfoFindResult takes a raw pointer, so the result struct is copied into
                // unmanaged memory of its marshalled size and read back after the call.
                int size = Marshal.SizeOf(typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
                if (unManagedPlace != IntPtr.Zero)
                    Marshal.FreeHGlobal(unManagedPlace);
                unManagedPlace = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(outParam2, unManagedPlace, true);


                if (!m_FaceMainForm.m_netHandle.GetFaceInfoFindResult(ref inParam2, unManagedPlace)) {
                    return outParam;
                }

                // Copies the native result back into a managed struct; the unmanaged block is
                // still freed in finally.
                outParam2 = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)Marshal.PtrToStructure(unManagedPlace, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));

                // A nonzero device error code counts as not found, just like an empty result.
                if (outParam2.nError != 0) {
                    return outParam;
                }

                if (outParam2.nPersonFaceInfoArrSize <= 0) {
                    return outParam;
                }

                // A match with no face image counts as not found.
                if (outParam2.stPersonFaceInfoArr[0].nFaceImageCount <= 0) {
                    return outParam;
                }
                // The only path that returns a filled result: no error, at least one entry, and
                // the first entry has a face image.
                outParam = outParam2;

                return outParam;

            }
            catch (Exception e) {
                // Exceptions are shown to the user and swallowed, and the empty result below is
                // returned.
                MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
            }
            finally {
                // Runs on every path, even when PreFindFaceInfo failed, in which case it passes 0;
                // the unmanaged block is freed only if it was allocated.
                m_FaceMainForm.m_netHandle.CloseFindFaceInfo(ref tmpFindInstance);
                tmpFindInstance = 0;
                if (unManagedPlace != IntPtr.Zero) {
                    Marshal.FreeHGlobal(unManagedPlace);
                }
            }

            return outParam;
        }

        /// <summary>
        /// Updates an existing record only; the face image is not touched. Returns false when the
        /// update call returns nonzero.
        /// </summary>
        public bool ModPerson(string code, string name, EM_DOOR_PERSON_TYPE type, EM_SEX_TYPE _sex, DateTime birth) {
            // Only reset here, because a failed update returns false without setting a device
            // code.
            lastError = 0;
            string IPaddr = Properties.Settings.Default.IPaddr;
            int Port = (int)Properties.Settings.Default.Port;
            int httpPort = (int)Properties.Settings.Default.httpPort;
            string User = Properties.Settings.Default.User;
            string Passwd = Properties.Settings.Default.Passwd;

            // Always opens its own digest session from the saved settings, unlike AddPerson, which
            // can reuse a caller's client.
            MyHttpClient client = new MyHttpClient();
            client.TryDigest(IPaddr, httpPort, User, Passwd, Test.getNewSessionID());

            // Same mapping as AddPerson: only MALE is sent as "male".
            string sex = _sex == EM_SEX_TYPE.MALE ? "male" : "female";

            // レコードを修正する
            if (client.SendReq_PersonManager_UpdatePerson(code, name, (int)type, sex, birth, null) != 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the three group choices for this user in the local database, keyed by the device
        /// serial number. The serial is empty when the device config cannot be read. The user ID
        /// is m_RegId, the code AddPerson registered.
        /// </summary>
        public void addPersonDEP() {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            // The device config is read on every call, so the serial reflects the device connected
            // now.
            NetHandle.fr_STU_SYS_INFO cfg = m_netHandle.config_sysCfg();
            if (cfg != null) {
                m_devSerialNo = cfg.stuDeviceInfo.szSerialNumber;
            } else {
                m_devSerialNo = "";
            }
            param.Add(new SQLiteParameter("@SERIALNO", m_devSerialNo));
            // m_RegId is whatever the last successful AddPerson stored, so this must run only
            // after a successful add.
            param.Add(new SQLiteParameter("@USER_ID", m_RegId));
            // Each group value is what getSelectedDEPNo returns for that combo; an unselected
            // combo or the blank DEPMasterVo is passed to it unchanged.
            param.Add(new SQLiteParameter("@DEP_NAME1", m_FaceMainForm.m_ctrlRegist.getSelectedDEPNo(this.DEPcomboBox1)));
            param.Add(new SQLiteParameter("@DEP_NAME2", m_FaceMainForm.m_ctrlRegist.getSelectedDEPNo(this.DEPcomboBox2)));
            param.Add(new SQLiteParameter("@DEP_NAME3", m_FaceMainForm.m_ctrlRegist.getSelectedDEPNo(this.DEPcomboBox3)));
            // The controller receives the user ID separately as well as inside the parameter list.
            m_FaceMainForm.m_ctrlRegist.registUserDEP(m_RegId, param);
        }

        private void button_ok_Click(object sender, EventArgs e) {
            // A face image is required before anything is sent.
            if (m_imgPath == null) {
                MessageBox.Show("顔の画像を指定してください。", "人を追加する");
                return;
            }

            // The code may be blank; AddPerson then generates an AUTOCODE value, which
            // addPersonDEP later reads from m_RegId.
            string code = textBox_code.Text;
            EM_DOOR_PERSON_TYPE type;

            // Index 1 is the blacklist; every other index registers as general.
            switch (comboBox_type.SelectedIndex) {
                case 0:
                    type = EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_DEFAULT;
                    break;
                case 1:
                    type = EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_BLACK_LIST;
                    break;
                default:
                    type = EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_DEFAULT;
                    break;
            }

            // Passes a null client so AddPerson opens a new session. Sex index 0 maps to MALE and
            // any other index to FEMALE.
            if (AddPerson(null, code, textBox_name.Text, type, comboBox_sex.SelectedIndex == 0 ? EM_SEX_TYPE.MALE : EM_SEX_TYPE.FEMALE, dateTimePicker_birth.Value, m_imgPath, m_imgName)) {
                // Groups are saved only after the device registration succeeds.
                this.addPersonDEP();
                DialogResult = DialogResult.OK;
            } else {
                // Abort, not Cancel, lets the caller tell a failed registration from the user
                // backing out.
                DialogResult = DialogResult.Abort;
            }

            // The dialog closes on failure too, so a retry means opening it again.
            Close();
        }

        /// <summary>
        /// Returns true and a suffixed name when the device reports a suffix. For example, name "A"
        /// with suffix 2 gives "A2". With suffix 0 the name is returned unchanged.
        /// </summary>
        public bool CheckNameSuffix(string name, ref string newName) {
            STU_PERSON_NAME_CHECK_IN_PARAM inParam = new STU_PERSON_NAME_CHECK_IN_PARAM();
            // This uses the find instance opened in the constructor.
            inParam.nFindInstance = m_faceInfoFindInstance;
            inParam.szName = name;

            STU_PERSON_NAME_CHECK_OUT_PARAM outParam = new STU_PERSON_NAME_CHECK_OUT_PARAM();
            m_netHandle.CheckPersonNameSuffix(ref inParam, ref outParam);

            if (outParam.nSuffix == 0) {
                newName = name;
                return false;
            }

            // The suffix number is appended directly with no separator, as in "A" and 2 giving
            // "A2".
            newName = name + outParam.nSuffix.ToString();
            return true;
        }

        private void button_cancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void button_AddFaceImg_Click(object sender, EventArgs e) {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "顔画像を追加";
            // Only .jpg files are offered, although AddPerson can convert other formats that reach
            // it through setFaceImage.
            openFile.Filter = "(画像ファイル(*.jpg) | *.jpg";
            openFile.InitialDirectory = @"C:";
            if (openFile.ShowDialog() == DialogResult.OK) {
                m_imgPath = openFile.FileName;
                // The name keeps its extension, and AddPerson sends it as the image name.
                m_imgName = Path.GetFileName(openFile.FileName);
                // The bytes are read into memory first, so the picture box does not keep the
                // chosen file locked.
                pictureBox_img.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(m_imgPath)));
            }
        }

        private void button_ClearFaceImg_Click(object sender, EventArgs e) {
            // Clearing the path is what makes button_ok refuse to register; the picture is only
            // cleared for display.
            m_imgPath = null;
            m_imgName = null;
            pictureBox_img.Image = null;
            pictureBox_img.Invalidate();
        }



        /// <summary>
        /// Used in bulk mode to show the current record and the running counts. A null imgPath
        /// clears the picture.
        /// </summary>
        public void setProgress(int total, int processed, int failed, string id, EM_DOOR_PERSON_TYPE type, string name, EM_SEX_TYPE sex, DateTime birth, string imgPath) {
            if (imgPath != null) {
                // Read into memory like the image picker, so the bulk source file is not locked
                // while shown.
                pictureBox_img.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(imgPath)));
            } else {
                pictureBox_img.Image = null;
            }

            labelFailed.Text = "登録失敗: " + failed.ToString();
            // Shows the attempted count. For example, total 100, processed 10 and failed 2 shows
            // "12 / 100", and the bar sits at 12.
            labelProcessed.Text = (processed + failed).ToString() + " / " + total.ToString();
            progressBar1.Minimum = 0;
            // Maximum is set before Value, so Value is checked against this call's total rather
            // than the previous one.
            progressBar1.Maximum = total;
            // processed + failed must not exceed total, or setting Value throws.
            progressBar1.Value = processed + failed;
            // Step is one twentieth of total, never below 1: 100 gives 5 and 15 gives 1.
            progressBar1.Step = total / 20 > 0 ? total / 20 : 1;

            textBox_code.Text = id;
            textBox_name.Text = name;
            dateTimePicker_birth.Value = birth;
            // Reverse of button_ok's mapping: MALE selects index 0, and every other sex selects
            // index 1.
            comboBox_sex.SelectedIndex = sex == EM_SEX_TYPE.MALE ? 0 : 1;
            // Only the blacklist type selects index 1; any other type shows as general.
            comboBox_type.SelectedIndex = type == EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_BLACK_LIST ? 1 : 0;

            // Repaints at once instead of waiting for the message loop, so each bulk item is shown
            // as it is processed.
            this.Refresh();
        }

        /// <summary>
        /// Marking the wheel event handled keeps the wheel from changing a group choice while the
        /// pointer passes over a combo.
        /// </summary>
        private void combo_MouseWheel(object sender, MouseEventArgs e) {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void FormAddPerson_Load(object sender, EventArgs e) {
            // Each group list starts with a blank DEPMasterVo for "no group", followed by every
            // master entry with a non-empty name.
            Action<System.Collections.Specialized.OrderedDictionary, ComboBox> SetDEPCombo = (
                  (master, combo) => {
                      // Removes the strings the constructor added, so the lists then hold only
                      // DEPMasterVo objects.
                      combo.Items.Clear();
                      // The blank entry has an empty number and name, standing for no group.
                      DEPMasterVo nullItem = new DEPMasterVo();
                      nullItem.no = "";
                      nullItem.name = "";
                      combo.Items.Add(nullItem);
                      foreach (DEPMasterVo masterVo in master.Values) {
                          // Master entries with an empty name are skipped, so the blank entry
                          // above is the only empty one.
                          if (masterVo.name != "") {
                              combo.Items.Add(masterVo);
                          }
                      }

                      // Load runs once per form, so each combo gets this handler once.
                      combo.MouseWheel += new MouseEventHandler(combo_MouseWheel);
                  });
            // All three combos are filled from the same master, so each can pick any group.
            SetDEPCombo(m_FaceMainForm.DEPMaster, this.DEPcomboBox1);
            SetDEPCombo(m_FaceMainForm.DEPMaster, this.DEPcomboBox2);
            SetDEPCombo(m_FaceMainForm.DEPMaster, this.DEPcomboBox3);

            // In bulk mode the OK button and the image buttons are hidden, so registration is
            // driven from outside through setProgress, setFaceImage and AddPerson.
            if (addMode == ADD_MODE.ADD_SINGLE) {
                this.button_ok.Visible = true;
                this.labelFailed.Visible = false;
                this.labelProcessed.Visible = false;
                this.progressBar1.Visible = false;

                this.Text = "ユーザを追加する";
                this.textBox_code.ReadOnly = false;
                this.textBox_name.ReadOnly = false;
                this.dateTimePicker_birth.Enabled = true;
                this.comboBox_sex.Enabled = true;
                // Of these inputs, the type combo and the three group combos are not disabled in
                // the bulk branch below.
                this.comboBox_type.Enabled = true;
                this.button_AddFaceImg.Enabled = true;
                this.button_ClearFaceImg.Enabled = true;
            } else {
                this.button_ok.Visible = false;
                this.labelFailed.Visible = true;
                this.labelProcessed.Visible = true;
                this.progressBar1.Visible = true;

                this.Text = "一括登録";
                this.textBox_code.ReadOnly = true;
                this.textBox_name.ReadOnly = true;
                this.dateTimePicker_birth.Enabled = false;
                this.comboBox_sex.Enabled = false;
                this.button_AddFaceImg.Visible = false;
                this.button_ClearFaceImg.Visible = false;
            }
        }

        /// <summary>
        /// Sets the same image state as the picker button, without a dialog, so a bulk driver can
        /// supply each record's image before calling AddPerson.
        /// </summary>
        public void setFaceImage(String file) {
            m_imgPath = file;
            m_imgName = Path.GetFileName(file);
            // Loads through a memory copy, so the file is not locked while displayed.
            pictureBox_img.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(m_imgPath)));
        }

        /// <summary>
        /// Closes the find instance when the dialog closes, and the reset to 0 records that it is
        /// no longer open.
        /// </summary>
        private void FormAddPerson_FormClosed(object sender, FormClosedEventArgs e) {
            m_netHandle.CloseFindFaceInfo(ref m_faceInfoFindInstance);
            m_faceInfoFindInstance = 0;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // Disposes only designer-tracked components; the find instance is released in
            // FormClosed instead.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddPerson));
            this.DEPcomboBox3 = new System.Windows.Forms.ComboBox();
            this.label_dep3 = new System.Windows.Forms.Label();
            this.DEPcomboBox2 = new System.Windows.Forms.ComboBox();
            this.dep_label2 = new System.Windows.Forms.Label();
            this.DEPcomboBox1 = new System.Windows.Forms.ComboBox();
            this.dep_label1 = new System.Windows.Forms.Label();
            this.labelFailed = new System.Windows.Forms.Label();
            this.labelProcessed = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button_ClearFaceImg = new System.Windows.Forms.Button();
            this.button_AddFaceImg = new System.Windows.Forms.Button();
            this.pictureBox_img = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePicker_birth = new System.Windows.Forms.DateTimePicker();
            this.comboBox_sex = new System.Windows.Forms.ComboBox();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_code = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_code = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_img)).BeginInit();
            this.SuspendLayout();
            // 
            // DEPcomboBox3
            // 
            this.DEPcomboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox3.FormattingEnabled = true;
            this.DEPcomboBox3.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox3.Location = new System.Drawing.Point(107, 285);
            this.DEPcomboBox3.Name = "DEPcomboBox3";
            this.DEPcomboBox3.Size = new System.Drawing.Size(138, 20);
            this.DEPcomboBox3.TabIndex = 47;
            // 
            // label_dep3
            // 
            this.label_dep3.AutoSize = true;
            this.label_dep3.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.label_dep3.Location = new System.Drawing.Point(20, 288);
            this.label_dep3.Name = "label_dep3";
            this.label_dep3.Size = new System.Drawing.Size(61, 12);
            this.label_dep3.TabIndex = 48;
            this.label_dep3.Text = "グループ③：";
            // 
            // DEPcomboBox2
            // 
            this.DEPcomboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox2.FormattingEnabled = true;
            this.DEPcomboBox2.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox2.Location = new System.Drawing.Point(107, 250);
            this.DEPcomboBox2.Name = "DEPcomboBox2";
            this.DEPcomboBox2.Size = new System.Drawing.Size(138, 20);
            this.DEPcomboBox2.TabIndex = 45;
            // 
            // dep_label2
            // 
            this.dep_label2.AutoSize = true;
            this.dep_label2.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.dep_label2.Location = new System.Drawing.Point(20, 253);
            this.dep_label2.Name = "dep_label2";
            this.dep_label2.Size = new System.Drawing.Size(61, 12);
            this.dep_label2.TabIndex = 46;
            this.dep_label2.Text = "グループ②：";
            // 
            // DEPcomboBox1
            // 
            this.DEPcomboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox1.FormattingEnabled = true;
            this.DEPcomboBox1.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox1.Location = new System.Drawing.Point(107, 214);
            this.DEPcomboBox1.Name = "DEPcomboBox1";
            this.DEPcomboBox1.Size = new System.Drawing.Size(138, 20);
            this.DEPcomboBox1.TabIndex = 43;
            // 
            // dep_label1
            // 
            this.dep_label1.AutoSize = true;
            this.dep_label1.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.dep_label1.Location = new System.Drawing.Point(20, 217);
            this.dep_label1.Name = "dep_label1";
            this.dep_label1.Size = new System.Drawing.Size(61, 12);
            this.dep_label1.TabIndex = 44;
            this.dep_label1.Text = "グループ①：";
            // 
            // labelFailed
            // 
            this.labelFailed.AutoSize = true;
            this.labelFailed.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.labelFailed.Location = new System.Drawing.Point(184, 363);
            this.labelFailed.Name = "labelFailed";
            this.labelFailed.Size = new System.Drawing.Size(71, 12);
            this.labelFailed.TabIndex = 36;
            this.labelFailed.Text = "登録失敗：12";
            // 
            // labelProcessed
            // 
            this.labelProcessed.BackColor = System.Drawing.Color.Transparent;
            this.labelProcessed.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.labelProcessed.Location = new System.Drawing.Point(43, 344);
            this.labelProcessed.Name = "labelProcessed";
            this.labelProcessed.Size = new System.Drawing.Size(120, 11);
            this.labelProcessed.TabIndex = 35;
            this.labelProcessed.Text = "12 / 100";
            this.labelProcessed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(24, 358);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(154, 21);
            this.progressBar1.TabIndex = 34;
            // 
            // button_ClearFaceImg
            // 
            this.button_ClearFaceImg.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.button_ClearFaceImg.Location = new System.Drawing.Point(364, 211);
            this.button_ClearFaceImg.Name = "button_ClearFaceImg";
            this.button_ClearFaceImg.Size = new System.Drawing.Size(45, 23);
            this.button_ClearFaceImg.TabIndex = 7;
            this.button_ClearFaceImg.Text = "-";
            this.button_ClearFaceImg.UseVisualStyleBackColor = true;
            this.button_ClearFaceImg.Click += new System.EventHandler(this.button_ClearFaceImg_Click);
            // 
            // button_AddFaceImg
            // 
            this.button_AddFaceImg.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.button_AddFaceImg.Location = new System.Drawing.Point(277, 211);
            this.button_AddFaceImg.Name = "button_AddFaceImg";
            this.button_AddFaceImg.Size = new System.Drawing.Size(45, 23);
            this.button_AddFaceImg.TabIndex = 6;
            this.button_AddFaceImg.Text = "+";
            this.button_AddFaceImg.UseVisualStyleBackColor = true;
            this.button_AddFaceImg.Click += new System.EventHandler(this.button_AddFaceImg_Click);
            // 
            // pictureBox_img
            // 
            this.pictureBox_img.BackColor = System.Drawing.Color.Black;
            this.pictureBox_img.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.pictureBox_img.Location = new System.Drawing.Point(277, 56);
            this.pictureBox_img.Name = "pictureBox_img";
            this.pictureBox_img.Size = new System.Drawing.Size(132, 140);
            this.pictureBox_img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_img.TabIndex = 33;
            this.pictureBox_img.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.label5.Location = new System.Drawing.Point(318, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 12);
            this.label5.TabIndex = 32;
            this.label5.Text = "顔の写真";
            // 
            // dateTimePicker_birth
            // 
            this.dateTimePicker_birth.Location = new System.Drawing.Point(107, 181);
            this.dateTimePicker_birth.Name = "dateTimePicker_birth";
            this.dateTimePicker_birth.Size = new System.Drawing.Size(138, 19);
            this.dateTimePicker_birth.TabIndex = 4;
            // 
            // comboBox_sex
            // 
            this.comboBox_sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sex.FormattingEnabled = true;
            this.comboBox_sex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.comboBox_sex.Location = new System.Drawing.Point(107, 143);
            this.comboBox_sex.Name = "comboBox_sex";
            this.comboBox_sex.Size = new System.Drawing.Size(138, 20);
            this.comboBox_sex.TabIndex = 3;
            // 
            // comboBox_type
            // 
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.Items.AddRange(new object[] {
            "一般",
            "ブラックリスト"});
            this.comboBox_type.Location = new System.Drawing.Point(107, 67);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(138, 20);
            this.comboBox_type.TabIndex = 1;
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(107, 105);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(138, 19);
            this.textBox_name.TabIndex = 2;
            // 
            // textBox_code
            // 
            this.textBox_code.Location = new System.Drawing.Point(107, 29);
            this.textBox_code.Name = "textBox_code";
            this.textBox_code.Size = new System.Drawing.Size(138, 19);
            this.textBox_code.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.label3.Location = new System.Drawing.Point(20, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "生年月日：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.label2.Location = new System.Drawing.Point(20, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "性別：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.label1.Location = new System.Drawing.Point(20, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "分類：";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.label_name.Location = new System.Drawing.Point(20, 108);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(35, 12);
            this.label_name.TabIndex = 21;
            this.label_name.Text = "氏名：";
            // 
            // label_code
            // 
            this.label_code.AutoSize = true;
            this.label_code.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.label_code.Location = new System.Drawing.Point(20, 32);
            this.label_code.Name = "label_code";
            this.label_code.Size = new System.Drawing.Size(49, 12);
            this.label_code.TabIndex = 20;
            this.label_code.Text = "IDコード：";
            // 
            // button_cancel
            // 
            this.button_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.button_cancel.Location = new System.Drawing.Point(353, 358);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 9;
            this.button_cancel.Text = "キャンセル";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.ImeMode = ((System.Windows.Forms.ImeMode)(((System.Windows.Forms.ImeMode.NoControl | System.Windows.Forms.ImeMode.Off) 
            | System.Windows.Forms.ImeMode.Disable)));
            this.button_ok.Location = new System.Drawing.Point(247, 358);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 8;
            this.button_ok.Text = "登録";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // FormAddPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 410);
            this.Controls.Add(this.DEPcomboBox3);
            this.Controls.Add(this.label_dep3);
            this.Controls.Add(this.DEPcomboBox2);
            this.Controls.Add(this.dep_label2);
            this.Controls.Add(this.DEPcomboBox1);
            this.Controls.Add(this.dep_label1);
            this.Controls.Add(this.labelFailed);
            this.Controls.Add(this.labelProcessed);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_ClearFaceImg);
            this.Controls.Add(this.button_AddFaceImg);
            this.Controls.Add(this.pictureBox_img);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateTimePicker_birth);
            this.Controls.Add(this.comboBox_sex);
            this.Controls.Add(this.comboBox_type);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.textBox_code);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_code);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddPerson";
            this.Text = "人を追加する";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAddPerson_FormClosed);
            this.Load += new System.EventHandler(this.FormAddPerson_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
