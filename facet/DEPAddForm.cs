/*
 * Lets the user edit the group list held by the owning FaceMainForm and save it to a CSV file. On
 * load, the form copies each entry of the owner's DEPMaster into a grid whose ID column is locked.
 * Saving writes the grid rows back to the path in the application settings and asks the owner to
 * reread that file. The form must be shown with a FaceMainForm as its owner, because both load and
 * save cast Owner to that type. The IME mode switches per column as the user clicks or enters
 * cells.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace facet
{
    public class DEPAddForm : Form
    {
        private FaceMainForm fmf = new FaceMainForm();

        public UserCtrl_Regist m_ctrlRegist;

        /// <summary>
        /// Same dictionary instance as the owner's DEPMaster; its insertion order fixes the grid's
        /// row order and so the CSV's line order.
        /// </summary>
        private OrderedDictionary depMaster;

        private IContainer components;

        private Button btn_BkExportDirectry;

        private TextBox txt_BkExport;

        private Button btn_bkAdminCsvExport;

        private CheckBox chkBox_exportBottle;

        private GroupBox grpBox_bottleAdmin;

        private CheckBox chkBox_exportCast;

        private DataGridView dgv_DEPMaster;

        private DataGridViewTextBoxColumn GroupNum;

        private DataGridViewTextBoxColumn GroupName;

        private DataGridViewTextBoxColumn GroupAddress;

        private DataGridViewCheckBoxColumn Enable_Falg;

        private Button btn_setCsvCast;

        private Panel panel1;

        private CheckBox chkBox_visibleBottle;

        public DEPAddForm()
        {
            this.InitializeComponent();
        }

        private void DEPAddForm_Load(object sender, EventArgs e)
        {
            // Greys the ID column to show that it cannot be edited.
            this.dgv_DEPMaster.Columns["GroupNum"].DefaultCellStyle.BackColor = Color.LightGray;
            this.depMaster = ((FaceMainForm)base.Owner).DEPMaster;
            this.dgv_DEPMaster.Rows.Clear();
            // Rows keep dictionary order. A group with an empty name stays in the grid but is
            // hidden, so it is still written back on save.
            foreach (DEPMasterVo current in this.depMaster.Values)
            {
                this.dgv_DEPMaster.Rows.Add(new object[]
				{
					current.no,
					current.name,
					current.address
				});
                this.dgv_DEPMaster[0, this.dgv_DEPMaster.Rows.Count - 1].ReadOnly = true;
                if (string.IsNullOrEmpty(current.name))
                {
                    this.dgv_DEPMaster.Rows[this.dgv_DEPMaster.Rows.Count - 1].Visible = false;
                }
            }
        }

        private void DataGridViewEvent()
        {
            // Hooks the IME handler to CellEnter so keyboard navigation into a cell also sets the
            // IME mode.
            this.dgv_DEPMaster.CellEnter += new DataGridViewCellEventHandler(this.dgv_DEPMaster_CellClick);
        }

        private void btn_setCsvDEP_Click(object sender, EventArgs e)
        {
            int count = this.dgv_DEPMaster.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                if (this.dgv_DEPMaster[1, i].Value != null)
                {
                    // ASCII commas in names become full-width commas so a name cannot split into
                    // extra CSV fields.
                    this.dgv_DEPMaster[1, i].Value = this.dgv_DEPMaster[1, i].Value.ToString().Replace(',', '，');
                }
                if (this.dgv_DEPMaster[2, i].Value == null)
                {
                    this.dgv_DEPMaster[2, i].Value = "";
                }
            }
            string depPath_csv = Properties.Settings.Default.DEPPath_csv;
            // If the CSV does not already exist, nothing is written and no message is shown, yet
            // the button's DialogResult still closes a modal form.
            if (!File.Exists(depPath_csv))
            {
                return;
            }
            using (StreamWriter streamWriter = new StreamWriter(depPath_csv, false, Encoding.GetEncoding("shift_jis")))
            {
                for (int j = 0; j < count; j++)
                {
                    List<string> list = new List<string>();
                    // Count - 1 leaves out the last column, the hidden display flag, so each line
                    // has three fields: ID, name, address.
                    for (int k = 0; k < this.dgv_DEPMaster.Columns.Count - 1; k++)
                    {
                        if (this.dgv_DEPMaster[k, j].Value != null)
                        {
                            list.Add(this.dgv_DEPMaster[k, j].Value.ToString());
                        }
                        else
                        {
                            // A null cell is written empty, so the fields keep their columns.
                            list.Add("");
                        }
                    }
                    string[] array = list.ToArray();
                    try
                    {
                        // A row without a name also loses its address, e.g. the fields "5", "",
                        // "x@y" are written as "5,,".
                        if (array[1] != null && array[1] == "")
                        {
                            array[2] = "";
                        }
                    }
                    catch (IndexOutOfRangeException ex)
                    {
                        Console.WriteLine(ex);
                    }
                    streamWriter.WriteLine(string.Join(",", array));
                }
                streamWriter.Close();
            }
            FaceMainForm faceMainForm = (FaceMainForm)base.Owner;
            // Reloads the owner's dictionary from the file just written, so the main form sees the
            // saved values.
            faceMainForm.readDEPCsv(depPath_csv, faceMainForm.DEPMaster);
            MessageBox.Show("保存が完了しました。");
        }

        private void dgv_DEPMaster_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            // The ID column turns the IME off and the name column switches it to hiragana; any
            // other column leaves the mode as it was.
            if (columnIndex != 0)
            {
                if (columnIndex != 1)
                {
                    return;
                }
                this.dgv_DEPMaster.ImeMode = ImeMode.Hiragana;
            }
            else
            {
                this.dgv_DEPMaster.ImeMode = ImeMode.Disable;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The admin group box, the display-flag column and the show-hidden checkbox are built but
        /// set invisible. The grid forbids adding or deleting rows, so the set of groups comes only
        /// from the owner's data.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DEPAddForm));
            this.btn_BkExportDirectry = new Button();
            this.txt_BkExport = new TextBox();
            this.btn_bkAdminCsvExport = new Button();
            this.chkBox_exportBottle = new CheckBox();
            this.grpBox_bottleAdmin = new GroupBox();
            this.chkBox_exportCast = new CheckBox();
            this.dgv_DEPMaster = new DataGridView();
            this.GroupNum = new DataGridViewTextBoxColumn();
            this.GroupName = new DataGridViewTextBoxColumn();
            this.GroupAddress = new DataGridViewTextBoxColumn();
            this.Enable_Falg = new DataGridViewCheckBoxColumn();
            this.btn_setCsvCast = new Button();
            this.panel1 = new Panel();
            this.chkBox_visibleBottle = new CheckBox();
            this.grpBox_bottleAdmin.SuspendLayout();
            ((ISupportInitialize)this.dgv_DEPMaster).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.btn_BkExportDirectry.Location = new Point(260, 40);
            this.btn_BkExportDirectry.Name = "btn_BkExportDirectry";
            this.btn_BkExportDirectry.Size = new Size(58, 20);
            this.btn_BkExportDirectry.TabIndex = 12;
            this.btn_BkExportDirectry.Text = "参照";
            this.btn_BkExportDirectry.UseVisualStyleBackColor = true;
            this.txt_BkExport.Location = new Point(29, 41);
            this.txt_BkExport.Name = "txt_BkExport";
            this.txt_BkExport.ReadOnly = true;
            this.txt_BkExport.Size = new Size(225, 19);
            this.txt_BkExport.TabIndex = 11;
            this.btn_bkAdminCsvExport.Location = new Point(345, 40);
            this.btn_bkAdminCsvExport.Name = "btn_bkAdminCsvExport";
            this.btn_bkAdminCsvExport.Size = new Size(118, 21);
            this.btn_bkAdminCsvExport.TabIndex = 10;
            this.btn_bkAdminCsvExport.Text = "一覧をCSV出力";
            this.btn_bkAdminCsvExport.UseVisualStyleBackColor = true;
            this.chkBox_exportBottle.AutoSize = true;
            this.chkBox_exportBottle.Location = new Point(29, 19);
            this.chkBox_exportBottle.Name = "chkBox_exportBottle";
            this.chkBox_exportBottle.Size = new Size(86, 16);
            this.chkBox_exportBottle.TabIndex = 8;
            this.chkBox_exportBottle.Text = "グループ管理";
            this.chkBox_exportBottle.UseVisualStyleBackColor = true;
            this.grpBox_bottleAdmin.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.grpBox_bottleAdmin.Controls.Add(this.btn_BkExportDirectry);
            this.grpBox_bottleAdmin.Controls.Add(this.txt_BkExport);
            this.grpBox_bottleAdmin.Controls.Add(this.btn_bkAdminCsvExport);
            this.grpBox_bottleAdmin.Controls.Add(this.chkBox_exportCast);
            this.grpBox_bottleAdmin.Controls.Add(this.chkBox_exportBottle);
            this.grpBox_bottleAdmin.Location = new Point(4, 464);
            this.grpBox_bottleAdmin.Name = "grpBox_bottleAdmin";
            this.grpBox_bottleAdmin.Size = new Size(627, 0);
            this.grpBox_bottleAdmin.TabIndex = 6;
            this.grpBox_bottleAdmin.TabStop = false;
            this.grpBox_bottleAdmin.Text = "管理者メニュー";
            this.grpBox_bottleAdmin.Visible = false;
            this.chkBox_exportCast.AutoSize = true;
            this.chkBox_exportCast.Location = new Point(143, 19);
            this.chkBox_exportCast.Name = "chkBox_exportCast";
            this.chkBox_exportCast.Size = new Size(86, 16);
            this.chkBox_exportCast.TabIndex = 9;
            this.chkBox_exportCast.Text = "グループ管理";
            this.chkBox_exportCast.UseVisualStyleBackColor = true;
            this.dgv_DEPMaster.AllowUserToAddRows = false;
            this.dgv_DEPMaster.AllowUserToDeleteRows = false;
            this.dgv_DEPMaster.AllowUserToResizeColumns = false;
            this.dgv_DEPMaster.AllowUserToResizeRows = false;
            this.dgv_DEPMaster.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dgv_DEPMaster.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DEPMaster.Columns.AddRange(new DataGridViewColumn[]
			{
				this.GroupNum,
				this.GroupName,
				this.GroupAddress,
				this.Enable_Falg
			});
            this.dgv_DEPMaster.Location = new Point(1, 0);
            this.dgv_DEPMaster.Margin = new Padding(2);
            this.dgv_DEPMaster.Name = "dgv_DEPMaster";
            this.dgv_DEPMaster.RowHeadersVisible = false;
            this.dgv_DEPMaster.RowHeadersWidth = 62;
            this.dgv_DEPMaster.RowTemplate.Height = 24;
            this.dgv_DEPMaster.Size = new Size(631, 373);
            this.dgv_DEPMaster.TabIndex = 1;
            this.dgv_DEPMaster.CellClick += new DataGridViewCellEventHandler(this.dgv_DEPMaster_CellClick);
            this.dgv_DEPMaster.CellEnter += new DataGridViewCellEventHandler(this.dgv_DEPMaster_CellClick);
            this.GroupNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.GroupNum.HeaderText = "グループID";
            this.GroupNum.MinimumWidth = 8;
            this.GroupNum.Name = "GroupNum";
            this.GroupNum.ReadOnly = true;
            this.GroupNum.Width = 79;
            this.GroupName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.GroupName.HeaderText = "グループ名";
            this.GroupName.MaxInputLength = 36;
            this.GroupName.Name = "GroupName";
            this.GroupAddress.HeaderText = "メールアドレス";
            this.GroupAddress.Name = "GroupAddress";
            this.Enable_Falg.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Enable_Falg.HeaderText = "表示";
            this.Enable_Falg.MinimumWidth = 8;
            this.Enable_Falg.Name = "Enable_Falg";
            this.Enable_Falg.Resizable = DataGridViewTriState.True;
            this.Enable_Falg.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Enable_Falg.Visible = false;
            this.btn_setCsvCast.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btn_setCsvCast.DialogResult = DialogResult.OK;
            this.btn_setCsvCast.Location = new Point(498, 392);
            this.btn_setCsvCast.Name = "btn_setCsvCast";
            this.btn_setCsvCast.Size = new Size(110, 20);
            this.btn_setCsvCast.TabIndex = 3;
            this.btn_setCsvCast.Text = "保存";
            this.btn_setCsvCast.UseVisualStyleBackColor = true;
            this.btn_setCsvCast.Click += new EventHandler(this.btn_setCsvDEP_Click);
            this.panel1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.panel1.Controls.Add(this.dgv_DEPMaster);
            this.panel1.Controls.Add(this.btn_setCsvCast);
            this.panel1.Controls.Add(this.chkBox_visibleBottle);
            this.panel1.Location = new Point(4, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(632, 424);
            this.panel1.TabIndex = 5;
            this.chkBox_visibleBottle.AutoSize = true;
            this.chkBox_visibleBottle.Location = new Point(8, 15);
            this.chkBox_visibleBottle.Name = "chkBox_visibleBottle";
            this.chkBox_visibleBottle.Size = new Size(141, 16);
            this.chkBox_visibleBottle.TabIndex = 3;
            this.chkBox_visibleBottle.Text = "非表示のグループも表示";
            this.chkBox_visibleBottle.UseVisualStyleBackColor = true;
            this.chkBox_visibleBottle.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(637, 426);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.grpBox_bottleAdmin);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "DEPAddForm";
            this.Text = "グループ管理";
            base.Load += new EventHandler(this.DEPAddForm_Load);
            this.grpBox_bottleAdmin.ResumeLayout(false);
            this.grpBox_bottleAdmin.PerformLayout();
            ((ISupportInitialize)this.dgv_DEPMaster).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
