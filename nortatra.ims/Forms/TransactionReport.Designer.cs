namespace nortatra.ims.Forms
{
    partial class TransactionReport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionReport));
            this.grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.fraccount = new System.Windows.Forms.GroupBox();
            this.txtcashrsvd = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.cborefac = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cboPType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
            this.btnrefresh = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToggleButton1 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this._border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.fraccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNew
            // 
            this.btnNew.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Visible = false;
            // 
            // btnsearch
            // 
            this.btnsearch.Visible = false;
            // 
            // _border
            // 
            this._border.Controls.Add(this.grd);
            this._border.Size = new System.Drawing.Size(1095, 328);
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.btnrefresh);
            this.C1StatusBar1.LeftPaneItems.Add(this.ribbonButton1);
            this.C1StatusBar1.Location = new System.Drawing.Point(0, 463);
            this.C1StatusBar1.RightPaneItems.Add(this.ribbonToggleButton1);
            this.C1StatusBar1.Size = new System.Drawing.Size(1099, 23);
            // 
            // grd
            // 
            this.grd.AllowDelete = true;
            this.grd.AllowFiltering = true;
            this.grd.ColumnInfo = "1,1,0,0,0,125,Columns:";
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.ExtendLastCol = true;
            this.grd.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.grd.Location = new System.Drawing.Point(3, 16);
            this.grd.Name = "grd";
            this.grd.Rows.Count = 2;
            this.grd.Rows.DefaultSize = 25;
            this.grd.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grd.Size = new System.Drawing.Size(1089, 309);
            this.grd.StyleInfo = resources.GetString("grd.StyleInfo");
            this.grd.TabIndex = 8;
            this.grd.AfterFilter += new System.EventHandler(this.grd_AfterFilter);
            this.grd.Click += new System.EventHandler(this.grd_Click);
            this.grd.DoubleClick += new System.EventHandler(this.grd_DoubleClick);
            // 
            // fraccount
            // 
            this.fraccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fraccount.Controls.Add(this.txtcashrsvd);
            this.fraccount.Controls.Add(this.Label19);
            this.fraccount.Controls.Add(this.dtpDate);
            this.fraccount.Controls.Add(this.Label1);
            this.fraccount.Controls.Add(this.cborefac);
            this.fraccount.Controls.Add(this.label22);
            this.fraccount.Controls.Add(this.cboPType);
            this.fraccount.Controls.Add(this.label18);
            this.fraccount.Location = new System.Drawing.Point(4, 404);
            this.fraccount.Name = "fraccount";
            this.fraccount.Size = new System.Drawing.Size(1088, 53);
            this.fraccount.TabIndex = 82;
            this.fraccount.TabStop = false;
            this.fraccount.Text = "Payments";
            // 
            // txtcashrsvd
            // 
            this.txtcashrsvd.AcceptsReturn = true;
            this.txtcashrsvd.BackColor = System.Drawing.SystemColors.Window;
            this.txtcashrsvd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtcashrsvd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtcashrsvd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtcashrsvd.Location = new System.Drawing.Point(705, 19);
            this.txtcashrsvd.MaxLength = 0;
            this.txtcashrsvd.Name = "txtcashrsvd";
            this.txtcashrsvd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtcashrsvd.Size = new System.Drawing.Size(168, 23);
            this.txtcashrsvd.TabIndex = 72;
            this.txtcashrsvd.Text = "0";
            this.txtcashrsvd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.BackColor = System.Drawing.Color.Transparent;
            this.Label19.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label19.Location = new System.Drawing.Point(654, 23);
            this.Label19.Name = "Label19";
            this.Label19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label19.Size = new System.Drawing.Size(51, 14);
            this.Label19.TabIndex = 73;
            this.Label19.Text = "Amount";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(62, 20);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(168, 20);
            this.dtpDate.TabIndex = 54;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(21, 23);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(41, 14);
            this.Label1.TabIndex = 55;
            this.Label1.Text = "Date :";
            // 
            // cborefac
            // 
            this.cborefac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cborefac.FormattingEnabled = true;
            this.cborefac.Location = new System.Drawing.Point(486, 20);
            this.cborefac.Name = "cborefac";
            this.cborefac.Size = new System.Drawing.Size(168, 21);
            this.cborefac.TabIndex = 2;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Cursor = System.Windows.Forms.Cursors.Default;
            this.label22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(433, 23);
            this.label22.Name = "label22";
            this.label22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label22.Size = new System.Drawing.Size(53, 14);
            this.label22.TabIndex = 53;
            this.label22.Text = "Account";
            // 
            // cboPType
            // 
            this.cboPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPType.FormattingEnabled = true;
            this.cboPType.Items.AddRange(new object[] {
            "Cash",
            "Bank"});
            this.cboPType.Location = new System.Drawing.Point(265, 20);
            this.cboPType.Name = "cboPType";
            this.cboPType.Size = new System.Drawing.Size(168, 21);
            this.cboPType.TabIndex = 2;
            this.cboPType.SelectedIndexChanged += new System.EventHandler(this.cboPType_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Cursor = System.Windows.Forms.Cursors.Default;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(230, 23);
            this.label18.Name = "label18";
            this.label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label18.Size = new System.Drawing.Size(35, 14);
            this.label18.TabIndex = 53;
            this.label18.Text = "Type";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
            this.ribbonButton1.Text = "Export";
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // btnrefresh
            // 
            this.btnrefresh.Name = "btnrefresh";
            this.btnrefresh.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnrefresh.SmallImage")));
            this.btnrefresh.Text = "Refresh";
            this.btnrefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // ribbonToggleButton1
            // 
            this.ribbonToggleButton1.Name = "ribbonToggleButton1";
            this.ribbonToggleButton1.Pressed = true;
            this.ribbonToggleButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonToggleButton1.SmallImage")));
            this.ribbonToggleButton1.Text = "Show All";
            this.ribbonToggleButton1.Click += new System.EventHandler(this.ribbonToggleButton1_Click);
            // 
            // TransactionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 486);
            this.Controls.Add(this.fraccount);
            this.Name = "TransactionReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "1";
            this.Text = "Transaction Report";
            this.Activated += new System.EventHandler(this.TransactionReport_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransactionReport_FormClosing);
            this.Load += new System.EventHandler(this.TransactionReport_Load);
            this.Resize += new System.EventHandler(this.TransactionReport_Resize);
            this.Controls.SetChildIndex(this._border, 0);
            this.Controls.SetChildIndex(this.C1StatusBar1, 0);
            this.Controls.SetChildIndex(this.fraccount, 0);
            this._border.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.fraccount.ResumeLayout(false);
            this.fraccount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid grd;
        private System.Windows.Forms.GroupBox fraccount;
        private System.Windows.Forms.ComboBox cborefac;
        public System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cboPType;
        public System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dtpDate;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtcashrsvd;
        public System.Windows.Forms.Label Label19;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
        private C1.Win.C1Ribbon.RibbonButton btnrefresh;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton1;
    }
}
