namespace nortatra.ims.Forms
{
    partial class ItemMaster
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label Label3;
        public System.Windows.Forms.TextBox txthsn;
        private System.Windows.Forms.Label Label4;
        public System.Windows.Forms.TextBox txtrate;
        private System.Windows.Forms.Label Label5;
        public System.Windows.Forms.ComboBox cmbtax;
        private System.Windows.Forms.Label Label6;
        public System.Windows.Forms.ComboBox cmbunit;
        private System.Windows.Forms.Label Label7;
        public System.Windows.Forms.ComboBox cmbtype;
        private System.Windows.Forms.Label Label8;
        public System.Windows.Forms.TextBox txtbarcode;
        private System.Windows.Forms.Label Label9;
        public System.Windows.Forms.TextBox txtsrq;
        private System.Windows.Forms.Label Label10;
        public System.Windows.Forms.TextBox txtremarks;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.PictureBox piclog;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txthsn = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtrate = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.cmbtax = new System.Windows.Forms.ComboBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.cmbunit = new System.Windows.Forms.ComboBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.cmbtype = new System.Windows.Forms.ComboBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtbarcode = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtsrq = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtremarks = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.piclog = new System.Windows.Forms.PictureBox();
            this._border.SuspendLayout();
            this.SuspendLayout();
            // 
            // status bar buttons
            // 
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnsearch.Click += new System.EventHandler(this.btnsearch_Click);
            // 
            // _border
            // 
            this._border.Controls.Add(this.Label1);
            this._border.Controls.Add(this.txtcode);
            this._border.Controls.Add(this.Label2);
            this._border.Controls.Add(this.txtname);
            this._border.Controls.Add(this.Label3);
            this._border.Controls.Add(this.txthsn);
            this._border.Controls.Add(this.Label4);
            this._border.Controls.Add(this.txtrate);
            this._border.Controls.Add(this.Label5);
            this._border.Controls.Add(this.cmbtax);
            this._border.Controls.Add(this.Label6);
            this._border.Controls.Add(this.cmbunit);
            this._border.Controls.Add(this.Label7);
            this._border.Controls.Add(this.cmbtype);
            this._border.Controls.Add(this.Label8);
            this._border.Controls.Add(this.txtbarcode);
            this._border.Controls.Add(this.Label9);
            this._border.Controls.Add(this.txtsrq);
            this._border.Controls.Add(this.Label10);
            this._border.Controls.Add(this.txtremarks);
            this._border.Controls.Add(this.groupBox1);
            this._border.Size = new System.Drawing.Size(613, 246);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(8, 16);
            this.Label1.Name = "Label1";
            this.Label1.Text = "Code";
            // 
            // txtcode
            // 
            this.txtcode.Location = new System.Drawing.Point(8, 32);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(210, 20);
            this.txtcode.TabIndex = 0;
            this.txtcode.ReadOnly = true;
            this.txtcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(226, 16);
            this.Label2.Name = "Label2";
            this.Label2.Text = "Name";
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(226, 32);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(210, 20);
            this.txtname.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(8, 60);
            this.Label3.Name = "Label3";
            this.Label3.Text = "HSN code";
            // 
            // txthsn
            // 
            this.txthsn.Location = new System.Drawing.Point(8, 76);
            this.txthsn.Name = "txthsn";
            this.txthsn.Size = new System.Drawing.Size(210, 20);
            this.txthsn.TabIndex = 2;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(226, 60);
            this.Label4.Name = "Label4";
            this.Label4.Text = "Rate";
            // 
            // txtrate
            // 
            this.txtrate.Location = new System.Drawing.Point(226, 76);
            this.txtrate.Name = "txtrate";
            this.txtrate.Size = new System.Drawing.Size(210, 20);
            this.txtrate.TabIndex = 3;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(8, 104);
            this.Label5.Name = "Label5";
            this.Label5.Text = "Tax";
            // 
            // cmbtax
            // 
            this.cmbtax.Location = new System.Drawing.Point(8, 120);
            this.cmbtax.Name = "cmbtax";
            this.cmbtax.Size = new System.Drawing.Size(210, 20);
            this.cmbtax.TabIndex = 4;
            this.cmbtax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(226, 104);
            this.Label6.Name = "Label6";
            this.Label6.Text = "Unit";
            // 
            // cmbunit
            // 
            this.cmbunit.Location = new System.Drawing.Point(226, 120);
            this.cmbunit.Name = "cmbunit";
            this.cmbunit.Size = new System.Drawing.Size(210, 20);
            this.cmbunit.TabIndex = 5;
            this.cmbunit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(8, 148);
            this.Label7.Name = "Label7";
            this.Label7.Text = "Type";
            // 
            // cmbtype
            // 
            this.cmbtype.Location = new System.Drawing.Point(8, 164);
            this.cmbtype.Name = "cmbtype";
            this.cmbtype.Size = new System.Drawing.Size(210, 20);
            this.cmbtype.TabIndex = 6;
            this.cmbtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(226, 148);
            this.Label8.Name = "Label8";
            this.Label8.Text = "Barcode";
            // 
            // txtbarcode
            // 
            this.txtbarcode.Location = new System.Drawing.Point(226, 164);
            this.txtbarcode.Name = "txtbarcode";
            this.txtbarcode.Size = new System.Drawing.Size(210, 20);
            this.txtbarcode.TabIndex = 7;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(8, 192);
            this.Label9.Name = "Label9";
            this.Label9.Text = "Re-order quantity";
            // 
            // txtsrq
            // 
            this.txtsrq.Location = new System.Drawing.Point(8, 208);
            this.txtsrq.Name = "txtsrq";
            this.txtsrq.Size = new System.Drawing.Size(210, 20);
            this.txtsrq.TabIndex = 8;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(226, 192);
            this.Label10.Name = "Label10";
            this.Label10.Text = "Remarks";
            // 
            // txtremarks
            // 
            this.txtremarks.Location = new System.Drawing.Point(226, 208);
            this.txtremarks.Name = "txtremarks";
            this.txtremarks.Size = new System.Drawing.Size(210, 20);
            this.txtremarks.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.piclog);
            this.groupBox1.Location = new System.Drawing.Point(445, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(160, 200);
            this.groupBox1.Text = "Image (double-click)";
            // 
            // piclog
            // 
            this.piclog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.piclog.Name = "piclog";
            this.piclog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.piclog.DoubleClick += new System.EventHandler(this.piclog_DoubleClick);
            // 
            // ItemMaster
            // 
            this.ClientSize = new System.Drawing.Size(620, 345);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ItemMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Products";
            this.Load += new System.EventHandler(this.ItemMaster_Load);
            this._border.ResumeLayout(false);
            this._border.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
