namespace nortatra.ims.Forms
{
    partial class Template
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Template));
            this._banner = new System.Windows.Forms.PictureBox();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.btnNew = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnSave = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnDel = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnsearch = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator5 = new C1.Win.C1Ribbon.RibbonSeparator();
            this._border = new System.Windows.Forms.GroupBox();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._banner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // _banner
            // 
            this._banner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._banner.Dock = System.Windows.Forms.DockStyle.Top;
            this._banner.Image = global::nortatra.ims.Properties.Resources.bkg;
            this._banner.Location = new System.Drawing.Point(0, 0);
            this._banner.Name = "_banner";
            this._banner.Size = new System.Drawing.Size(447, 70);
            this._banner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._banner.TabIndex = 48;
            this._banner.TabStop = false;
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
            this.C1StatusBar1.Location = new System.Drawing.Point(0, 291);
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.Size = new System.Drawing.Size(447, 23);
            this.C1StatusBar1.SizingGrip = false;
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
            // 
            // RibbonSeparator1
            // 
            this.RibbonSeparator1.Name = "RibbonSeparator1";
            // 
            // btnSave
            // 
            this.btnSave.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeImage")));
            this.btnSave.Name = "btnSave";
            this.btnSave.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.btnSave.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnSave.SmallImage")));
            this.btnSave.Text = "&Save";
            this.btnSave.ToolTip = resources.GetString("btnSave.ToolTip");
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
            // 
            // RibbonSeparator3
            // 
            this.RibbonSeparator3.Name = "RibbonSeparator3";
            // 
            // btnsearch
            // 
            this.btnsearch.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnsearch.LargeImage")));
            this.btnsearch.Name = "btnsearch";
            this.btnsearch.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.btnsearch.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnsearch.SmallImage")));
            this.btnsearch.Text = "&Search";
            this.btnsearch.ToolTip = resources.GetString("btnsearch.ToolTip");
            // 
            // RibbonSeparator5
            // 
            this.RibbonSeparator5.Name = "RibbonSeparator5";
            // 
            // _border
            // 
            this._border.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._border.Location = new System.Drawing.Point(4, 70);
            this._border.Name = "_border";
            this._border.Size = new System.Drawing.Size(440, 215);
            this._border.TabIndex = 50;
            this._border.TabStop = false;
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 314);
            this.Controls.Add(this.C1StatusBar1);
            this.Controls.Add(this._border);
            this.Controls.Add(this._banner);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Template";
            this.ShowInTaskbar = false;
            this.Text = "Template";
            ((System.ComponentModel.ISupportInitialize)(this._banner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.PictureBox _banner;
        public C1.Win.C1Ribbon.RibbonButton btnNew;
        public C1.Win.C1Ribbon.RibbonButton btnSave;
        public C1.Win.C1Ribbon.RibbonButton btnDel;
        public C1.Win.C1Ribbon.RibbonButton btnsearch;
        public System.Windows.Forms.GroupBox _border;
        public C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        public C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator5;
        public C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator3;
        public C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator2;
        public C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
    }
}
