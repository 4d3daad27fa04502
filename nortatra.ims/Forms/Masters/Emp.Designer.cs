namespace nortatra.ims.Forms
{
    partial class Emp
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.TextBox txtempcode;
        private System.Windows.Forms.Label Label3;
        public System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label Label4;
        public System.Windows.Forms.ComboBox cmbdept;
        private System.Windows.Forms.Label Label5;
        public System.Windows.Forms.ComboBox cmbdesig;
        private System.Windows.Forms.Label Label6;
        public System.Windows.Forms.ComboBox cmbaccount;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtempcode = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.cmbdept = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.cmbdesig = new System.Windows.Forms.ComboBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.cmbaccount = new System.Windows.Forms.ComboBox();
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
            this._border.Controls.Add(this.txtempcode);
            this._border.Controls.Add(this.Label3);
            this._border.Controls.Add(this.txtname);
            this._border.Controls.Add(this.Label4);
            this._border.Controls.Add(this.cmbdept);
            this._border.Controls.Add(this.Label5);
            this._border.Controls.Add(this.cmbdesig);
            this._border.Controls.Add(this.Label6);
            this._border.Controls.Add(this.cmbaccount);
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
            this.Label2.Text = "Employee code";
            // 
            // txtempcode
            // 
            this.txtempcode.Location = new System.Drawing.Point(224, 32);
            this.txtempcode.Name = "txtempcode";
            this.txtempcode.Size = new System.Drawing.Size(208, 20);
            this.txtempcode.TabIndex = 1;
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
            this.Label4.Text = "Department";
            // 
            // cmbdept
            // 
            this.cmbdept.Location = new System.Drawing.Point(224, 76);
            this.cmbdept.Name = "cmbdept";
            this.cmbdept.Size = new System.Drawing.Size(208, 20);
            this.cmbdept.TabIndex = 3;
            this.cmbdept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(8, 104);
            this.Label5.Name = "Label5";
            this.Label5.Text = "Designation";
            // 
            // cmbdesig
            // 
            this.cmbdesig.Location = new System.Drawing.Point(8, 120);
            this.cmbdesig.Name = "cmbdesig";
            this.cmbdesig.Size = new System.Drawing.Size(208, 20);
            this.cmbdesig.TabIndex = 4;
            this.cmbdesig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(224, 104);
            this.Label6.Name = "Label6";
            this.Label6.Text = "Account";
            // 
            // cmbaccount
            // 
            this.cmbaccount.Location = new System.Drawing.Point(224, 120);
            this.cmbaccount.Name = "cmbaccount";
            this.cmbaccount.Size = new System.Drawing.Size(208, 20);
            this.cmbaccount.TabIndex = 5;
            this.cmbaccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // Emp
            // 
            this.ClientSize = new System.Drawing.Size(447, 257);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Emp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee";
            this.Load += new System.EventHandler(this.Emp_Load);
            this._border.ResumeLayout(false);
            this._border.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
