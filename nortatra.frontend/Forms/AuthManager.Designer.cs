namespace nortatra.frontend.Forms
{
    partial class AuthManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthManager));
            this.flex = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdUsers = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.flex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flex
            // 
            this.flex.BackColor = System.Drawing.Color.DarkGray;
            this.flex.ColumnInfo = "1,1,0,0,0,105,Columns:";
            this.flex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flex.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.flex.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.flex.Location = new System.Drawing.Point(3, 16);
            this.flex.Name = "flex";
            this.flex.NewRowWatermark = "Add New...";
            this.flex.Rows.Count = 2;
            this.flex.Rows.DefaultSize = 21;
            this.flex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.flex.Size = new System.Drawing.Size(372, 350);
            this.flex.StyleInfo = resources.GetString("flex.StyleInfo");
            this.flex.TabIndex = 4;
            this.flex.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_AfterEdit);
            // 
            // grdUsers
            // 
            this.grdUsers.BackColor = System.Drawing.Color.DarkGray;
            this.grdUsers.ColumnInfo = "1,1,0,0,0,105,Columns:";
            this.grdUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdUsers.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grdUsers.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdUsers.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.grdUsers.Location = new System.Drawing.Point(3, 16);
            this.grdUsers.Name = "grdUsers";
            this.grdUsers.NewRowWatermark = "Add New...";
            this.grdUsers.Rows.Count = 2;
            this.grdUsers.Rows.DefaultSize = 21;
            this.grdUsers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grdUsers.Size = new System.Drawing.Size(279, 350);
            this.grdUsers.StyleInfo = resources.GetString("grdUsers.StyleInfo");
            this.grdUsers.TabIndex = 4;
            this.grdUsers.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_AfterEdit);
            this.grdUsers.Click += new System.EventHandler(this.grdUsers_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(667, 369);
            this.splitContainer1.SplitterDistance = 285;
            this.splitContainer1.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdUsers);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(285, 369);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Users";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.flex);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(378, 369);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User Rights";
            // 
            // AuthManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 369);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Acces Control";
            this.Load += new System.EventHandler(this.AuthManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private C1.Win.C1FlexGrid.C1FlexGrid flex;
        private C1.Win.C1FlexGrid.C1FlexGrid grdUsers;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
