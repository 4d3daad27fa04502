using nortatra.Core.Class;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace nortatra.fa.Forms
{
    public partial class daybook
    {
        private IContainer components = null;
        private GroupBox groupBox1;        
        private Label label1;
        private Label label2;
        private DateTimePicker dtpdatet;
        private DateTimePicker dtpdatef;

        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        internal C1.Win.C1Ribbon.RibbonButton btnPrint;
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nortatra.fa.Forms.daybook));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpdatet = new System.Windows.Forms.DateTimePicker();
            this.dtpdatef = new System.Windows.Forms.DateTimePicker();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnPrint = new C1.Win.C1Ribbon.RibbonButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpdatet);
            this.groupBox1.Controls.Add(this.dtpdatef);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 104);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "To Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "From Date";
            // 
            // dtpdatet
            // 
            this.dtpdatet.Location = new System.Drawing.Point(9, 71);
            this.dtpdatet.Name = "dtpdatet";
            this.dtpdatet.Size = new System.Drawing.Size(200, 20);
            this.dtpdatet.TabIndex = 1;
            // 
            // dtpdatef
            // 
            this.dtpdatef.Location = new System.Drawing.Point(9, 32);
            this.dtpdatef.Name = "dtpdatef";
            this.dtpdatef.Size = new System.Drawing.Size(200, 20);
            this.dtpdatef.TabIndex = 0;
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator1);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnPrint);
            this.C1StatusBar1.Location = new System.Drawing.Point(0, 132);
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.Size = new System.Drawing.Size(249, 23);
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
            // daybook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 155);
            this.Controls.Add(this.C1StatusBar1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "daybook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Day book";
            this.Load += new System.EventHandler(this.daybook_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
