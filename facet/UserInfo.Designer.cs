namespace facet
{
    partial class UserInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxReal = new System.Windows.Forms.PictureBox();
            this.pictureBoxFaceMark = new System.Windows.Forms.PictureBox();
            this.pictureBoxMask = new System.Windows.Forms.PictureBox();
            this.pictureBoxGate = new System.Windows.Forms.PictureBox();
            this.bodyTemp = new System.Windows.Forms.Label();
            this.userName = new System.Windows.Forms.Label();
            this.pictureBoxGender = new System.Windows.Forms.PictureBox();
            this.pictureBoxUser = new System.Windows.Forms.PictureBox();
            this.dateAndTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFaceMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUser)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxReal
            // 
            this.pictureBoxReal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxReal.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxReal.Name = "pictureBoxReal";
            this.pictureBoxReal.Size = new System.Drawing.Size(426, 466);
            this.pictureBoxReal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxReal.TabIndex = 0;
            this.pictureBoxReal.TabStop = false;
            // 
            // pictureBoxFaceMark
            // 
            this.pictureBoxFaceMark.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxFaceMark.Location = new System.Drawing.Point(3, 45);
            this.pictureBoxFaceMark.Name = "pictureBoxFaceMark";
            this.pictureBoxFaceMark.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxFaceMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFaceMark.TabIndex = 1;
            this.pictureBoxFaceMark.TabStop = false;
            // 
            // pictureBoxMask
            // 
            this.pictureBoxMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMask.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMask.Location = new System.Drawing.Point(368, 3);
            this.pictureBoxMask.Name = "pictureBoxMask";
            this.pictureBoxMask.Size = new System.Drawing.Size(55, 32);
            this.pictureBoxMask.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMask.TabIndex = 2;
            this.pictureBoxMask.TabStop = false;
            // 
            // pictureBoxGate
            // 
            this.pictureBoxGate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxGate.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxGate.Location = new System.Drawing.Point(330, 3);
            this.pictureBoxGate.Name = "pictureBoxGate";
            this.pictureBoxGate.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxGate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxGate.TabIndex = 1;
            this.pictureBoxGate.TabStop = false;
            // 
            // bodyTemp
            // 
            this.bodyTemp.AutoSize = true;
            this.bodyTemp.BackColor = System.Drawing.Color.Transparent;
            this.bodyTemp.Font = new System.Drawing.Font("MS UI Gothic", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bodyTemp.Location = new System.Drawing.Point(41, 38);
            this.bodyTemp.Name = "bodyTemp";
            this.bodyTemp.Size = new System.Drawing.Size(155, 48);
            this.bodyTemp.TabIndex = 3;
            this.bodyTemp.Text = "36.5℃";
            // 
            // userName
            // 
            this.userName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.userName.AutoSize = true;
            this.userName.BackColor = System.Drawing.Color.Transparent;
            this.userName.Font = new System.Drawing.Font("MS UI Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userName.Location = new System.Drawing.Point(3, 415);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(212, 48);
            this.userName.TabIndex = 3;
            this.userName.Text = "山田太郎";
            // 
            // pictureBoxGender
            // 
            this.pictureBoxGender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxGender.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxGender.Location = new System.Drawing.Point(211, 424);
            this.pictureBoxGender.Name = "pictureBoxGender";
            this.pictureBoxGender.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxGender.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxGender.TabIndex = 1;
            this.pictureBoxGender.TabStop = false;
            // 
            // pictureBoxUser
            // 
            this.pictureBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxUser.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxUser.Location = new System.Drawing.Point(348, 380);
            this.pictureBoxUser.Name = "pictureBoxUser";
            this.pictureBoxUser.Size = new System.Drawing.Size(75, 83);
            this.pictureBoxUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxUser.TabIndex = 4;
            this.pictureBoxUser.TabStop = false;
            // 
            // dateAndTime
            // 
            this.dateAndTime.AutoSize = true;
            this.dateAndTime.BackColor = System.Drawing.Color.Transparent;
            this.dateAndTime.Font = new System.Drawing.Font("MS UI Gothic", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateAndTime.Location = new System.Drawing.Point(3, 3);
            this.dateAndTime.Name = "dateAndTime";
            this.dateAndTime.Size = new System.Drawing.Size(293, 29);
            this.dateAndTime.TabIndex = 5;
            this.dateAndTime.Text = "2020/06/03 09:49:12";
            // 
            // UserInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.dateAndTime);
            this.Controls.Add(this.pictureBoxUser);
            this.Controls.Add(this.userName);
            this.Controls.Add(this.bodyTemp);
            this.Controls.Add(this.pictureBoxMask);
            this.Controls.Add(this.pictureBoxGender);
            this.Controls.Add(this.pictureBoxGate);
            this.Controls.Add(this.pictureBoxFaceMark);
            this.Controls.Add(this.pictureBoxReal);
            this.Name = "UserInfo";
            this.Size = new System.Drawing.Size(426, 466);
            this.Resize += new System.EventHandler(this.UserInfo_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFaceMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxReal;
        private System.Windows.Forms.PictureBox pictureBoxFaceMark;
        private System.Windows.Forms.PictureBox pictureBoxMask;
        private System.Windows.Forms.PictureBox pictureBoxGate;
        private System.Windows.Forms.Label bodyTemp;
        private System.Windows.Forms.Label userName;
        private System.Windows.Forms.PictureBox pictureBoxGender;
        private System.Windows.Forms.PictureBox pictureBoxUser;
        private System.Windows.Forms.Label dateAndTime;
    }
}
