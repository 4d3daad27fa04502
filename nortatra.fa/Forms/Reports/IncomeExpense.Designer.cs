namespace nortatra.fa.Forms.Reports
{
    partial class IncomeExpense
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncomeExpense));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpdatet = new System.Windows.Forms.DateTimePicker();
            this.dtpdatef = new System.Windows.Forms.DateTimePicker();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnView = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
            this.flex = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flex)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpdatet);
            this.groupBox1.Controls.Add(this.dtpdatef);
            this.groupBox1.Location = new System.Drawing.Point(6, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(905, 54);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(263, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "To Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "From Date";
            // 
            // dtpdatet
            // 
            this.dtpdatet.Location = new System.Drawing.Point(315, 19);
            this.dtpdatet.Name = "dtpdatet";
            this.dtpdatet.Size = new System.Drawing.Size(166, 20);
            this.dtpdatet.TabIndex = 1;
            // 
            // dtpdatef
            // 
            this.dtpdatef.Location = new System.Drawing.Point(75, 19);
            this.dtpdatef.Name = "dtpdatef";
            this.dtpdatef.Size = new System.Drawing.Size(164, 20);
            this.dtpdatef.TabIndex = 0;
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator1);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnView);
            this.C1StatusBar1.LeftPaneItems.Add(this.ribbonButton1);
            this.C1StatusBar1.Location = new System.Drawing.Point(0, 397);
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.Size = new System.Drawing.Size(911, 23);
            this.C1StatusBar1.Click += new System.EventHandler(this.C1StatusBar1_Click);
            // 
            // RibbonSeparator1
            // 
            this.RibbonSeparator1.Name = "RibbonSeparator1";
            // 
            // btnView
            // 
            this.btnView.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnView.LargeImage")));
            this.btnView.Name = "btnView";
            this.btnView.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnView.SmallImage")));
            this.btnView.Text = "View";
            this.btnView.ToolTip = resources.GetString("btnView.ToolTip");
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
            this.ribbonButton1.Text = "save";
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // flex
            // 
            this.flex.AllowEditing = false;
            this.flex.ColumnInfo = "5,1,0,0,0,95,Columns:1{Width:329;}\t3{Width:307;}\t";
            this.flex.Location = new System.Drawing.Point(6, 69);
            this.flex.Name = "flex";
            this.flex.Rows.Count = 2;
            this.flex.Rows.DefaultSize = 19;
            this.flex.Size = new System.Drawing.Size(905, 322);
            this.flex.TabIndex = 27;
            // 
            // IncomeExpense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 420);
            this.Controls.Add(this.flex);
            this.Controls.Add(this.C1StatusBar1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IncomeExpense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Income Expense Statement";
            this.Load += new System.EventHandler(this.IncomeExpense_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpdatet;
        private System.Windows.Forms.DateTimePicker dtpdatef;
        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        internal C1.Win.C1Ribbon.RibbonButton btnView;
        private C1.Win.C1FlexGrid.C1FlexGrid flex;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
