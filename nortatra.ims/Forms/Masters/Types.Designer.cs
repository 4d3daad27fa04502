namespace nortatra.ims.Forms
{
    partial class Types
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.ComboBox cmbbehavior;
        private System.Windows.Forms.Label Label3;
        public System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label Label4;
        public System.Windows.Forms.TextBox txttag;
        private System.Windows.Forms.Label Label5;
        public System.Windows.Forms.TextBox txtstart;
        private System.Windows.Forms.Label Label6;
        public System.Windows.Forms.ComboBox cmbaccount;
        private System.Windows.Forms.Label Label7;
        public System.Windows.Forms.TextBox txtcaption;
        private System.Windows.Forms.Label Label8;
        public System.Windows.Forms.TextBox txtrdl;
        private System.Windows.Forms.Label Label9;
        public System.Windows.Forms.ComboBox cmbstyle;
        private System.Windows.Forms.Label Label10;
        public System.Windows.Forms.TextBox txtcolor;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cmbbehavior = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txttag = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtstart = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.cmbaccount = new System.Windows.Forms.ComboBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtcaption = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtrdl = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.cmbstyle = new System.Windows.Forms.ComboBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtcolor = new System.Windows.Forms.TextBox();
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
            this._border.Controls.Add(this.cmbbehavior);
            this._border.Controls.Add(this.Label3);
            this._border.Controls.Add(this.txtname);
            this._border.Controls.Add(this.Label4);
            this._border.Controls.Add(this.txttag);
            this._border.Controls.Add(this.Label5);
            this._border.Controls.Add(this.txtstart);
            this._border.Controls.Add(this.Label6);
            this._border.Controls.Add(this.cmbaccount);
            this._border.Controls.Add(this.Label7);
            this._border.Controls.Add(this.txtcaption);
            this._border.Controls.Add(this.Label8);
            this._border.Controls.Add(this.txtrdl);
            this._border.Controls.Add(this.Label9);
            this._border.Controls.Add(this.cmbstyle);
            this._border.Controls.Add(this.Label10);
            this._border.Controls.Add(this.txtcolor);
            this._border.Size = new System.Drawing.Size(440, 246);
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
            this.txtcode.Size = new System.Drawing.Size(208, 20);
            this.txtcode.TabIndex = 0;
            this.txtcode.ReadOnly = true;
            this.txtcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(224, 16);
            this.Label2.Name = "Label2";
            this.Label2.Text = "Stock";
            // 
            // cmbbehavior
            // 
            this.cmbbehavior.Location = new System.Drawing.Point(224, 32);
            this.cmbbehavior.Name = "cmbbehavior";
            this.cmbbehavior.Size = new System.Drawing.Size(208, 20);
            this.cmbbehavior.TabIndex = 1;
            this.cmbbehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbehavior.Items.AddRange(new object[] { "Inward", "Outward", "Other" });
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(8, 60);
            this.Label3.Name = "Label3";
            this.Label3.Text = "Name";
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(8, 76);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(208, 20);
            this.txtname.TabIndex = 2;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(224, 60);
            this.Label4.Name = "Label4";
            this.Label4.Text = "Tag (number prefix)";
            // 
            // txttag
            // 
            this.txttag.Location = new System.Drawing.Point(224, 76);
            this.txttag.Name = "txttag";
            this.txttag.Size = new System.Drawing.Size(208, 20);
            this.txttag.TabIndex = 3;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(8, 104);
            this.Label5.Name = "Label5";
            this.Label5.Text = "Start number";
            // 
            // txtstart
            // 
            this.txtstart.Location = new System.Drawing.Point(8, 120);
            this.txtstart.Name = "txtstart";
            this.txtstart.Size = new System.Drawing.Size(208, 20);
            this.txtstart.TabIndex = 4;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(224, 104);
            this.Label6.Name = "Label6";
            this.Label6.Text = "Sales / purchase account";
            // 
            // cmbaccount
            // 
            this.cmbaccount.Location = new System.Drawing.Point(224, 120);
            this.cmbaccount.Name = "cmbaccount";
            this.cmbaccount.Size = new System.Drawing.Size(208, 20);
            this.cmbaccount.TabIndex = 5;
            this.cmbaccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(8, 148);
            this.Label7.Name = "Label7";
            this.Label7.Text = "Print caption";
            // 
            // txtcaption
            // 
            this.txtcaption.Location = new System.Drawing.Point(8, 164);
            this.txtcaption.Name = "txtcaption";
            this.txtcaption.Size = new System.Drawing.Size(208, 20);
            this.txtcaption.TabIndex = 6;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(224, 148);
            this.Label8.Name = "Label8";
            this.Label8.Text = "Report (RDL)";
            // 
            // txtrdl
            // 
            this.txtrdl.Location = new System.Drawing.Point(224, 164);
            this.txtrdl.Name = "txtrdl";
            this.txtrdl.Size = new System.Drawing.Size(208, 20);
            this.txtrdl.TabIndex = 7;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(8, 192);
            this.Label9.Name = "Label9";
            this.Label9.Text = "Print style";
            // 
            // cmbstyle
            // 
            this.cmbstyle.Location = new System.Drawing.Point(8, 208);
            this.cmbstyle.Name = "cmbstyle";
            this.cmbstyle.Size = new System.Drawing.Size(208, 20);
            this.cmbstyle.TabIndex = 8;
            this.cmbstyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstyle.Items.AddRange(new object[] { "Normal", "Compact" });
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(224, 192);
            this.Label10.Name = "Label10";
            this.Label10.Text = "Colour scheme";
            // 
            // txtcolor
            // 
            this.txtcolor.Location = new System.Drawing.Point(224, 208);
            this.txtcolor.Name = "txtcolor";
            this.txtcolor.Size = new System.Drawing.Size(208, 20);
            this.txtcolor.TabIndex = 9;
            // 
            // Types
            // 
            this.ClientSize = new System.Drawing.Size(447, 345);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Types";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trans Types";
            this.Load += new System.EventHandler(this.Types_Load);
            this._border.ResumeLayout(false);
            this._border.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
