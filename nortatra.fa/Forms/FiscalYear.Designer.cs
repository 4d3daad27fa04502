namespace nortatra.fa.Forms
{
    partial class FiscalYear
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
            this.dtpstart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpend = new System.Windows.Forms.DateTimePicker();
            this.grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.btnNew = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnSave = new C1.Win.C1Ribbon.RibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Name";
            // 
            // txtname
            // 
            this.txtname.Name = "txtname";
            this.txtname.Location = new System.Drawing.Point(80, 12);
            this.txtname.Size = new System.Drawing.Size(120, 20);
            this.txtname.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Text = "Start";
            // 
            // dtpstart
            // 
            this.dtpstart.Name = "dtpstart";
            this.dtpstart.Location = new System.Drawing.Point(80, 38);
            this.dtpstart.Size = new System.Drawing.Size(120, 20);
            this.dtpstart.TabIndex = 1;
            this.dtpstart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 41);
            this.label3.Text = "End";
            // 
            // dtpend
            // 
            this.dtpend.Name = "dtpend";
            this.dtpend.Location = new System.Drawing.Point(260, 38);
            this.dtpend.Size = new System.Drawing.Size(120, 20);
            this.dtpend.TabIndex = 2;
            this.dtpend.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // grd
            // 
            this.grd.Name = "grd";
            this.grd.AllowEditing = false;
            this.grd.Location = new System.Drawing.Point(12, 70);
            this.grd.Size = new System.Drawing.Size(436, 200);
            this.grd.TabIndex = 3;
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.btnNew);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator1);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnSave);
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
            // 
            // FiscalYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpstart);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpend);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.C1StatusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FiscalYear";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Financial Year";
            this.Load += new System.EventHandler(this.FiscalYear_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpstart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpend;
        private C1.Win.C1FlexGrid.C1FlexGrid grd;
        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        internal C1.Win.C1Ribbon.RibbonButton btnNew;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        internal C1.Win.C1Ribbon.RibbonButton btnSave;
    }
}
