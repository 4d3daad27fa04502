namespace nortatra.ims.Forms
{
    partial class Qtn
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtno;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label Label3;
        public System.Windows.Forms.TextBox txtclient;
        public System.Windows.Forms.Button btnclient;
        private System.Windows.Forms.Label Label4;
        public System.Windows.Forms.TextBox txtwo;
        private System.Windows.Forms.Label Label5;
        public System.Windows.Forms.TextBox txtaddr;
        private System.Windows.Forms.Label Label6;
        public System.Windows.Forms.TextBox txtlocation;
        public System.Windows.Forms.Button btnTC;
        private System.Windows.Forms.Label Label7;
        public System.Windows.Forms.TextBox txtscope;
        public C1.Win.C1FlexGrid.C1FlexGrid grd;
        private System.Windows.Forms.Label Label8;
        public System.Windows.Forms.TextBox txtnet;
        private C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator6;
        public C1.Win.C1Ribbon.RibbonButton btnPrint;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtno = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtclient = new System.Windows.Forms.TextBox();
            this.btnclient = new System.Windows.Forms.Button();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtwo = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtaddr = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtlocation = new System.Windows.Forms.TextBox();
            this.btnTC = new System.Windows.Forms.Button();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtscope = new System.Windows.Forms.TextBox();
            this.grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtnet = new System.Windows.Forms.TextBox();
            this.RibbonSeparator6 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnPrint = new C1.Win.C1Ribbon.RibbonButton();
            this._border.SuspendLayout();
            this.grd.BeginInit();
            this.SuspendLayout();
            // 
            // status bar buttons
            // 
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnsearch.Click += new System.EventHandler(this.btnsearch_Click);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnPrint);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator6);
            this.RibbonSeparator6.Name = "RibbonSeparator6";
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.btnPrint.SmallImage = global::nortatra.ims.Properties.Resources.print_1618737_1372444;
            this.btnPrint.Text = "&Print";
            this.btnPrint.ToolTip = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // _border
            // 
            this._border.Controls.Add(this.Label1);
            this._border.Controls.Add(this.txtno);
            this._border.Controls.Add(this.Label2);
            this._border.Controls.Add(this.dtpDate);
            this._border.Controls.Add(this.Label3);
            this._border.Controls.Add(this.txtclient);
            this._border.Controls.Add(this.btnclient);
            this._border.Controls.Add(this.Label4);
            this._border.Controls.Add(this.txtwo);
            this._border.Controls.Add(this.Label5);
            this._border.Controls.Add(this.txtaddr);
            this._border.Controls.Add(this.Label6);
            this._border.Controls.Add(this.txtlocation);
            this._border.Controls.Add(this.btnTC);
            this._border.Controls.Add(this.Label7);
            this._border.Controls.Add(this.txtscope);
            this._border.Controls.Add(this.grd);
            this._border.Controls.Add(this.Label8);
            this._border.Controls.Add(this.txtnet);
            this._border.Size = new System.Drawing.Size(792, 500);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(8, 16);
            this.Label1.Name = "Label1";
            this.Label1.Text = "Number";
            // 
            // txtno
            // 
            this.txtno.Location = new System.Drawing.Point(8, 32);
            this.txtno.Name = "txtno";
            this.txtno.ReadOnly = true;
            this.txtno.Size = new System.Drawing.Size(100, 20);
            this.txtno.TabIndex = 0;
            this.txtno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(116, 16);
            this.Label2.Name = "Label2";
            this.Label2.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(116, 32);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 20);
            this.dtpDate.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(244, 16);
            this.Label3.Name = "Label3";
            this.Label3.Text = "Client";
            // 
            // txtclient
            // 
            this.txtclient.Location = new System.Drawing.Point(244, 32);
            this.txtclient.Name = "txtclient";
            this.txtclient.Size = new System.Drawing.Size(260, 20);
            this.txtclient.TabIndex = 2;
            this.txtclient.TextChanged += new System.EventHandler(this.txtclient_TextChanged);
            // 
            // btnclient
            // 
            this.btnclient.Location = new System.Drawing.Point(508, 31);
            this.btnclient.Name = "btnclient";
            this.btnclient.Size = new System.Drawing.Size(28, 22);
            this.btnclient.TabIndex = 3;
            this.btnclient.Text = "...";
            this.btnclient.Click += new System.EventHandler(this.btnclient_Click);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(544, 16);
            this.Label4.Name = "Label4";
            this.Label4.Text = "Work order no";
            // 
            // txtwo
            // 
            this.txtwo.Location = new System.Drawing.Point(544, 32);
            this.txtwo.Name = "txtwo";
            this.txtwo.Size = new System.Drawing.Size(240, 20);
            this.txtwo.TabIndex = 4;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(8, 60);
            this.Label5.Name = "Label5";
            this.Label5.Text = "Address";
            // 
            // txtaddr
            // 
            this.txtaddr.Location = new System.Drawing.Point(8, 76);
            this.txtaddr.Multiline = true;
            this.txtaddr.Name = "txtaddr";
            this.txtaddr.Size = new System.Drawing.Size(360, 46);
            this.txtaddr.TabIndex = 5;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(376, 60);
            this.Label6.Name = "Label6";
            this.Label6.Text = "Location";
            // 
            // txtlocation
            // 
            this.txtlocation.Location = new System.Drawing.Point(376, 76);
            this.txtlocation.Name = "txtlocation";
            this.txtlocation.Size = new System.Drawing.Size(200, 20);
            this.txtlocation.TabIndex = 6;
            // 
            // btnTC
            // 
            this.btnTC.Location = new System.Drawing.Point(584, 74);
            this.btnTC.Name = "btnTC";
            this.btnTC.Size = new System.Drawing.Size(200, 24);
            this.btnTC.TabIndex = 7;
            this.btnTC.Text = "Terms and conditions";
            this.btnTC.Click += new System.EventHandler(this.btnTC_Click);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(8, 128);
            this.Label7.Name = "Label7";
            this.Label7.Text = "Scope of work";
            // 
            // txtscope
            // 
            this.txtscope.Location = new System.Drawing.Point(8, 144);
            this.txtscope.Multiline = true;
            this.txtscope.Name = "txtscope";
            this.txtscope.Size = new System.Drawing.Size(776, 46);
            this.txtscope.TabIndex = 8;
            // 
            // grd
            // 
            this.grd.AllowAddNew = true;
            this.grd.AllowDelete = true;
            this.grd.ColumnInfo = "7,1,0,0,0,95,Columns:0{Width:25;}\t1{Name:code;Caption:Code;Width:50;DataType:System.Int32;AllowEditing:False;}\t2{Name:item;Caption:Item;Width:200;}\t3{Name:desc;Caption:Description;Width:250;}\t4{Name:qty;Caption:Qty;Width:60;DataType:System.Int32;TextAlign:RightCenter;}\t5{Name:rate;Caption:Rate;Width:80;DataType:System.Double;Format:N2;TextAlign:RightCenter;}\t6{Name:amount;Caption:Amount;Width:90;DataType:System.Double;Format:N2;TextAlign:RightCenter;AllowEditing:False;}\t";
            this.grd.Location = new System.Drawing.Point(8, 198);
            this.grd.Name = "grd";
            this.grd.NewRowWatermark = "Add New Item...";
            this.grd.Rows.Count = 1;
            this.grd.Rows.DefaultSize = 22;
            this.grd.Size = new System.Drawing.Size(776, 264);
            this.grd.StyleInfo = "Normal{Font:Tahoma, 9pt;}\tFixed{BackColor:Control;Font:Tahoma, 9pt, style=Bold;}\tHighlight{BackColor:#316AC5;ForeColor:White;}";
            this.grd.TabIndex = 9;
            this.grd.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grd_StartEdit);
            this.grd.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grd_AfterEdit);
            this.grd.AfterDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.grd_AfterEdit);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(580, 473);
            this.Label8.Name = "Label8";
            this.Label8.Text = "Net amount";
            // 
            // txtnet
            // 
            this.txtnet.Location = new System.Drawing.Point(664, 470);
            this.txtnet.Name = "txtnet";
            this.txtnet.ReadOnly = true;
            this.txtnet.Size = new System.Drawing.Size(120, 20);
            this.txtnet.TabIndex = 10;
            this.txtnet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Qtn
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Qtn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quotation";
            this.Load += new System.EventHandler(this.Qtn_Load);
            this._border.ResumeLayout(false);
            this._border.PerformLayout();
            this.grd.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
