/*
 * Edits the application-wide settings object Main.Props in a property grid and saves it to
 * defaults.xml in the current directory. On load the object is deserialized from that file, or
 * built with fixed default values when the file is missing. On save it is serialized back and the
 * user is told to restart. The quotation colour is round-tripped through the Colorcode hex string:
 * save writes the colour into Colorcode, and load rebuilds the colour from it. A separate handler
 * copies a connection string within the exe configuration.
 */
using nortatra.Core.Class;
using nortatra.Data;
using C1.Win.C1Ribbon;
using System;
using System.Windows.Forms;
using Support = nortatra.Core.Class.Support;
namespace nortatra.frontend
{
    public partial class Settings : C1RibbonForm
    {
        public C1.Win.C1Ribbon.C1StatusBar C1StatusBar1;
        public C1.Win.C1Ribbon.RibbonButton btnNew;
        public C1.Win.C1Ribbon.RibbonSeparator RibbonSeparator5;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
        /// <summary>
        /// Bound to Main.Props itself, so edits change the shared object at once, before any save.
        /// </summary>
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.ComponentModel.IContainer components = null;

        public Settings()
        {
            InitializeComponent();
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Refreshes Colorcode from the current colour first, because load restores
        /// QuotationColorScheme only from Colorcode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    System.Drawing.Color myColor = nortatra.Core.Class.Main.Props.QuotationColorScheme;
                    // Builds #RRGGBB from the three channels, each as two uppercase hex digits;
                    // for example, R=255, G=0, B=16 gives #FF0010. The alpha channel is not kept.
                    string colorcode = "#" + myColor.R.ToString("X2") + myColor.G.ToString("X2") + myColor.B.ToString("X2");
                    nortatra.Core.Class.Main.Props.Colorcode = colorcode;                    
                    // Overwrites the whole file with the serialized object.
                    System.IO.File.WriteAllText(System.Environment.CurrentDirectory + "\\defaults.xml", Support.XmlSerialize<velsaRexProps>(Main.Props));
                    MessageBox.Show("Settings saved successfully.\nPlease close and restart appliction to reflect changes", "Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                }
                catch (Exception ex)
                {
                    // Any failure while building or writing the text ends here, and the file may
                    // not have been written.
                    MessageBox.Show("Error in saving settings", "Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void C1StatusBar1_Click(object sender, EventArgs e)
        {

        }

        private void Settings_Load(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(System.Environment.CurrentDirectory + "\\defaults.xml"))
                {
                    // Replaces the shared object with the file's contents, then restores the
                    // colour from Colorcode.
                    Main.Props = Support.XmlDeserialize<velsaRexProps>(System.IO.File.ReadAllText(System.Environment.CurrentDirectory + "\\defaults.xml"));
                    Main.Props.QuotationColorScheme = System.Drawing.ColorTranslator.FromHtml(Main.Props.Colorcode);
                    propertyGrid1.SelectedObject = Main.Props;
                }
                else
                {

                    // Defaults used when no saved file exists; they reach disk only when Save is
                    // pressed.
                    Main.Props = new velsaRexProps();
                    Main.Props.NoofPrints = 3;
                    Main.Props.DashBoard = Answer.Yes;
                    Main.Props.DefaultPayMode = nortatra.Core.Class.PayMode.Cash;
                    Main.Props.RateEditable = nortatra.Core.Class.Answer.No;
                    Main.Props.DefaultActionAfterSave = DefultAction.NoAction;
                    Main.Props.DefaultBusinessType = BusinessType.Sales;
                    Main.Props.QuotationColorScheme = System.Drawing.ColorTranslator.FromHtml("#808080");
                    propertyGrid1.SelectedObject = Main.Props;
                }   
                
            }
            catch (Exception ex)
            {
                // If the failure came after deserialization, such as a Colorcode that FromHtml
                // cannot parse, the loaded object is kept. Defaults are built only when Main.Props
                // is still null.
                if(Main.Props == null)
                {
                    Main.Props = new velsaRexProps();
                    Main.Props.NoofPrints = 3;
                    Main.Props.DashBoard = Answer.Yes;
                    Main.Props.DefaultPayMode = nortatra.Core.Class.PayMode.Cash;
                    Main.Props.RateEditable = nortatra.Core.Class.Answer.No;
                    Main.Props.DefaultActionAfterSave = DefultAction.NoAction;
                    Main.Props.DefaultBusinessType = BusinessType.Sales;
                    Main.Props.QuotationColorScheme = System.Drawing.ColorTranslator.FromHtml("#808080");
                    propertyGrid1.SelectedObject = Main.Props;
                }           
                // The grid is bound in every case so the form stays usable, and only then is the
                // error shown.
                propertyGrid1.SelectedObject = Main.Props;
                ex.ShowError();
            }
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (e.ChangedItem.Label == "")
            {
            }
        }

        /// <summary>
        /// Copies the second entry (index 1) of the exe's connectionStrings section into a new
        /// entry named NortatraXYZ, keeping its provider name. This needs at least two entries in
        /// the collection.
        /// </summary>
        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            System.Configuration.Configuration config;
            config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.ConnectionStringsSection section =
                         config.ConnectionStrings;

            try
            {
                if (section != null)
                {
                    // Check to see if section is locked.
                    if (!section.IsReadOnly())
                    {
                        if (!section.SectionInformation.IsLocked)
                        {
                            int count = section.ConnectionStrings.Count;

                            System.Configuration.ConnectionStringSettings new_cs = new System.Configuration.ConnectionStringSettings("NortatraXYZ", section.ConnectionStrings[1].ConnectionString, section.ConnectionStrings[1].ProviderName);
                            section.ConnectionStrings.Add(new_cs);

                            // Refresh connection string section so changes can take effect immediately,
                            // Otherwise, restarting the application is needed.

                            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
                            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                        }
                    }
                }
            }
            catch (System.Configuration.ConfigurationException ce)
            {
                ce.ShowError();
            }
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
        /// Designer layout: the property grid fills the form above a status bar with Save and Close
        /// buttons, and Load is wired to Settings_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            C1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            btnNew = new RibbonButton();
            RibbonSeparator5 = new RibbonSeparator();
            ribbonButton1 = new RibbonButton();
            propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(C1StatusBar1)).BeginInit();
            SuspendLayout();
            // 
            // C1StatusBar1
            // 
            C1StatusBar1.LeftPaneItems.Add(btnNew);
            C1StatusBar1.LeftPaneItems.Add(RibbonSeparator5);
            C1StatusBar1.LeftPaneItems.Add(ribbonButton1);
            C1StatusBar1.Location = new System.Drawing.Point(0, 408);
            C1StatusBar1.Name = "C1StatusBar1";
            C1StatusBar1.Size = new System.Drawing.Size(376, 23);
            C1StatusBar1.Click += new System.EventHandler(C1StatusBar1_Click);
            // 
            // btnNew
            // 
            btnNew.Font = new System.Drawing.Font("Tahoma", 8.25F);
            btnNew.LargeImage = (System.Drawing.Image)resources.GetObject("btnNew.LargeImage");
            btnNew.Name = "btnNew";
            btnNew.ShortcutKeys = Keys.N | Keys.Control;
            btnNew.SmallImage = (System.Drawing.Image)resources.GetObject("btnNew.SmallImage");
            btnNew.Text = "Save ";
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
            // propertyGrid1
            // 
            propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            propertyGrid1.Font = new System.Drawing.Font("Tahoma", 11.25F);
            propertyGrid1.Location = new System.Drawing.Point(4, 5);
            propertyGrid1.Name = "propertyGrid1";
            propertyGrid1.Size = new System.Drawing.Size(370, 399);
            propertyGrid1.TabIndex = 3;
            propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(propertyGrid1_PropertyValueChanged);
            // 
            // Settings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(376, 431);
            Controls.Add(propertyGrid1);
            Controls.Add(C1StatusBar1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Settings";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(Settings_Load);
            ((System.ComponentModel.ISupportInitialize)(C1StatusBar1)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
