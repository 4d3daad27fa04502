namespace nortatra.ims.Forms
{
    partial class ProductRegister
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductRegister));
            this.grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnView = new C1.Win.C1Ribbon.RibbonButton();
            this.btnExport = new C1.Win.C1Ribbon.RibbonButton();
            this._border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNew
            // 
            this.btnNew.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Visible = false;
            // 
            // btnDel
            // 
            this.btnDel.Visible = false;
            // 
            // btnsearch
            // 
            this.btnsearch.Visible = false;
            // 
            // _border
            // 
            this._border.Controls.Add(this.grd);
            this._border.Controls.Add(this.label1);
            this._border.Controls.Add(this.dtpFrom);
            this._border.Controls.Add(this.label2);
            this._border.Controls.Add(this.dtpTo);
            this._border.Size = new System.Drawing.Size(892, 400);
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.btnView);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnExport);
            this.C1StatusBar1.Location = new System.Drawing.Point(0, 477);
            this.C1StatusBar1.Size = new System.Drawing.Size(900, 23);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(50, 18);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(120, 20);
            this.dtpFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 22);
            this.label2.Name = "label2";
            this.label2.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(215, 18);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(120, 20);
            this.dtpTo.TabIndex = 2;
            // 
            // grd
            // 
            this.grd.AllowEditing = false;
            this.grd.AllowFiltering = true;
            this.grd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grd.ColumnInfo = "1,1,0,0,0,125,Columns:";
            this.grd.ExtendLastCol = true;
            this.grd.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grd.Location = new System.Drawing.Point(3, 46);
            this.grd.Name = "grd";
            this.grd.Rows.Count = 1;
            this.grd.Rows.DefaultSize = 22;
            this.grd.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grd.Size = new System.Drawing.Size(886, 351);
            this.grd.SubtotalPosition = C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;
            this.grd.StyleInfo = resources.GetString("grd.StyleInfo");
            this.grd.TabIndex = 3;
            // 
            // btnView
            // 
            this.btnView.Name = "btnView";
            this.btnView.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.btnView.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnView.SmallImage")));
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnExport
            // 
            this.btnExport.Name = "btnExport";
            this.btnExport.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnExport.SmallImage")));
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ProductRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Name = "ProductRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.Load += new System.EventHandler(this.ProductRegister_Load);
            this._border.ResumeLayout(false);
            this._border.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid grd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private C1.Win.C1Ribbon.RibbonButton btnView;
        private C1.Win.C1Ribbon.RibbonButton btnExport;
    }
}
