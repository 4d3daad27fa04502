/*
 * A Windows Forms editor that creates, edits and deletes account groups in the fa_ag table; each
 * group has a code, a name and a parent group. Each action opens its own IMSEntities context and
 * disposes it before returning, so no tracked entity carries over from one click to the next. The
 * code box's Tag is the state the handlers share: while it is null, save inserts a group under the
 * code shown. Search puts the chosen code in Tag, so save then updates that row and delete removes
 * it. NewEntry runs on load and after each save to compute the next code, reload the parent list
 * and clear Tag.
 */
namespace nortatra.fa.Forms
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Entity;
	using System.Linq;
	using System.Windows.Forms;
	using C1.Win.C1Ribbon;

	public class AccountGroups : C1.Win.C1Ribbon.C1RibbonForm
	{
		#region "windows form designer generated code "
		public AccountGroups() : base() {
				//this call is required by the windows form designer.
			InitializeComponent();

		}
		//form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//required by the windows form designer
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.PictureBox PictureBox1;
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
		private System.Windows.Forms.TextBox txtcode;
		private System.Windows.Forms.TextBox txtgroupname;
		private System.Windows.Forms.ComboBox cboparent;
		private System.Windows.Forms.GroupBox groupBox1;
		#endregion
		private void AccountGroups_Load(System.Object sender, System.EventArgs e)
		{
			NewEntry();
		}
		/// <summary>
		/// The parent list holds every fa_ag row, sorted by name and not filtered by company, so a
		/// group saved a moment ago can be picked as a parent next time.
		/// </summary>
		public void NewEntry()
		{
			txtcode.Text = nextID().ToString();
			txtcode.Tag = null;

			using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities()) {
				var list = (from d in db.fa_ag orderby d.ACC_HEAD select new {
					d.ACC_CODE,
					d.ACC_HEAD
				});
				// This overrides the designer's DropDownList style so the user can type a parent
				// name and pick from the suggestions.
				cboparent.DropDownStyle = ComboBoxStyle.DropDown;
				cboparent.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
				cboparent.AutoCompleteSource = AutoCompleteSource.ListItems;
				cboparent.DataSource = list.ToList();
				cboparent.ValueMember = "ACC_CODE";
				cboparent.DisplayMember = "ACC_HEAD";
				// The first group is selected; when the table is empty the list has no items and
				// nothing is selected.
				cboparent.SelectedIndex = cboparent.Items.Count > 0 ? 0 : -1;
				txtgroupname.Text = "";
			}
		}
		/// <summary>
		/// Unlike NewEntry, only the code and Tag are reset here; the name and parent keep whatever
		/// was last entered.
		/// </summary>
		private void btnNew_Click(System.Object sender, System.EventArgs e)
		{
			using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities()) {
				txtcode.Text = nextID().ToString();
				txtcode.Tag = null;
			}
		}
		/// <summary>
		/// For existing codes 3, 7 and 12 this returns 13; gaps left by deleted codes are not
		/// reused.
		/// </summary>
		private int nextID()
		{
			using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities()) {
				// The next code is the highest ACC_CODE plus one, read fresh each time, so two
				// forms open at once can offer the same code. With no rows the next code is 1.
				return (db.fa_ag.Max((c => (int?)c.ACC_CODE)) ?? 0) + 1;
			}
		}
		/// <summary>
		/// When any step throws, the generic message is shown and NewEntry is skipped, so the
		/// entered values stay on screen. This covers a non-numeric code, which makes
		/// Convert.ToInt32 throw.
		/// </summary>
		private void btnSave_Click(System.Object sender, System.EventArgs e)
		{
			try {
				using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities()) {
					// A null Tag means a new group; search sets Tag to mark an edit of an existing
					// group.
					if (txtcode.Tag == null) {
						var grpnew = new nortatra.Data.fa_ag();
						// The code is taken from the text box as typed, so the user may replace
						// the suggested number.
						grpnew.ACC_CODE = Convert.ToInt32(txtcode.Text);
						grpnew.ACC_HEAD = txtgroupname.Text;
						grpnew.COMPID = nortatra.Core.Class.Main.gs_comp_code;
						// TIMESTAMP holds the time as text in the current culture's format, while
						// CREATED_ON keeps it as a DateTime.
						grpnew.TIMESTAMP = DateTime.Now.ToString() ?? "";
						grpnew.Orgin = "user";
						grpnew.CREATED_ON = DateTime.Now;
						// With no parent selected, SelectedValue is null and the unboxing cast
						// throws, which lands in the catch.
						grpnew.PARENT_CODE = (int)cboparent.SelectedValue;
						// The level is one deeper than the parent's. If the parent row is missing,
						// ACC_LEVEL keeps its default.
						var qt = db.fa_ag.Where((d => d.ACC_CODE == grpnew.PARENT_CODE));
						if (qt.Any()) {
							// For example, a parent at level 2 gives the new group level 3.
							grpnew.ACC_LEVEL = qt.FirstOrDefault().ACC_LEVEL + 1;
						}
						db.fa_ag.Add(grpnew);
						db.SaveChanges();
					} else {
						// Tag holds the code chosen in search.
						var ID = Convert.ToInt32(txtcode.Tag);
						// If the row was deleted after it was chosen in search, Any is false and
						// nothing is written, yet the form is still reset below.
						var gd = db.fa_ag.Where((d => d.ACC_CODE == ID));
						if (gd.Any()) {
							var grpedt = gd.FirstOrDefault();
							grpedt.ACC_HEAD = txtgroupname.Text;
							grpedt.COMPID = nortatra.Core.Class.Main.gs_comp_code;
							grpedt.TIMESTAMP = "Edited on " + DateTime.Now.ToString();
							grpedt.Orgin = "user ";
							// The first creation time is kept; a time is only filled in when none
							// was stored.
							grpedt.CREATED_ON = grpedt.CREATED_ON ?? DateTime.Now;
							grpedt.PARENT_CODE = (int)cboparent.SelectedValue;
							var qt = db.fa_ag.Where((d => d.ACC_CODE == grpedt.PARENT_CODE));
							if (qt.Any()) {
								grpedt.ACC_LEVEL = qt.FirstOrDefault().ACC_LEVEL + 1;
							}
							// Marking the entity Modified makes SaveChanges write all of its
							// columns.
							db.Entry(grpedt).State = EntityState.Modified;
							db.SaveChanges();
						}
					}
				}
				// Resetting after a save clears Tag, so the next save creates a new group again.
				NewEntry();
			} catch (Exception ex) {
				MessageBox.Show("Error in creating account group");
			}
		}
		private void btnsearch_Click(System.Object sender, System.EventArgs e)
		{
			try {
				using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities()) {
					// Rows with PARENT_CODE 0 are left out, so top-level groups cannot be picked
					// for editing or deletion.
					var qr = db.getChartofAccounts().Where((c => c.PARENT_CODE != 0));
					var srh = (from c in qr select new {
						code = c.ACC_CODE,
						AccountCode = c.ACC_CODE,
						Name = c.ACC_HEAD,
						Parent = c.PARENT_CODE
					}).ToList();
					// The chosen row comes back through the shared Main.srow after the dialog
					// closes; when it is null the form is left unchanged.
					var frm = new Search(srh, 3, null);
					frm.ShowDialog();
					var frmresult = nortatra.Core.Class.Main.srow;
					if (frmresult != null) {
						txtcode.Text = (string)Convert.ToString(frmresult.DataSource.code);
						// Updates match on Tag, not on the text, so editing the code box
						// afterwards does not change which row is saved.
						txtcode.Tag = Convert.ToString(frmresult.DataSource.code);
						txtgroupname.Text = (string)frmresult.DataSource.Name;
						// This selects the parent item whose ACC_CODE equals the chosen row's
						// parent code.
						cboparent.SelectedValue = frmresult.DataSource.Parent;
					}
				}
			} catch (Exception ex) {
				nortatra.Core.Class.Support.ShowError(ex);
			}
		}
		private void btnDel_Click(System.Object sender, System.EventArgs e)
		{
			DeleteEntry();
		}
		public void DeleteEntry()
		{
			try {
				if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
					using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities()) {
						// The form is not reset after a deletion, so the fields still show the
						// removed group and Tag still holds its code.
						if (txtcode.Tag != null) {
							var ID = Convert.ToInt32(txtcode.Tag);
							// Find takes key values in key order: the current company, then the
							// group code. When none matches, Find returns null and Remove throws,
							// which ends in the error message.
							var contRemove = db.fa_ag.Find(new object[]{nortatra.Core.Class.Main.gs_comp_code, ID});
							db.fa_ag.Remove(contRemove);
							db.SaveChanges();
						} else {
							MessageBox.Show("No entry selected");
						}
					}
				}
			} catch (Exception ex) {
				MessageBox.Show("Error in deleting entry");
			}
		}
		/// <summary>
		/// Designer layout. It binds Ctrl+N, Ctrl+S, Ctrl+D and F3 to the new, save, delete and
		/// search buttons, and hooks Load to the handler that calls NewEntry.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountGroups));
			this.txtcode = new System.Windows.Forms.TextBox();
			this.txtgroupname = new System.Windows.Forms.TextBox();
			this.cboparent = new System.Windows.Forms.ComboBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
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
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.C1StatusBar1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
			this.SuspendLayout();
			//
			//txtcode
			//
			this.txtcode.Location = new System.Drawing.Point(78, 11);
			this.txtcode.Name = "txtcode";
			this.txtcode.Size = new System.Drawing.Size(277, 20);
			this.txtcode.TabIndex = 0;
			//
			//txtgroupname
			//
			this.txtgroupname.Location = new System.Drawing.Point(78, 34);
			this.txtgroupname.Name = "txtgroupname";
			this.txtgroupname.Size = new System.Drawing.Size(277, 20);
			this.txtgroupname.TabIndex = 1;
			//
			//cboparent
			//
			this.cboparent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboparent.FormattingEnabled = true;
			this.cboparent.Location = new System.Drawing.Point(78, 57);
			this.cboparent.Name = "cboparent";
			this.cboparent.Size = new System.Drawing.Size(277, 21);
			this.cboparent.TabIndex = 2;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			this.Label2.Location = new System.Drawing.Point(7, 66);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(60, 13);
			this.Label2.TabIndex = 12;
			this.Label2.Text = "Parent A/C";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.Color.Transparent;
			this.Label1.Location = new System.Drawing.Point(7, 37);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(67, 13);
			this.Label1.TabIndex = 13;
			this.Label1.Text = "Group Name";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.BackColor = System.Drawing.Color.Transparent;
			this.Label3.Location = new System.Drawing.Point(7, 11);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(64, 13);
			this.Label3.TabIndex = 14;
			this.Label3.Text = "Group Code";
			//
			//groupBox1
			//
			this.groupBox1.Controls.Add(this.cboparent);
			this.groupBox1.Controls.Add(this.txtgroupname);
			this.groupBox1.Controls.Add(this.txtcode);
			this.groupBox1.Controls.Add(this.Label2);
			this.groupBox1.Controls.Add(this.Label1);
			this.groupBox1.Controls.Add(this.Label3);
			this.groupBox1.Location = new System.Drawing.Point(5, 58);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(361, 91);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			//
			//C1StatusBar1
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
			this.C1StatusBar1.Location = new System.Drawing.Point(0, 155);
			this.C1StatusBar1.Name = "C1StatusBar1";
			this.C1StatusBar1.SizingGrip = false;
			this.C1StatusBar1.Size = new System.Drawing.Size(371, 23);
			//
			//btnNew
			//
			this.btnNew.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.btnNew.LargeImage = (System.Drawing.Image)resources.GetObject("btnNew.LargeImage");
			this.btnNew.Name = "btnNew";
			this.btnNew.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
			this.btnNew.SmallImage = (System.Drawing.Image)resources.GetObject("btnNew.SmallImage");
			this.btnNew.Text = "New";
			this.btnNew.ToolTip = resources.GetString("btnNew.ToolTip");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			//
			//RibbonSeparator1
			//
			this.RibbonSeparator1.Name = "RibbonSeparator1";
			//
			//btnSave
			//
			this.btnSave.LargeImage = (System.Drawing.Image)resources.GetObject("btnSave.LargeImage");
			this.btnSave.Name = "btnSave";
			this.btnSave.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
			this.btnSave.SmallImage = (System.Drawing.Image)resources.GetObject("btnSave.SmallImage");
			this.btnSave.Text = "&Save";
			this.btnSave.ToolTip = resources.GetString("btnSave.ToolTip");
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			//
			//RibbonSeparator2
			//
			this.RibbonSeparator2.Name = "RibbonSeparator2";
			//
			//btnDel
			//
			this.btnDel.LargeImage = (System.Drawing.Image)resources.GetObject("btnDel.LargeImage");
			this.btnDel.Name = "btnDel";
			this.btnDel.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
			this.btnDel.SmallImage = (System.Drawing.Image)resources.GetObject("btnDel.SmallImage");
			this.btnDel.Text = "&Delete";
			this.btnDel.ToolTip = resources.GetString("btnDel.ToolTip");
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			//
			//RibbonSeparator3
			//
			this.RibbonSeparator3.Name = "RibbonSeparator3";
			//
			//RibbonSeparator4
			//
			this.RibbonSeparator4.Name = "RibbonSeparator4";
			//
			//btnsearch
			//
			this.btnsearch.LargeImage = (System.Drawing.Image)resources.GetObject("btnsearch.LargeImage");
			this.btnsearch.Name = "btnsearch";
			this.btnsearch.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.btnsearch.SmallImage = (System.Drawing.Image)resources.GetObject("btnsearch.SmallImage");
			this.btnsearch.Text = "&Search";
			this.btnsearch.ToolTip = resources.GetString("btnsearch.ToolTip");
			this.btnsearch.Click += new System.EventHandler(this.btnsearch_Click);
			//
			//RibbonSeparator5
			//
			this.RibbonSeparator5.Name = "RibbonSeparator5";
			//
			//PictureBox1
			//
			this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.PictureBox1.Image = nortatra.fa.Properties.Resources._4;
			this.PictureBox1.Location = new System.Drawing.Point(0, 0);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(371, 51);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 15;
			this.PictureBox1.TabStop = false;
			//
			//AccountGroups
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(371, 178);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.C1StatusBar1);
			this.Controls.Add(this.PictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccountGroups";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Account Groups";
			this.Load += new System.EventHandler(this.AccountGroups_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.C1StatusBar1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
