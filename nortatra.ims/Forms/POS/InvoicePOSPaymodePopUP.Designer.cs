namespace nortatra.ims.Forms.POS
{
    partial class InvoicePOSPaymodePopUP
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
            this.btnCashpay = new System.Windows.Forms.Button();
            this.btnCreditpay = new System.Windows.Forms.Button();
            this.btnCardPay = new System.Windows.Forms.Button();
            this.btnupipay = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCashpay
            // 
            this.btnCashpay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCashpay.Image = global::nortatra.ims.Properties.Resources.cashpay32x32;
            this.btnCashpay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCashpay.Location = new System.Drawing.Point(20, 25);
            this.btnCashpay.Name = "btnCashpay";
            this.btnCashpay.Padding = new System.Windows.Forms.Padding(10);
            this.btnCashpay.Size = new System.Drawing.Size(156, 56);
            this.btnCashpay.TabIndex = 0;
            this.btnCashpay.Tag = "0";
            this.btnCashpay.Text = "Cash Pay (1)";
            this.btnCashpay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCashpay.UseVisualStyleBackColor = true;
            this.btnCashpay.Click += new System.EventHandler(this.paymode_click);
            // 
            // btnCreditpay
            // 
            this.btnCreditpay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreditpay.Image = global::nortatra.ims.Properties.Resources.crdit32x32;
            this.btnCreditpay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreditpay.Location = new System.Drawing.Point(20, 88);
            this.btnCreditpay.Name = "btnCreditpay";
            this.btnCreditpay.Padding = new System.Windows.Forms.Padding(10);
            this.btnCreditpay.Size = new System.Drawing.Size(156, 56);
            this.btnCreditpay.TabIndex = 1;
            this.btnCreditpay.Tag = "1";
            this.btnCreditpay.Text = "Crdit Pay (2)";
            this.btnCreditpay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreditpay.UseVisualStyleBackColor = true;
            this.btnCreditpay.Click += new System.EventHandler(this.paymode_click);
            // 
            // btnCardPay
            // 
            this.btnCardPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCardPay.Image = global::nortatra.ims.Properties.Resources.card32x32;
            this.btnCardPay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCardPay.Location = new System.Drawing.Point(20, 151);
            this.btnCardPay.Name = "btnCardPay";
            this.btnCardPay.Padding = new System.Windows.Forms.Padding(10);
            this.btnCardPay.Size = new System.Drawing.Size(156, 56);
            this.btnCardPay.TabIndex = 2;
            this.btnCardPay.Tag = "2";
            this.btnCardPay.Text = "Card Pay (3)";
            this.btnCardPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCardPay.UseVisualStyleBackColor = true;
            this.btnCardPay.Click += new System.EventHandler(this.paymode_click);
            // 
            // btnupipay
            // 
            this.btnupipay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnupipay.Image = global::nortatra.ims.Properties.Resources.upi32x32;
            this.btnupipay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnupipay.Location = new System.Drawing.Point(20, 214);
            this.btnupipay.Name = "btnupipay";
            this.btnupipay.Padding = new System.Windows.Forms.Padding(10);
            this.btnupipay.Size = new System.Drawing.Size(156, 56);
            this.btnupipay.TabIndex = 3;
            this.btnupipay.Tag = "3";
            this.btnupipay.Text = "UPI Pay (4)";
            this.btnupipay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnupipay.UseVisualStyleBackColor = true;
            this.btnupipay.Click += new System.EventHandler(this.paymode_click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Controls.Add(this.btnupipay);
            this.groupBox1.Controls.Add(this.btnCardPay);
            this.groupBox1.Controls.Add(this.btnCreditpay);
            this.groupBox1.Controls.Add(this.btnCashpay);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(199, 347);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Payment Mode";
            // 
            // btnclose
            // 
            this.btnclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnclose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Image = global::nortatra.ims.Properties.Resources.cancel32x32;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(20, 277);
            this.btnclose.Name = "btnclose";
            this.btnclose.Padding = new System.Windows.Forms.Padding(10);
            this.btnclose.Size = new System.Drawing.Size(156, 56);
            this.btnclose.TabIndex = 4;
            this.btnclose.Tag = "-1";
            this.btnclose.Text = "Cancel (5)";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // InvoicePOSPaymodePopUP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnclose;
            this.ClientSize = new System.Drawing.Size(223, 369);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InvoicePOSPaymodePopUP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paymetn Mode";
            this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Silver;
            this.Shown += new System.EventHandler(this.InvoicePOSPaymodePopUP_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvoicePOSPaymodePopUP_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnCashpay;
        private System.Windows.Forms.Button btnCreditpay;
        private System.Windows.Forms.Button btnCardPay;
        private System.Windows.Forms.Button btnupipay;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnclose;
    }
}
