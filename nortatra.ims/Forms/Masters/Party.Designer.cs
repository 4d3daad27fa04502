namespace nortatra.ims.Forms
{
    partial class Party
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.ComboBox cmbtype;
        private System.Windows.Forms.Label Label3;
        public System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label Label4;
        public System.Windows.Forms.TextBox txtlocation;
        private System.Windows.Forms.Label Label5;
        public System.Windows.Forms.TextBox txtaddr;
        private System.Windows.Forms.Label Label6;
        public System.Windows.Forms.TextBox txtphone;
        private System.Windows.Forms.Label Label7;
        public System.Windows.Forms.TextBox txtmob;
        private System.Windows.Forms.Label Label8;
        public System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.Label Label9;
        public System.Windows.Forms.TextBox txtweb;
        private System.Windows.Forms.Label Label10;
        public System.Windows.Forms.TextBox txtgst;
        private System.Windows.Forms.Label Label11;
        public System.Windows.Forms.TextBox txttin;
        private System.Windows.Forms.Label Label12;
        public System.Windows.Forms.TextBox txtcrlimit;
        private System.Windows.Forms.Label Label13;
        public System.Windows.Forms.TextBox txtcrdays;
        private System.Windows.Forms.Label Label14;
        public System.Windows.Forms.TextBox txtob;
        private System.Windows.Forms.Label Label15;
        public System.Windows.Forms.TextBox txtremarks;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cmbtype = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtlocation = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtaddr = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtphone = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtmob = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtweb = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtgst = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txttin = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtcrlimit = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txtcrdays = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.txtob = new System.Windows.Forms.TextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.txtremarks = new System.Windows.Forms.TextBox();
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
            this._border.Controls.Add(this.cmbtype);
            this._border.Controls.Add(this.Label3);
            this._border.Controls.Add(this.txtname);
            this._border.Controls.Add(this.Label4);
            this._border.Controls.Add(this.txtlocation);
            this._border.Controls.Add(this.Label5);
            this._border.Controls.Add(this.txtaddr);
            this._border.Controls.Add(this.Label6);
            this._border.Controls.Add(this.txtphone);
            this._border.Controls.Add(this.Label7);
            this._border.Controls.Add(this.txtmob);
            this._border.Controls.Add(this.Label8);
            this._border.Controls.Add(this.txtemail);
            this._border.Controls.Add(this.Label9);
            this._border.Controls.Add(this.txtweb);
            this._border.Controls.Add(this.Label10);
            this._border.Controls.Add(this.txtgst);
            this._border.Controls.Add(this.Label11);
            this._border.Controls.Add(this.txttin);
            this._border.Controls.Add(this.Label12);
            this._border.Controls.Add(this.txtcrlimit);
            this._border.Controls.Add(this.Label13);
            this._border.Controls.Add(this.txtcrdays);
            this._border.Controls.Add(this.Label14);
            this._border.Controls.Add(this.txtob);
            this._border.Controls.Add(this.Label15);
            this._border.Controls.Add(this.txtremarks);
            this._border.Size = new System.Drawing.Size(513, 400);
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
            this.txtcode.Size = new System.Drawing.Size(244, 20);
            this.txtcode.TabIndex = 0;
            this.txtcode.ReadOnly = true;
            this.txtcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(260, 16);
            this.Label2.Name = "Label2";
            this.Label2.Text = "Client type";
            // 
            // cmbtype
            // 
            this.cmbtype.Location = new System.Drawing.Point(260, 32);
            this.cmbtype.Name = "cmbtype";
            this.cmbtype.Size = new System.Drawing.Size(244, 20);
            this.cmbtype.TabIndex = 1;
            this.cmbtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.txtname.Size = new System.Drawing.Size(244, 20);
            this.txtname.TabIndex = 2;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(260, 60);
            this.Label4.Name = "Label4";
            this.Label4.Text = "Location";
            // 
            // txtlocation
            // 
            this.txtlocation.Location = new System.Drawing.Point(260, 76);
            this.txtlocation.Name = "txtlocation";
            this.txtlocation.Size = new System.Drawing.Size(244, 20);
            this.txtlocation.TabIndex = 3;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(8, 104);
            this.Label5.Name = "Label5";
            this.Label5.Text = "Address";
            // 
            // txtaddr
            // 
            this.txtaddr.Location = new System.Drawing.Point(8, 120);
            this.txtaddr.Name = "txtaddr";
            this.txtaddr.Size = new System.Drawing.Size(244, 46);
            this.txtaddr.TabIndex = 4;
            this.txtaddr.Multiline = true;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(260, 104);
            this.Label6.Name = "Label6";
            this.Label6.Text = "Phone";
            // 
            // txtphone
            // 
            this.txtphone.Location = new System.Drawing.Point(260, 120);
            this.txtphone.Name = "txtphone";
            this.txtphone.Size = new System.Drawing.Size(244, 20);
            this.txtphone.TabIndex = 5;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(260, 148);
            this.Label7.Name = "Label7";
            this.Label7.Text = "Mobile";
            // 
            // txtmob
            // 
            this.txtmob.Location = new System.Drawing.Point(260, 164);
            this.txtmob.Name = "txtmob";
            this.txtmob.Size = new System.Drawing.Size(244, 20);
            this.txtmob.TabIndex = 6;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(8, 192);
            this.Label8.Name = "Label8";
            this.Label8.Text = "Email";
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(8, 208);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(244, 20);
            this.txtemail.TabIndex = 7;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(260, 192);
            this.Label9.Name = "Label9";
            this.Label9.Text = "Web";
            // 
            // txtweb
            // 
            this.txtweb.Location = new System.Drawing.Point(260, 208);
            this.txtweb.Name = "txtweb";
            this.txtweb.Size = new System.Drawing.Size(244, 20);
            this.txtweb.TabIndex = 8;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(8, 236);
            this.Label10.Name = "Label10";
            this.Label10.Text = "GST number";
            // 
            // txtgst
            // 
            this.txtgst.Location = new System.Drawing.Point(8, 252);
            this.txtgst.Name = "txtgst";
            this.txtgst.Size = new System.Drawing.Size(244, 20);
            this.txtgst.TabIndex = 9;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(260, 236);
            this.Label11.Name = "Label11";
            this.Label11.Text = "TIN number";
            // 
            // txttin
            // 
            this.txttin.Location = new System.Drawing.Point(260, 252);
            this.txttin.Name = "txttin";
            this.txttin.Size = new System.Drawing.Size(244, 20);
            this.txttin.TabIndex = 10;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(8, 280);
            this.Label12.Name = "Label12";
            this.Label12.Text = "Credit limit";
            // 
            // txtcrlimit
            // 
            this.txtcrlimit.Location = new System.Drawing.Point(8, 296);
            this.txtcrlimit.Name = "txtcrlimit";
            this.txtcrlimit.Size = new System.Drawing.Size(244, 20);
            this.txtcrlimit.TabIndex = 11;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(260, 280);
            this.Label13.Name = "Label13";
            this.Label13.Text = "Credit days";
            // 
            // txtcrdays
            // 
            this.txtcrdays.Location = new System.Drawing.Point(260, 296);
            this.txtcrdays.Name = "txtcrdays";
            this.txtcrdays.Size = new System.Drawing.Size(244, 20);
            this.txtcrdays.TabIndex = 12;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(8, 324);
            this.Label14.Name = "Label14";
            this.Label14.Text = "Opening balance";
            // 
            // txtob
            // 
            this.txtob.Location = new System.Drawing.Point(8, 340);
            this.txtob.Name = "txtob";
            this.txtob.Size = new System.Drawing.Size(244, 20);
            this.txtob.TabIndex = 13;
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(260, 324);
            this.Label15.Name = "Label15";
            this.Label15.Text = "Remarks";
            // 
            // txtremarks
            // 
            this.txtremarks.Location = new System.Drawing.Point(260, 340);
            this.txtremarks.Name = "txtremarks";
            this.txtremarks.Size = new System.Drawing.Size(244, 20);
            this.txtremarks.TabIndex = 14;
            // 
            // Party
            // 
            this.ClientSize = new System.Drawing.Size(520, 499);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Party";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clients";
            this.Load += new System.EventHandler(this.Party_Load);
            this._border.ResumeLayout(false);
            this._border.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
