/*
 * Maintains a chart of accounts, with a tree of all accounts in a C1FlexGrid on the left and the
 * fields for one account in a group box on the right. Loading the form runs NewEntry, which
 * proposes the next code, fills the parent list, sets up the grid and calls GetCOA. GetCOA reads
 * every account into dtCOA and builds the tree by recursing through GetNextCOA. txtcode.Tag is the
 * shared mode flag: null means a new account, and a code means an existing one, set by a grid
 * click or by the search dialog. SaveEntry and DeleteEntry each use a short-lived IMSEntities
 * context and finish by calling NewEntry, which rebuilds the grid.
 */
#pragma warning disable 1591

namespace nortatra.fa.Forms {
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    
    
    public class coa : C1.Win.C1Ribbon.C1RibbonForm {
        
        /// <summary>
        /// Grid style named "system" with blue text, created in GetCOA and applied to rows whose
        /// orgin is "system".
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle cs;
        
        /// <summary>
        /// Flat list of all accounts except code 0, sorted by code; GetNextCOA scans it to find
        /// each account's children.
        /// </summary>
        private System.Collections.Generic.List<nortatra.Data.getChartofAccounts_Result> dtCOA;
        
        private System.Windows.Forms.GroupBox groupBox1;
        
        private System.Windows.Forms.ComboBox cboparent;
        
        private System.Windows.Forms.TextBox txtname;
        
        private System.Windows.Forms.TextBox txtcode;
        
        internal System.Windows.Forms.Label Label2;
        
        internal System.Windows.Forms.Label Label1;
        
        internal System.Windows.Forms.Label Label3;
        
        internal C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        
        internal C1.Win.C1Ribbon.RibbonButton btnNew;
        
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator1;
        
        internal C1.Win.C1Ribbon.RibbonButton btnSave;
        
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator2;
        
        internal C1.Win.C1Ribbon.RibbonButton btnDel;
        
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator3;
        
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator4;
        
        internal C1.Win.C1Ribbon.RibbonButton btnsearch;
        
        internal C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator5;
        
        internal System.Windows.Forms.PictureBox PictureBox1;
        
        private System.Windows.Forms.DateTimePicker dtstart;
        
        private System.Windows.Forms.TextBox txtcr;
        
        private System.Windows.Forms.TextBox txtdr;
        
        internal System.Windows.Forms.Label label7;
        
        internal System.Windows.Forms.Label label4;
        
        internal System.Windows.Forms.Label label6;
        
        private C1.Win.C1FlexGrid.C1FlexGrid flex;
        
        private System.Windows.Forms.CheckBox chkdb;
        
        private System.ComponentModel.IContainer components = null;

        public coa()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the form always opens in new-account mode with
        /// the tree filled.
        /// </summary>
        private void ChartOfAccountsForm_Load(object sender, System.EventArgs e)
        {
            NewEntry();
        }

