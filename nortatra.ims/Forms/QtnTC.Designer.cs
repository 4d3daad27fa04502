using System.Drawing;
using System.Windows.Forms;

namespace nortatra.ims.Forms
{
    partial class QtnTC
    {
        private void InitializeComponent()
        {
            this.txtTC = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.txtTC.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTC.Location = new Point(12, 12);
            this.txtTC.Multiline = true;
            this.txtTC.Name = "txtTC";
            this.txtTC.ScrollBars = ScrollBars.Vertical;
            this.txtTC.Size = new Size(400, 200);
            this.txtTC.TabIndex = 0;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(337, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.ClientSize = new Size(424, 257);
            this.Controls.AddRange(new Control[] { this.txtTC, this.btnOK });
            this.MinimizeBox = false;
            this.Name = "QtnTC";
            this.ShowInTaskbar = false;
            this.Text = "Terms & Conditions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox txtTC;
        private Button btnOK;
    }
}
