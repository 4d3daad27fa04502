namespace nortatra.fa.Forms
{
    partial class acEntry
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
            this.lblno = new System.Windows.Forms.Label();
            this.txtno = new System.Windows.Forms.TextBox();
            this.lbldate = new System.Windows.Forms.Label();
            this.dtpdate = new System.Windows.Forms.DateTimePicker();
            this.lblrefac = new System.Windows.Forms.Label();
            this.cborefac = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblac = new System.Windows.Forms.Label();
            this.cboac = new System.Windows.Forms.ComboBox();
            this.lbldr = new System.Windows.Forms.Label();
            this.txtdr = new System.Windows.Forms.TextBox();
            this.lblcr = new System.Windows.Forms.Label();
            this.txtcr = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lbltotal = new System.Windows.Forms.Label();
            this.lblnarration = new System.Windows.Forms.Label();
            this.txtnarration = new System.Windows.Forms.TextBox();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.btnNew = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnSave = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnDel = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnsearch = new C1.Win.C1Ribbon.RibbonButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblno
            // 
            this.lblno.AutoSize = true;
            this.lblno.Location = new System.Drawing.Point(12, 15);
            this.lblno.Name = "lblno";
            this.lblno.Text = "Voucher No";
            // 
            // txtno
            // 
            this.txtno.Location = new System.Drawing.Point(90, 12);
            this.txtno.Name = "txtno";
            this.txtno.ReadOnly = true;
            this.txtno.Size = new System.Drawing.Size(80, 20);
            this.txtno.TabIndex = 0;
            // 
            // lbldate
            // 
            this.lbldate.AutoSize = true;
            this.lbldate.Location = new System.Drawing.Point(190, 15);
            this.lbldate.Name = "lbldate";
            this.lbldate.Text = "Date";
            // 
            // dtpdate
            // 
            this.dtpdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdate.Location = new System.Drawing.Point(230, 12);
            this.dtpdate.Name = "dtpdate";
            this.dtpdate.Size = new System.Drawing.Size(110, 20);
            this.dtpdate.TabIndex = 1;
            // 
            // lblrefac
            // 
            this.lblrefac.AutoSize = true;
            this.lblrefac.Location = new System.Drawing.Point(360, 15);
            this.lblrefac.Name = "lblrefac";
            this.lblrefac.Text = "Cash A/C";
            // 
            // cborefac
            // 
            this.cborefac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cborefac.Location = new System.Drawing.Point(420, 12);
            this.cborefac.Name = "cborefac";
            this.cborefac.Size = new System.Drawing.Size(200, 21);
            this.cborefac.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblac);
            this.groupBox1.Controls.Add(this.cboac);
            this.groupBox1.Controls.Add(this.lbldr);
            this.groupBox1.Controls.Add(this.txtdr);
            this.groupBox1.Controls.Add(this.lblcr);
            this.groupBox1.Controls.Add(this.txtcr);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Location = new System.Drawing.Point(12, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 70);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // lblac
            // 
            this.lblac.AutoSize = true;
            this.lblac.Location = new System.Drawing.Point(6, 16);
            this.lblac.Name = "lblac";
            this.lblac.Text = "Account";
            // 
            // cboac
            // 
            this.cboac.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboac.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboac.Location = new System.Drawing.Point(6, 36);
            this.cboac.Name = "cboac";
            this.cboac.Size = new System.Drawing.Size(250, 21);
            this.cboac.TabIndex = 0;
            // 
            // lbldr
            // 
            this.lbldr.AutoSize = true;
            this.lbldr.Location = new System.Drawing.Point(262, 16);
            this.lbldr.Name = "lbldr";
            this.lbldr.Text = "Debit";
            // 
            // txtdr
            // 
            this.txtdr.Location = new System.Drawing.Point(262, 36);
            this.txtdr.Name = "txtdr";
            this.txtdr.Size = new System.Drawing.Size(100, 20);
            this.txtdr.TabIndex = 1;
            this.txtdr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblcr
            // 
            this.lblcr.AutoSize = true;
            this.lblcr.Location = new System.Drawing.Point(368, 16);
            this.lblcr.Name = "lblcr";
            this.lblcr.Text = "Credit";
            // 
            // txtcr
            // 
            this.txtcr.Location = new System.Drawing.Point(368, 36);
            this.txtcr.Name = "txtcr";
            this.txtcr.Size = new System.Drawing.Size(100, 20);
            this.txtcr.TabIndex = 2;
            this.txtcr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(474, 34);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(540, 34);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(60, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // grd
            // 
            this.grd.AllowEditing = false;
            this.grd.ColumnInfo = "4,1,0,0,0,95,Columns:0{Width:24;}\t1{Name:acc;Caption:Account;Width:330;}\t2{Name:dr;Caption:Debit;Width:120;DataType:System.Decimal;Format:N2;TextAlign:RightCenter;}\t3{Name:cr;Caption:Credit;Width:120;DataType:System.Decimal;Format:N2;TextAlign:RightCenter;}\t";
            this.grd.Location = new System.Drawing.Point(12, 116);
            this.grd.Name = "grd";
            this.grd.Rows.Count = 1;
            this.grd.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grd.Size = new System.Drawing.Size(608, 200);
            this.grd.TabIndex = 4;
            // 
            // lbltotal
            // 
            this.lbltotal.Location = new System.Drawing.Point(320, 320);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new System.Drawing.Size(300, 18);
            this.lbltotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblnarration
            // 
            this.lblnarration.AutoSize = true;
            this.lblnarration.Location = new System.Drawing.Point(12, 322);
            this.lblnarration.Name = "lblnarration";
            this.lblnarration.Text = "Narration";
            // 
            // txtnarration
            // 
            this.txtnarration.Location = new System.Drawing.Point(12, 342);
            this.txtnarration.Multiline = true;
            this.txtnarration.Name = "txtnarration";
            this.txtnarration.Size = new System.Drawing.Size(608, 44);
            this.txtnarration.TabIndex = 5;
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.btnNew);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator1);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnSave);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator2);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnDel);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator3);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnsearch);
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.SizingGrip = false;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Name = "btnDel";
            this.btnDel.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
            this.btnDel.Text = "&Delete";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnsearch
            // 
            this.btnsearch.Name = "btnsearch";
            this.btnsearch.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.btnsearch.Text = "&Search";
            this.btnsearch.Click += new System.EventHandler(this.btnsearch_Click);
            // 
            // acEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 420);
            this.Controls.Add(this.lblno);
            this.Controls.Add(this.txtno);
            this.Controls.Add(this.lbldate);
            this.Controls.Add(this.dtpdate);
            this.Controls.Add(this.lblrefac);
            this.Controls.Add(this.cborefac);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.lbltotal);
            this.Controls.Add(this.lblnarration);
            this.Controls.Add(this.txtnarration);
            this.Controls.Add(this.C1StatusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "acEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.acEntry_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblno;
        private System.Windows.Forms.TextBox txtno;
        private System.Windows.Forms.Label lbldate;
        private System.Windows.Forms.DateTimePicker dtpdate;
        private System.Windows.Forms.Label lblrefac;
        private System.Windows.Forms.ComboBox cborefac;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblac;
        private System.Windows.Forms.ComboBox cboac;
        private System.Windows.Forms.Label lbldr;
        private System.Windows.Forms.TextBox txtdr;
        private System.Windows.Forms.Label lblcr;
        private System.Windows.Forms.TextBox txtcr;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private C1.Win.C1FlexGrid.C1FlexGrid grd;
        private System.Windows.Forms.Label lbltotal;
        private System.Windows.Forms.Label lblnarration;
        private System.Windows.Forms.TextBox txtnarration;
        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        internal C1.Win.C1Ribbon.RibbonButton btnNew;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        internal C1.Win.C1Ribbon.RibbonButton btnSave;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator2;
        internal C1.Win.C1Ribbon.RibbonButton btnDel;
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator3;
        internal C1.Win.C1Ribbon.RibbonButton btnsearch;
    }
}
