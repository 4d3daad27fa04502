namespace nortatra.fa.Forms
{
    partial class firmProfile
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
            this.txtaddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtphone = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtmobile = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtweb = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtgst = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtpan = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtbank = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtaccno = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.piclogo = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.picqr = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.picbg = new System.Windows.Forms.PictureBox();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.btnSave = new C1.Win.C1Ribbon.RibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.piclogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picqr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Name";
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(100, 12);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(300, 20);
            this.txtname.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Address";
            // 
            // txtaddress
            // 
            this.txtaddress.Location = new System.Drawing.Point(100, 38);
            this.txtaddress.Multiline = true;
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.Size = new System.Drawing.Size(300, 46);
            this.txtaddress.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Phone";
            // 
            // txtphone
            // 
            this.txtphone.Location = new System.Drawing.Point(100, 90);
            this.txtphone.Name = "txtphone";
            this.txtphone.Size = new System.Drawing.Size(300, 20);
            this.txtphone.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 119);
            this.label4.Name = "label4";
            this.label4.Text = "Mobile";
            // 
            // txtmobile
            // 
            this.txtmobile.Location = new System.Drawing.Point(100, 116);
            this.txtmobile.Name = "txtmobile";
            this.txtmobile.Size = new System.Drawing.Size(300, 20);
            this.txtmobile.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 145);
            this.label5.Name = "label5";
            this.label5.Text = "Email";
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(100, 142);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(300, 20);
            this.txtemail.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 171);
            this.label6.Name = "label6";
            this.label6.Text = "Website";
            // 
            // txtweb
            // 
            this.txtweb.Location = new System.Drawing.Point(100, 168);
            this.txtweb.Name = "txtweb";
            this.txtweb.Size = new System.Drawing.Size(300, 20);
            this.txtweb.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 197);
            this.label7.Name = "label7";
            this.label7.Text = "GST No";
            // 
            // txtgst
            // 
            this.txtgst.Location = new System.Drawing.Point(100, 194);
            this.txtgst.Name = "txtgst";
            this.txtgst.Size = new System.Drawing.Size(300, 20);
            this.txtgst.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 223);
            this.label8.Name = "label8";
            this.label8.Text = "PAN No";
            // 
            // txtpan
            // 
            this.txtpan.Location = new System.Drawing.Point(100, 220);
            this.txtpan.Name = "txtpan";
            this.txtpan.Size = new System.Drawing.Size(300, 20);
            this.txtpan.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 249);
            this.label9.Name = "label9";
            this.label9.Text = "Bank Details";
            // 
            // txtbank
            // 
            this.txtbank.Location = new System.Drawing.Point(100, 246);
            this.txtbank.Multiline = true;
            this.txtbank.Name = "txtbank";
            this.txtbank.Size = new System.Drawing.Size(300, 46);
            this.txtbank.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 301);
            this.label10.Name = "label10";
            this.label10.Text = "Bank A/C No";
            // 
            // txtaccno
            // 
            this.txtaccno.Location = new System.Drawing.Point(100, 298);
            this.txtaccno.Name = "txtaccno";
            this.txtaccno.Size = new System.Drawing.Size(300, 20);
            this.txtaccno.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(420, 15);
            this.label11.Name = "label11";
            this.label11.Text = "Logo";
            // 
            // piclogo
            // 
            this.piclogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.piclogo.Location = new System.Drawing.Point(540, 12);
            this.piclogo.Name = "piclogo";
            this.piclogo.Size = new System.Drawing.Size(110, 90);
            this.piclogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.piclogo.TabStop = false;
            this.piclogo.DoubleClick += new System.EventHandler(this.pic_DoubleClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(420, 115);
            this.label12.Name = "label12";
            this.label12.Text = "UPI QR";
            // 
            // picqr
            // 
            this.picqr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picqr.Location = new System.Drawing.Point(540, 112);
            this.picqr.Name = "picqr";
            this.picqr.Size = new System.Drawing.Size(110, 90);
            this.picqr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picqr.TabStop = false;
            this.picqr.DoubleClick += new System.EventHandler(this.pic_DoubleClick);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(420, 215);
            this.label13.Name = "label13";
            this.label13.Text = "Report Background";
            // 
            // picbg
            // 
            this.picbg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picbg.Location = new System.Drawing.Point(540, 212);
            this.picbg.Name = "picbg";
            this.picbg.Size = new System.Drawing.Size(110, 90);
            this.picbg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picbg.TabStop = false;
            this.picbg.DoubleClick += new System.EventHandler(this.pic_DoubleClick);
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.btnSave);
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.SizingGrip = false;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // firmProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 357);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtaddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtphone);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtmobile);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtemail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtweb);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtgst);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtpan);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtbank);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtaccno);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.piclogo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.picqr);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.picbg);
            this.Controls.Add(this.C1StatusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "firmProfile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Company Profile";
            this.Load += new System.EventHandler(this.firmProfile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.piclogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picqr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtaddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtphone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtmobile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtweb;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtgst;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtpan;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtbank;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtaccno;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox piclogo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox picqr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox picbg;
        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        internal C1.Win.C1Ribbon.RibbonButton btnSave;
    }
}
