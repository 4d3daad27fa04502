using System.Drawing;
using System.Windows.Forms;

namespace nortatra.ims.Forms.POS
{
    partial class InvoicePOSOtherInfo
    {
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtpurInvoNo = new TextBox();
            this.txtPONo = new TextBox();
            this.dtpDate = new DateTimePicker();
            this.txtOtherInfo = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Invoice No :";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Text = "PO No :";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 73);
            this.label3.Text = "Delivery Date :";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 102);
            this.label4.Text = "Other Info :";
            this.txtpurInvoNo.Location = new Point(110, 12);
            this.txtpurInvoNo.Name = "txtpurInvoNo";
            this.txtpurInvoNo.Size = new Size(220, 20);
            this.txtpurInvoNo.TabIndex = 0;
            this.txtPONo.Location = new Point(110, 41);
            this.txtPONo.Name = "txtPONo";
            this.txtPONo.Size = new Size(220, 20);
            this.txtPONo.TabIndex = 1;
            this.dtpDate.CustomFormat = "dd MMM yyyy";
            this.dtpDate.Format = DateTimePickerFormat.Custom;
            this.dtpDate.Location = new Point(110, 70);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(140, 20);
            this.dtpDate.TabIndex = 2;
            this.txtOtherInfo.Location = new Point(110, 99);
            this.txtOtherInfo.Multiline = true;
            this.txtOtherInfo.Name = "txtOtherInfo";
            this.txtOtherInfo.Size = new Size(220, 60);
            this.txtOtherInfo.TabIndex = 3;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(255, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(344, 205);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.txtpurInvoNo, this.txtPONo, this.dtpDate, this.txtOtherInfo, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InvoicePOSOtherInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Purchase Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        public TextBox txtpurInvoNo;
        public TextBox txtPONo;
        public DateTimePicker dtpDate;
        public TextBox txtOtherInfo;
        private Button btnOK;
    }
}
