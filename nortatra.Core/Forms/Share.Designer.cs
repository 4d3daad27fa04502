using System.Drawing;
using System.Windows.Forms;

namespace nortatra.Core.Forms
{
    partial class Share
    {
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtTo = new TextBox();
            this.txtSubject = new TextBox();
            this.lblAttachment = new Label();
            this.txtBody = new TextBox();
            this.btnSend = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "To :";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Text = "Subject :";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 73);
            this.label3.Text = "Attachment :";
            this.txtTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTo.Location = new Point(95, 12);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new Size(377, 20);
            this.txtTo.TabIndex = 0;
            this.txtSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSubject.Location = new Point(95, 41);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new Size(377, 20);
            this.txtSubject.TabIndex = 1;
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new Point(95, 73);
            this.lblAttachment.Name = "lblAttachment";
            this.txtBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtBody.Location = new Point(12, 98);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = ScrollBars.Vertical;
            this.txtBody.Size = new Size(460, 220);
            this.txtBody.TabIndex = 2;
            this.btnSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSend.Location = new Point(397, 326);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 25);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.ClientSize = new Size(484, 361);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.txtTo, this.txtSubject, this.lblAttachment, this.txtBody, this.btnSend });
            this.Name = "Share";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Share";
            this.Shown += new System.EventHandler(this.Share_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private Label label3;
        public TextBox txtTo;
        public TextBox txtSubject;
        private Label lblAttachment;
        public TextBox txtBody;
        private Button btnSend;
    }
}
