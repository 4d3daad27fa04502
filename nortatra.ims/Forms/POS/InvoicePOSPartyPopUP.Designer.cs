using System.Drawing;
using System.Windows.Forms;

namespace nortatra.ims.Forms.POS
{
    partial class InvoicePOSPartyPopUP
    {
        private void InitializeComponent()
        {
            this.btnFind = new Button();
            this.btnNew = new Button();
            this.btnSkip = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.btnFind.Location = new Point(20, 15);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(180, 45);
            this.btnFind.TabIndex = 0;
            this.btnFind.Text = "Find Customer";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnNew.Location = new Point(20, 68);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(180, 45);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New Customer";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSkip.DialogResult = DialogResult.OK;
            this.btnSkip.Location = new Point(20, 121);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new Size(180, 45);
            this.btnSkip.TabIndex = 2;
            this.btnSkip.Text = "Skip";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(20, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 45);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(220, 235);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.btnFind, this.btnNew, this.btnSkip, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "InvoicePOSPartyPopUP";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Customer";
            this.ResumeLayout(false);
        }

        private Button btnFind;
        private Button btnNew;
        private Button btnSkip;
        private Button btnCancel;
    }
}