        /// <summary>
        /// Resets the form for a new account and rebuilds the grid from the database. It runs on
        /// load, on New, after a save and after a delete.
        /// </summary>
        public void NewEntry()
        {
            // Example: if the highest ACC_CODE in fa_coa is 1045, the field shows 1046. Max runs
            // over every fa_coa row, with no company filter.
            this.txtcode.Text = nextID().ToString();
            using (nortatra.Data.IMSEntities ent = new nortatra.Data.IMSEntities())
            {
                // The parent list holds only the current company's groups whose PARENT_CODE is
                // not 0. The top-level groups cannot be chosen as a parent here.
                var grp = ent.fa_ag.Where(a => (a.PARENT_CODE != 0) && (a.COMPID == nortatra.Core.Class.Main.gs_comp_code)).OrderBy(c => c.ACC_HEAD);
                // Replaces the designer's DropDownList style so the user can type a group name and
                // have it completed from the list items.
                this.cboparent.DropDownStyle = ComboBoxStyle.DropDown;
                this.cboparent.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.cboparent.AutoCompleteSource = AutoCompleteSource.ListItems;
                // DataSource is set before ValueMember and DisplayMember, and SelectedIndex 0 then
                // picks the first group by ACC_HEAD. If the company has no such groups, the list
                // is empty and selecting index 0 throws.
                this.cboparent.DataSource = grp.ToList();
                this.cboparent.ValueMember = "ACC_CODE";
                this.cboparent.DisplayMember = "ACC_HEAD";
                this.cboparent.SelectedIndex = 0;
                // New accounts start at the fiscal year start held in the global Main state.
                this.dtstart.Value = nortatra.Core.Class.Main.gs_Fiscal_Year_start;
                this.txtname.Text = "";
                this.txtcr.Text = "0";
                this.txtdr.Text = "0";
                this.chkdb.CheckState = CheckState.Unchecked;
                this.cboparent.SelectedIndex = 0;
                // Null Tag puts SaveEntry into insert mode.
                this.txtcode.Tag = null;
                // Leaves only the header row, so GetCOA appends the tree to an empty grid instead
                // of after old rows.
                this.flex.Rows.Count = 1;
                // Columns
                this.flex.Cols.Count = 2;
                // With no fixed column, the code column is an ordinary column that can carry the
                // tree lines.
                this.flex.Cols.Fixed = 0;
                this.flex.ExtendLastCol = true;
                // Headers
                this.flex[0, 0] = "Code";
                this.flex[0, 1] = "Account";
                CellStyle n = this.flex.Styles.Normal;
                n.Border.Direction = BorderDirEnum.Vertical;
                n.TextAlign = TextAlignEnum.LeftCenter;
                n.WordWrap = false;
                // Styling
                CellStyle dt = this.flex.Styles.Add("Data");
                dt.BackColor = System.Drawing.SystemColors.Info;
                dt.ForeColor = System.Drawing.SystemColors.InfoText;
                CellStyle sn = this.flex.Styles.Add("SourceNode");
                sn.BackColor = System.Drawing.Color.Yellow;
                sn.Font = new System.Drawing.Font(this.flex.Font, System.Drawing.FontStyle.Bold);
                // Column 0, the code, draws the tree. AllowMerging by nodes lets a node's text
                // spread across empty neighbouring cells.
                this.flex.Tree.Column = 0;
                this.flex.Tree.Style = TreeStyleFlags.Complete;
                this.flex.AllowMerging = AllowMergingEnum.Nodes;
                this.flex.AllowResizing = AllowResizingEnum.Columns;
                this.flex.SelectionMode = SelectionModeEnum.Cell;
                this.flex.AutoSizeCols();
                GetCOA();
                // Set after GetCOA so the tree column keeps a fixed 150-pixel width whatever
                // AutoSizeCols chose.
                this.flex.Cols[0].Width = 150;
            }
        }
        
        /// <summary>
        /// Opens its own context, so the proposed code reflects the database at the moment NewEntry
        /// runs.
        /// </summary>
        private int nextID()
        {
            using (nortatra.Data.IMSEntities ent = new nortatra.Data.IMSEntities())
            {
                return ent.fa_coa.Max(c => c.ACC_CODE) + 1;
            }
        }
        
