/*
 * Closes a fiscal year by cloning the application's LocalDB database. Picking a fiscal period in
 * the combo box loads its trial-balance rows into the grid. The Process button reads the entity
 * connection string to find the database file and LocalDB instance, then stops the instance and
 * copies the .mdf and log files under the name typed as starting year. It then registers a
 * connection string for the copy in the executable's config file, restarts the instance and
 * records that name as the current database. On any failure the instance is restarted if its name
 * was already known, and the error is shown.
 */
namespace nortatra.fa.Forms
{
    using nortatra.Core.Class;
    using nortatra.Data;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1Ribbon;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Transactions;
    using System.Windows.Forms;

    public class YearEnding : C1RibbonForm
    {
        private Button btnProc;
        private ComboBox cboFiscal;
        private IContainer components = null;
        /// <summary>
        /// Filled by btnProc_Click from the database file path: for D:\data\ims.mdf this is ims and
        /// dbPath is D:\data.
        /// </summary>
        private string dbName = "";
        private string dbPath = "";
        private C1FlexGrid flex;
        internal Label Label2;
        internal Label label1;
        private TextBox txtStartYear;

        public YearEnding()
        {
            this.InitializeComponent();
            using (IMSEntities entities = new IMSEntities())
            {
                // AsEnumerable loads every fiscal row so string.Format runs in memory, where
                // Entity Framework does not have to translate it to SQL.
                var items = from d in entities.fa_fiscalsettings.AsEnumerable()
                    select new { ID = d.ID, Name = d.NAME, Start = string.Format("{0:dd-MMM-yyyy}", d.FYSTART), End = string.Format("{0:dd-MMM-yyyy}", d.FYEND), Closed = d.CLOSED };
                this.cboFiscal.DataSource = items.ToList();
                this.cboFiscal.ValueMember = "ID";
                this.cboFiscal.DisplayMember = "Name";
                // Attached only after DataSource is set, so the binding's own selection change
                // does not call ViewAccounts while the form is being built.
                this.cboFiscal.SelectedIndexChanged += new EventHandler(this.cboFiscal_SelectedIndexChanged);
            }
        }

