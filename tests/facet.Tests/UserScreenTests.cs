/*
 * Drives the registration control of the main window through its buttons and checks the device,
 * the local USER_DEP table, the user grid and the CSV and photo files it writes. People are put on
 * the device directly with MyHttpClient (OnDevice) and group numbers written straight into the
 * database (Groups). Open then gives a connected form with the user tab chosen. Dialogs a button
 * opens are answered by a Modal built from handlers listed in the order the dialogs appear. Row
 * and Selected read grid rows as strings, where column 0 holds the row's index and column 1 the
 * user id. CSV files are read and written as Shift JIS.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using sdk.cs.http;
using sdk.cs.netmanager;
using Xunit;

namespace facet.Tests
{
    /// <summary>The user screen's jobs, driven through its buttons against the stand-in device.</summary>
    public class UserScreenTests
    {
        /// <summary>
        /// GetEncoding resolves Shift JIS by name and throws if the runtime has no such encoding.
        /// </summary>
        static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");

        [Fact]
        public void ListShowsDevicePersonsWithTheirGroups()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                // The person is added after the form has connected, so InitView is needed to
                // reload the list from the device.
                OnDevice("list1", "List One", "male", new DateTime(1990, 4, 1), Jpeg(8, 8));
                // Group numbers "1" and "2" with an empty third; the expected row shows the first
                // two as names from the group master and the third as empty.
                Groups(form, "list1", "1", "2", "");
                form.m_ctrlRegist.InitView(null);
                // Skip(1) drops the index column; the rest are id, name, sex, birth date as
                // yyyy-MM-dd and the three group names.
                Assert.Equal(new[] { "list1", "List One", "male", "1990-04-01", "総務部", "営業部", "" }, Row(form, "list1").Skip(1));
                form.Close();
            });
        }

        [Fact]
        public void SelectingAUserShowsDetailsAndPhotoFromTheDevice()
        {
            Ui.Run(() =>
            {
                // Added before Open, so the list loaded at connection already holds this person
                // without InitView.
                OnDevice("select1", "Select One", "female", new DateTime(1985, 12, 24), Jpeg(24, 32));
                FaceMainForm form = Open();
                Select(form, "select1");
                Assert.Equal("Select One", Field<TextBox>(form.m_ctrlRegist, "textBoxName").Text);
                // Index 1 is the entry for "female", the same index that later leads to "female"
                // in the modify test.
                Assert.Equal(1, Field<ComboBox>(form.m_ctrlRegist, "comboBoxGender").SelectedIndex);
                Assert.Equal(new DateTime(1985, 12, 24), Field<DateTimePicker>(form.m_ctrlRegist, "dateTimePickerBirth").Value.Date);
                // The 24x32 size shows the picture is this person's face fetched from the device.
                Assert.Equal(new Size(24, 32), Field<PictureBox>(form.m_ctrlRegist, "pictureBox1").Image.Size);
                form.Close();
            });
        }

        [Fact]
        public void AddPutsPersonAndFaceOnTheDeviceAndGroupsInTheDatabase()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                // The handlers run in the order the dialogs appear: first the add-person form,
                // filled and submitted by FillAndRegister, then the file dialog opened by its face
                // button, answered with a new 16x20 JPEG.
                using (Modal modal = new Modal(Modal.Of<FormAddPerson>(f => FillAndRegister(f, "add1", "Add One", "営業部")), Modal.File(Jpeg(16, 20))))
                {
                    Click(form, "addNew");
                    Assert.True(modal.Done);
                }
                // Keeps columns 1, 2, 3 and 5 (id, name, sex, first group), leaving out the index
                // column and birth date.
                Assert.Equal(new[] { "add1", "Add One", "male", "営業部" }, Row(form, "add1").Where((c, i) => i == 1 || i == 2 || i == 3 || i == 5));
                // The new user's row is selected after adding.
                Assert.Equal("add1", Selected(form)[1]);
                Assert.Equal(new Size(16, 20), Field<PictureBox>(form.m_ctrlRegist, "pictureBox1").Image.Size);
                form.Close();
            });
        }

        [Fact]
        public void AddWithoutAFaceSaysSoUnderItsCaption()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                // OK without a face raises a message box, answered by Modal.Message; Cancel then
                // closes the form.
                using (Modal modal = new Modal(Modal.Of<FormAddPerson>(f =>
                {
                    Field<Button>(f, "button_ok").PerformClick();
                    Field<Button>(f, "button_cancel").PerformClick();
                }), Modal.Message))
                {
                    Click(form, "addNew");
                    // The box's caption, a colon and its text are compared exactly, and no other
                    // message may appear.
                    Assert.Equal(new[] { "人を追加する: 顔の画像を指定してください。" }, modal.Messages);
                }
                form.Close();
            });
        }

        [Fact]
        public void AUserWithoutAnIdKeepsTheGroupsGivenOnAddAndOnModify()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                // An empty code makes the screen generate an id starting with AUTOCODE_, which the
                // rest of the test reads from the selected row.
                using (Modal modal = new Modal(Modal.Of<FormAddPerson>(f => FillAndRegister(f, "", "No Id", "製造部")), Modal.File(Jpeg(8, 8))))
                {
                    Click(form, "addNew");
                }
                string[] row = Selected(form);
                Assert.StartsWith("AUTOCODE_", row[1]);
                Assert.Equal("製造部", row[5]);
                Select(form, row[1]);
                ComboBox group2 = Field<ComboBox>(form.m_ctrlRegist, "DEPcomboBox2");
                // FindStringExact returns -1 if the name is not in the list, which would clear the
                // selection.
                group2.SelectedIndex = group2.FindStringExact("総務部");
                Click(form, "modify");
                // Columns 5 and 6 are the first two groups: the one given on add is kept and the
                // one chosen before modify is added.
                Assert.Equal(new[] { "製造部", "総務部" }, Row(form, row[1]).Skip(5).Take(2));
                form.Close();
            });
        }

        [Fact]
        public void ModifyWritesTheEditedDetailsToTheDeviceAndTheGroups()
        {
            Ui.Run(() =>
            {
                OnDevice("modify1", "Before", "male", new DateTime(1970, 1, 2), Jpeg(8, 8));
                FaceMainForm form = Open();
                Select(form, "modify1");
                // The edits go straight into the controls, the same ones that showed the selected
                // user.
                Field<TextBox>(form.m_ctrlRegist, "textBoxName").Text = "After";
                Field<ComboBox>(form.m_ctrlRegist, "comboBoxGender").SelectedIndex = 1;
                Field<DateTimePicker>(form.m_ctrlRegist, "dateTimePickerBirth").Value = new DateTime(1971, 3, 4);
                ComboBox group1 = Field<ComboBox>(form.m_ctrlRegist, "DEPcomboBox1");
                group1.SelectedIndex = group1.FindStringExact("営業部");
                Click(form, "modify");
                // The date comes back formatted as yyyy-MM-dd.
                Assert.Equal(new[] { "modify1", "After", "female", "1971-03-04", "営業部" }, Row(form, "modify1").Skip(1).Take(5));
                form.Close();
            });
        }

        [Fact]
        public void DeleteRemovesTheSelectedUserFromTheDevice()
        {
            Ui.Run(() =>
            {
                OnDevice("delete1", "Delete One", "male", new DateTime(1980, 5, 6), Jpeg(8, 8));
                FaceMainForm form = Open();
                Select(form, "delete1");
                using (Modal modal = new Modal(Modal.Message))
                {
                    Click(form, "delOne");
                    // The confirmation names the selected person; Modal.Message answers it.
                    Assert.Equal(new[] { "ユーザを削除: 「Delete One」さんを削除しますか？" }, modal.Messages);
                }
                // The row leaves the grid at once, and after InitView reloads from the device it
                // is still absent, so the device no longer has the person.
                Assert.Null(Row(form, "delete1"));
                form.m_ctrlRegist.InitView(null);
                Assert.Null(Row(form, "delete1"));
                form.Close();
            });
        }

        [Fact]
        public void ExportWritesTheListAndThePhotosToTheFolder()
        {
            Ui.Run(() =>
            {
                OnDevice("export1", "Export One", "female", new DateTime(1999, 9, 9), Jpeg(12, 12));
                FaceMainForm form = Open();
                // A new folder per call, so the pattern lookup below sees only this export.
                string dir = Folder();
                using (Modal modal = new Modal(Modal.Folder(dir), Modal.Message))
                {
                    Click(form, "saveToCSV");
                    Assert.True(modal.Done);
                }
                // The export file name has a varying part after PersonelInformation_, so a pattern
                // finds it; Single fails if there are none or several.
                string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "PersonelInformation_*.csv").Single(), ShiftJis);
                Assert.StartsWith("個人ID,IDタイプ,登録者タイプ,名前,性別,生年月日,", lines[0]);
                // The whole line must match; the photo column names the file after the id.
                Assert.Contains("export1,,1,Export One,female,1999-09-09,undefined,,2000/1/1-2037/12/31,,,,,export1.jpg,,,,,", lines);
                // Image.FromFile holds the file open until disposed.
                using (Image photo = Image.FromFile(Path.Combine(dir, "export1.jpg")))
                {
                    Assert.Equal(new Size(12, 12), photo.Size);
                }
                form.Close();
            });
        }

        [Fact]
        public void RegisterFromACsvFolderWritesTheResultOfEachRow()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                string dir = Folder();
                // Jpeg writes face.jpg into its own new folder, so it is copied into the CSV
                // folder under the name the CSV uses.
                File.Copy(Jpeg(8, 10), Path.Combine(dir, "jpeg.jpg"));
                using (Bitmap png = new Bitmap(10, 8))
                {
                    png.Save(Path.Combine(dir, "png.png"), ImageFormat.Png);
                    // A PNG named .jpg, which the device refuses as a face.
                    png.Save(Path.Combine(dir, "notjpeg.jpg"), ImageFormat.Png);
                }
                // The user's own picture beside png.png, which the conversion must leave alone.
                File.Copy(Jpeg(6, 6), Path.Combine(dir, "png.jpg"));
                // Kept to show below that png.jpg is left byte for byte unchanged.
                byte[] own = File.ReadAllBytes(Path.Combine(dir, "png.jpg"));
                // Rows cover a JPEG face, a PNG face, a missing file and a PNG named .jpg; sex and
                // date are given in the CSV's own forms.
                File.WriteAllLines(Path.Combine(dir, "staff.csv"), new[]
                {
                    "個人ID,登録者タイプ,名前,性別,生年月日,顔写真1",
                    "csv1,1,Csv Jpeg,女,2001/02/03,jpeg.jpg",
                    "csv2,1,Csv Png,男,2002/03/04,png.png",
                    "csv3,1,Csv None,男,2003/04/05,none.jpg",
                    "csv4,1,Csv Refused,男,2004/05/06,notjpeg.jpg",
                }, ShiftJis);
                using (Modal modal = new Modal(Modal.Folder(dir), Modal.Message))
                {
                    Click(form, "regUserByCSV");
                    // Two of the four succeed: csv1 and csv2.
                    Assert.Equal("一括登録: " + Path.Combine(dir, "staff.csv") + " から 2 / 4 人登録しました。", string.Join("\n", modal.Messages));
                }
                // The result file takes the input's name plus _Result, with a Result column put
                // before each original line holding OK or NG.
                Assert.Equal(new[]
                {
                    "Result,個人ID,登録者タイプ,名前,性別,生年月日,顔写真1",
                    "OK,csv1,1,Csv Jpeg,女,2001/02/03,jpeg.jpg",
                    "OK,csv2,1,Csv Png,男,2002/03/04,png.png",
                    "NG,csv3,1,Csv None,男,2003/04/05,none.jpg",
                    "NG,csv4,1,Csv Refused,男,2004/05/06,notjpeg.jpg",
                }, File.ReadAllLines(Path.Combine(dir, "staff_Result.csv"), ShiftJis));
                Assert.Equal(own, File.ReadAllBytes(Path.Combine(dir, "png.jpg")));
                // The CSV's sex and slash-separated date show in the grid as "female" and
                // yyyy-MM-dd.
                Assert.Equal(new[] { "csv1", "Csv Jpeg", "female", "2001-02-03" }, Row(form, "csv1").Skip(1).Take(4));
                Select(form, "csv2");
                // The face from the PNG keeps its 10x8 size.
                Assert.Equal(new Size(10, 8), Field<PictureBox>(form.m_ctrlRegist, "pictureBox1").Image.Size);
                Assert.Null(Row(form, "csv3"));
                // The person whose face the device refused is taken off the device again.
                Assert.Null(Row(form, "csv4"));
                form.Close();
            });
        }

        [Fact]
        public void GroupMasterEditedIsSavedAndOffered()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                // The master path comes from the app settings; its bytes are kept so finally can
                // restore the file for later tests.
                string master = Properties.Settings.Default.DEPPath_csv;
                byte[] saved = File.ReadAllBytes(master);
                try
                {
                    using (Modal modal = new Modal(Modal.Of<DEPAddForm>(f =>
                    {
                        // Column 1 of row 2 gets a name containing an ASCII comma.
                        Field<DataGridView>(f, "dgv_DEPMaster")[1, 2].Value = "品質,管理部";
                        Field<Button>(f, "btn_setCsvCast").PerformClick();
                    }), Modal.Message))
                    {
                        Click(form, "DEPAddButton");
                        Assert.Equal(new[] { ": 保存が完了しました。" }, modal.Messages);
                    }
                    // The comma is saved as a full-width comma, so each line keeps its number,
                    // name and empty third field.
                    Assert.Equal(new[] { "1,総務部,", "2,営業部,", "3,品質，管理部," }, File.ReadAllLines(master, ShiftJis));
                    ComboBox group3 = Field<ComboBox>(form.m_ctrlRegist, "DEPcomboBox3");
                    // The group lists start with an empty entry followed by the master's names in
                    // file order.
                    Assert.Equal(new[] { "", "総務部", "営業部", "品質，管理部" }, group3.Items.Cast<object>().Select(o => o.ToString()));
                }
                finally
                {
                    File.WriteAllBytes(master, saved);
                    // Restoring the file alone is not enough; the form's DEPMaster is reloaded
                    // from it too.
                    form.readDEPCsv(master, form.DEPMaster);
                }
                form.Close();
            });
        }

        [Fact]
        public void GroupExportWritesEachUsersGroupNames()
        {
            Ui.Run(() =>
            {
                OnDevice("groupout1", "Group Out", "male", new DateTime(1990, 1, 1), Jpeg(8, 8));
                FaceMainForm form = Open();
                // Numbers 2, 3, 1 come out as the matching names in that order, so each column is
                // mapped on its own.
                Groups(form, "groupout1", "2", "3", "1");
                string dir = Folder();
                using (Modal modal = new Modal(Modal.Folder(dir), Modal.Message))
                {
                    Click(form, "GroupCSVOutButton");
                    Assert.True(modal.Done);
                }
                string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "GroupInformation_*.csv").Single(), ShiftJis);
                // Each data row ends with a trailing comma after the third group.
                Assert.Equal("ユーザID,氏名,グループ①,グループ②,グループ③", lines[0]);
                Assert.Contains("groupout1,Group Out,営業部,製造部,総務部,", lines);
                form.Close();
            });
        }

        [Fact]
        public void GroupImportStoresKnownUsersGroupsAndWritesTheResultOfEachRow()
        {
            Ui.Run(() =>
            {
                OnDevice("groupin1", "Group In", "male", new DateTime(1990, 1, 1), Jpeg(8, 8));
                FaceMainForm form = Open();
                string file = Path.Combine(Folder(), "groups.csv");
                // groupin1 is on the device and nobody is not, so one row succeeds and one fails.
                File.WriteAllLines(file, new[] { "ID,グループ1,グループ2,グループ3", "groupin1,製造部,総務部,", "nobody,総務部,," }, ShiftJis);
                // A file dialog, then two message boxes; only the first message is checked.
                using (Modal modal = new Modal(Modal.File(file), Modal.Message, Modal.Message))
                {
                    Click(form, "AddAllCSVButton");
                    Assert.Equal("一括登録: " + file + " から 1 / 2 人登録しました。", modal.Messages[0]);
                }
                Assert.Equal(new[] { "Result,ID,グループ1,グループ2,グループ3", "OK,groupin1,製造部,総務部,", "NG,nobody,総務部,," },
                    File.ReadAllLines(Path.Combine(Path.GetDirectoryName(file), "groups_Result.csv"), ShiftJis));
                // Skip(5) leaves the three group columns.
                Assert.Equal(new[] { "製造部", "総務部", "" }, Row(form, "groupin1").Skip(5));
                form.Close();
            });
        }

        [Fact]
        public void UsersAndCapturesAreBackWhenTheDeviceLoadsItsFolderAfresh()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                string photo = Jpeg(14, 18);
                using (Modal modal = new Modal(Modal.Of<FormAddPerson>(f => FillAndRegister(f, "restart1", "Restart One", "総務部")), Modal.File(photo)))
                {
                    Click(form, "addNew");
                }
                // The same photo is shown to the camera as a capture at 36.4 with a mask.
                Kit.Drop(File.ReadAllBytes(photo), "36.4", true);
                DataGridView records = Field<DataGridView>(form.m_ctrlDashBoard, "dgvGateReal");
                // Waits until the dashboard's first record shows the person's name, meaning the
                // capture was recognised.
                Assert.True(Ui.WaitFor(() => records.Rows.Count > 0 && "Restart One".Equals(records["ColumnName", 0].Value)));
                // The record number is kept to fetch the capture after the reload.
                uint recNo = uint.Parse(records["RecordID", 0].Value.ToString());
                form.Close();

                // Reload runs under StandInDevice.Sync, with the first form already closed, before
                // a new form connects.
                lock (StandInDevice.Sync)
                {
                    StandInDevice.Reload();
                }
                form = Open();
                Assert.Equal(new[] { "restart1", "Restart One", "male", "総務部" }, Row(form, "restart1").Where((c, i) => i == 1 || i == 2 || i == 3 || i == 5));
                Select(form, "restart1");
                Assert.Equal(new Size(14, 18), Field<PictureBox>(form.m_ctrlRegist, "pictureBox1").Image.Size);
                // The capture image must come back at the photo's 14x18 size after the reload.
                using (Image capture = form.GetCutImage(recNo))
                {
                    Assert.Equal(new Size(14, 18), capture.Size);
                }
                form.Close();
            });
        }

        /// <summary>The main window, connected, with the user screen's tab chosen.</summary>
        static FaceMainForm Open()
        {
            FaceMainForm form = new FaceMainForm();
            form.Show();
            Assert.True(Ui.WaitFor(() => form.m_devConnected));
            ((TabControl)form.Controls[0]).SelectedIndex = 1;
            return form;
        }

        static void Click(FaceMainForm form, string button)
        {
            // PerformClick runs the click handler synchronously, so any dialogs it opens are shown
            // and answered during this call; a button that cannot be selected ignores it.
            Field<Button>(form.m_ctrlRegist, button).PerformClick();
        }

        /// <summary>The cells of the user list's row with the id (as the grid holds them), or null.</summary>
        static string[] Row(FaceMainForm form, string id)
        {
            // Cells are compared as strings, with null values turned into ""; the result is null
            // when no row has the id in column 1.
            return Field<DataGridView>(form.m_ctrlRegist, "dgvUsers").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray())
                .FirstOrDefault(cells => cells[1] == id);
        }

        static string[] Selected(FaceMainForm form)
        {
            // Throws if no row is selected.
            DataGridViewRow row = Field<DataGridView>(form.m_ctrlRegist, "dgvUsers").SelectedRows[0];
            return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        /// <summary>Selects the user's row as a click on it does.</summary>
        static void Select(FaceMainForm form, string id)
        {
            DataGridView grid = Field<DataGridView>(form.m_ctrlRegist, "dgvUsers");
            // The row number is parsed from column 0 of the user's row; setting CurrentCell on
            // column 1 selects the row as a click would.
            grid.CurrentCell = grid[1, int.Parse(Row(form, id)[0])];
        }

        static void FillAndRegister(FormAddPerson f, string code, string name, string group)
        {
            Field<TextBox>(f, "textBox_code").Text = code;
            Field<TextBox>(f, "textBox_name").Text = name;
            ComboBox group1 = Field<ComboBox>(f, "DEPcomboBox1");
            group1.SelectedIndex = group1.FindStringExact(group);
            // The face button opens the file dialog that the Modal answers next.
            Field<Button>(f, "button_AddFaceImg").PerformClick();
            Field<Button>(f, "button_ok").PerformClick();
        }

        /// <summary>A person with a face, put on the device through its HTTP client.</summary>
        static void OnDevice(string code, string name, string sex, DateTime birth, string jpeg)
        {
            // Unlike Kit.AddPerson, it asserts the login and the "result" of each request.
            MyHttpClient client = new MyHttpClient();
            Assert.True(client.TryDigest("127.0.0.1", 80, "admin", "admin123", "test"));
            Assert.True((bool)client.SendReq_PersonManager_InsertPerson(code, name, 1, sex, birth, null)["result"]);
            // "face.jpg" is the name sent to the device, and jpeg is the file whose bytes are
            // uploaded.
            Assert.True((bool)client.SendReq_FaceInfoUpdate_AddFace(code, name, sex, birth, "face.jpg", jpeg, 1)["result"]);
        }

        /// <summary>Stores the user's group numbers in the local database.</summary>
        static void Groups(FaceMainForm form, string id, string dep1, string dep2, string dep3)
        {
            using (SQLiteCommand cmd = form.m_Sql.m_SqlConn.CreateCommand())
            {
                // Insert or replace swaps in a new row rather than failing when the key already
                // exists.
                cmd.CommandText = "insert or replace into USER_DEP(SERIALNO, USER_ID, DEP_NAME1, DEP_NAME2, DEP_NAME3) values(@serial, @id, @d1, @d2, @d3)";
                // Rows are stored under the connected device's serial number.
                cmd.Parameters.AddWithValue("@serial", form.m_netHandle.config_sysCfg().stuDeviceInfo.szSerialNumber);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@d1", dep1);
                cmd.Parameters.AddWithValue("@d2", dep2);
                cmd.Parameters.AddWithValue("@d3", dep3);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A new JPEG file of the size, with its own colour.</summary>
        static string Jpeg(int width, int height)
        {
            // Each call writes into a fresh folder, so earlier files are never overwritten.
            string file = Path.Combine(Folder(), "face.jpg");
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // The colour follows the size, e.g. 8x8 gives (56, 104, 128).
                    g.Clear(Color.FromArgb(width * 7 % 256, height * 13 % 256, 128));
                }
                bitmap.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        static string Folder()
        {
            // A unique folder under WorkDir, deleted together with it when the run ends.
            return Directory.CreateDirectory(Path.Combine(Ui.WorkDir, "users", Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Delegates to Modal.Field.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return Modal.Field<T>(o, name);
        }
    }
}