        /// <summary>
        /// Appends every account to the grid as a collapsed tree node, starting from the accounts
        /// whose PARENT_CODE is 0 at level 1. It adds rows after whatever rows already exist, so
        /// callers clear the grid first.
        /// </summary>
        public void GetCOA()
        {
            // Adding system styling
            this.cs = this.flex.Styles.Normal;
            // Replaces the Normal style reference held in cs with a new style named "system".
            this.cs = this.flex.Styles.Add("system");
            this.cs.ForeColor = System.Drawing.Color.Blue;
            using (nortatra.Data.IMSEntities ent = new nortatra.Data.IMSEntities())
            {
                // ToList runs the query before the context is disposed, so GetNextCOA can read
                // dtCOA afterwards with no open connection.
                this.dtCOA = ent.getChartofAccounts().Where(c => c.ACC_CODE != 0).OrderBy(X => X.ACC_CODE).ToList();
            }
            if ((this.dtCOA.Count() > 0))
            {
                foreach (var r in this.dtCOA.Where(c => c.PARENT_CODE == 0))
                {
                    // Rows.Add appends, so the new row's index is the count before adding.
                    // Example: with only the header, Rows.Count is 1 and the first root goes to
                    // row 1.
                    int r1 = this.flex.Rows.Count;
                    var newRow = this.flex.Rows.Add();
                    this.flex[r1, 0] = r.ACC_CODE;
                    this.flex[r1, 1] = r.ACC_HEAD;
                    this.flex.Rows[r1].IsNode = true;
                    this.flex.Rows[r1].Node.Level = 1;
                    this.flex.Rows[r1].Node.Collapsed = true;
                    if ((r.orgin == "system"))
                    {
                        newRow.Style = this.cs;
                    }
                    
                    // Depth-first recursion puts each account's whole subtree directly beneath it.
                    // Example: root 100 goes to row 1, its child 110 to row 2, grandchild 111 to
                    // row 3, then child 120 to row 4.
                    this.GetNextCOA(r.ACC_CODE.Value, 1);
                }
                
            }
            
            // Reselects the ledger whose name SaveEntry stored. FindRow searches column 1 from row
            // 1 for a full, case-insensitive match with no wrap, and returns -1 when nothing
            // matches, which leaves no row selected.
            if (!string.IsNullOrEmpty(nortatra.Core.Class.Main.gs_current_ledger))
            {
                int r = this.flex.FindRow(nortatra.Core.Class.Main.gs_current_ledger, 1, 1, false, true, false);
                this.flex.Row = r;
            }
            
        }
        
        /// <summary>
        /// Adds the children of ACode one level below LVL and recurses into each of them. The
        /// recursion ends at accounts that no dtCOA entry names as parent.
        /// </summary>
        private void GetNextCOA(int ACode, int LVL)
        {
            if ((this.dtCOA.Count() > 0))
            {
                foreach (var r in this.dtCOA.Where(c => c.PARENT_CODE == ACode).OrderBy(X => X.ACC_CODE))
                {
                    int r1 = this.flex.Rows.Count;
                    var newRow = this.flex.Rows.Add();
                    this.flex[r1, 0] = r.ACC_CODE;
                    this.flex[r1, 1] = r.ACC_HEAD;
                    this.flex.Rows[r1].IsNode = true;
                    this.flex.Rows[r1].Node.Collapsed = true;
                    this.flex.Rows[r1].Node.Level = LVL + 1;
                    if ((r.orgin == "system"))
                    {
                        newRow.Style = this.cs;
                    }
                    
                    this.GetNextCOA(r.ACC_CODE.Value, LVL + 1);
                }
                
            }
            
        }
        
        /// <summary>
        /// Lets the user pick an account from a Search dialog listing only user-created accounts
        /// with ACC_LEVEL 101, sorted by name. It then loads the pick into the fields in edit mode.
        /// </summary>
        private void btnsearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (nortatra.Data.IMSEntities ent = new nortatra.Data.IMSEntities())
                {
                    var il = ent.getChartofAccounts().Where(c => ((c.ACC_LEVEL == 101) && (c.orgin == "user")));
                    // Each item carries the account code twice, as code and AccountCode; the pick
                    // is read back through the code property.
                    var accounts = il.Select(c => new { Name = c.ACC_HEAD, code = c.ACC_CODE, AccountCode = c.ACC_CODE }).OrderBy(c1 => c1.Name).ToList();
                    Search src = new Search(accounts, 3, null);
                    src.ShowDialog();
                    dynamic rn;
                    // The dialog returns its pick through the global Main.srow, not a return
                    // value; null means nothing was chosen.
                    rn = nortatra.Core.Class.Main.srow;
                    if ((rn != null))
                    {
                        // rn is dynamic, so DataSource.code is resolved at run time against the
                        // anonymous item built above.
                        int code = Convert.ToInt32(rn.DataSource.code);
                        var ent_coa = ent.fa_coa.Where(d => (d.ACC_CODE == code));
                        // This checks the search list, not ent_coa. If the picked code has no
                        // fa_coa row, le is null, and the catch shows the resulting error.
                        if (accounts.Any())
                        {
                            var le = ent_coa.FirstOrDefault();
                            this.txtname.Text = le.ACC_NAME;
                            // Setting Tag switches SaveEntry to update this account instead of
                            // inserting.
                            this.txtcode.Tag = le.ACC_CODE;
                            this.txtcode.Text = Convert.ToString(le.ACC_CODE);
                            this.txtdr.Text = Convert.ToString(le.OpBal_Debit);
                            this.txtcr.Text = Convert.ToString(le.OpBal_credit);
                            this.cboparent.SelectedValue = le.Parent_code;
                            if (le.ShowInDashBoard == true)
                                this.chkdb.CheckState = CheckState.Checked;
                            else this.chkdb.CheckState = CheckState.Unchecked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                nortatra.Core.Class.Support.ShowError(ex);
            }
        }
        
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            this.NewEntry();
        }
        
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            this.SaveEntry();
        }
        
