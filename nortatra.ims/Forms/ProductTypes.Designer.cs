namespace nortatra.ims.Forms
{
    partial class ProductTypes : C1.Win.C1Ribbon.C1RibbonForm
    {
        public System.Windows.Forms.GroupBox FramePlus2;
        public System.Windows.Forms.TextBox txtname;
        public System.Windows.Forms.TextBox txtcode;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        internal C1.Win.C1Ribbon.RibbonButton btnNew;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        internal C1.Win.C1Ribbon.RibbonButton btnSave;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator2;
        internal C1.Win.C1Ribbon.RibbonButton btnDel;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator3;
        internal C1.Win.C1Ribbon.RibbonButton btnsearch;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox piclog;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductTypes));
            this.FramePlus2 = new System.Windows.Forms.GroupBox();
            this.txtname = new System.Windows.Forms.TextBox();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.btnNew = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnSave = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnDel = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnsearch = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator5 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.piclog = new System.Windows.Forms.PictureBox();
            this.FramePlus2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.piclog)).BeginInit();
            this.SuspendLayout();
            // 
            // FramePlus2
            // 
            this.FramePlus2.Controls.Add(this.txtname);
            this.FramePlus2.Controls.Add(this.txtcode);
            this.FramePlus2.Controls.Add(this.Label1);
            this.FramePlus2.Controls.Add(this.Label3);
            this.FramePlus2.Location = new System.Drawing.Point(8, 62);
            this.FramePlus2.Name = "FramePlus2";
            this.FramePlus2.Size = new System.Drawing.Size(275, 114);
            this.FramePlus2.TabIndex = 31;
            this.FramePlus2.TabStop = false;
            // 
            // txtname
            // 
            this.txtname.AcceptsReturn = true;
            this.txtname.BackColor = System.Drawing.SystemColors.Window;
            this.txtname.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtname.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtname.Location = new System.Drawing.Point(9, 74);
            this.txtname.MaxLength = 0;
            this.txtname.Name = "txtname";
            this.txtname.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtname.Size = new System.Drawing.Size(260, 22);
            this.txtname.TabIndex = 5;
            // 
            // txtcode
            // 
            this.txtcode.AcceptsReturn = true;
            this.txtcode.BackColor = System.Drawing.SystemColors.Window;
            this.txtcode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtcode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtcode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtcode.Location = new System.Drawing.Point(9, 32);
            this.txtcode.MaxLength = 0;
            this.txtcode.Name = "txtcode";
            this.txtcode.ReadOnly = true;
            this.txtcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtcode.Size = new System.Drawing.Size(260, 22);
            this.txtcode.TabIndex = 2;
            this.txtcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(6, 15);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(35, 14);
            this.Label1.TabIndex = 45;
            this.Label1.Text = "Code";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(6, 57);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(38, 14);
            this.Label3.TabIndex = 44;
            this.Label3.Text = "Name";
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBox1.Image = global::nortatra.ims.Properties.Resources.Copy_of_qw1;
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(411, 51);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 30;
            this.PictureBox1.TabStop = false;
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.btnNew);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator1);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnSave);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator2);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnDel);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator3);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnsearch);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator5);
            this.C1StatusBar1.Location = new System.Drawing.Point(0, 188);
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.Size = new System.Drawing.Size(411, 23);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnNew.LargeImage")));
            this.btnNew.Name = "btnNew";
            this.btnNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.btnNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnNew.SmallImage")));
            this.btnNew.Text = "New";
            this.btnNew.ToolTip = resources.GetString("btnNew.ToolTip");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // RibbonSeparator1
            // 
            this.RibbonSeparator1.Name = "RibbonSeparator1";
            // 
            // btnSave
            // 
            this.btnSave.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeImage")));
            this.btnSave.Name = "btnSave";
            this.btnSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.btnSave.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnSave.SmallImage")));
            this.btnSave.Text = "&Save";
            this.btnSave.ToolTip = resources.GetString("btnSave.ToolTip");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // RibbonSeparator2
            // 
            this.RibbonSeparator2.Name = "RibbonSeparator2";
            // 
            // btnDel
            // 
            this.btnDel.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDel.LargeImage")));
            this.btnDel.Name = "btnDel";
            this.btnDel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.btnDel.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnDel.SmallImage")));
            this.btnDel.Text = "&Delete";
            this.btnDel.ToolTip = resources.GetString("btnDel.ToolTip");
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // RibbonSeparator3
            // 
            this.RibbonSeparator3.Name = "RibbonSeparator3";
            // 
            // btnsearch
            // 
            this.btnsearch.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnsearch.LargeImage")));
            this.btnsearch.Name = "btnsearch";
            this.btnsearch.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnsearch.SmallImage")));
            this.btnsearch.Text = "&Search";
            this.btnsearch.ToolTip = resources.GetString("btnsearch.ToolTip");
            this.btnsearch.Click += new System.EventHandler(this.btnsearch_Click);
            // 
            // RibbonSeparator5
            // 
            this.RibbonSeparator5.Name = "RibbonSeparator5";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.piclog);
            this.groupBox2.Location = new System.Drawing.Point(293, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(113, 114);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Image";
            // 
            // piclog
            // 
            this.piclog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.piclog.Location = new System.Drawing.Point(3, 16);
            this.piclog.Name = "piclog";
            this.piclog.Size = new System.Drawing.Size(107, 95);
            this.piclog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.piclog.TabIndex = 21;
            this.piclog.TabStop = false;
            this.piclog.DoubleClick += new System.EventHandler(this.piclog_DoubleClick);
            // 
            // ProductTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 211);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.C1StatusBar1);
            this.Controls.Add(this.FramePlus2);
            this.Controls.Add(this.PictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductTypes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Types";
            this.Load += new System.EventHandler(this.ProductTypes_Load);
            this.FramePlus2.ResumeLayout(false);
            this.FramePlus2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.piclog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
