namespace nortatra.ims.Forms
{
    partial class Tax
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label Label3;
        public System.Windows.Forms.TextBox txtrate;
        private System.Windows.Forms.Label Label4;
        public System.Windows.Forms.TextBox txtcgst;
        private System.Windows.Forms.Label Label5;
        public System.Windows.Forms.TextBox txtsgst;
        private System.Windows.Forms.Label Label6;
        public System.Windows.Forms.TextBox txtigst;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtrate = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtcgst = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtsgst = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtigst = new System.Windows.Forms.TextBox();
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
            this._border.Controls.Add(this.txtrate);
            this._border.Controls.Add(this.Label4);
            this._border.Controls.Add(this.txtcgst);
            this._border.Controls.Add(this.Label5);
            this._border.Controls.Add(this.txtsgst);
            this._border.Controls.Add(this.Label6);
            this._border.Controls.Add(this.txtigst);
            this._border.Size = new System.Drawing.Size(440, 158);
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
            this.Label2.Text = "Name";
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(224, 32);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(208, 20);
            this.txtname.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(8, 60);
            this.Label3.Name = "Label3";
            this.Label3.Text = "Rate %";
            // 
            // txtrate
            // 
            this.txtrate.Location = new System.Drawing.Point(8, 76);
            this.txtrate.Name = "txtrate";
            this.txtrate.Size = new System.Drawing.Size(208, 20);
            this.txtrate.TabIndex = 2;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(224, 60);
            this.Label4.Name = "Label4";
            this.Label4.Text = "CGST %";
            // 
            // txtcgst
            // 
            this.txtcgst.Location = new System.Drawing.Point(224, 76);
            this.txtcgst.Name = "txtcgst";
            this.txtcgst.Size = new System.Drawing.Size(208, 20);
            this.txtcgst.TabIndex = 3;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(8, 104);
            this.Label5.Name = "Label5";
            this.Label5.Text = "SGST %";
            // 
            // txtsgst
            // 
            this.txtsgst.Location = new System.Drawing.Point(8, 120);
            this.txtsgst.Name = "txtsgst";
            this.txtsgst.Size = new System.Drawing.Size(208, 20);
            this.txtsgst.TabIndex = 4;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(224, 104);
            this.Label6.Name = "Label6";
            this.Label6.Text = "IGST %";
            // 
            // txtigst
            // 
            this.txtigst.Location = new System.Drawing.Point(224, 120);
            this.txtigst.Name = "txtigst";
            this.txtigst.Size = new System.Drawing.Size(208, 20);
            this.txtigst.TabIndex = 5;
            // 
            // Tax
            // 
            this.ClientSize = new System.Drawing.Size(447, 257);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Tax";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tax";
            this.Load += new System.EventHandler(this.Tax_Load);
            this._border.ResumeLayout(false);
            this._border.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