        private void btnProc_Click(object sender, EventArgs e)
        {
            string instanceName = "";
            try
            {
                // Only emptiness is checked; the text becomes both the new file name and the
                // connection string name.
                if (string.IsNullOrEmpty(this.txtStartYear.Text))
                {
                    throw new Exception("Invalid Starting year name");
                }
                // Opens the .config file that belongs to the running executable, which is saved
                // with the new entry below.
                string location = Assembly.GetEntryAssembly().Location;
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(location);
                string databaseFile = "";
                string dataSource = "";
                using (IMSEntities entities = new IMSEntities())
                {
                    DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                    builder.ConnectionString = entities.Database.Connection.ConnectionString;
                    string server = builder["Data Source"] as string;
                    try
                    {
                        // Initial Catalog wins over AttachDbFilename; the builder's indexer throws
                        // on a missing key, and the catch below keeps whatever was already read.
                        if (builder.ContainsKey("Initial Catalog"))
                        {
                            databaseFile = builder["Initial Catalog"] as string;
                        }
                        else
                        {
                            databaseFile = builder["attachdbfilename"] as string;
                        }
                        if (builder.ContainsKey("data source"))
                        {
                            dataSource = builder["data source"] as string;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                this.dbPath = Path.GetDirectoryName(databaseFile);
                this.dbName = Path.GetFileNameWithoutExtension(databaseFile);
                // A data source such as (localdb)\MSSQLLocalDB splits into two parts, the second
                // being the instance name. Only letters, digits, underscores, dots, hyphens and
                // spaces pass, because the name is pasted into a cmd.exe command line.
                string[] strArray = dataSource.Split(new char[] { '\\' });
                if (!Regex.IsMatch(strArray[1], @"^[\w.\- ]*$"))
                {
                    throw new Exception("Invalid LocalDB instance name");
                }
                instanceName = strArray[1];
                // Stops the LocalDB instance so the .mdf and .ldf files are released for copying,
                // waiting (-1, no time limit) until the stop has finished.
                ExecuteCommand("sqllocaldb  stop " + instanceName, -1);
                // With dbPath D:\data and starting year FY2024, the copies are D:\data\FY2024.mdf
                // and D:\data\FY2024_log.ldf; File.Copy throws if either already exists.
                string fileName = Path.Combine(this.dbPath, this.txtStartYear.Text + ".mdf");
                File.Copy(Path.Combine(this.dbPath, this.dbName + ".mdf"), fileName);
                File.Copy(Path.Combine(this.dbPath, this.dbName + "_log.ldf"), Path.Combine(this.dbPath, this.txtStartYear.Text + "_log.ldf"));
                string myConnectString = nortatra.fa.Properties.Resources.ConStr;
                // ConStr is a format string whose {0} receives the path of the copied .mdf file.
                string connectionString = string.Format(myConnectString, fileName);
                // The provider name marks the entry as an Entity Framework connection string,
                // keyed by the starting-year text.
                configuration.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(this.txtStartYear.Text, string.Format(myConnectString, fileName), "System.Data.EntityClient"));
                configuration.Save();
                // Waits at most 1000 ms (0x3e8) for the restart.
                ExecuteCommand("sqllocaldb  start " + strArray[1], 0x3e8);
                nortatra.Data.Support.CurrDb = this.txtStartYear.Text;
            }
            catch (Exception ex)
            {
                // instanceName is set only after validation, so a restart is attempted only when
                // the failure came after the instance could have been stopped.
                if (!string.IsNullOrEmpty(instanceName))
                {
                    ExecuteCommand("sqllocaldb  start " + instanceName, 0x3e8);
                }
                nortatra.Core.Class.Support.ShowError(ex);
            }
        }

        private void C1StatusBar1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the command hidden through cmd.exe /C from C:\ and waits up to timeout
        /// milliseconds, with -1 meaning no limit. Close releases the handle without ending the
        /// process, and the method always returns 0 whatever the exit code.
        /// </summary>
        public static int ExecuteCommand(string commnd, int timeout)
        {
            ProcessStartInfo psi = new ProcessStartInfo("cmd.exe", "/C" + commnd) {
                CreateNoWindow = true,
                UseShellExecute = false,
                WorkingDirectory = @"C:\"
            };
            Process process = Process.Start(psi);
            process.WaitForExit(timeout);
            process.Close();
            return 0;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(YearEnding));
            this.cboFiscal = new ComboBox();
            this.Label2 = new Label();
            this.btnProc = new Button();
            this.flex = new C1FlexGrid();
            this.txtStartYear = new TextBox();
            this.label1 = new Label();
            ((ISupportInitialize) this.flex).BeginInit();
            base.SuspendLayout();
            this.cboFiscal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFiscal.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboFiscal.FormattingEnabled = true;
            this.cboFiscal.Location = new Point(0x57, 11);
            this.cboFiscal.Name = "cboFiscal";
            this.cboFiscal.Size = new Size(0x74, 0x18);
            this.cboFiscal.TabIndex = 13;
            this.Label2.AutoSize = true;
            this.Label2.BackColor = Color.Transparent;
            this.Label2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Label2.Location = new Point(12, 15);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(0x4b, 0x10);
            this.Label2.TabIndex = 14;
            this.Label2.Text = "Ending year";
            this.btnProc.Location = new Point(0x3c8, 12);
            this.btnProc.Name = "btnProc";
            this.btnProc.Size = new Size(0x4d, 0x24);
            this.btnProc.TabIndex = 0x10;
            this.btnProc.Text = "Process";
            this.btnProc.UseVisualStyleBackColor = true;
            this.btnProc.Click += new EventHandler(this.btnProc_Click);
            this.flex.AllowAddNew = true;
            this.flex.AllowDelete = true;
            this.flex.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flex.ColumnInfo = "1,1,0,0,0,125,Columns:";
            this.flex.DrawMode = DrawModeEnum.OwnerDraw;
            this.flex.ExtendLastCol = true;
            this.flex.Font = new Font("Tahoma", 10f);
            this.flex.KeyActionEnter = KeyActionEnum.MoveAcrossOut;
            this.flex.Location = new Point(0, 0x36);
            this.flex.Name = "flex";
            this.flex.NewRowWatermark = "Add New...";
            this.flex.Rows.Count = 2;
            this.flex.Rows.DefaultSize = 0x17;
            this.flex.SelectionMode = SelectionModeEnum.RowRange;
            this.flex.Size = new Size(0x421, 0x1ab);
            this.flex.StyleInfo = manager.GetString("flex.StyleInfo");
            this.flex.TabIndex = 0x11;
            this.txtStartYear.BorderStyle = BorderStyle.FixedSingle;
            this.txtStartYear.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtStartYear.Location = new Point(0x11d, 12);
            this.txtStartYear.Name = "txtStartYear";
            this.txtStartYear.Size = new Size(140, 0x17);
            this.txtStartYear.TabIndex = 0x12;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0xcb, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x52, 0x10);
            this.label1.TabIndex = 14;
            this.label1.Text = "Starting year";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x421, 480);
            base.Controls.Add(this.txtStartYear);
            base.Controls.Add(this.flex);
            base.Controls.Add(this.btnProc);
            base.Controls.Add(this.cboFiscal);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.Label2);
            base.Name = "YearEnding";
            this.Text = "YearEnding";
            base.Load += new EventHandler(this.YearEnding_Load);
            ((ISupportInitialize) this.flex).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void ViewAccounts()
        {
            try
            {
                using (IMSEntities entities = new IMSEntities())
                {
                    // SelectedValue holds the fiscal ID from ValueMember; the query is deferred,
                    // so Any and each FirstOrDefault below query the database again.
                    var fy = entities.fa_fiscalsettings.Where<fa_fiscalsettings>(d => d.ID == ((int) this.cboFiscal.SelectedValue));
                    if (fy.Any<fa_fiscalsettings>())
                    {
                        // GetTBData takes the period's start and end dates; every row gets Use set
                        // to true plus its code, heads, group and credit and debit totals.
                        var qry = from d in entities.GetTBData(fy.FirstOrDefault<fa_fiscalsettings>().FYSTART, fy.FirstOrDefault<fa_fiscalsettings>().FYEND)
                                  select new { Use = true, Account = d.acchead, Code = d.AcCode, Head = d.ACC_HEAD, Group = d.BaseGroup, TotCr = d.TotCr, TotDr = d.TotDr };
                        if (qry.Any())
                        {
                            // The list is turned into a table before binding, and the grid is
                            // widened to the form's client area.
                            this.flex.DataSource = nortatra.Core.Class.Support.ConvetToTable(qry.ToList());
                            this.flex.AllowFiltering = true;
                            this.flex.Styles.Alternate.BackColor = Color.LightGray;
                            this.flex.Width = base.ClientSize.Width;
                            this.flex.AutoSizeCols();
                        }
                        else
                        {
                            // Both exceptions are caught below and shown, leaving the grid with
                            // whatever it showed before.
                            throw new Exception("No data found in this finalcial year");
                        }
                    }
                    else
                    {
                        throw new Exception("Invalid ending year ");
                    }
                }
            }
            catch (Exception ex)
            {
                nortatra.Core.Class.Support.ShowError(ex);
            }
        }

        private void YearEnding_Load(object sender, EventArgs e)
        {
        }

        private void cboFiscal_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ViewAccounts();
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