        /// <summary>
        /// Inserts a new account when txtcode.Tag is null and otherwise updates the account whose
        /// code is in the Tag. On success it reselects the saved name in the rebuilt grid and
        /// resets the form. Any exception, including bad number text, shows one generic message.
        /// </summary>
        public void SaveEntry()
        {
            try
            {
                using (nortatra.Data.IMSEntities ent = new nortatra.Data.IMSEntities())
                {
                    if ((this.txtcode.Tag == null))
                    {
                        // New Mode
                        nortatra.Data.fa_coa t = new nortatra.Data.fa_coa();
                        // The code is taken from the text box as typed, so a user edit of the
                        // proposed code is saved. Text that is not an integer throws, and the
                        // catch handles it.
                        t.ACC_CODE = Convert.ToInt32(this.txtcode.Text);
                        t.ACC_NAME = this.txtname.Text;
                        t.COMPID = nortatra.Core.Class.Main.gs_comp_code;
                        // TIMESTAMP is a text column holding the time as a string, while
                        // CREATED_ON holds the DateTime itself.
                        t.TIMESTAMP = DateTime.Now.ToString();
                        t.Orgin = "user";
                        t.CREATED_ON = DateTime.Now;
                        // The unboxing cast needs an int in SelectedValue; with nothing selected,
                        // the value is null and the cast throws.
                        t.Parent_code = (int)this.cboparent.SelectedValue;
                        t.Started_on = this.dtstart.Value;
                        t.ShowInDashBoard = this.chkdb.CheckState == System.Windows.Forms.CheckState.Checked;
                        // Empty or non-numeric balance text makes Convert.ToDecimal throw, so a
                        // blank balance field blocks the save.
                        t.OpBal_credit = Convert.ToDecimal(this.txtcr.Text);
                        t.OpBal_Debit = Convert.ToDecimal(this.txtdr.Text);
                        ent.fa_coa.Add(t);
                        ent.SaveChanges();
                    }
                    else
                    {
                        // Edit Mode
                        int ID = Convert.ToInt32(this.txtcode.Tag);
                        // The row is matched by code alone; the company is then set to the current
                        // one before saving.
                        var rt1 = ent.fa_coa.Where(d => (d.ACC_CODE == ID));
                        // If no row has that code, nothing is written, but the form is still
                        // refreshed below.
                        if (rt1.Any())
                        {
                            var rt2 = rt1.FirstOrDefault();
                            rt2.ACC_NAME = this.txtname.Text;
                            // Edit mode keeps CREATED_ON, the time of creation; it is set only on an
                            // account that has none.
                            rt2.COMPID = nortatra.Core.Class.Main.gs_comp_code;
                            rt2.ShowInDashBoard = this.chkdb.CheckState == System.Windows.Forms.CheckState.Checked;
                            rt2.CREATED_ON = rt2.CREATED_ON ?? DateTime.Now;
                            rt2.Parent_code = (int)this.cboparent.SelectedValue;
                            rt2.Started_on = this.dtstart.Value;
                            rt2.OpBal_credit = Convert.ToDecimal(this.txtcr.Text);
                            rt2.OpBal_Debit = Convert.ToDecimal(this.txtdr.Text);
                            // A system account is saved only after the user confirms, and it is
                            // then marked "user". If the user says No, the changes are dropped and
                            // the form still reloads.
                            if ((rt2.Orgin == "system"))
                            {
                                if ((MessageBox.Show("You are trying saving the system generated A/C . Continue....", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                                {
                                    rt2.TIMESTAMP = "Edited on " + DateTime.Now.ToString();
                                    rt2.Orgin = "user";
                                    // Marking the entity Modified makes Entity Framework write
                                    // every column of the row, not only those it saw change.
                                    ent.Entry(rt2).State = System.Data.Entity.EntityState.Modified;
                                    ent.SaveChanges();
                                }
                            }
                            else
                            {
                                rt2.TIMESTAMP = "Edited on " + DateTime.Now.ToString();
                                rt2.Orgin = "user";
                                ent.Entry(rt2).State = System.Data.Entity.EntityState.Modified;
                                ent.SaveChanges();
                            }
                        }
                    }
                }
                // GetCOA uses this name to find and select the saved account in the grid.
                nortatra.Core.Class.Main.gs_current_ledger = this.txtname.Text;
                this.GetCOA();
                this.flex.AutoSizeCols();
                // NewEntry clears the grid to its header row, rebuilds it and proposes a fresh
                // code, leaving the form in new mode.
                this.NewEntry();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in creating account group");
            }
        }
        
        /// <summary>
        /// Loads the clicked grid row's account into the fields and sets Tag, so the next Save
        /// updates that account.
        /// </summary>
        private void flex_Click(object sender, System.EventArgs e)
        {
            // Column 0 of the clicked row holds the account code. The header row holds the text
            // "Code", and with no row selected Row is -1, so neither is read.
            if (this.flex.Row < this.flex.Rows.Fixed) return;
            int ID = Convert.ToInt32(this.flex[this.flex.Row, 0]);
            this.txtcode.Tag = ID;
            this.txtcode.Text = Convert.ToString(ID);
            using (nortatra.Data.IMSEntities ent = new nortatra.Data.IMSEntities())
            {
                // Looks the account up by code alone; if no row matches, only the code field and
                // Tag change.
                var rt1 = ent.fa_coa.Where(d => (d.ACC_CODE == ID));
                if (rt1.Any())
                {
                    var rt2 = rt1.FirstOrDefault();
                    this.txtcode.Text = Convert.ToString(rt2.ACC_CODE);
                    this.txtname.Text = rt2.ACC_NAME;
                    this.cboparent.SelectedValue = rt2.Parent_code;
                    this.dtstart.Value = rt2.Started_on;
                    this.txtcr.Text = Convert.ToString(rt2.OpBal_credit);
                    this.txtdr.Text = Convert.ToString(rt2.OpBal_Debit);
                    if (rt2.ShowInDashBoard == true)
                        this.chkdb.CheckState = CheckState.Checked;
                    else this.chkdb.CheckState = CheckState.Unchecked;
                }
            }
        }
        
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            this.DeleteEntry();
        }
        
        /// <summary>
        /// Deletes the account held in txtcode.Tag after a Yes to the first question, and asks a
        /// second time for a system account. Any failure shows a generic message.
        /// </summary>
        public void DeleteEntry()
        {
            try
            {
                if ((MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                {
                    using (nortatra.Data.IMSEntities ent = new nortatra.Data.IMSEntities())
                    {
                        // With no account loaded, the user gets a message instead of a delete,
                        // after having confirmed the first question.
                        if ((this.txtcode.Tag != null))
                        {
                            int ID = Convert.ToInt32(this.txtcode.Tag);
                            // Find takes the composite key in key order, with the current company
                            // as the first part and the code as the second. If no row matches, t
                            // is null, and the next line throws; the catch then shows the generic
                            // delete error.
                            var t = ent.fa_coa.Find(nortatra.Core.Class.Main.gs_comp_code, ID);
                            if ((t.Orgin == "system"))
                            {
                                if ((MessageBox.Show("You are trying delete the system generated A/C . Continue....", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                                {
                                    ent.fa_coa.Remove(t);
                                    ent.SaveChanges();
                                }
                            }
                            else
                            {
                                ent.fa_coa.Remove(t);
                                ent.SaveChanges();
                            }
                            
                            // Runs even when the user declined deleting a system account, so the
                            // form returns to new mode either way.
                            this.NewEntry();
                        }
                        else
                        {
                            MessageBox.Show("No entry selected");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in deleting entry");
            }
        }
        
        /// <summary>
        /// A positive credit resets the debit to zero, so only one opening side holds an amount.
        /// Setting txtdr fires its handler, which parses "0.0", finds it not above zero and stops.
        /// Text that does not parse is ignored.
        /// </summary>
        private void txtcr_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.txtcr.Text) > 0))
                {
                    this.txtdr.Text = "0.0";
                }
            }
            catch (Exception ex)
            {
            }
        }
        
        /// <summary>
        /// Mirrors the credit handler: typing 500 here sets the credit to "0.0", and the credit
        /// handler then leaves the debit alone.
        /// </summary>
        private void txtdr_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.txtdr.Text) > 0))
                {
                    this.txtcr.Text = "0.0";
                }
            }
            catch (Exception ex)
            {
            }
        }
        
