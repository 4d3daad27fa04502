namespace nortatra.ims.Forms
{
    partial class ClientTypeform
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.TextBox txtname;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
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
            this._border.Size = new System.Drawing.Size(440, 114);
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
            this.Label2.Location = new System.Drawing.Point(8, 60);
            this.Label2.Name = "Label2";
            this.Label2.Text = "Client type";
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(8, 76);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(424, 20);
            this.txtname.TabIndex = 1;
            // 
            // ClientTypeform
            // 
            this.ClientSize = new System.Drawing.Size(447, 213);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ClientTypeform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Client Type";
            this.Load += new System.EventHandler(this.ClientTypeform_Load);
            this._border.ResumeLayout(false);
            this._border.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
