/*
 * Manages a face device's registered users from one Windows Forms control. A grid lists users from
 * the local SQLite USER table, joined with their three group assignments in USER_DEP, and an edit
 * panel shows the selected user's fields and face photo. Device work goes through the main form's
 * network handle (find sessions, face image download, person update) and an HTTP client (person
 * deletion). Group assignments are written to USER_DEP under the user ID and the device serial
 * number. After each change the grid is rebuilt by InitView. The CSV buttons export users or
 * groups, and import users with photos or group assignments, writing an OK/NG result file beside
 * the input.
 */
using sdk.cs.http;
using sdk.cs.netmanager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace facet
{
	/// <summary>
	/// GetFaceImage and CheckNameSuffix share the find session in m_findInstance, while GetPersonID
	/// opens its own. The column names set in InitializeComponent ("ID", "UListName", "Gender",
	/// "Birthday", "DEP_NAME1" to "DEP_NAME3") are the keys every cell lookup here uses, so
	/// renaming a column breaks those lookups.
	/// </summary>
	public class UserCtrl_Regist : UserControl
	{
		private IContainer components;

		/// <summary>
		/// Device find session shared by GetFaceImage and CheckNameSuffix; 0 means none is
		/// recorded. GetFaceImage closes it and resets it to 0 in its finally block on every path.
		/// </summary>
		private uint m_findInstance = 0u;

		/// <summary>
		/// 4194304 is 4 × 1024 × 1024 bytes.
		/// </summary>
		private const int MAX_RECV_BUFFER = 4194304;

		private BindingSource bindsrc = new BindingSource();

		/// <summary>
		/// Owner form that supplies the network handle, the SQLite connection, the group master
		/// DEPMaster, the blank image and downloadUsers.
		/// </summary>
		private FaceMainForm m_FaceMainForm;

		/// <summary>
		/// Person record of the first match from the latest GetFaceImage call that got as far as
		/// reading the find result.
		/// </summary>
		private STU_PERSON_INFO m_curPersonInfo;

		private Button GroupCSVOutButton;

		private Panel panel1;

		private Button AddAllCSVButton;

		private Button DEPAddButton;

		private Label label_state;

		private ProgressBar progressBar1;

		private Button refreshPersonList;

		private Button regUserByCSV;

		private Button saveToCSV;

		private DataGridView dgvUsers;

		private DataGridViewTextBoxColumn Index;

		private DataGridViewTextBoxColumn ID;

		private DataGridViewTextBoxColumn UListName;

		private DataGridViewTextBoxColumn Gender;

		private DataGridViewTextBoxColumn Birthday;

		private DataGridViewTextBoxColumn DEP_NAME1;

		private DataGridViewTextBoxColumn DEP_NAME2;

		private DataGridViewTextBoxColumn DEP_NAME3;

		private Button addNew;

		private TableLayoutPanel tableLayoutPanel3;

		private Panel panel2;

		private ComboBox DEPcomboBox3;

		private ComboBox DEPcomboBox2;

		private ComboBox DEPcomboBox1;

		private Label label9;

		private Label label8;

		private Label label6;

		private Label label1;

		private Label label_Index;

		private Label label7;

		private Button delOne;

		private Button modify;

		private TextBox textBoxID;

		private TextBox textBoxName;

		private ComboBox comboBoxGender;

		private DateTimePicker dateTimePickerBirth;

		private PictureBox pictureBox1;

		private Label label5;

		private Label label4;

		private Label label3;

		private Label label2;

		/// <summary>
		/// Unmanaged buffer that receives the find-result struct. GetFaceImage frees the previous
		/// buffer before it allocates the next, so at most one is held between calls.
		/// </summary>
		private IntPtr outFaceInfoPtr = IntPtr.Zero;

		/// <summary>
		/// The header back colour only takes effect because EnableHeadersVisualStyles is turned
		/// off. The modify button starts disabled until a row is selected or a field is edited.
		/// </summary>
		public UserCtrl_Regist(FaceMainForm faceMain)
		{
			m_FaceMainForm = faceMain;
			InitializeComponent();
			dgvUsers.EnableHeadersVisualStyles = false;
			dgvUsers.ColumnHeadersDefaultCellStyle.BackColor = Color.LightCyan;
			modify.Enabled = false;
		}

		/// <summary>
		/// If a find session is still recorded when the control is collected, it is closed here so
		/// the device handle is released.
		/// </summary>
		~UserCtrl_Regist()
		{
			if (m_findInstance > 0)
			{
				m_FaceMainForm.m_netHandle.CloseFindFaceInfo(ref m_findInstance);
				m_findInstance = 0u;
			}
		}

		/// <summary>
		/// Refills the three group combos from the main form's DEPMaster. With restoreSelected,
		/// each combo's previous item is selected again after the refill.
		/// </summary>
		public void initComboBox(bool restoreSelected = false)
		{
			Action<System.Collections.Specialized.OrderedDictionary, ComboBox> action = delegate(System.Collections.Specialized.OrderedDictionary master, ComboBox combo)
			{
				object selectedItem = null;
				// The old selection is read before Clear, because Clear drops it. It can only be
				// selected again if the new items contain an equal object.
				if (restoreSelected)
				{
					selectedItem = combo.SelectedItem;
				}
				combo.Items.Clear();
				// A blank first item lets the user pick "no group". Its empty no is what
				// getSelectedDEPNo and updatePersonDEP treat as unset.
				DEPMasterVo item5 = new DEPMasterVo();
				item5.no = "";
				item5.name = "";
				item5.address = "";
				combo.Items.Add(item5);
				foreach (DEPMasterVo item6 in master.Values)
				{
					// Master entries with an empty name are left out, so the blank item above is
					// the only empty choice.
					if (item6.name != "")
					{
						combo.Items.Add(item6);
					}
				}
				if (selectedItem != null)
				{
					combo.SelectedItem = selectedItem;
				}
				// The wheel handler marks wheel events handled, so scrolling over a closed combo
				// does not change the group. It is detached first, so each call leaves one.
				combo.MouseWheel -= combo_MouseWheel;
				combo.MouseWheel += combo_MouseWheel;
			};
			// All three combos get the same master in the same order, so groups 1, 2 and 3 offer
			// identical choices.
			action(m_FaceMainForm.DEPMaster, DEPcomboBox1);
			action(m_FaceMainForm.DEPMaster, DEPcomboBox2);
			action(m_FaceMainForm.DEPMaster, DEPcomboBox3);
		}

		/// <summary>
		/// The grid cells hold group names, as resolved in InitView. In these drop-down-list
		/// combos, setting Text picks the item whose displayed text matches, so a name with no
		/// matching item leaves that combo without a match.
		/// </summary>
		public void dgvUsers_SelectionChangedDEP(DataGridViewRow row)
		{
			DEPcomboBox1.Text = row.Cells["DEP_NAME1"].Value.ToString();
			DEPcomboBox2.Text = row.Cells["DEP_NAME2"].Value.ToString();
			DEPcomboBox3.Text = row.Cells["DEP_NAME3"].Value.ToString();
		}

		/// <summary>
		/// Returns the group number of the chosen item. No selection and the blank item both give
		/// "".
		/// </summary>
		public string getSelectedDEPNo(ComboBox c)
		{
			if (c.SelectedItem == null)
			{
				return "";
			}
			return ((DEPMasterVo)c.SelectedItem).no;
		}

		/// <summary>
		/// Rebuilds the whole grid: combos first, then the main form's downloadUsers, then a fresh
		/// query. param is a user ID whose row is selected at the end; null selects nothing.
		/// </summary>
		public void InitView(string param)
		{
			initComboBox();
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			m_FaceMainForm.downloadUsers();
			dgvUsers.Rows.Clear();
			// A left outer join keeps users that have no USER_DEP row, and their group cells come
			// back as DBNull, which ToString turns into "". A user with USER_DEP rows for several
			// serial numbers appears once per row.
			StringBuilder sb = new StringBuilder("select u.ID, u.NAME, u.SEX, u.BIRTHDAY, ud.USER_ID, ud.DEP_NAME1, ud.DEP_NAME2, ud.DEP_NAME3 from USER AS u left outer join USER_DEP AS ud on u.ID = ud.USER_ID");
			// Maps a stored group number to its master name. A null value or a number missing from
			// the master gives "", so stale numbers show as empty cells.
			Func<System.Collections.Specialized.OrderedDictionary, string, string> getDEPname = (System.Collections.Specialized.OrderedDictionary dic, string val) => (val != null) ? (dic.Contains(val) ? ((DEPMasterVo)dic[val]).name : "") : "";
			DataTable dataTable = GetData(sb.ToString());
			int num = -1;
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				// If several rows carry the requested ID, the last one wins.
				if (param == dataTable.Rows[i]["ID"].ToString())
				{
					num = i;
				}
				List<object> list = new List<object>();
				// The first column shows the 0-based position, so row i displays i, not a database
				// key.
				list.Add(i);
				list.Add(dataTable.Rows[i]["ID"].ToString());
				list.Add(dataTable.Rows[i]["NAME"].ToString());
				list.Add(dataTable.Rows[i]["SEX"].ToString());
				list.Add(dataTable.Rows[i]["BIRTHDAY"].ToString());
				list.Add(getDEPname(m_FaceMainForm.DEPMaster, dataTable.Rows[i]["DEP_NAME1"].ToString()));
				list.Add(getDEPname(m_FaceMainForm.DEPMaster, dataTable.Rows[i]["DEP_NAME2"].ToString()));
				list.Add(getDEPname(m_FaceMainForm.DEPMaster, dataTable.Rows[i]["DEP_NAME3"].ToString()));
				dgvUsers.Rows.Insert(i, list.ToArray());
			}
			Cursor.Current = current;
			// Editing controls and the CSV buttons follow the login state: LoginID 0 disables
			// them, and any other value enables them.
			bool flag = m_FaceMainForm.m_netHandle.LoginID != 0;
			dgvUsers.Enabled = flag;
			dateTimePickerBirth.Enabled = flag;
			textBoxName.Enabled = flag;
			comboBoxGender.Enabled = flag;
			addNew.Enabled = flag;
			modify.Enabled = flag;
			delOne.Enabled = flag;
			regUserByCSV.Enabled = flag;
			saveToCSV.Enabled = flag;
			// Selecting the row raises SelectionChanged, which fills the edit panel and loads the
			// face image.
			if (num != -1)
			{
				dgvUsers.Rows[num].Selected = true;
			}
		}

		/// <summary>
		/// Runs a query on the main form's shared connection into a table with invariant culture.
		/// On any exception it shows the message and returns the table as filled so far, usually
		/// empty, so callers simply see zero rows.
		/// </summary>
		private DataTable GetData(string sqlCommand)
		{
			DataTable dataTable = new DataTable();
			try
			{
				SQLiteCommand selectCommand = new SQLiteCommand(sqlCommand, m_FaceMainForm.m_Sql.m_SqlConn);
				SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter();
				sQLiteDataAdapter.SelectCommand = selectCommand;
				dataTable.Locale = CultureInfo.InvariantCulture;
				sQLiteDataAdapter.Fill(dataTable);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
			}
			return dataTable;
		}

		/// <summary>
		/// Copies the selected row into the edit panel and loads its face photo from the device.
		/// Filling the text box, combo and picker raises their change handlers, which enable modify
		/// as well.
		/// </summary>
		private void dgvUsers_SelectionChanged(object sender, EventArgs e)
		{
			if (dgvUsers.SelectedRows.Count <= 0)
			{
				modify.Enabled = false;
				delOne.Enabled = false;
				return;
			}
			modify.Enabled = true;
			delOne.Enabled = true;
			DataGridViewRow dataGridViewRow = dgvUsers.SelectedRows[0];
			label_Index.Text = dataGridViewRow.Index.ToString();
			if (dataGridViewRow.Cells["ID"].Value != null)
			{
				string text = dataGridViewRow.Cells["ID"].Value.ToString();
				// IDs that contain "AUTOCODE_" are shown as blank, the same rule the grid's cell
				// formatting applies.
				if (text.IndexOf("AUTOCODE_") >= 0)
				{
					text = "";
				}
				textBoxID.Text = text;
			}
			else
			{
				textBoxID.Text = "";
			}
			if (dataGridViewRow.Cells["UListName"].Value != null)
			{
				textBoxName.Text = dataGridViewRow.Cells["UListName"].Value.ToString();
			}
			else
			{
				textBoxName.Text = "";
			}
			if (dataGridViewRow.Cells["Gender"].Value != null)
			{
				string text2 = dataGridViewRow.Cells["Gender"].Value.ToString().ToLower();
				// After lowercasing, only "female" selects index 1. Every other value, including
				// "male", an empty string or an unknown word, selects index 0.
				if (!(text2 == "male") && text2 == "female")
				{
					comboBoxGender.SelectedIndex = 1;
				}
				else
				{
					comboBoxGender.SelectedIndex = 0;
				}
			}
			else
			{
				comboBoxGender.SelectedIndex = 0;
			}
			if (dataGridViewRow.Cells["Birthday"].Value != null)
			{
				DateTime result = default(DateTime);
				// A birthday that does not parse leaves the picker at its previous value, while a
				// null cell resets it to now.
				if (DateTime.TryParse(dataGridViewRow.Cells["Birthday"].Value.ToString(), out result))
				{
					dateTimePickerBirth.Value = result;
				}
			}
			else
			{
				dateTimePickerBirth.Value = DateTime.Now;
			}
			// This does a device round trip for every selection change.
			Image faceImage = GetFaceImage(dgvUsers["ID", dataGridViewRow.Index].Value.ToString(), null);
			if (pictureBox1.Image != null)
			{
				// The old image is disposed before it is replaced, so repeated selections do not
				// pile up bitmaps.
				pictureBox1.Image.Dispose();
			}
			if (faceImage == null)
			{
				// When no device image is returned, the file is loaded from a path relative to the
				// process working directory.
				faceImage = new Bitmap("image/noimage.png");
			}
			pictureBox1.Image = faceImage;
			dgvUsers_SelectionChangedDEP(dataGridViewRow);
		}

		/// <summary>
		/// Fetches the face photo for the user ID through a chain of device calls: open a find
		/// session, search group 1 by ID, check the person and face counts, read the find result,
		/// get the first face's token, then download that image to a temp file. A failed step
		/// returns null. If afile ends in ".jpg", the image is also saved there as JPEG. The blank
		/// image replaces a null result only when control reaches the final return; an early return
		/// null inside the try still yields null.
		/// </summary>
		public Image GetFaceImage(string id, string afile)
		{
			Image result = null;
			try
			{
				// Opens the shared session in m_findInstance. It is closed in finally whatever
				// happens below.
				if (m_FaceMainForm.m_netHandle.PreFindFaceInfo(ref m_findInstance))
				{
					// The search is by ID only, with sex left as UNKNOWN.
					STU_FACE_INFO_FIND_IN_PARAM pstruIn = default(STU_FACE_INFO_FIND_IN_PARAM);
					STU_FACE_INFO_FIND_OUT_PARAM pstruOut = default(STU_FACE_INFO_FIND_OUT_PARAM);
					pstruIn.nFindInstance = m_findInstance;
					pstruIn.nGroupID = 1u;
					pstruIn.condition = default(STU_FACE_INFO_FIND_CONDITION);
					pstruIn.condition.szID = id;
					pstruIn.condition.bEnable = true;
					pstruIn.condition.nPersonID = uint.MaxValue;
					pstruIn.condition.emSexType = EM_SEX_TYPE.UNKNOWN;
					if (m_FaceMainForm.m_netHandle.StartFindFaceInfo(ref pstruIn, ref pstruOut))
					{
						uint iCount = 0u;
						if (!m_FaceMainForm.m_netHandle.GetPersonCount(m_findInstance, ref iCount))
						{
							return null;
						}
						if (iCount <= 0)
						{
							return null;
						}
						int iCount2 = -1;
						if (!m_FaceMainForm.m_netHandle.GetFaceCount(m_findInstance, ref iCount2))
						{
							return null;
						}
						if (iCount2 <= 0)
						{
							return null;
						}
						// The result struct is marshalled through unmanaged memory because
						// GetFaceInfoFindResult takes a pointer rather than a ref struct. Only
						// element 0 of the returned array is used.
						STU_FACE_INFO_FIND_RESULT_IN_PARAM pstruIn2 = default(STU_FACE_INFO_FIND_RESULT_IN_PARAM);
						STU_FACE_INFO_FIND_RESULT_OUT_PARAM pstruOut2 = default(STU_FACE_INFO_FIND_RESULT_OUT_PARAM);
						pstruIn2.nFindInstance = m_findInstance;
						pstruIn2.nCount = (ushort)iCount;
						pstruIn2.nOffset = 0;
						pstruIn2.bEncSend = false;
						int cbsize = Marshal.SizeOf(typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
						if (outFaceInfoPtr != IntPtr.Zero)
						{
							Marshal.FreeHGlobal(outFaceInfoPtr);
						}
						// The previous call's buffer is freed first, so this field holds only the
						// latest allocation.
						outFaceInfoPtr = Marshal.AllocHGlobal(cbsize);
						Marshal.StructureToPtr(pstruOut2, outFaceInfoPtr, fDeleteOld: true);
						if (!m_FaceMainForm.m_netHandle.GetFaceInfoFindResult(ref pstruIn2, outFaceInfoPtr))
						{
							return null;
						}
						pstruOut2 = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)Marshal.PtrToStructure(outFaceInfoPtr, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
						// A device error, an empty person list or a first person without face
						// images all end the lookup with null.
						if (pstruOut2.nError != 0 || pstruOut2.nPersonFaceInfoArrSize <= 0 || pstruOut2.stPersonFaceInfoArr[0].nFaceImageCount <= 0)
						{
							return null;
						}
						m_curPersonInfo = pstruOut2.stPersonFaceInfoArr[0].stPersonInfo;
						STU_FACE_IMAGE_INFO_GET_IN_PARAM pstruIn3 = default(STU_FACE_IMAGE_INFO_GET_IN_PARAM);
						STU_FACE_IMAGE_INFO_GET_OUT_PARAM pstruOut3 = default(STU_FACE_IMAGE_INFO_GET_OUT_PARAM);
						pstruIn3.nFindInstance = m_findInstance;
						pstruIn3.nPersonID = pstruOut2.stPersonFaceInfoArr[0].stPersonInfo.nPersonID;
						pstruIn3.bEncSend = false;
						if (!m_FaceMainForm.m_netHandle.GetFaceImageInfo(ref pstruIn3, ref pstruOut3))
						{
							return null;
						}
						if (pstruOut3.nError != 0 || pstruOut3.nFaceImageCount <= 0)
						{
							return null;
						}
						// Only the first face of the first person is fetched; additional faces are
						// ignored.
						string szFaceToken = pstruOut3.stFaceImageInfoArr[0].szFaceToken;
						STU_FACE_IMAGE_GET_IN_PARAM pstruIn4 = default(STU_FACE_IMAGE_GET_IN_PARAM);
						STU_FACE_IMAGE_GET_OUT_PARAM pstruOut4 = default(STU_FACE_IMAGE_GET_OUT_PARAM);
						pstruIn4.nFindInstance = m_findInstance;
						pstruIn4.szFaceToken = szFaceToken;
						pstruIn4.szImageFile = "Picture\\Real\\temp.png";
						if (!m_FaceMainForm.m_netHandle.GetFaceImage(ref pstruIn4, ref pstruOut4))
						{
							return null;
						}
						if (pstruOut4.nError != 0)
						{
							return null;
						}
						// The file is read into memory and decoded from a stream, so the image
						// does not keep the temp file open and the delete below can succeed.
						result = Image.FromStream(new MemoryStream(File.ReadAllBytes(pstruOut4.szImageFile)));
						// A null or empty afile has no extension and matches no case. The other
						// listed extensions are accepted but write nothing.
						switch (Path.GetExtension(afile))
						{
						case ".jpg":
						{
							Bitmap bitmap = new Bitmap(result);
							bitmap.Save(afile, ImageFormat.Jpeg);
							bitmap.Dispose();
							break;
						}
						case ".gif":
						case ".png":
						case ".tif":
							break;
						}
						// When no export path is given, the temp download is deleted. When one is
						// given, it stays and is overwritten by the next call.
						if (string.IsNullOrEmpty(afile))
						{
							File.Delete(pstruIn4.szImageFile);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				m_FaceMainForm.m_netHandle.CloseFindFaceInfo(ref m_findInstance);
				m_findInstance = 0u;
				if (result == null)
				{
					result = m_FaceMainForm.imageBlank;
				}
			}
			return result;
		}

		private void ShowPersons()
		{
			InitView(null);
		}

		/// <summary>
		/// Opens the add dialog for group 1 in single mode. OK reloads the grid, while Abort shows
		/// the dialog's last device error.
		/// </summary>
		private void addNew_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				FormAddPerson formAddPerson = new FormAddPerson(m_FaceMainForm, 1u, m_FaceMainForm.m_netHandle, FormAddPerson.ADD_MODE.ADD_SINGLE);
				DialogResult dialogResult = formAddPerson.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					ShowPersons();
					// Selects the last row of the reloaded grid.
					dgvUsers.Rows[dgvUsers.Rows.Count - 1].Selected = true;
					// Example: with 50 rows and row 19 as the last one displayed, the first
					// displayed row becomes 50 − 2 − 19 = 29; a negative result is clamped to 0.
					int num = dgvUsers.Rows.Count - 2 - dgvUsers.Rows.GetLastRow(DataGridViewElementStates.Displayed);
					if (num < 0)
					{
						num = 0;
					}
					dgvUsers.FirstDisplayedScrollingRowIndex = num;
				}
				else if (dialogResult == DialogResult.Abort)
				{
					MessageBox.Show("登録できませんでした。Error=" + NetHandle.GetErrInfo(formAddPerson.lastError));
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// WinForms raises MouseWheel with HandledMouseEventArgs, which is why the cast holds.
		/// Setting Handled stops the combo from acting on the wheel.
		/// </summary>
		public void combo_MouseWheel(object sender, MouseEventArgs e)
		{
			((HandledMouseEventArgs)e).Handled = true;
		}

		public void registUserDEP(string id, List<SQLiteParameter> parameters)
		{
			string szSerialNumber = m_FaceMainForm.m_netHandle.config_sysCfg().stuDeviceInfo.szSerialNumber;
			int num = 0;
			string dataSource = Properties.Settings.Default.DataSource;
			string dataPath = Properties.Settings.Default.DataPath;
			SQLiteConnectionStringBuilder sQLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder();
			sQLiteConnectionStringBuilder.DataSource = dataPath + dataSource;
			using (SQLiteConnection sQLiteConnection = new SQLiteConnection(sQLiteConnectionStringBuilder.ToString()))
			{
				sQLiteConnection.Open();
				using (SQLiteCommand sQLiteCommand = sQLiteConnection.CreateCommand())
				{
					// The first transaction only reads and is disposed without a commit.
					using (sQLiteConnection.BeginTransaction())
					{
						sQLiteCommand.CommandText = "select * from USER_DEP where USER_ID = @USER_ID and SERIALNO = @SERIALNO";
						sQLiteCommand.Parameters.Add(new SQLiteParameter("@USER_ID", id));
						sQLiteCommand.Parameters.Add(new SQLiteParameter("@SERIALNO", szSerialNumber));
						using (SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader())
						{
							while (sQLiteDataReader.Read())
							{
								// One matching row is enough, so the loop stops at the first one.
								num = 1;
								break;
							}
						}
					}
				}
				using (SQLiteCommand sQLiteCommand2 = sQLiteConnection.CreateCommand())
				{
					using (SQLiteTransaction sQLiteTransaction = sQLiteConnection.BeginTransaction())
					{
						// num is 1 when a row for this user and serial already exists, which leads
						// to an update; otherwise a new row is inserted.
						sQLiteCommand2.CommandText = ((num != 0) ? "\r\n\t\t\t\t\t\t\t\tupdate \r\n\t\t\t\t\t\t\t\t\tUSER_DEP\r\n\t\t\t\t\t\t\t\tset \r\n\t\t\t\t\t\t\t\t\tSERIALNO = @SERIALNO\r\n\t\t\t\t\t\t\t\t\t, USER_ID = @USER_ID\r\n\t\t\t\t\t\t\t\t\t, DEP_NAME1 = @DEP_NAME1\r\n\t\t\t\t\t\t\t\t\t, DEP_NAME2 = @DEP_NAME2\r\n\t\t\t\t\t\t\t\t\t, DEP_NAME3 = @DEP_NAME3\r\n\t\t\t\t\t\t\t\twhere\r\n\t\t\t\t\t\t\t\t\tUSER_ID = @USER_ID \r\n\t\t\t\t\t\t\t\tand\r\n\t\t\t\t\t\t\t\t\tSERIALNO = @SERIALNO\r\n\t\t\t\t\t\t\t" : "\r\n\t\t\t\t\t\t\t\tinsert into USER_DEP (\r\n\t\t\t\t\t\t\t\t\tSERIALNO\r\n\t\t\t\t\t\t\t\t\t, USER_ID\r\n\t\t\t\t\t\t\t\t\t, DEP_NAME1\r\n\t\t\t\t\t\t\t\t\t, DEP_NAME2\r\n\t\t\t\t\t\t\t\t\t, DEP_NAME3\r\n\t\t\t\t\t\t\t\t) values (\r\n\t\t\t\t\t\t\t\t\t@SERIALNO\r\n\t\t\t\t\t\t\t\t\t, @USER_ID\r\n\t\t\t\t\t\t\t\t\t, @DEP_NAME1\r\n\t\t\t\t\t\t\t\t\t, @DEP_NAME2\r\n\t\t\t\t\t\t\t\t\t, @DEP_NAME3\r\n\t\t\t\t\t\t\t\t)\r\n\t\t\t\t\t\t\t");
						sQLiteCommand2.Parameters.Add(new SQLiteParameter("@SERIALNO", szSerialNumber));
						sQLiteCommand2.Parameters.Add(new SQLiteParameter("@USER_ID", id));
						foreach (SQLiteParameter parameter in parameters)
						{
							sQLiteCommand2.Parameters.Add(parameter);
						}
						sQLiteCommand2.ExecuteNonQuery();
						sQLiteTransaction.Commit();
					}
				}
				sQLiteConnection.Close();
			}
		}

		/// <summary>
		/// Saves the three group combos for the selected row. Example: group 1 blank clears all
		/// three; group 1 "A", group 2 blank and group 3 "C" also clears all three, so a gap in the
		/// sequence is never stored. A selected row is required.
		/// </summary>
		public void updatePersonDEP()
		{
			string text = getSelectedDEPNo(DEPcomboBox1);
			string text2 = getSelectedDEPNo(DEPcomboBox2);
			string text3 = getSelectedDEPNo(DEPcomboBox3);
			List<SQLiteParameter> list = new List<SQLiteParameter>();
			if (DEPcomboBox1.Text == "" || (DEPcomboBox2.Text == "" && DEPcomboBox3.Text != ""))
			{
				text = "";
				text2 = "";
				text3 = "";
			}
			list.Add(new SQLiteParameter("@DEP_NAME1", text));
			list.Add(new SQLiteParameter("@DEP_NAME2", text2));
			list.Add(new SQLiteParameter("@DEP_NAME3", text3));
			registUserDEP(dgvUsers.SelectedRows[0].Cells["ID"].Value.ToString(), list);
		}

		/// <summary>
		/// Sends the edited name, gender and birthday to the device as a guest-type person, then
		/// saves the groups and reloads the grid. Gender index 0 maps to MALE and any other index
		/// to FEMALE.
		/// </summary>
		private void modify_Click(object sender, EventArgs e)
		{
			if (m_FaceMainForm.m_netHandle.LoginID == 0 || dgvUsers.Rows.Count < 1)
			{
				return;
			}
			if (dgvUsers.SelectedRows.Count < 1)
			{
				dgvUsers.Rows[0].Selected = true;
			}
			// Trims the selection to one row, so SelectedRows[0] below is the row being edited.
			while (dgvUsers.SelectedRows != null && dgvUsers.SelectedRows.Count > 1)
			{
				dgvUsers.SelectedRows[1].Selected = false;
			}
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				FormAddPerson formAddPerson = new FormAddPerson(m_FaceMainForm, 1u, m_FaceMainForm.m_netHandle, FormAddPerson.ADD_MODE.ADD_SINGLE);
				DataGridViewRow dataGridViewRow = dgvUsers.SelectedRows[0];
				EM_SEX_TYPE em_SEX_TYPE = ((comboBoxGender.SelectedIndex == 0) ? EM_SEX_TYPE.MALE : EM_SEX_TYPE.FEMALE);
				if (!formAddPerson.ModPerson(dataGridViewRow.Cells["ID"].Value.ToString(), textBoxName.Text, EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_GUEST, em_SEX_TYPE, dateTimePickerBirth.Value))
				{
					MessageBox.Show("ユーザ情報の更新に失敗しました！ Error:" + NetHandle.GetErrInfo(NetClient.Net_LastError()));
					return;
				}
				updatePersonDEP();
				int index = dgvUsers.SelectedRows[0].Index;
				ShowPersons();
				// The same position is reselected after the reload. That position holds this user
				// only if the row order did not change.
				dgvUsers.Rows[index].Selected = true;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Same device search as GetFaceImage but with its own find session and buffer, both
		/// released in finally. It returns a copy of the find result, or a default struct whose
		/// nPersonFaceInfoArrSize is 0 on any failure, including a person with no face images.
		/// Callers test that size before reading the array.
		/// </summary>
		public STU_FACE_INFO_FIND_RESULT_OUT_PARAM GetPersonID(string id)
		{
			uint pFindInstance = 0u;
			STU_FACE_INFO_FIND_RESULT_OUT_PARAM result = default(STU_FACE_INFO_FIND_RESULT_OUT_PARAM);
			result.nPersonFaceInfoArrSize = 0;
			IntPtr intPtr = IntPtr.Zero;
			try
			{
				if (!m_FaceMainForm.m_netHandle.PreFindFaceInfo(ref pFindInstance))
				{
					return result;
				}
				STU_FACE_INFO_FIND_IN_PARAM pstruIn = default(STU_FACE_INFO_FIND_IN_PARAM);
				STU_FACE_INFO_FIND_OUT_PARAM pstruOut = default(STU_FACE_INFO_FIND_OUT_PARAM);
				pstruIn.nFindInstance = pFindInstance;
				pstruIn.nGroupID = 1u;
				pstruIn.condition = default(STU_FACE_INFO_FIND_CONDITION);
				pstruIn.condition.szID = id;
				pstruIn.condition.bEnable = true;
				pstruIn.condition.nPersonID = uint.MaxValue;
				pstruIn.condition.emSexType = EM_SEX_TYPE.UNKNOWN;
				if (!m_FaceMainForm.m_netHandle.StartFindFaceInfo(ref pstruIn, ref pstruOut))
				{
					return result;
				}
				uint iCount = 0u;
				if (!m_FaceMainForm.m_netHandle.GetPersonCount(pFindInstance, ref iCount))
				{
					return result;
				}
				if (iCount <= 0)
				{
					return result;
				}
				int iCount2 = -1;
				if (!m_FaceMainForm.m_netHandle.GetFaceCount(pFindInstance, ref iCount2))
				{
					return result;
				}
				if (iCount2 <= 0)
				{
					return result;
				}
				STU_FACE_INFO_FIND_RESULT_IN_PARAM pstruIn2 = default(STU_FACE_INFO_FIND_RESULT_IN_PARAM);
				STU_FACE_INFO_FIND_RESULT_OUT_PARAM pstruOut2 = default(STU_FACE_INFO_FIND_RESULT_OUT_PARAM);
				pstruIn2.nFindInstance = pFindInstance;
				pstruIn2.nCount = (ushort)iCount;
				pstruIn2.nOffset = 0;
				pstruIn2.bEncSend = false;
				int cbsize = Marshal.SizeOf(typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
				if (intPtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(intPtr);
				}
				intPtr = Marshal.AllocHGlobal(cbsize);
				Marshal.StructureToPtr(pstruOut2, intPtr, fDeleteOld: true);
				if (!m_FaceMainForm.m_netHandle.GetFaceInfoFindResult(ref pstruIn2, intPtr))
				{
					return result;
				}
				// PtrToStructure makes a managed copy, so the buffer can be freed in finally after
				// result is set.
				pstruOut2 = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)Marshal.PtrToStructure(intPtr, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
				if (pstruOut2.nError != 0 || pstruOut2.nPersonFaceInfoArrSize <= 0 || pstruOut2.stPersonFaceInfoArr[0].nFaceImageCount <= 0)
				{
					return result;
				}
				result = pstruOut2;
				return result;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
				return result;
			}
			finally
			{
				m_FaceMainForm.m_netHandle.CloseFindFaceInfo(ref pFindInstance);
				pFindInstance = 0u;
				if (intPtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(intPtr);
				}
			}
		}

		/// <summary>
		/// Removes the user's group rows for every serial number, not just the current device.
		/// </summary>
		public void deleteDEP(string id)
		{
			string dataSource = Properties.Settings.Default.DataSource;
			string dataPath = Properties.Settings.Default.DataPath;
			SQLiteConnectionStringBuilder sQLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder();
			sQLiteConnectionStringBuilder.DataSource = dataPath + dataSource;
			using (SQLiteConnection sQLiteConnection = new SQLiteConnection(sQLiteConnectionStringBuilder.ToString()))
			{
				sQLiteConnection.Open();
				using (SQLiteCommand sQLiteCommand = sQLiteConnection.CreateCommand())
				{
					using (SQLiteTransaction sQLiteTransaction = sQLiteConnection.BeginTransaction())
					{
						sQLiteCommand.CommandText = "delete from USER_DEP where USER_ID = @USER_ID";
						sQLiteCommand.Parameters.Add(new SQLiteParameter("@USER_ID", id));
						sQLiteCommand.ExecuteNonQuery();
						sQLiteTransaction.Commit();
					}
				}
				sQLiteConnection.Close();
			}
		}

		/// <summary>
		/// Deletes the selected user on the device over HTTP after confirmation, then reloads the
		/// grid and removes the group rows. If digest authentication fails, it returns silently.
		/// </summary>
		private void delOne_Click(object sender, EventArgs e)
		{
			if (m_FaceMainForm.m_netHandle.LoginID == 0)
			{
				return;
			}
			string userListName = textBoxName.Text;
			if (MessageBox.Show("「" + userListName + "」さんを削除しますか？", "ユーザを削除", MessageBoxButtons.OKCancel) != DialogResult.OK)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			MyHttpClient httpClient = new MyHttpClient();
			try
			{
				string ip = Properties.Settings.Default.IPaddr;
				int port = (int)Properties.Settings.Default.httpPort;
				string name = Properties.Settings.Default.User;
				string passwd = Properties.Settings.Default.Passwd;
				DataGridViewRow dataGridViewRow = dgvUsers.SelectedRows[0];
				// The scroll position and row index are captured before the reload, so the view
				// can be put back afterwards.
				int firstDisplayedScrollingRowIndex = dgvUsers.FirstDisplayedScrollingRowIndex;
				int num = dataGridViewRow.Index;
				if (!httpClient.TryDigest(ip, port, name, passwd, SDK.Test.getNewSessionID()))
				{
					return;
				}
				string text = dataGridViewRow.Cells["ID"].Value.ToString();
				STU_FACE_INFO_FIND_RESULT_OUT_PARAM findResult = GetPersonID(text);
				// The face record is removed by person ID only when the lookup finds one. The
				// person itself is then removed by user ID either way.
				if (findResult.nPersonFaceInfoArrSize > 0)
				{
					httpClient.SendReq_FaceInfoUpdate_deletePerson(findResult.stPersonFaceInfoArr[0].stPersonInfo.nPersonID, 1);
				}
				uint num2 = httpClient.SendReq_PersonManager_removePerson(text);
				// A return of 0 counts as success. Any other value is shown as a device error
				// text.
				if (num2 == 0)
				{
					ShowPersons();
					// Example: deleting row 9 of 10 leaves 9 rows, so row 8 is selected. Deleting
					// the only row gives −1, and nothing is selected.
					if (num >= dgvUsers.Rows.Count)
					{
						num--;
					}
					if (num >= 0)
					{
						dgvUsers.Rows[num].Selected = true;
						dgvUsers.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
					}
					// Group rows are removed only after the device delete succeeded.
					deleteDEP(text);
				}
				else
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show("「" + userListName + "」さんを削除できませんでした，エラー：" + NetHandle.GetErrInfo(num2));
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Keeps the selected position across the reload, falling back to no selection if the list
		/// got shorter than that index.
		/// </summary>
		private void refreshPersonList_Click(object sender, EventArgs e)
		{
			int index = 0;
			if (dgvUsers.SelectedRows.Count > 0)
			{
				index = dgvUsers.SelectedRows[0].Index;
			}
			ShowPersons();
			if (index < dgvUsers.Rows.Count)
			{
				dgvUsers.Rows[index].Selected = true;
			}
		}

		/// <summary>
		/// Asks the device for a suffix that would make the name distinct. Example: the name
		/// "Guest" with suffix 2 becomes "Guest2" and the method returns true; a suffix of 0 keeps
		/// the name and returns false. It uses whatever session is recorded in m_findInstance at
		/// the time.
		/// </summary>
		public bool CheckNameSuffix(string name, ref string newName)
		{
			STU_PERSON_NAME_CHECK_IN_PARAM pstuIn = default(STU_PERSON_NAME_CHECK_IN_PARAM);
			pstuIn.nFindInstance = m_findInstance;
			pstuIn.szName = name;
			STU_PERSON_NAME_CHECK_OUT_PARAM pstuOut = default(STU_PERSON_NAME_CHECK_OUT_PARAM);
			m_FaceMainForm.m_netHandle.CheckPersonNameSuffix(ref pstuIn, ref pstuOut);
			if (pstuOut.nSuffix == 0)
			{
				newName = name;
				return false;
			}
			newName = name + pstuOut.nSuffix.ToString();
			return true;
		}

		private void dgvUsers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			if (dataGridView.Columns[e.ColumnIndex].Name == "ID")
			{
				if (e.Value.ToString().IndexOf("AUTOCODE_") >= 0)
				{
					e.Value = "";
				}
			}
			else if (dataGridView.Columns[e.ColumnIndex].Name == "Gender")
			{
				// The match is case-sensitive here, unlike the selection handler, which lowercases
				// first. "Male" therefore shows blank in the grid.
				if (e.Value.ToString() == "male")
				{
					e.Value = "男";
				}
				else if (e.Value.ToString() == "female")
				{
					e.Value = "女";
				}
				else
				{
					e.Value = "";
				}
			}
		}

		/// <summary>
		/// Each edit enables modify, so saving is offered after any change in the panel.
		/// </summary>
		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			modify.Enabled = true;
		}

		private void comboBoxGender_SelectedIndexChanged(object sender, EventArgs e)
		{
			modify.Enabled = true;
		}

		private void dateTimePickerBirth_ValueChanged(object sender, EventArgs e)
		{
			modify.Enabled = true;
		}

		private void textBoxGroup_TextChanged(object sender, EventArgs e)
		{
			modify.Enabled = true;
		}

		/// <summary>
		/// Replaces the builder's contents with a user–group join query. It does not run the query.
		/// </summary>
		public void saveToDEPCSV(StringBuilder cmd)
		{
			cmd.Clear();
			cmd.Append("\r\n                    select \r\n\t                     u.ID\r\n\t                    , u.NAME\r\n\t                    , ud.DEP_NAME1\r\n\t                    , ud.DEP_NAME2\r\n\t                    , ud.DEP_NAME3\r\n                    from \r\n\t                    USER u\r\n\t                    left outer join USER_DEP ud on\r\n                        u.ID = ud.USER_ID \r\n            ");
		}

		/// <summary>
		/// Writes every USER row to a timestamped Shift_JIS CSV in a chosen folder and exports each
		/// user's face as ID.jpg beside it. This takes one device lookup per user, so large lists
		/// are slow.
		/// </summary>
		private void saveToCSV_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "保存先のフォルダを指定してください。";
			folderBrowserDialog.ShowNewFolderButton = true;
			if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			progressBar1.Value = 0;
			progressBar1.Minimum = 0;
			progressBar1.Visible = true;
			label_state.Visible = true;
			Cursor.Current = Cursors.WaitCursor;
			string text = folderBrowserDialog.SelectedPath + "\\PersonelInformation_" + DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".csv";
			try
			{
				StringBuilder sb = new StringBuilder("select * from USER");
				DataTable dataTable = GetData(sb.ToString());
				StreamWriter streamWriter = new StreamWriter(text, append: false, Encoding.GetEncoding("shift_jis"));
				StringBuilder stringBuilder = new StringBuilder();
				// The header has 19 columns. Each row below appends 18 commas, giving 19 fields
				// that line up with it. Example: ID, empty ID type, TYPE, NAME, SEX, BIRTHDAY,
				// "undefined", empty card number, the fixed validity range, four empty location
				// fields, ID.jpg, then four empty trailing fields.
				stringBuilder.Append("個人ID,IDタイプ,登録者タイプ,名前,性別,生年月日,権限グループ名,カード番号,カード番号有効期間,部門,国,県,市,顔写真1,特徴値1,顔写真2,特徴値2,顔写真3,特徴値3\n");
				streamWriter.Write(stringBuilder.ToString());
				progressBar1.Maximum = dataTable.Rows.Count;
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					StringBuilder stringBuilder2 = new StringBuilder();
					string text2 = dataTable.Rows[i]["ID"].ToString();
					stringBuilder2.Append(text2 + ",");
					stringBuilder2.Append(",");
					stringBuilder2.Append(dataTable.Rows[i]["TYPE"].ToString() + ",");
					stringBuilder2.Append(dataTable.Rows[i]["NAME"].ToString() + ",");
					stringBuilder2.Append(dataTable.Rows[i]["SEX"].ToString() + ",");
					stringBuilder2.Append(dataTable.Rows[i]["BIRTHDAY"].ToString() + ",");
					stringBuilder2.Append("undefined,");
					stringBuilder2.Append(",");
					stringBuilder2.Append("2000/1/1-2037/12/31,");
					stringBuilder2.Append(",");
					stringBuilder2.Append(",");
					stringBuilder2.Append(",");
					stringBuilder2.Append(",");
					string afile = Path.Combine(folderBrowserDialog.SelectedPath, text2 + ".jpg");
					// Passing a .jpg path makes GetFaceImage save the photo there. The returned
					// image is only disposed. A user without a photo still gets ID.jpg listed in
					// the CSV even though no file is written.
					Image faceImage = GetFaceImage(text2, afile);
					if (faceImage != null)
					{
						faceImage.Dispose();
					}
					stringBuilder2.Append(text2 + ".jpg,");
					stringBuilder2.Append(",");
					stringBuilder2.Append(",");
					stringBuilder2.Append(",");
					stringBuilder2.Append(",");
					streamWriter.Write(stringBuilder2.ToString());
					streamWriter.Write("\n");
					// The bar shows i after row i, and finally sets it to Maximum, so it ends full
					// even after an exception.
					progressBar1.Value = i;
					label_state.Text = (i + 1).ToString() + "/" + dataTable.Rows.Count.ToString();
					label_state.Refresh();
				}
				streamWriter.Close();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				progressBar1.Value = progressBar1.Maximum;
			}
			MessageBox.Show(text + "に保存しました。", "ユーザ一覧の保存");
			progressBar1.Visible = false;
			label_state.Visible = false;
		}

		/// <summary>
		/// Imports users with photos from the first *.csv in a chosen folder. Each data row is
		/// registered on the device through a modeless FormAddPerson progress window. A copy of the
		/// CSV with an OK/NG Result column is written as temp.csv and then renamed to
		/// &lt;name&gt;_Result.csv.
		/// </summary>
		private void regUserByCSV_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "一括登録する画像・CSVのフォルダを指定してください。";
			folderBrowserDialog.ShowNewFolderButton = false;
			if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			string text = null;
			string[] files = Directory.GetFiles(folderBrowserDialog.SelectedPath, "*.csv");
			if (files != null && files.Length != 0)
			{
				text = files[0];
			}
			else
			{
				MessageBox.Show("CSVファイルがありません。ユーザの画像と一覧表のCSVをひとつのフォルダに配置してください。", "一括登録");
				return;
			}
			int num = -1;
			StreamReader streamReader = new StreamReader(text, Encoding.GetEncoding("shift_jis"));
			string text2 = streamReader.ReadLine();
			// An empty file has no header line and goes to the message below.
			string[] array = text2?.Split(',');
			if (array != null && array.Length != 0)
			{
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = array[i].Trim();
					// If the header already has a Result column, its index is kept so that column
					// is overwritten instead of adding a new one.
					if (array[i] == "Result")
					{
						num = i;
					}
				}
				string resultFileName = Path.GetFileNameWithoutExtension(text);
				// Example: "list.csv" produces "list_Result.csv", while re-importing
				// "list_Result.csv" produces the same name again.
				if (resultFileName.EndsWith("_Result", StringComparison.Ordinal))
				{
					resultFileName += ".csv";
				}
				else
				{
					resultFileName += "_Result.csv";
				}
				StreamWriter streamWriter = new StreamWriter(Path.GetDirectoryName(text) + "\\temp.csv", append: false, Encoding.GetEncoding("shift_jis"));
				// Without an existing Result column, the header gets "Result," in front, matching
				// the "OK,"/"NG," prefix added to each row.
				streamWriter.WriteLine(((num < 0) ? "Result," : "") + text2);
				Cursor.Current = Cursors.WaitCursor;
				int num2 = 0;
				int num3 = 0;
				int num4 = 0;
				FormAddPerson formAddPerson = null;
				try
				{
					formAddPerson = new FormAddPerson(m_FaceMainForm, 1u, m_FaceMainForm.m_netHandle, FormAddPerson.ADD_MODE.ADD_MULTI);
					formAddPerson.Show();
					string ip = Properties.Settings.Default.IPaddr;
					_ = Properties.Settings.Default.Port;
					int port = (int)Properties.Settings.Default.httpPort;
					string name = Properties.Settings.Default.User;
					string passwd = Properties.Settings.Default.Passwd;
					MyHttpClient httpClient = new MyHttpClient();
					// The digest result is not used to stop the import; flag is overwritten for
					// each row.
					bool flag = httpClient.TryDigest(ip, port, name, passwd, SDK.Test.getNewSessionID());
					// The total is the file's line count minus the header, so blank lines also
					// count toward the total shown at the end.
					num3 = File.ReadLines(text).Count() - 1;
					while (!streamReader.EndOfStream)
					{
						string text3 = null;
						string sUserID = null;
						string sUserListName = null;
						EM_SEX_TYPE emSex = EM_SEX_TYPE.UNKNOWN;
						DateTime dateBirthday = DateTime.Now;
						EM_DOOR_PERSON_TYPE emPersonType = EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_UNKNOWN;
						text2 = streamReader.ReadLine();
						// Rows are split on every comma with no quote handling, so a quoted field
						// that contains a comma shifts the following columns.
						string[] array2 = text2.Split(',');
						for (int j = 0; j < array2.Length; j++)
						{
							array2[j] = array2[j].Trim();
						}
						for (int k = 0; k < array2.Length; k++)
						{
							// Fields beyond the header's length are ignored.
							if (k >= array.Length)
							{
								break;
							}
							// Columns are identified by header text, Japanese or English. Feature
							// values and the second and third photos are skipped.
							switch (array[k])
							{
							case "顔特徴1":
							case "feature value 1":
							case "顔写真2":
							case "Face picture 2":
							case "顔特徴2":
							case "feature value 2":
							case "顔写真3":
							case "face picture 3":
							case "顔特徴3":
							case "feature value 3":
								break;
							case "個人ID":
							case "Personnel number":
								sUserID = array2[k];
								break;
							case "登録者タイプ":
							case "personnel type":
							{
								// A non-numeric personnel type becomes −1 cast to the enum.
								if (!int.TryParse(array2[k], out var result3))
								{
									result3 = -1;
								}
								emPersonType = (EM_DOOR_PERSON_TYPE)result3;
								break;
							}
							case "名前":
							case "name":
								sUserListName = array2[k];
								if (sUserListName.IndexOf("AUTOCODE_") >= 0)
								{
									sUserListName = "";
								}
								break;
							case "性別":
							case "gender":
								array2[k] = array2[k].ToLower();
								switch (array2[k])
								{
								case "男":
								case "man":
								case "male":
									emSex = EM_SEX_TYPE.MALE;
									break;
								case "女":
								case "female":
								case "woman":
									emSex = EM_SEX_TYPE.FEMALE;
									break;
								default:
									emSex = EM_SEX_TYPE.UNKNOWN;
									break;
								}
								break;
							case "生年月日":
							case "date of birth":
								// An unparsable birthday becomes today.
								if (!DateTime.TryParse(array2[k], out dateBirthday))
								{
									dateBirthday = DateTime.Now;
								}
								break;
							case "顔写真1":
							case "face picture 1":
								text3 = array2[k];
								break;
							}
						}
						flag = true;
						// The photo name is resolved relative to the CSV's folder. A missing file
						// counts the row as NG without contacting the device.
						string path = Path.GetDirectoryName(text) + "\\" + text3;
						if (!File.Exists(path))
						{
							flag = false;
							num4++;
							formAddPerson.setProgress(num3, num2, num4, sUserID, emPersonType, sUserListName, emSex, dateBirthday, null);
						}
						else
						{
							formAddPerson.setProgress(num3, num2, num4, sUserID, emPersonType, sUserListName, emSex, dateBirthday, path);
							flag = formAddPerson.AddPerson(httpClient, sUserID, sUserListName, emPersonType, emSex, dateBirthday, Path.Combine(Path.GetDirectoryName(text), text3), text3);
							if (flag)
							{
								num2++;
							}
							else
							{
								num4++;
							}
						}
						string text6 = "";
						if (num >= 0)
						{
							// With an existing Result column, that cell is replaced. Otherwise the
							// status is put in front of the row.
							array2[num] = (flag ? "OK" : "NG");
						}
						else
						{
							text6 = (flag ? "OK," : "NG,");
						}
						// Example: with a three-column header and no Result column, the row "1,A"
						// is written as "OK,1,A,", padded to the header width.
						for (int l = 0; l < array.Length; l++)
						{
							if (l < array2.Length)
							{
								text6 += array2[l];
							}
							if (l < array.Length - 1)
							{
								text6 += ",";
							}
						}
						streamWriter.WriteLine(text6);
					}
					streamReader.Close();
					streamWriter.Close();
					ShowPersons();
					// File.Move fails if the target exists, so any older result file is deleted
					// first. Deleting a file that is not there does nothing.
					File.Delete(Path.GetDirectoryName(text) + "\\" + resultFileName);
					File.Move(Path.GetDirectoryName(text) + "\\temp.csv", Path.GetDirectoryName(text) + "\\" + resultFileName);
				}
				finally
				{
					// The files and the progress window are closed however the import ends.
					streamReader.Close();
					streamWriter.Close();
					formAddPerson?.Close();
					Cursor.Current = Cursors.Default;
				}
				MessageBox.Show(text + " から " + num2 + " / " + num3 + " 人登録しました。", "一括登録");
			}
			else
			{
				MessageBox.Show("CSVファイルからユーザ情報を読み込めません。", "一括登録");
				streamReader.Close();
			}
		}

		/// <summary>
		/// PerformClick raises Click only when the button can be selected, so a disabled delete
		/// button also blocks the Delete key.
		/// </summary>
		private void dgvUsers_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				delOne.PerformClick();
			}
		}

		private void UserCtrl_Regist_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// OK reloads the grid, which also rebuilds the group combos from the possibly changed
		/// master.
		/// </summary>
		private void DEPAddButton_Click(object sender, EventArgs e)
		{
			DEPAddForm dEPAddForm = new DEPAddForm();
			if (dEPAddForm.ShowDialog(this) == DialogResult.OK)
			{
				ShowPersons();
			}
		}

		/// <summary>
		/// Writes a timestamped Shift_JIS CSV of each user's ID, name and the names of their three
		/// groups.
		/// </summary>
		private void SaveToDEPCsv_Click(object sender, EventArgs e)
		{
			Func<System.Collections.Specialized.OrderedDictionary, string, string> getDEPname = (System.Collections.Specialized.OrderedDictionary dic, string val) => (val != null) ? (dic.Contains(val) ? ((DEPMasterVo)dic[val]).name : "") : "";
			// Turns a value into one safe field: an ASCII comma becomes a full-width comma and
			// line breaks become spaces. Example: "A,B" becomes "A，B". Only the group names pass
			// through it.
			Func<string, string> conformToCSV = (string val) => val.Replace(',', '，').Replace('\r', ' ').Replace('\n', ' ');
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "保存先のフォルダを指定してください。";
			folderBrowserDialog.ShowNewFolderButton = true;
			if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			progressBar1.Value = 0;
			progressBar1.Minimum = 0;
			progressBar1.Visible = true;
			label_state.Visible = true;
			Cursor.Current = Cursors.WaitCursor;
			string text = folderBrowserDialog.SelectedPath + "\\GroupInformation_" + DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".csv";
			try
			{
				StringBuilder sb = new StringBuilder("select USER.ID, USER.NAME, USER_DEP.DEP_NAME1, USER_DEP.DEP_NAME2, USER_DEP.DEP_NAME3 from USER left outer join USER_DEP on USER.ID = USER_DEP.USER_ID");
				DataTable dataTable = GetData(sb.ToString());
				StreamWriter streamWriter = new StreamWriter(text, append: false, Encoding.GetEncoding("shift_jis"));
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("ユーザID,氏名,グループ①,グループ②,グループ③\n");
				streamWriter.Write(stringBuilder.ToString());
				progressBar1.Maximum = dataTable.Rows.Count;
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					StringBuilder stringBuilder2 = new StringBuilder();
					string text2 = dataTable.Rows[i]["ID"].ToString();
					stringBuilder2.Append(text2 + ",");
					stringBuilder2.Append(dataTable.Rows[i]["NAME"].ToString() + ",");
					stringBuilder2.Append(conformToCSV(getDEPname(m_FaceMainForm.DEPMaster, dataTable.Rows[i]["DEP_NAME1"].ToString())) + ",");
					stringBuilder2.Append(conformToCSV(getDEPname(m_FaceMainForm.DEPMaster, dataTable.Rows[i]["DEP_NAME2"].ToString())) + ",");
					// Each row ends with a comma after the third group, so it has one more, empty,
					// field than the five-column header.
					stringBuilder2.Append(conformToCSV(getDEPname(m_FaceMainForm.DEPMaster, dataTable.Rows[i]["DEP_NAME3"].ToString())) + ",");
					streamWriter.Write(stringBuilder2.ToString());
					streamWriter.Write("\n");
					progressBar1.Value = i;
					label_state.Text = (i + 1).ToString() + "/" + dataTable.Rows.Count.ToString();
					label_state.Refresh();
				}
				streamWriter.Close();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				progressBar1.Value = progressBar1.Maximum;
			}
			MessageBox.Show(text + "に保存しました。", "ユーザ一覧の保存");
			progressBar1.Visible = false;
			label_state.Visible = false;
		}

		/// <summary>
		/// Imports group assignments from a chosen CSV whose first line must be exactly
		/// "ID,グループ1,グループ2,グループ3". Each row is checked against existing user IDs and master group
		/// names, valid rows are saved through registUserDEP, and an OK/NG copy goes to
		/// &lt;name&gt;_Result.csv. Collected error lines are shown after the summary.
		/// </summary>
		private void AddAllCSVButton_Click(object sender, EventArgs e)
		{
			List<string> list = new List<string>();
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = ".CSVファイル|*.csv";
			openFileDialog.Title = "一括登録するCSVファイルを指定してください。";
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			string fileName = openFileDialog.FileName;
			int num = -1;
			StreamReader streamReader = new StreamReader(fileName, Encoding.GetEncoding("shift_jis"));
			string text = streamReader.ReadLine();
			string[] array = text.Split(',');
			// Because the header must match exactly, it never has a Result column. num stays −1,
			// and every output row gets the "Result," prefix.
			if (array != null && array.Length != 0 && text == "ID,グループ1,グループ2,グループ3")
			{
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = array[i].Trim();
					if (array[i] == "Result")
					{
						num = i;
					}
				}
				string resultFileName = Path.GetFileNameWithoutExtension(fileName);
				if (resultFileName.EndsWith("_Result", StringComparison.Ordinal))
				{
					resultFileName += ".csv";
				}
				else
				{
					resultFileName += "_Result.csv";
				}
				StreamWriter streamWriter = new StreamWriter(Path.GetDirectoryName(fileName) + "\\temp.csv", append: false, Encoding.GetEncoding("shift_jis"));
				streamWriter.WriteLine(((num < 0) ? "Result," : "") + text);
				Cursor.Current = Cursors.WaitCursor;
				int num2 = 0;
				int num3 = 0;
				List<string> list2 = new List<string>();
				StringBuilder sb = new StringBuilder("select ID from USER ");
				DataTable dataTable = GetData(sb.ToString());
				for (int j = 0; j < dataTable.Rows.Count; j++)
				{
					list2.Add(dataTable.Rows[j]["ID"].ToString());
				}
				// Reverse lookup from group name to group number. The first master entry with that
				// exact name wins, and null or an unknown name gives "".
				Func<System.Collections.Specialized.OrderedDictionary, string, string> getDEPno = delegate(System.Collections.Specialized.OrderedDictionary dic, string val)
				{
					if (val == null)
					{
						return "";
					}
					foreach (DEPMasterVo value in dic.Values)
					{
						if (value.name.Equals(val))
						{
							return value.no;
						}
					}
					return "";
				};
				try
				{
					num3 = File.ReadLines(fileName).Count() - 1;
					int num4 = 0;
					// A file with only a header shows a format error. finally still closes the
					// files and reloads the grid.
					if (streamReader.EndOfStream)
					{
						MessageBox.Show("CSVファイルの書式が間違っているため、取り込みに失敗しました。");
						return;
					}
					else
					{
						while (!streamReader.EndOfStream)
						{
							// Counts data rows only, so the first data row is reported as 1.
							num4++;
							string id = null;
							bool flag = true;
							string[] array2 = new string[4];
							text = streamReader.ReadLine();
							string[] array3 = text.Split(',');
							// A row without exactly four fields aborts the whole import. That
							// leaves temp.csv in place and skips the rename and the summary.
							if (array3.Length != 4)
							{
								MessageBox.Show("CSVファイルからユーザ情報を読み込めません。", "一括登録");
								streamReader.Close();
								return;
							}
							for (int k = 0; k < array3.Length; k++)
							{
								array3[k] = array3[k].Trim();
							}
							for (int l = 0; l < array3.Length; l++)
							{
								string value = "";
								if (l >= array.Length)
								{
									break;
								}
								switch (array[l])
								{
								case "ID":
									if (string.IsNullOrEmpty(array3[0]))
									{
										list.Add(num4.ToString() + "行目のIDが指定されていないため、取り込みに失敗しました。\n");
										flag = false;
										break;
									}
									// IDs that are not in USER fail the row, so group rows are
									// only written for existing users.
									if (!list2.Contains(array3[0]))
									{
										list.Add(num4.ToString() + "行目のIDが指定されていないため、取り込みに失敗しました。\n");
										flag = false;
										break;
									}
									array2[0] = array3[l];
									id = array3[l];
									break;
								case "グループ1":
									array2[1] = "";
									// Group 1 is looked up unless group 2 is empty while group 3
									// is set. In that gap case all three groups end up empty, the
									// same rule updatePersonDEP applies.
									if (!(string.IsNullOrEmpty(array3[2]) && !string.IsNullOrEmpty(array3[3])))
									{
										value = getDEPno(m_FaceMainForm.DEPMaster, array3[1]);
										if (value == "")
										{
											list.Add(num4.ToString() + "行目、ID " + array3[0] + "にて存在しないグループ名が指定されているため、取り込みに失敗しました。\n");
											flag = false;
											break;
										}
										array2[1] = value;
									}
									break;
								case "グループ2":
									array2[2] = "";
									// Group 2 is kept only if groups 1 and 2 are both filled, and
									// group 3 only if all three are. Otherwise the slot is stored
									// as empty.
									if (string.IsNullOrEmpty(array3[1]) || string.IsNullOrEmpty(array3[2]))
									{
										break;
									}
									value = getDEPno(m_FaceMainForm.DEPMaster, array3[2]);
									if (value == "")
									{
										list.Add(num4.ToString() + "行目、ID" + array3[0] + "にて存在しないグループ名が指定されているため、取り込みに失敗しました。\n");
										flag = false;
									}
									else
									{
										array2[2] = value;
									}
									break;
								case "グループ3":
									array2[3] = "";
									if (string.IsNullOrEmpty(array3[1]) || string.IsNullOrEmpty(array3[2]) || string.IsNullOrEmpty(array3[3]))
									{
										break;
									}
									value = getDEPno(m_FaceMainForm.DEPMaster, array3[3]);
									if (value == "")
									{
										list.Add(num4.ToString() + "行目、ID " + array3[0] + "にて存在しないグループ名が指定されているため、取り込みに失敗しました。\n");
										flag = false;
									}
									else
									{
										array2[3] = value;
									}
									break;
								default:
									flag = false;
									break;
								}
								// The first failing column ends the checks for this row.
								if (!flag)
								{
									break;
								}
							}
							if (flag)
							{
								regUserByCSVRegistDEP(id, array2, array);
								num2++;
							}
							text = (flag ? "OK," : "NG,");
							for (int m = 0; m < array.Length; m++)
							{
								if (m < array3.Length)
								{
									text += array3[m];
								}
								if (m < array.Length - 1)
								{
									text += ",";
								}
							}
							streamWriter.WriteLine(text);
						}
						streamReader.Close();
						streamWriter.Close();
						File.Delete(Path.GetDirectoryName(fileName) + "\\" + resultFileName);
						File.Move(Path.GetDirectoryName(fileName) + "\\temp.csv", Path.GetDirectoryName(fileName) + "\\" + resultFileName);
					}
				}
				finally
				{
					streamReader.Close();
					streamWriter.Close();
					ShowPersons();
					Cursor.Current = Cursors.Default;
				}
				MessageBox.Show(fileName + " から " + num2 + " / " + num3 + " 人登録しました。", "一括登録");
				if (list.Count != 0)
				{
					MessageBox.Show(string.Join(Environment.NewLine, list));
				}
			}
			else
			{
				MessageBox.Show("CSVファイルからユーザ情報を読み込めません。", "一括登録");
				streamReader.Close();
			}
		}

		public void regUserByCSVRegistDEP(string id, string[] items, string[] columns)
		{
			List<SQLiteParameter> list = new List<SQLiteParameter>();
			for (int i = 0; i < items.Length && i < columns.Length; i++)
			{
				switch (columns[i])
				{
				case "ID":
					id = items[i];
					break;
				case "グループ1":
					list.Add(new SQLiteParameter("@DEP_NAME1", items[i]));
					break;
				case "グループ2":
					list.Add(new SQLiteParameter("@DEP_NAME2", items[i]));
					break;
				case "グループ3":
					list.Add(new SQLiteParameter("@DEP_NAME3", items[i]));
					break;
				}
			}
			registUserDEP(id, list);
		}

		public void registDEPUser(string id, List<SQLiteParameter> parameters)
		{
		}

		/// <summary>
		/// Writes one line of no, name, address per master entry, overwriting the file. It does so
		/// only when the path already exists; otherwise it shows a message.
		/// </summary>
		private void exportCsv(string path, System.Collections.Specialized.OrderedDictionary ordered)
		{
			if (File.Exists(path))
			{
				using (StreamWriter streamWriter = new StreamWriter(path, append: false, Encoding.GetEncoding("shift_jis")))
				{
					foreach (DEPMasterVo value in ordered.Values)
					{
						string[] value2 = new List<string>
						{
							value.no,
							value.name,
							value.address
						}.ToArray();
						streamWriter.WriteLine(string.Join(",", value2));
					}
					streamWriter.Close();
				}
			}
			else
			{
				MessageBox.Show("出力先が見つかりません");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the left panel holds the user grid and the action buttons, and the
		/// fixed 400-pixel right panel holds the edit fields, photo and group combos. It also wires
		/// the grid and button events. The placeholder items put in the group combos here are
		/// replaced by initComboBox.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.GroupCSVOutButton = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.AddAllCSVButton = new System.Windows.Forms.Button();
			this.DEPAddButton = new System.Windows.Forms.Button();
			this.label_state = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.refreshPersonList = new System.Windows.Forms.Button();
			this.regUserByCSV = new System.Windows.Forms.Button();
			this.saveToCSV = new System.Windows.Forms.Button();
			this.dgvUsers = new System.Windows.Forms.DataGridView();
			this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UListName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Gender = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Birthday = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DEP_NAME1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DEP_NAME2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DEP_NAME3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addNew = new System.Windows.Forms.Button();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.DEPcomboBox3 = new System.Windows.Forms.ComboBox();
			this.DEPcomboBox2 = new System.Windows.Forms.ComboBox();
			this.DEPcomboBox1 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label_Index = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.delOne = new System.Windows.Forms.Button();
			this.modify = new System.Windows.Forms.Button();
			this.textBoxID = new System.Windows.Forms.TextBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.comboBoxGender = new System.Windows.Forms.ComboBox();
			this.dateTimePickerBirth = new System.Windows.Forms.DateTimePicker();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvUsers).BeginInit();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.GroupCSVOutButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.GroupCSVOutButton.Location = new System.Drawing.Point(341, 663);
			this.GroupCSVOutButton.Name = "GroupCSVOutButton";
			this.GroupCSVOutButton.Size = new System.Drawing.Size(91, 33);
			this.GroupCSVOutButton.TabIndex = 23;
			this.GroupCSVOutButton.Text = "グループCSVの出力";
			this.GroupCSVOutButton.UseVisualStyleBackColor = true;
			this.GroupCSVOutButton.Click += new System.EventHandler(SaveToDEPCsv_Click);
			this.panel1.Controls.Add(this.AddAllCSVButton);
			this.panel1.Controls.Add(this.GroupCSVOutButton);
			this.panel1.Controls.Add(this.DEPAddButton);
			this.panel1.Controls.Add(this.label_state);
			this.panel1.Controls.Add(this.progressBar1);
			this.panel1.Controls.Add(this.refreshPersonList);
			this.panel1.Controls.Add(this.regUserByCSV);
			this.panel1.Controls.Add(this.saveToCSV);
			this.panel1.Controls.Add(this.dgvUsers);
			this.panel1.Controls.Add(this.addNew);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(818, 708);
			this.panel1.TabIndex = 2;
			this.AddAllCSVButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.AddAllCSVButton.Location = new System.Drawing.Point(238, 663);
			this.AddAllCSVButton.Name = "AddAllCSVButton";
			this.AddAllCSVButton.Size = new System.Drawing.Size(97, 33);
			this.AddAllCSVButton.TabIndex = 24;
			this.AddAllCSVButton.Text = "グループCSVから一括登録";
			this.AddAllCSVButton.UseVisualStyleBackColor = true;
			this.AddAllCSVButton.Click += new System.EventHandler(AddAllCSVButton_Click);
			this.DEPAddButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.DEPAddButton.Location = new System.Drawing.Point(438, 663);
			this.DEPAddButton.Name = "DEPAddButton";
			this.DEPAddButton.Size = new System.Drawing.Size(109, 33);
			this.DEPAddButton.TabIndex = 22;
			this.DEPAddButton.Text = "グループ作成・編集";
			this.DEPAddButton.UseVisualStyleBackColor = true;
			this.DEPAddButton.Click += new System.EventHandler(DEPAddButton_Click);
			this.label_state.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.label_state.AutoSize = true;
			this.label_state.BackColor = System.Drawing.Color.Transparent;
			this.label_state.Font = new System.Drawing.Font("MS UI Gothic", 9f);
			this.label_state.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label_state.Location = new System.Drawing.Point(209, 673);
			this.label_state.Name = "label_state";
			this.label_state.Size = new System.Drawing.Size(23, 12);
			this.label_state.TabIndex = 21;
			this.label_state.Text = "1/1";
			this.label_state.Visible = false;
			this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.progressBar1.Location = new System.Drawing.Point(3, 671);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(200, 17);
			this.progressBar1.TabIndex = 20;
			this.progressBar1.Visible = false;
			this.refreshPersonList.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.refreshPersonList.Location = new System.Drawing.Point(306, 579);
			this.refreshPersonList.Name = "refreshPersonList";
			this.refreshPersonList.Size = new System.Drawing.Size(498, 33);
			this.refreshPersonList.TabIndex = 14;
			this.refreshPersonList.Text = "再表示";
			this.refreshPersonList.UseVisualStyleBackColor = true;
			this.refreshPersonList.Visible = false;
			this.refreshPersonList.Click += new System.EventHandler(refreshPersonList_Click);
			this.regUserByCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.regUserByCSV.Location = new System.Drawing.Point(656, 663);
			this.regUserByCSV.Name = "regUserByCSV";
			this.regUserByCSV.Size = new System.Drawing.Size(104, 33);
			this.regUserByCSV.TabIndex = 7;
			this.regUserByCSV.Text = "CSVから一括登録";
			this.regUserByCSV.UseVisualStyleBackColor = true;
			this.regUserByCSV.Click += new System.EventHandler(regUserByCSV_Click);
			this.saveToCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.saveToCSV.Location = new System.Drawing.Point(553, 663);
			this.saveToCSV.Name = "saveToCSV";
			this.saveToCSV.Size = new System.Drawing.Size(97, 33);
			this.saveToCSV.TabIndex = 6;
			this.saveToCSV.Text = "一覧をCSV出力";
			this.saveToCSV.UseVisualStyleBackColor = true;
			this.saveToCSV.Click += new System.EventHandler(saveToCSV_Click);
			this.dgvUsers.AllowUserToAddRows = false;
			this.dgvUsers.AllowUserToDeleteRows = false;
			this.dgvUsers.AllowUserToResizeRows = false;
			this.dgvUsers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.LightCyan;
			dataGridViewCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvUsers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dgvUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvUsers.Columns.AddRange(this.Index, this.ID, this.UListName, this.Gender, this.Birthday, this.DEP_NAME1, this.DEP_NAME2, this.DEP_NAME3);
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvUsers.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvUsers.EnableHeadersVisualStyles = false;
			this.dgvUsers.Location = new System.Drawing.Point(0, 0);
			this.dgvUsers.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.dgvUsers.MultiSelect = false;
			this.dgvUsers.Name = "dgvUsers";
			this.dgvUsers.ReadOnly = true;
			this.dgvUsers.RowHeadersVisible = false;
			this.dgvUsers.RowTemplate.Height = 21;
			this.dgvUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvUsers.Size = new System.Drawing.Size(818, 654);
			this.dgvUsers.TabIndex = 2;
			this.dgvUsers.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dgvUsers_CellFormatting);
			this.dgvUsers.SelectionChanged += new System.EventHandler(dgvUsers_SelectionChanged);
			this.dgvUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(dgvUsers_KeyDown);
			this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Index.DefaultCellStyle = dataGridViewCellStyle3;
			this.Index.HeaderText = "番号";
			this.Index.MinimumWidth = 100;
			this.Index.Name = "Index";
			this.Index.ReadOnly = true;
			this.Index.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.ID.DefaultCellStyle = dataGridViewCellStyle4;
			this.ID.HeaderText = "ID";
			this.ID.MinimumWidth = 100;
			this.ID.Name = "ID";
			this.ID.ReadOnly = true;
			this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.UListName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.UListName.DefaultCellStyle = dataGridViewCellStyle5;
			this.UListName.HeaderText = "名前";
			this.UListName.MinimumWidth = 200;
			this.UListName.Name = "UListName";
			this.UListName.ReadOnly = true;
			this.UListName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Gender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Gender.DefaultCellStyle = dataGridViewCellStyle6;
			this.Gender.HeaderText = "性別";
			this.Gender.MinimumWidth = 60;
			this.Gender.Name = "Gender";
			this.Gender.ReadOnly = true;
			this.Gender.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Gender.Width = 67;
			this.Birthday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Birthday.DefaultCellStyle = dataGridViewCellStyle7;
			this.Birthday.HeaderText = "生年月日";
			this.Birthday.MinimumWidth = 120;
			this.Birthday.Name = "Birthday";
			this.Birthday.ReadOnly = true;
			this.Birthday.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DEP_NAME1.HeaderText = "グループ①";
			this.DEP_NAME1.Name = "DEP_NAME1";
			this.DEP_NAME1.ReadOnly = true;
			this.DEP_NAME2.HeaderText = "グループ②";
			this.DEP_NAME2.Name = "DEP_NAME2";
			this.DEP_NAME2.ReadOnly = true;
			this.DEP_NAME3.HeaderText = "グループ③";
			this.DEP_NAME3.Name = "DEP_NAME3";
			this.DEP_NAME3.ReadOnly = true;
			this.addNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.addNew.Location = new System.Drawing.Point(766, 663);
			this.addNew.Name = "addNew";
			this.addNew.Size = new System.Drawing.Size(49, 33);
			this.addNew.TabIndex = 4;
			this.addNew.Text = "新規";
			this.addNew.UseVisualStyleBackColor = true;
			this.addNew.Click += new System.EventHandler(addNew_Click);
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400f));
			this.tableLayoutPanel3.Controls.Add(this.panel2, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(1224, 714);
			this.tableLayoutPanel3.TabIndex = 2;
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.DEPcomboBox3);
			this.panel2.Controls.Add(this.DEPcomboBox2);
			this.panel2.Controls.Add(this.DEPcomboBox1);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label_Index);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.delOne);
			this.panel2.Controls.Add(this.modify);
			this.panel2.Controls.Add(this.textBoxID);
			this.panel2.Controls.Add(this.textBoxName);
			this.panel2.Controls.Add(this.comboBoxGender);
			this.panel2.Controls.Add(this.dateTimePickerBirth);
			this.panel2.Controls.Add(this.pictureBox1);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(827, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(394, 708);
			this.panel2.TabIndex = 1;
			this.DEPcomboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DEPcomboBox3.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.DEPcomboBox3.FormattingEnabled = true;
			this.DEPcomboBox3.Items.AddRange(new object[2] { "男", "女" });
			this.DEPcomboBox3.Location = new System.Drawing.Point(130, 607);
			this.DEPcomboBox3.Name = "DEPcomboBox3";
			this.DEPcomboBox3.Size = new System.Drawing.Size(200, 24);
			this.DEPcomboBox3.TabIndex = 29;
			this.DEPcomboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DEPcomboBox2.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.DEPcomboBox2.FormattingEnabled = true;
			this.DEPcomboBox2.Items.AddRange(new object[2] { "男", "女" });
			this.DEPcomboBox2.Location = new System.Drawing.Point(130, 569);
			this.DEPcomboBox2.Name = "DEPcomboBox2";
			this.DEPcomboBox2.Size = new System.Drawing.Size(200, 24);
			this.DEPcomboBox2.TabIndex = 28;
			this.DEPcomboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DEPcomboBox1.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.DEPcomboBox1.FormattingEnabled = true;
			this.DEPcomboBox1.Items.AddRange(new object[2] { "男", "女" });
			this.DEPcomboBox1.Location = new System.Drawing.Point(130, 531);
			this.DEPcomboBox1.Name = "DEPcomboBox1";
			this.DEPcomboBox1.Size = new System.Drawing.Size(200, 24);
			this.DEPcomboBox1.TabIndex = 27;
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label9.Location = new System.Drawing.Point(51, 610);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(79, 16);
			this.label9.TabIndex = 26;
			this.label9.Text = "グループ③";
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label8.Location = new System.Drawing.Point(51, 572);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(79, 16);
			this.label8.TabIndex = 25;
			this.label8.Text = "グループ②";
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label6.Location = new System.Drawing.Point(51, 534);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(79, 16);
			this.label6.TabIndex = 24;
			this.label6.Text = "グループ①";
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label1.Location = new System.Drawing.Point(3, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(389, 35);
			this.label1.TabIndex = 14;
			this.label1.Text = "ユーザ編集";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_Index.AutoSize = true;
			this.label_Index.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label_Index.Location = new System.Drawing.Point(129, 347);
			this.label_Index.Name = "label_Index";
			this.label_Index.Size = new System.Drawing.Size(0, 16);
			this.label_Index.TabIndex = 13;
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label7.Location = new System.Drawing.Point(51, 347);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(42, 16);
			this.label7.TabIndex = 12;
			this.label7.Text = "番号";
			this.delOne.Location = new System.Drawing.Point(220, 655);
			this.delOne.Name = "delOne";
			this.delOne.Size = new System.Drawing.Size(110, 33);
			this.delOne.TabIndex = 6;
			this.delOne.Text = "削除";
			this.delOne.UseVisualStyleBackColor = true;
			this.delOne.Click += new System.EventHandler(delOne_Click);
			this.modify.Location = new System.Drawing.Point(54, 655);
			this.modify.Name = "modify";
			this.modify.Size = new System.Drawing.Size(110, 33);
			this.modify.TabIndex = 5;
			this.modify.Text = "修正";
			this.modify.UseVisualStyleBackColor = true;
			this.modify.Click += new System.EventHandler(modify_Click);
			this.textBoxID.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.textBoxID.Location = new System.Drawing.Point(130, 378);
			this.textBoxID.Name = "textBoxID";
			this.textBoxID.ReadOnly = true;
			this.textBoxID.Size = new System.Drawing.Size(200, 23);
			this.textBoxID.TabIndex = 6;
			this.textBoxID.TabStop = false;
			this.textBoxName.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.textBoxName.Location = new System.Drawing.Point(130, 416);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(200, 23);
			this.textBoxName.TabIndex = 0;
			this.comboBoxGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGender.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.comboBoxGender.FormattingEnabled = true;
			this.comboBoxGender.Items.AddRange(new object[2] { "男", "女" });
			this.comboBoxGender.Location = new System.Drawing.Point(130, 454);
			this.comboBoxGender.Name = "comboBoxGender";
			this.comboBoxGender.Size = new System.Drawing.Size(200, 24);
			this.comboBoxGender.TabIndex = 1;
			this.dateTimePickerBirth.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.dateTimePickerBirth.Location = new System.Drawing.Point(130, 493);
			this.dateTimePickerBirth.Name = "dateTimePickerBirth";
			this.dateTimePickerBirth.Size = new System.Drawing.Size(200, 23);
			this.dateTimePickerBirth.TabIndex = 2;
			this.pictureBox1.Location = new System.Drawing.Point(118, 75);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(174, 218);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label5.Location = new System.Drawing.Point(51, 498);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "生年月日";
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label4.Location = new System.Drawing.Point(51, 457);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "性別";
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label3.Location = new System.Drawing.Point(51, 419);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "名前";
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label2.Location = new System.Drawing.Point(51, 381);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "ID";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.tableLayoutPanel3);
			base.Name = "UserCtrl_Regist";
			base.Size = new System.Drawing.Size(1224, 714);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvUsers).EndInit();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
