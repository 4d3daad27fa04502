namespace nortatra.fa.Forms
{
    partial class View_Ledger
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(View_Ledger));
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnPrint = new C1.Win.C1Ribbon.RibbonButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cborefac = new System.Windows.Forms.ComboBox();
            this.dtpdatet = new System.Windows.Forms.DateTimePicker();
            this.dtpdatef = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator1);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnPrint);
            this.C1StatusBar1.Location = new System.Drawing.Point(0, 159);
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.Size = new System.Drawing.Size(536, 23);
            this.C1StatusBar1.Click += new System.EventHandler(this.C1StatusBar1_Click);
            // 
            // RibbonSeparator1
            // 
            this.RibbonSeparator1.Name = "RibbonSeparator1";
            // 
            // btnPrint
            // 
            this.btnPrint.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.LargeImage")));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.SmallImage")));
            this.btnPrint.Text = "&Print";
            this.btnPrint.ToolTip = resources.GetString("btnPrint.ToolTip");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cborefac);
            this.groupBox1.Controls.Add(this.dtpdatet);
            this.groupBox1.Controls.Add(this.dtpdatef);
            this.groupBox1.Location = new System.Drawing.Point(14, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(505, 141);
            this.groupBox1.TabIndex = 343;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(428, 33);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(57, 26);
            this.button1.TabIndex = 35;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 34;
            this.label3.Text = "Head";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(248, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 34;
            this.label1.Text = "To Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 14);
            this.label2.TabIndex = 34;
            this.label2.Text = "From Date";
            // 
            // cborefac
            // 
            this.cborefac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cborefac.FormattingEnabled = true;
            this.cborefac.Location = new System.Drawing.Point(7, 37);
            this.cborefac.Name = "cborefac";
            this.cborefac.Size = new System.Drawing.Size(413, 22);
            this.cborefac.TabIndex = 0;
            // 
            // dtpdatet
            // 
            this.dtpdatet.Location = new System.Drawing.Point(252, 97);
            this.dtpdatet.Name = "dtpdatet";
            this.dtpdatet.Size = new System.Drawing.Size(233, 22);
            this.dtpdatet.TabIndex = 2;
            // 
            // dtpdatef
            // 
            this.dtpdatef.Location = new System.Drawing.Point(7, 97);
            this.dtpdatef.Name = "dtpdatef";
            this.dtpdatef.Size = new System.Drawing.Size(233, 22);
            this.dtpdatef.TabIndex = 1;
            // 
            // View_Ledger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 182);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.C1StatusBar1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "View_Ledger";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.View_Ledger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        internal C1.Win.C1Ribbon.RibbonButton btnPrint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cborefac;
        private System.Windows.Forms.DateTimePicker dtpdatet;
        private System.Windows.Forms.DateTimePicker dtpdatef;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
    }
}
