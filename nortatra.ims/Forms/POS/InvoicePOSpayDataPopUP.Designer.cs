using System.Drawing;
using System.Windows.Forms;

namespace nortatra.ims.Forms.POS
{
    partial class InvoicePOSpayDataPopUP
    {
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cboAccount = new ComboBox();
            this.txtAmount = new TextBox();
            this.txtRemarks = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Account :";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 45);
            this.label2.Text = "Received :";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 75);
            this.label3.Text = "Remarks :";
            this.cboAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAccount.Location = new Point(90, 12);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new Size(240, 21);
            this.cboAccount.TabIndex = 0;
            this.txtAmount.Location = new Point(90, 42);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(120, 20);
            this.txtAmount.TabIndex = 1;
            this.txtAmount.TextAlign = HorizontalAlignment.Right;
            this.txtRemarks.Location = new Point(90, 72);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new Size(240, 60);
            this.txtRemarks.TabIndex = 2;
            this.btnOK.Location = new Point(174, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(344, 180);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.cboAccount, this.txtAmount, this.txtRemarks, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "InvoicePOSpayDataPopUP";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Payment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox cboAccount;
        private TextBox txtAmount;
        private TextBox txtRemarks;
        private Button btnOK;
        private Button btnCancel;
    }
}
