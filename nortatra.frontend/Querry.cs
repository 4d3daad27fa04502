/*
 * Lets the user type SQL into a text box and run it directly on the connection behind an
 * IMSEntities context, showing any returned rows in a grid. The Execute button (also Ctrl+N) takes
 * the selected text, or the whole box if nothing is selected, and passes it to DynamicListFromSql.
 * It then binds the resulting DataTable, and any exception is reported in a message box.
 */
using nortatra.Core.Class;
using nortatra.Data;
using C1.Win.C1Ribbon;
using System;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Windows.Forms;

namespace nortatra.frontend
{
    public class Querry : C1RibbonForm
    {
        private C1.Win.C1FlexGrid.C1FlexGrid grd;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox txtquerry;
        public C1StatusBar C1StatusBar1;
        public RibbonButton btnNew;
        public RibbonSeparator RibbonSeparator5;
        private RibbonButton ribbonButton1;
        private SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;

        public Querry()
        {
            InitializeComponent();
        }

        private void C1StatusBar1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs the raw text as one command on the context's own connection and loads every result
        /// column into an untyped DataTable, so the grid columns follow whatever the query returns.
        /// </summary>
        public DataTable DynamicListFromSql(IMSEntities db, string Sql)
        {
            using (var cmd = db.Database.Connection.CreateCommand())
            {
                cmd.CommandText = Sql;
                // Opens the connection only when it is not already open, since the context may not
                // have opened it yet.
                if (cmd.Connection.State != ConnectionState.Open)
                {
                    cmd.Connection.Open();
                }

                using (var reader = cmd.ExecuteReader())
                {
                    var dt = new DataTable();
                    dt.Load(reader);
                    return dt;
                }
            }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                using (IMSEntities db = new IMSEntities())
                {
                    // Running only the selected text lets one statement be executed out of several
                    // in the box.
                    var sql = txtquerry.SelectedText;
                    if (string.IsNullOrEmpty(sql))
                        sql = txtquerry.Text;
                    var query = db.Database.SqlQuery<object>(sql);
                    DataTable dt = DynamicListFromSql(db, sql);
                    // A statement that returns no rows, such as an update or an empty select,
                    // resets the grid to a single blank cell and reports success instead.
                    if (dt.Rows.Count > 0)
                        grd.DataSource = dt;
                    else
                    {
                        grd.DataSource = null;
                        grd.Rows.Count = 1;
                        grd.Cols.Count = 1;
                        MessageBox.Show("Querry executed successfylly", "Querry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a horizontal split with the query box above the result grid, and a
        /// status bar holding Execute and Close.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Querry));
            grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            groupBox1 = new System.Windows.Forms.GroupBox();
            txtquerry = new System.Windows.Forms.TextBox();
            C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            btnNew = new RibbonButton();
            RibbonSeparator5 = new RibbonSeparator();
            ribbonButton1 = new RibbonButton();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(grd)).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(C1StatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // grd
            // 
            grd.AllowDelete = true;
            grd.ColumnInfo = "1,1,0,0,0,95,Columns:";
            grd.Dock = System.Windows.Forms.DockStyle.Fill;
            grd.ExtendLastCol = true;
            grd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grd.Location = new System.Drawing.Point(0, 0);
            grd.Name = "grd";
            grd.Rows.Count = 1;
            grd.Rows.DefaultSize = 19;
            grd.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            grd.Size = new System.Drawing.Size(863, 231);
            grd.StyleInfo = resources.GetString("grd.StyleInfo");
            grd.TabIndex = 8;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtquerry);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(863, 234);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = "Querry";
            // 
            // txtquerry
            // 
            txtquerry.AcceptsReturn = true;
            txtquerry.BackColor = System.Drawing.SystemColors.Window;
            txtquerry.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtquerry.Dock = System.Windows.Forms.DockStyle.Fill;
            txtquerry.Font = new System.Drawing.Font("Courier New", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 177);
            txtquerry.ForeColor = System.Drawing.SystemColors.WindowText;
            txtquerry.Location = new System.Drawing.Point(3, 16);
            txtquerry.MaxLength = 0;
            txtquerry.Multiline = true;
            txtquerry.Name = "txtquerry";
            txtquerry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtquerry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtquerry.Size = new System.Drawing.Size(857, 215);
            txtquerry.TabIndex = 7;
            // 
            // C1StatusBar1
            // 
            C1StatusBar1.LeftPaneItems.Add(btnNew);
            C1StatusBar1.LeftPaneItems.Add(RibbonSeparator5);
            C1StatusBar1.LeftPaneItems.Add(ribbonButton1);
            C1StatusBar1.Location = new System.Drawing.Point(0, 477);
            C1StatusBar1.Name = "C1StatusBar1";
            C1StatusBar1.Size = new System.Drawing.Size(866, 23);
            C1StatusBar1.Click += new System.EventHandler(C1StatusBar1_Click);
            // 
            // btnNew
            // 
            btnNew.Font = new System.Drawing.Font("Tahoma", 8.25F);
            btnNew.LargeImage = (System.Drawing.Image)resources.GetObject("btnNew.LargeImage");
            btnNew.Name = "btnNew";
            btnNew.ShortcutKeys = Keys.N | Keys.Control;
            btnNew.SmallImage = (System.Drawing.Image)resources.GetObject("btnNew.SmallImage");
            btnNew.Text = "Execute";
            btnNew.ToolTip = resources.GetString("btnNew.ToolTip");
            btnNew.Click += new System.EventHandler(btnNew_Click);
            // 
            // RibbonSeparator5
            // 
            RibbonSeparator5.Name = "RibbonSeparator5";
            // 
            // ribbonButton1
            // 
            ribbonButton1.Name = "ribbonButton1";
            ribbonButton1.SmallImage = (System.Drawing.Image)resources.GetObject("ribbonButton1.SmallImage");
            ribbonButton1.Text = "Close";
            ribbonButton1.Click += new System.EventHandler(ribbonButton1_Click);
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            splitContainer1.Location = new System.Drawing.Point(2, 2);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(grd);
            splitContainer1.Size = new System.Drawing.Size(863, 469);
            splitContainer1.SplitterDistance = 234;
            splitContainer1.TabIndex = 10;
            // 
            // Querry
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(866, 500);
            Controls.Add(splitContainer1);
            Controls.Add(C1StatusBar1);
            Name = "Querry";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Querry";
            ((System.ComponentModel.ISupportInitialize)(grd)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(C1StatusBar1)).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
