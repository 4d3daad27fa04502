namespace nortatra.fa.Forms
{
    partial class users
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtpwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cborole = new System.Windows.Forms.ComboBox();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.btnNew = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnSave = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnDel = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnsearch = new C1.Win.C1Ribbon.RibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "User Name";
            // 
            // txtname
            // 
            this.txtname.Name = "txtname";
            this.txtname.Location = new System.Drawing.Point(100, 12);
            this.txtname.Size = new System.Drawing.Size(240, 20);
            this.txtname.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Text = "Password";
            // 
            // txtpwd
            // 
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.Location = new System.Drawing.Point(100, 38);
            this.txtpwd.Size = new System.Drawing.Size(240, 20);
            this.txtpwd.TabIndex = 1;
            this.txtpwd.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Text = "Role";
            // 
            // cborole
            // 
            this.cborole.Name = "cborole";
            this.cborole.Location = new System.Drawing.Point(100, 64);
            this.cborole.Size = new System.Drawing.Size(240, 20);
            this.cborole.TabIndex = 2;
            this.cborole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.SizingGrip = false;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.RibbonSeparator1.Name = "RibbonSeparator1";
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.RibbonSeparator2.Name = "RibbonSeparator2";
            // 
            // btnDel
            // 
            this.btnDel.Name = "btnDel";
            this.btnDel.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
            this.btnDel.Text = "&Delete";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.RibbonSeparator3.Name = "RibbonSeparator3";
            // 
            // btnsearch
            // 
            this.btnsearch.Name = "btnsearch";
            this.btnsearch.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.btnsearch.Text = "&Search";
            this.btnsearch.Click += new System.EventHandler(this.btnsearch_Click);
            // 
            // users
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtpwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cborole);
            this.Controls.Add(this.C1StatusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "users";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Users";
            this.Load += new System.EventHandler(this.users_Load);
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtpwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cborole;
        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        internal C1.Win.C1Ribbon.RibbonButton btnNew;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        internal C1.Win.C1Ribbon.RibbonButton btnSave;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator2;
        internal C1.Win.C1Ribbon.RibbonButton btnDel;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator3;
        internal C1.Win.C1Ribbon.RibbonButton btnsearch;
    }
}
