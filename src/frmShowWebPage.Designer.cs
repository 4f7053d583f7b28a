namespace DrateZa
{
    partial class frmShowWebPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowWebPage));
            this.wbPage = new System.Windows.Forms.WebBrowser();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.rdoRank1 = new System.Windows.Forms.RadioButton();
            this.rdoRank2 = new System.Windows.Forms.RadioButton();
            this.rdoRank3 = new System.Windows.Forms.RadioButton();
            this.rdoRank4 = new System.Windows.Forms.RadioButton();
            this.rdoRank5 = new System.Windows.Forms.RadioButton();
            this.lblHelpful = new System.Windows.Forms.Label();
            this.lblEULA = new System.Windows.Forms.Label();
            this.lblUseful = new System.Windows.Forms.Label();
            this.lblVeryUseful = new System.Windows.Forms.Label();
            this.picSend = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picSend)).BeginInit();
            this.SuspendLayout();
            // 
            // wbPage
            // 
            this.wbPage.Location = new System.Drawing.Point(37, 161);
            this.wbPage.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbPage.Name = "wbPage";
            this.wbPage.ScriptErrorsSuppressed = true;
            this.wbPage.Size = new System.Drawing.Size(726, 396);
            this.wbPage.TabIndex = 0;
            this.wbPage.Url = new System.Uri("http://tw.yahoo.com", System.UriKind.Absolute);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(762, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(26, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.Transparent;
            this.btnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSend.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSend.FlatAppearance.BorderSize = 0;
            this.btnSend.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSend.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSend.Location = new System.Drawing.Point(720, 65);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(43, 25);
            this.btnSend.TabIndex = 2;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Visible = false;
            this.btnSend.MouseLeave += new System.EventHandler(this.btnSend_MouseLeave);
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnSend.MouseHover += new System.EventHandler(this.btnSend_MouseHover);
            // 
            // rdoRank1
            // 
            this.rdoRank1.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoRank1.BackColor = System.Drawing.Color.Transparent;
            this.rdoRank1.BackgroundImage = global::DrateZa.Properties.Resources.rank1_check;
            this.rdoRank1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rdoRank1.Checked = true;
            this.rdoRank1.FlatAppearance.BorderSize = 0;
            this.rdoRank1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.rdoRank1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rdoRank1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rdoRank1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoRank1.Location = new System.Drawing.Point(505, 70);
            this.rdoRank1.Name = "rdoRank1";
            this.rdoRank1.Size = new System.Drawing.Size(16, 16);
            this.rdoRank1.TabIndex = 3;
            this.rdoRank1.TabStop = true;
            this.rdoRank1.Tag = "1";
            this.rdoRank1.UseVisualStyleBackColor = false;
            // 
            // rdoRank2
            // 
            this.rdoRank2.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoRank2.BackColor = System.Drawing.Color.Transparent;
            this.rdoRank2.BackgroundImage = global::DrateZa.Properties.Resources.rank2_normal;
            this.rdoRank2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rdoRank2.FlatAppearance.BorderSize = 0;
            this.rdoRank2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.rdoRank2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rdoRank2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rdoRank2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoRank2.Location = new System.Drawing.Point(537, 70);
            this.rdoRank2.Name = "rdoRank2";
            this.rdoRank2.Size = new System.Drawing.Size(16, 16);
            this.rdoRank2.TabIndex = 4;
            this.rdoRank2.Tag = "2";
            this.rdoRank2.UseVisualStyleBackColor = false;
            // 
            // rdoRank3
            // 
            this.rdoRank3.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoRank3.BackColor = System.Drawing.Color.Transparent;
            this.rdoRank3.BackgroundImage = global::DrateZa.Properties.Resources.rank3_normal;
            this.rdoRank3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rdoRank3.FlatAppearance.BorderSize = 0;
            this.rdoRank3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.rdoRank3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rdoRank3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rdoRank3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoRank3.Location = new System.Drawing.Point(569, 70);
            this.rdoRank3.Name = "rdoRank3";
            this.rdoRank3.Size = new System.Drawing.Size(16, 16);
            this.rdoRank3.TabIndex = 5;
            this.rdoRank3.Tag = "3";
            this.rdoRank3.UseVisualStyleBackColor = false;
            // 
            // rdoRank4
            // 
            this.rdoRank4.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoRank4.BackColor = System.Drawing.Color.Transparent;
            this.rdoRank4.BackgroundImage = global::DrateZa.Properties.Resources.rank4_normal;
            this.rdoRank4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rdoRank4.FlatAppearance.BorderSize = 0;
            this.rdoRank4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.rdoRank4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rdoRank4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rdoRank4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoRank4.Location = new System.Drawing.Point(601, 70);
            this.rdoRank4.Name = "rdoRank4";
            this.rdoRank4.Size = new System.Drawing.Size(16, 16);
            this.rdoRank4.TabIndex = 6;
            this.rdoRank4.Tag = "4";
            this.rdoRank4.UseVisualStyleBackColor = false;
            // 
            // rdoRank5
            // 
            this.rdoRank5.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoRank5.BackColor = System.Drawing.Color.Transparent;
            this.rdoRank5.BackgroundImage = global::DrateZa.Properties.Resources.rank5_normal;
            this.rdoRank5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rdoRank5.FlatAppearance.BorderSize = 0;
            this.rdoRank5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.rdoRank5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rdoRank5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rdoRank5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoRank5.Location = new System.Drawing.Point(633, 70);
            this.rdoRank5.Name = "rdoRank5";
            this.rdoRank5.Size = new System.Drawing.Size(16, 16);
            this.rdoRank5.TabIndex = 7;
            this.rdoRank5.Tag = "5";
            this.rdoRank5.UseVisualStyleBackColor = false;
            // 
            // lblHelpful
            // 
            this.lblHelpful.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpful.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpful.Font = new System.Drawing.Font("Arial Unicode MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblHelpful.ForeColor = System.Drawing.Color.DimGray;
            this.lblHelpful.Location = new System.Drawing.Point(37, 59);
            this.lblHelpful.Name = "lblHelpful";
            this.lblHelpful.Size = new System.Drawing.Size(453, 36);
            this.lblHelpful.TabIndex = 8;
            this.lblHelpful.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEULA
            // 
            this.lblEULA.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEULA.BackColor = System.Drawing.Color.Transparent;
            this.lblEULA.Font = new System.Drawing.Font("Arial Unicode MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblEULA.ForeColor = System.Drawing.Color.DimGray;
            this.lblEULA.Location = new System.Drawing.Point(37, 91);
            this.lblEULA.Name = "lblEULA";
            this.lblEULA.Size = new System.Drawing.Size(726, 67);
            this.lblEULA.TabIndex = 9;
            this.lblEULA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUseful
            // 
            this.lblUseful.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUseful.AutoSize = true;
            this.lblUseful.BackColor = System.Drawing.Color.Transparent;
            this.lblUseful.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblUseful.ForeColor = System.Drawing.Color.DimGray;
            this.lblUseful.Location = new System.Drawing.Point(497, 43);
            this.lblUseful.Name = "lblUseful";
            this.lblUseful.Size = new System.Drawing.Size(44, 15);
            this.lblUseful.TabIndex = 10;
            this.lblUseful.Text = "Useful";
            this.lblUseful.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVeryUseful
            // 
            this.lblVeryUseful.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVeryUseful.AutoSize = true;
            this.lblVeryUseful.BackColor = System.Drawing.Color.Transparent;
            this.lblVeryUseful.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblVeryUseful.ForeColor = System.Drawing.Color.DimGray;
            this.lblVeryUseful.Location = new System.Drawing.Point(629, 43);
            this.lblVeryUseful.Name = "lblVeryUseful";
            this.lblVeryUseful.Size = new System.Drawing.Size(75, 15);
            this.lblVeryUseful.TabIndex = 11;
            this.lblVeryUseful.Text = "Very Useful";
            this.lblVeryUseful.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picSend
            // 
            this.picSend.ErrorImage = null;
            this.picSend.Image = global::DrateZa.Properties.Resources.letter;
            this.picSend.InitialImage = null;
            this.picSend.Location = new System.Drawing.Point(720, 57);
            this.picSend.Name = "picSend";
            this.picSend.Size = new System.Drawing.Size(34, 31);
            this.picSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSend.TabIndex = 12;
            this.picSend.TabStop = false;
            this.picSend.Click += new System.EventHandler(this.picSend_Click);
            // 
            // frmShowWebPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BackgroundImage = global::DrateZa.Properties.Resources.showwebpage;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.picSend);
            this.Controls.Add(this.lblVeryUseful);
            this.Controls.Add(this.lblUseful);
            this.Controls.Add(this.lblEULA);
            this.Controls.Add(this.lblHelpful);
            this.Controls.Add(this.rdoRank5);
            this.Controls.Add(this.rdoRank4);
            this.Controls.Add(this.rdoRank3);
            this.Controls.Add(this.rdoRank2);
            this.Controls.Add(this.rdoRank1);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.wbPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmShowWebPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trouble Shooting";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(184)))), ((int)(((byte)(44)))));
            this.Load += new System.EventHandler(this.frmShowWebPage_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmShowWebPage_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picSend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.WebBrowser wbPage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.RadioButton rdoRank1;
        private System.Windows.Forms.RadioButton rdoRank2;
        private System.Windows.Forms.RadioButton rdoRank3;
        private System.Windows.Forms.RadioButton rdoRank4;
        private System.Windows.Forms.RadioButton rdoRank5;
        private System.Windows.Forms.Label lblHelpful;
        private System.Windows.Forms.Label lblEULA;
        private System.Windows.Forms.Label lblUseful;
        private System.Windows.Forms.Label lblVeryUseful;
        private System.Windows.Forms.PictureBox picSend;
    }
}