        /// <summary>
        /// Disposes the designer container's components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the controls, positions them and wires the events. NewEntry later overrides the
        /// designer's DropDownList style on cboparent and Row selection on flex. New, Save and
        /// Delete have the shortcuts Ctrl+N, Ctrl+S and Ctrl+D.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(coa));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtstart = new System.Windows.Forms.DateTimePicker();
            this.cboparent = new System.Windows.Forms.ComboBox();
            this.txtname = new System.Windows.Forms.TextBox();
            this.txtcr = new System.Windows.Forms.TextBox();
            this.txtdr = new System.Windows.Forms.TextBox();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.btnNew = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnSave = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnDel = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.RibbonSeparator4 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnsearch = new C1.Win.C1Ribbon.RibbonButton();
            this.RibbonSeparator5 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.flex = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkdb = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.chkdb);
            this.groupBox1.Controls.Add(this.dtstart);
            this.groupBox1.Controls.Add(this.cboparent);
            this.groupBox1.Controls.Add(this.txtname);
            this.groupBox1.Controls.Add(this.txtcr);
            this.groupBox1.Controls.Add(this.txtdr);
            this.groupBox1.Controls.Add(this.txtcode);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.Label2);
            this.groupBox1.Controls.Add(this.Label1);
            this.groupBox1.Controls.Add(this.Label3);
            this.groupBox1.Location = new System.Drawing.Point(638, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 233);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // dtstart
            // 
            this.dtstart.Location = new System.Drawing.Point(148, 34);
            this.dtstart.Name = "dtstart";
            this.dtstart.Size = new System.Drawing.Size(152, 20);
            this.dtstart.TabIndex = 2;
            // 
            // cboparent
            // 
            this.cboparent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboparent.FormattingEnabled = true;
            this.cboparent.Location = new System.Drawing.Point(6, 120);
            this.cboparent.Name = "cboparent";
            this.cboparent.Size = new System.Drawing.Size(292, 21);
            this.cboparent.TabIndex = 4;
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(6, 77);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(294, 20);
            this.txtname.TabIndex = 3;
            // 
            // txtcr
            // 
            this.txtcr.Location = new System.Drawing.Point(165, 164);
            this.txtcr.Name = "txtcr";
            this.txtcr.Size = new System.Drawing.Size(135, 20);
            this.txtcr.TabIndex = 6;
            this.txtcr.TextChanged += new System.EventHandler(this.txtcr_TextChanged);
            // 
            // txtdr
            // 
            this.txtdr.Location = new System.Drawing.Point(6, 164);
            this.txtdr.Name = "txtdr";
            this.txtdr.Size = new System.Drawing.Size(135, 20);
            this.txtdr.TabIndex = 5;
            this.txtdr.TextChanged += new System.EventHandler(this.txtdr_TextChanged);
            // 
            // txtcode
            // 
            this.txtcode.Location = new System.Drawing.Point(6, 34);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(131, 20);
            this.txtcode.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(159, 146);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Opening Cr";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(6, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Opening Dr";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(145, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Start Date";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Location = new System.Drawing.Point(6, 102);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(60, 13);
            this.Label2.TabIndex = 12;
            this.Label2.Text = "Parent A/C";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Location = new System.Drawing.Point(6, 59);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(78, 13);
            this.Label1.TabIndex = 13;
            this.Label1.Text = "Account Name";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Location = new System.Drawing.Point(6, 16);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(37, 13);
            this.Label3.TabIndex = 14;
            this.Label3.Text = "CODE";
            // 
            // C1StatusBar1
            // 
            this.C1StatusBar1.LeftPaneItems.Add(this.btnNew);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator1);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnSave);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator2);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnDel);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator3);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator4);
            this.C1StatusBar1.LeftPaneItems.Add(this.btnsearch);
            this.C1StatusBar1.LeftPaneItems.Add(this.RibbonSeparator5);
            this.C1StatusBar1.Location = new System.Drawing.Point(0, 481);
            this.C1StatusBar1.Name = "C1StatusBar1";
            this.C1StatusBar1.Size = new System.Drawing.Size(947, 23);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnNew.LargeImage")));
            this.btnNew.Name = "btnNew";
            this.btnNew.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.btnNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnNew.SmallImage")));
            this.btnNew.Text = "New";
            this.btnNew.ToolTip = resources.GetString("btnNew.ToolTip");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // RibbonSeparator1
            // 
            this.RibbonSeparator1.Name = "RibbonSeparator1";
            // 
            // btnSave
            // 
            this.btnSave.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeImage")));
            this.btnSave.Name = "btnSave";
            this.btnSave.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            this.btnSave.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnSave.SmallImage")));
            this.btnSave.Text = "&Save";
            this.btnSave.ToolTip = resources.GetString("btnSave.ToolTip");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // RibbonSeparator2
            // 
            this.RibbonSeparator2.Name = "RibbonSeparator2";
            // 
            // btnDel
            // 
            this.btnDel.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDel.LargeImage")));
            this.btnDel.Name = "btnDel";
            this.btnDel.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control));
            this.btnDel.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnDel.SmallImage")));
            this.btnDel.Text = "&Delete";
            this.btnDel.ToolTip = resources.GetString("btnDel.ToolTip");
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // RibbonSeparator3
            // 
            this.RibbonSeparator3.Name = "RibbonSeparator3";
            // 
            // RibbonSeparator4
            // 
            this.RibbonSeparator4.Name = "RibbonSeparator4";
            // 
            // btnsearch
            // 
            this.btnsearch.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnsearch.LargeImage")));
            this.btnsearch.Name = "btnsearch";
            this.btnsearch.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnsearch.SmallImage")));
            this.btnsearch.Text = "&Search";
            this.btnsearch.ToolTip = resources.GetString("btnsearch.ToolTip");
            this.btnsearch.Click += new System.EventHandler(this.btnsearch_Click);
            // 
            // RibbonSeparator5
            // 
            this.RibbonSeparator5.Name = "RibbonSeparator5";
            // 
            // flex
            // 
            this.flex.AllowEditing = false;
            this.flex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flex.ColumnInfo = "1,1,0,0,0,125,Columns:";
            this.flex.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.flex.Location = new System.Drawing.Point(3, 58);
            this.flex.Name = "flex";
            this.flex.Rows.Count = 1;
            this.flex.Rows.DefaultSize = 25;
            this.flex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flex.Size = new System.Drawing.Size(626, 417);
            this.flex.StyleInfo = resources.GetString("flex.StyleInfo");
            this.flex.TabIndex = 26;
            this.flex.Click += new System.EventHandler(this.flex_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBox1.Image = global::nortatra.fa.Properties.Resources._2;
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(947, 51);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 25;
            this.PictureBox1.TabStop = false;
            // 
            // chkdb
            // 
            this.chkdb.AutoSize = true;
            this.chkdb.Location = new System.Drawing.Point(11, 195);
            this.chkdb.Name = "chkdb";
            this.chkdb.Size = new System.Drawing.Size(119, 17);
            this.chkdb.TabIndex = 15;
            this.chkdb.Text = "Show in Dashboard";
            this.chkdb.UseVisualStyleBackColor = true;
            // 
            // coa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 504);
            this.Controls.Add(this.flex);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.C1StatusBar1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "coa";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chart of Accounts";
            this.Load += new System.EventHandler(this.ChartOfAccountsForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.C1StatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
