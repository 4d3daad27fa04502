namespace nortatra.frontend {
    public partial class MainForm : C1.Win.C1Ribbon.C1RibbonForm {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nortatra.frontend.MainForm));
            this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
            this.appMenu = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.optionsButton = new C1.Win.C1Ribbon.RibbonButton();
            this.exitButton = new C1.Win.C1Ribbon.RibbonButton();
            this.newButton = new C1.Win.C1Ribbon.RibbonButton();
            this.openButton = new C1.Win.C1Ribbon.RibbonButton();
            this.saveButton = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator9 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.printSplitButton = new C1.Win.C1Ribbon.RibbonSplitButton();
            this.printMenuLabel = new C1.Win.C1Ribbon.RibbonLabel();
            this.printButton = new C1.Win.C1Ribbon.RibbonButton();
            this.quickPrintButton = new C1.Win.C1Ribbon.RibbonButton();
            this.previewButton = new C1.Win.C1Ribbon.RibbonButton();
            this.prepareMenu = new C1.Win.C1Ribbon.RibbonMenu();
            this.prepareMenuLabel = new C1.Win.C1Ribbon.RibbonLabel();
            this.propertiesButton = new C1.Win.C1Ribbon.RibbonButton();
            this.inspectDocumentButton = new C1.Win.C1Ribbon.RibbonButton();
            this.encryptDocumentButton = new C1.Win.C1Ribbon.RibbonButton();
            this.restrictPermissionMenu = new C1.Win.C1Ribbon.RibbonMenu();
            this.unrestrictedAccessToggleButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.restrictedAccessToggleButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator11 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.manageCredentialsButton = new C1.Win.C1Ribbon.RibbonButton();
            this.addSignatureButton = new C1.Win.C1Ribbon.RibbonButton();
            this.markAsFinalButton = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator10 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.closeButton = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonListItem1 = new C1.Win.C1Ribbon.RibbonListItem();
            this.recentDocumentsLabel = new C1.Win.C1Ribbon.RibbonLabel();
            this.ribbonListItem2 = new C1.Win.C1Ribbon.RibbonListItem();
            this.ribbonSeparator12 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonListItem3 = new C1.Win.C1Ribbon.RibbonListItem();
            this.rcListLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
            this.rcListPinButton1 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonListItem4 = new C1.Win.C1Ribbon.RibbonListItem();
            this.rcListLabel2 = new C1.Win.C1Ribbon.RibbonLabel();
            this.rcListPinButton2 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.configToolBar = new C1.Win.C1Ribbon.RibbonConfigToolBar();
            this.colorSchemeMenu = new C1.Win.C1Ribbon.RibbonMenu();
            this.themeColorMenu = new C1.Win.C1Ribbon.RibbonMenu();
            this.azureButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.blueButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.greenButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.orangeButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.orchidButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.redButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.tealButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.violetButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.themeLightnessMenu = new C1.Win.C1Ribbon.RibbonMenu();
            this.darkGrayButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.lightGrayButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.whiteButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator7 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.customButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.blue2007Button = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.silver2007Button = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.black2007Button = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.blue2010Button = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.silver2010Button = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.black2010Button = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.windows7Button = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.minimizeRibbonButton = new C1.Win.C1Ribbon.RibbonButton();
            this.expandRibbonButton = new C1.Win.C1Ribbon.RibbonButton();
            this.helpConfigButton = new C1.Win.C1Ribbon.RibbonButton();
            this.qat = new C1.Win.C1Ribbon.RibbonQat();
            this.undoSplitButton = new C1.Win.C1Ribbon.RibbonSplitButton();
            this.redoButton = new C1.Win.C1Ribbon.RibbonButton();
            this.homeTab = new C1.Win.C1Ribbon.RibbonTab();
            this.grpQtnHome = new C1.Win.C1Ribbon.RibbonGroup();
            this.btnQtn = new C1.Win.C1Ribbon.RibbonButton();
            this.grpTrnHomeOut = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton22 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton21 = new C1.Win.C1Ribbon.RibbonButton();
            this.grpTrnHomeIn = new C1.Win.C1Ribbon.RibbonGroup();
            this.grpAccountsHome = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton2 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton3 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton4 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton5 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton6 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton32 = new C1.Win.C1Ribbon.RibbonButton();
            this.viewTab = new C1.Win.C1Ribbon.RibbonTab();
            this.grpCmpMaster = new C1.Win.C1Ribbon.RibbonGroup();
            this.printLayoutToggleButton = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.grpBusMaster = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton30 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton29 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton31 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator22 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbnbtnProductType = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator20 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbnbtnproduct = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator19 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton17 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator26 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton23 = new C1.Win.C1Ribbon.RibbonButton();
            this.grpHRMaster = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton14 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton15 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator14 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.printLayoutToggleButton1 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.grpAccMaster = new C1.Win.C1Ribbon.RibbonGroup();
            this.onePageButton = new C1.Win.C1Ribbon.RibbonButton();
            this.twoPagesButton = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup4 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton19 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator17 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton20 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator16 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton18 = new C1.Win.C1Ribbon.RibbonButton();
            this.rptTab = new C1.Win.C1Ribbon.RibbonTab();
            this.grpAccReport = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton7 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton13 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton8 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton81 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator4 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton9 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton10 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton27 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator21 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton11 = new C1.Win.C1Ribbon.RibbonButton();
            this.grpRegisterReport = new C1.Win.C1Ribbon.RibbonGroup();
            this.btnsReg = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator23 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnpurReg = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator24 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnstockReg = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator28 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton241 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton24 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton33 = new C1.Win.C1Ribbon.RibbonButton();
            this.grpTrnReports = new C1.Win.C1Ribbon.RibbonGroup();
            this.btntrnOutward = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator15 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btntrnInward = new C1.Win.C1Ribbon.RibbonButton();
            this.grpGSTReport = new C1.Win.C1Ribbon.RibbonGroup();
            this.b2c = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator18 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.b2b = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup1 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton25 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonTab3 = new C1.Win.C1Ribbon.RibbonTab();
            this.rbngroupSetings = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton121 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator81 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton141 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton151 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton16 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator141 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton171 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator8 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton12 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbnbtngrpFiscal = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton161 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator25 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btncloseyear = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup2 = new C1.Win.C1Ribbon.RibbonGroup();
            this.btnAct = new C1.Win.C1Ribbon.RibbonButton();
            this.rbnbtnAbout = new C1.Win.C1Ribbon.RibbonButton();
            this.c1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.ribbonSeparator13 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.sbLoadingLabel = new C1.Win.C1Ribbon.RibbonLabel();
            this.sbProgressBar = new C1.Win.C1Ribbon.RibbonProgressBar();
            this.ribbonSeparator5 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonSeparator6 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.lblusername = new C1.Win.C1Ribbon.RibbonLabel();
            this.ribbonSeparator27 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbnLblStat = new C1.Win.C1Ribbon.RibbonLabel();
            this.cbofiscal = new C1.Win.C1Ribbon.RibbonComboBox();
            this.btnactivate = new C1.Win.C1Ribbon.RibbonButton();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).BeginInit();
            this.SuspendLayout();

            // c1Ribbon1
            // 
            this.c1Ribbon1.ApplicationMenuHolder = this.appMenu;
            this.c1Ribbon1.ConfigToolBarHolder = this.configToolBar; this.c1Ribbon1.Location = new System.Drawing.Point(0, 0);
            this.c1Ribbon1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.c1Ribbon1.MinimumHeight = 200;
            this.c1Ribbon1.MinimumWidth = 250;
            this.c1Ribbon1.Name = "c1Ribbon1";
            this.c1Ribbon1.QatHolder = this.qat;
            this.c1Ribbon1.QatItemsHolder.Add(this.undoSplitButton);
            this.c1Ribbon1.QatItemsHolder.Add(this.redoButton);
            this.c1Ribbon1.Size = new System.Drawing.Size(1066, 146);
            this.c1Ribbon1.Tabs.Add(this.homeTab);
            this.c1Ribbon1.Tabs.Add(this.viewTab);
            this.c1Ribbon1.Tabs.Add(this.rptTab);
            this.c1Ribbon1.Tabs.Add(this.ribbonTab3);
            // 
            // appMenu
            // 
            this.appMenu.BottomPaneItems.Add(this.optionsButton);
            this.appMenu.BottomPaneItems.Add(this.exitButton);
            this.appMenu.ColoredButton = C1.Win.C1Ribbon.ColoredButton.Red;
            this.appMenu.DropDownWidth = 394;
            this.appMenu.KeyTip = "F";
            this.appMenu.LargeImage = ((System.Drawing.Image)(resources.GetObject("appMenu.LargeImage")));
            this.appMenu.LeftPaneItems.Add(this.newButton);
            this.appMenu.LeftPaneItems.Add(this.openButton);
            this.appMenu.LeftPaneItems.Add(this.saveButton);
            this.appMenu.LeftPaneItems.Add(this.ribbonSeparator9);
            this.appMenu.LeftPaneItems.Add(this.printSplitButton);
            this.appMenu.LeftPaneItems.Add(this.prepareMenu);
            this.appMenu.LeftPaneItems.Add(this.ribbonSeparator10);
            this.appMenu.LeftPaneItems.Add(this.closeButton);
            this.appMenu.Name = "appMenu";
            this.appMenu.RightPaneItems.Add(this.ribbonListItem1);
            this.appMenu.RightPaneItems.Add(this.ribbonListItem2);
            this.appMenu.RightPaneItems.Add(this.ribbonListItem3);
            this.appMenu.RightPaneItems.Add(this.ribbonListItem4);
            this.appMenu.Text = "FILE";
            this.appMenu.ToolTip = "Application Button";
            this.appMenu.Visible = false;
            this.appMenu.Win7Look = true;
            // 
            // optionsButton
            // 
            this.optionsButton.Name = "optionsButton";
            this.optionsButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("optionsButton.SmallImage")));
            this.optionsButton.Text = "Opt&ions";
            // 
            // exitButton
            // 
            this.exitButton.Name = "exitButton";
            this.exitButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("exitButton.SmallImage")));
            this.exitButton.Text = "E&xit";
            // 
            // newButton
            // 
            this.newButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("newButton.LargeImage")));
            this.newButton.Name = "newButton";
            this.newButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("newButton.SmallImage")));
            this.newButton.Text = "&New";
            this.newButton.ToolTip = "New (Ctrl+P)";
            // 
            // openButton
            // 
            this.openButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("openButton.LargeImage")));
            this.openButton.Name = "openButton";
            this.openButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("openButton.SmallImage")));
            this.openButton.Text = "&Open";
            this.openButton.ToolTip = "Open (Ctrl+O)";
            // 
            // saveButton
            // 
            this.saveButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("saveButton.LargeImage")));
            this.saveButton.Name = "saveButton";
            this.saveButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("saveButton.SmallImage")));
            this.saveButton.Text = "&Save";
            this.saveButton.ToolTip = "Save (Ctrl+S)";
            // 
            // ribbonSeparator9
            // 
            this.ribbonSeparator9.Name = "ribbonSeparator9";
            // 
            // printSplitButton
            // 
            this.printSplitButton.Items.Add(this.printMenuLabel);
            this.printSplitButton.Items.Add(this.printButton);
            this.printSplitButton.Items.Add(this.quickPrintButton);
            this.printSplitButton.Items.Add(this.previewButton);
            this.printSplitButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("printSplitButton.LargeImage")));
            this.printSplitButton.Name = "printSplitButton";
            this.printSplitButton.Text = "&Print";
            // 
            // printMenuLabel
            // 
            this.printMenuLabel.Name = "printMenuLabel";
            this.printMenuLabel.Text = "Preview and print the document";
            // 
            // printButton
            // 
            this.printButton.Description = "Select a printer, number of copies, and other options before printing.";
            this.printButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("printButton.LargeImage")));
            this.printButton.Name = "printButton";
            this.printButton.Text = "&Print";
            // 
            // quickPrintButton
            // 
            this.quickPrintButton.Description = "Send the document directly to the default printer without making changes.";
            this.quickPrintButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("quickPrintButton.LargeImage")));
            this.quickPrintButton.Name = "quickPrintButton";
            this.quickPrintButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("quickPrintButton.SmallImage")));
            this.quickPrintButton.Text = "&Quick Print";
            // 
            // previewButton
            // 
            this.previewButton.Description = "Preview and make changes to pages before printing.";
            this.previewButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("previewButton.LargeImage")));
            this.previewButton.Name = "previewButton";
            this.previewButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("previewButton.SmallImage")));
            this.previewButton.Text = "Print Pre&view";
            // 
            // prepareMenu
            // 
            this.prepareMenu.Items.Add(this.prepareMenuLabel);
            this.prepareMenu.Items.Add(this.propertiesButton);
            this.prepareMenu.Items.Add(this.inspectDocumentButton);
            this.prepareMenu.Items.Add(this.encryptDocumentButton);
            this.prepareMenu.Items.Add(this.restrictPermissionMenu);
            this.prepareMenu.Items.Add(this.addSignatureButton);
            this.prepareMenu.Items.Add(this.markAsFinalButton);
            this.prepareMenu.LargeImage = ((System.Drawing.Image)(resources.GetObject("prepareMenu.LargeImage")));
            this.prepareMenu.Name = "prepareMenu";
            this.prepareMenu.Text = "Pr&epare";
            // 
            // prepareMenuLabel
            // 
            this.prepareMenuLabel.Name = "prepareMenuLabel";
            this.prepareMenuLabel.Text = "Prepare the document for distribution";
            // 
            // propertiesButton
            // 
            this.propertiesButton.Description = "View and edit document properties, such as Title, Author, and Keywords.";
            this.propertiesButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("propertiesButton.LargeImage")));
            this.propertiesButton.Name = "propertiesButton";
            this.propertiesButton.Text = "&Properties";
            // 
            // inspectDocumentButton
            // 
            this.inspectDocumentButton.Description = "Check the document for hidden metadata or personal information.";
            this.inspectDocumentButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("inspectDocumentButton.LargeImage")));
            this.inspectDocumentButton.Name = "inspectDocumentButton";
            this.inspectDocumentButton.Text = "&Inspect Document";
            // 
            // encryptDocumentButton
            // 
            this.encryptDocumentButton.Description = "Increase the security of the document by adding encryption.";
            this.encryptDocumentButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("encryptDocumentButton.LargeImage")));
            this.encryptDocumentButton.Name = "encryptDocumentButton";
            this.encryptDocumentButton.Text = "&Encrypt Document";
            // 
            // restrictPermissionMenu
            // 
            this.restrictPermissionMenu.Description = "Grant people access with restricting their ability to edit, copy, and print.";
            this.restrictPermissionMenu.Items.Add(this.unrestrictedAccessToggleButton);
            this.restrictPermissionMenu.Items.Add(this.restrictedAccessToggleButton);
            this.restrictPermissionMenu.Items.Add(this.ribbonSeparator11);
            this.restrictPermissionMenu.Items.Add(this.manageCredentialsButton);
            this.restrictPermissionMenu.LargeImage = ((System.Drawing.Image)(resources.GetObject("restrictPermissionMenu.LargeImage")));
            this.restrictPermissionMenu.Name = "restrictPermissionMenu";
            this.restrictPermissionMenu.Text = "&Restrict Permission";
            // 
            // unrestrictedAccessToggleButton
            // 
            this.unrestrictedAccessToggleButton.CanDepress = false;
            this.unrestrictedAccessToggleButton.Name = "unrestrictedAccessToggleButton";
            this.unrestrictedAccessToggleButton.Pressed = true;
            this.unrestrictedAccessToggleButton.Text = "&Unrestricted Access";
            this.unrestrictedAccessToggleButton.ToggleGroupName = "accessGroup";
            // 
            // restrictedAccessToggleButton
            // 
            this.restrictedAccessToggleButton.CanDepress = false;
            this.restrictedAccessToggleButton.Name = "restrictedAccessToggleButton";
            this.restrictedAccessToggleButton.Text = "&Restricted Access";
            this.restrictedAccessToggleButton.ToggleGroupName = "accessGroup";
            // 
            // ribbonSeparator11
            // 
            this.ribbonSeparator11.Name = "ribbonSeparator11";
            // 
            // manageCredentialsButton
            // 
            this.manageCredentialsButton.Name = "manageCredentialsButton";
            this.manageCredentialsButton.Text = "&Manage Credentials";
            // 
            // addSignatureButton
            // 
            this.addSignatureButton.Description = "Insure the integrity of the document by adding an invisible digital signature.";
            this.addSignatureButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("addSignatureButton.LargeImage")));
            this.addSignatureButton.Name = "addSignatureButton";
            this.addSignatureButton.Text = "Add a Digital &Signature";
            // 
            // markAsFinalButton
            // 
            this.markAsFinalButton.Description = "Let readers know the document is final and make it read-only.";
            this.markAsFinalButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("markAsFinalButton.LargeImage")));
            this.markAsFinalButton.Name = "markAsFinalButton";
            this.markAsFinalButton.Text = "Mark as &Final";
            // 
            // ribbonSeparator10
            // 
            this.ribbonSeparator10.Name = "ribbonSeparator10";
            // 
            // closeButton
            // 
            this.closeButton.LargeImage = ((System.Drawing.Image)(resources.GetObject("closeButton.LargeImage")));
            this.closeButton.Name = "closeButton";
            this.closeButton.Text = "&Close";
            // 
            // ribbonListItem1
            // 
            this.ribbonListItem1.AllowSelection = false;
            this.ribbonListItem1.Items.Add(this.recentDocumentsLabel);
            this.ribbonListItem1.Name = "ribbonListItem1";
            // 
            // recentDocumentsLabel
            // 
            this.recentDocumentsLabel.Name = "recentDocumentsLabel";
            this.recentDocumentsLabel.Text = "Recent Documents";
            // 
            // ribbonListItem2
            // 
            this.ribbonListItem2.Items.Add(this.ribbonSeparator12);
            this.ribbonListItem2.Name = "ribbonListItem2";
            // 
            // ribbonSeparator12
            // 
            this.ribbonSeparator12.Name = "ribbonSeparator12";
            // 
            // ribbonListItem3
            // 
            this.ribbonListItem3.Items.Add(this.rcListLabel1);
            this.ribbonListItem3.Items.Add(this.rcListPinButton1);
            this.ribbonListItem3.Name = "ribbonListItem3";
            // 
            // rcListLabel1
            // 
            this.rcListLabel1.Name = "rcListLabel1";
            this.rcListLabel1.Text = "&1  C# Language Specification.doc";
            // 
            // rcListPinButton1
            // 
            this.rcListPinButton1.KeyTip = "Y1";
            this.rcListPinButton1.Name = "rcListPinButton1";
            this.rcListPinButton1.Pressed = true;
            this.rcListPinButton1.SelectableInListItem = true;
            // 
            // ribbonListItem4
            // 
            this.ribbonListItem4.Items.Add(this.rcListLabel2);
            this.ribbonListItem4.Items.Add(this.rcListPinButton2);
            this.ribbonListItem4.Name = "ribbonListItem4";
            // 
            // rcListLabel2
            // 
            this.rcListLabel2.Name = "rcListLabel2";
            this.rcListLabel2.Text = "&2  Readme.doc";
            // 
            // rcListPinButton2
            // 
            this.rcListPinButton2.KeyTip = "Y2";
            this.rcListPinButton2.Name = "rcListPinButton2";
            this.rcListPinButton2.SelectableInListItem = true;
            // 
            // configToolBar
            // 
            this.configToolBar.Items.Add(this.colorSchemeMenu);
            this.configToolBar.Items.Add(this.minimizeRibbonButton);
            this.configToolBar.Items.Add(this.expandRibbonButton);
            this.configToolBar.Items.Add(this.helpConfigButton);
            this.configToolBar.Name = "configToolBar";
            // 
            // colorSchemeMenu
            // 
            this.colorSchemeMenu.Items.Add(this.themeColorMenu);
            this.colorSchemeMenu.Items.Add(this.themeLightnessMenu);
            this.colorSchemeMenu.Items.Add(this.ribbonSeparator7);
            this.colorSchemeMenu.Items.Add(this.customButton);
            this.colorSchemeMenu.Items.Add(this.blue2007Button);
            this.colorSchemeMenu.Items.Add(this.silver2007Button);
            this.colorSchemeMenu.Items.Add(this.black2007Button);
            this.colorSchemeMenu.Items.Add(this.blue2010Button);
            this.colorSchemeMenu.Items.Add(this.silver2010Button);
            this.colorSchemeMenu.Items.Add(this.black2010Button);
            this.colorSchemeMenu.Items.Add(this.windows7Button);
            this.colorSchemeMenu.KeyTip = "S";
            this.colorSchemeMenu.Name = "colorSchemeMenu";
            this.colorSchemeMenu.SmallImage = ((System.Drawing.Image)(resources.GetObject("colorSchemeMenu.SmallImage")));
            this.colorSchemeMenu.Text = "Style";
            this.colorSchemeMenu.ToolTip = "Color Scheme";
            this.colorSchemeMenu.Visible = false;
            // 
            // themeColorMenu
            // 
            this.themeColorMenu.Items.Add(this.azureButton);
            this.themeColorMenu.Items.Add(this.blueButton);
            this.themeColorMenu.Items.Add(this.greenButton);
            this.themeColorMenu.Items.Add(this.orangeButton);
            this.themeColorMenu.Items.Add(this.orchidButton);
            this.themeColorMenu.Items.Add(this.redButton);
            this.themeColorMenu.Items.Add(this.tealButton);
            this.themeColorMenu.Items.Add(this.violetButton);
            this.themeColorMenu.Name = "themeColorMenu";
            this.themeColorMenu.Text = "Color";
            // 
            // azureButton
            // 
            this.azureButton.CanDepress = false;
            this.azureButton.Name = "azureButton";
            this.azureButton.Text = "Azure";
            this.azureButton.ToggleGroupName = "color";
            // 
            // blueButton
            // 
            this.blueButton.CanDepress = false;
            this.blueButton.Name = "blueButton";
            this.blueButton.Text = "Blue";
            this.blueButton.ToggleGroupName = "color";
            // 
            // greenButton
            // 
            this.greenButton.CanDepress = false;
            this.greenButton.Name = "greenButton";
            this.greenButton.Text = "Green";
            this.greenButton.ToggleGroupName = "color";
            // 
            // orangeButton
            // 
            this.orangeButton.CanDepress = false;
            this.orangeButton.Name = "orangeButton";
            this.orangeButton.Text = "Orange";
            this.orangeButton.ToggleGroupName = "color";
            // 
            // orchidButton
            // 
            this.orchidButton.CanDepress = false;
            this.orchidButton.Name = "orchidButton";
            this.orchidButton.Text = "Orchid";
            this.orchidButton.ToggleGroupName = "color";
            // 
            // redButton
            // 
            this.redButton.CanDepress = false;
            this.redButton.Name = "redButton";
            this.redButton.Text = "Red";
            this.redButton.ToggleGroupName = "color";
            // 
            // tealButton
            // 
            this.tealButton.CanDepress = false;
            this.tealButton.Name = "tealButton";
            this.tealButton.Text = "Teal";
            this.tealButton.ToggleGroupName = "color";
            // 
            // violetButton
            // 
            this.violetButton.CanDepress = false;
            this.violetButton.Name = "violetButton";
            this.violetButton.Text = "Violet";
            this.violetButton.ToggleGroupName = "color";
            // 
            // themeLightnessMenu
            // 
            this.themeLightnessMenu.Items.Add(this.darkGrayButton);
            this.themeLightnessMenu.Items.Add(this.lightGrayButton);
            this.themeLightnessMenu.Items.Add(this.whiteButton);
            this.themeLightnessMenu.Name = "themeLightnessMenu";
            this.themeLightnessMenu.Text = "Lightness";
            // 
            // darkGrayButton
            // 
            this.darkGrayButton.CanDepress = false;
            this.darkGrayButton.Name = "darkGrayButton";
            this.darkGrayButton.Text = "Dark Gray";
            this.darkGrayButton.ToggleGroupName = "lightness";
            // 
            // lightGrayButton
            // 
            this.lightGrayButton.CanDepress = false;
            this.lightGrayButton.Name = "lightGrayButton";
            this.lightGrayButton.Text = "Light Gray";
            this.lightGrayButton.ToggleGroupName = "lightness";
            // 
            // whiteButton
            // 
            this.whiteButton.CanDepress = false;
            this.whiteButton.Name = "whiteButton";
            this.whiteButton.Text = "White";
            this.whiteButton.ToggleGroupName = "lightness";
            // 
            // ribbonSeparator7
            // 
            this.ribbonSeparator7.Name = "ribbonSeparator7";
            // 
            // customButton
            // 
            this.customButton.CanDepress = false;
            this.customButton.KeyTip = "8";
            this.customButton.Name = "customButton";
            this.customButton.Text = "Custom (2013)";
            this.customButton.ToggleGroupName = "visualStyle";
            // 
            // blue2007Button
            // 
            this.blue2007Button.CanDepress = false;
            this.blue2007Button.KeyTip = "1";
            this.blue2007Button.Name = "blue2007Button";
            this.blue2007Button.Text = "Blue 2007";
            this.blue2007Button.ToggleGroupName = "visualStyle";
            // 
            // silver2007Button
            // 
            this.silver2007Button.CanDepress = false;
            this.silver2007Button.KeyTip = "2";
            this.silver2007Button.Name = "silver2007Button";
            this.silver2007Button.Text = "Silver 2007";
            this.silver2007Button.ToggleGroupName = "visualStyle";
            // 
            // black2007Button
            // 
            this.black2007Button.CanDepress = false;
            this.black2007Button.KeyTip = "3";
            this.black2007Button.Name = "black2007Button";
            this.black2007Button.Text = "Black 2007";
            this.black2007Button.ToggleGroupName = "visualStyle";
            // 
            // blue2010Button
            // 
            this.blue2010Button.CanDepress = false;
            this.blue2010Button.KeyTip = "4";
            this.blue2010Button.Name = "blue2010Button";
            this.blue2010Button.Text = "Blue 2010";
            this.blue2010Button.ToggleGroupName = "visualStyle";
            // 
            // silver2010Button
            // 
            this.silver2010Button.CanDepress = false;
            this.silver2010Button.KeyTip = "5";
            this.silver2010Button.Name = "silver2010Button";
            this.silver2010Button.Text = "Silver 2010";
            this.silver2010Button.ToggleGroupName = "visualStyle";
            // 
            // black2010Button
            // 
            this.black2010Button.CanDepress = false;
            this.black2010Button.KeyTip = "6";
            this.black2010Button.Name = "black2010Button";
            this.black2010Button.Text = "Black 2010";
            this.black2010Button.ToggleGroupName = "visualStyle";
            // 
            // windows7Button
            // 
            this.windows7Button.CanDepress = false;
            this.windows7Button.KeyTip = "7";
            this.windows7Button.Name = "windows7Button";
            this.windows7Button.Text = "Windows7";
            this.windows7Button.ToggleGroupName = "visualStyle";
            // 
            // minimizeRibbonButton
            // 
            this.minimizeRibbonButton.KeyTip = "M";
            this.minimizeRibbonButton.Name = "minimizeRibbonButton";
            this.minimizeRibbonButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("minimizeRibbonButton.SmallImage")));
            this.minimizeRibbonButton.ToolTip = "Minimize the Ribbon";
            // 
            // expandRibbonButton
            // 
            this.expandRibbonButton.KeyTip = "M";
            this.expandRibbonButton.Name = "expandRibbonButton";
            this.expandRibbonButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("expandRibbonButton.SmallImage")));
            this.expandRibbonButton.ToolTip = "Expand the Ribbon";
            // 
            // helpConfigButton
            // 
            this.helpConfigButton.Name = "helpConfigButton";
            this.helpConfigButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("helpConfigButton.SmallImage")));
            this.helpConfigButton.ToolTip = "Help";
            this.helpConfigButton.Visible = false;
            // 
            // qat
            // 
            this.qat.HotItemLinks.Add(this.newButton);
            this.qat.HotItemLinks.Add(this.openButton);
            this.qat.HotItemLinks.Add(this.saveButton);
            this.qat.HotItemLinks.Add(this.quickPrintButton);
            this.qat.HotItemLinks.Add(this.previewButton);
            this.qat.HotItemLinks.Add(this.undoSplitButton);
            this.qat.HotItemLinks.Add(this.redoButton);
            this.qat.ItemLinks.Add(this.saveButton);
            this.qat.Name = "qat";
            this.qat.Visible = false;
            // 
            // undoSplitButton
            // 
            this.undoSplitButton.Name = "undoSplitButton";
            this.undoSplitButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("undoSplitButton.SmallImage")));
            this.undoSplitButton.Text = "Undo";
            this.undoSplitButton.ToolTip = "Undo (Ctrl+Z)";
            this.undoSplitButton.Visible = false;
            // 
            // redoButton
            // 
            this.redoButton.Name = "redoButton";
            this.redoButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("redoButton.SmallImage")));
            this.redoButton.Text = "Redo";
            this.redoButton.ToolTip = "Redo (Ctrl+Y)";
            this.redoButton.Visible = false;
            // 
            // homeTab
            // 
            this.homeTab.Groups.Add(this.grpQtnHome);
            this.homeTab.Groups.Add(this.grpTrnHomeOut);
            this.homeTab.Groups.Add(this.grpTrnHomeIn);
            this.homeTab.Groups.Add(this.grpAccountsHome);
            this.homeTab.Image = ((System.Drawing.Image)(resources.GetObject("homeTab.Image")));
            this.homeTab.KeyTip = "H";
            this.homeTab.Name = "homeTab";
            this.homeTab.Text = "HOME";
            // 
            // grpQtnHome
            // 
            this.grpQtnHome.Items.Add(this.btnQtn);
            this.grpQtnHome.Name = "grpQtnHome";
            this.grpQtnHome.Text = "Quotation";
            // 
            // btnQtn
            // 
            this.btnQtn.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnQtn.LargeImage")));
            this.btnQtn.Name = "btnQtn";
            this.btnQtn.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnQtn.SmallImage")));
            this.btnQtn.Text = "Quotaion";
            this.btnQtn.Click += new System.EventHandler(this.ribbonButton16_Click);
            // 
            // grpTrnHomeOut
            // 
            this.grpTrnHomeOut.GroupToolTip = "Transactions Ouward (Sales, Purchase return etc)";
            this.grpTrnHomeOut.Items.Add(this.ribbonButton22);
            this.grpTrnHomeOut.Items.Add(this.ribbonButton21);
            this.grpTrnHomeOut.Name = "grpTrnHomeOut";
            this.grpTrnHomeOut.Text = "Tran Outward";
            this.grpTrnHomeOut.TrimLongCaption = true;
            // 
            // ribbonButton22
            // 
            this.ribbonButton22.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton22.LargeImage")));
            this.ribbonButton22.Name = "ribbonButton22";
            this.ribbonButton22.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton22.SmallImage")));
            this.ribbonButton22.Text = "Purchase";
            this.ribbonButton22.Visible = false;
            this.ribbonButton22.Click += new System.EventHandler(this.ribbonButton22_Click);
            // 
            // ribbonButton21
            // 
            this.ribbonButton21.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton21.LargeImage")));
            this.ribbonButton21.Name = "ribbonButton21";
            this.ribbonButton21.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton21.SmallImage")));
            this.ribbonButton21.Text = "Outward";
            this.ribbonButton21.Visible = false;
            this.ribbonButton21.Click += new System.EventHandler(this.ribbonButton21_Click);
            // 
            // grpTrnHomeIn
            // 
            this.grpTrnHomeIn.GroupToolTip = "Transaction Inward (Purchase , Sales return etc)";
            this.grpTrnHomeIn.Name = "grpTrnHomeIn";
            this.grpTrnHomeIn.Text = "Tran Inward";
            this.grpTrnHomeIn.TrimLongCaption = true;
            // 
            // grpAccountsHome
            // 
            this.grpAccountsHome.GroupKeyTip = "ZA";
            this.grpAccountsHome.HasLauncherButton = true;
            this.grpAccountsHome.Image = ((System.Drawing.Image)(resources.GetObject("grpAccountsHome.Image")));
            this.grpAccountsHome.Items.Add(this.ribbonButton1);
            this.grpAccountsHome.Items.Add(this.ribbonButton2);
            this.grpAccountsHome.Items.Add(this.ribbonSeparator1);
            this.grpAccountsHome.Items.Add(this.ribbonButton3);
            this.grpAccountsHome.Items.Add(this.ribbonButton4);
            this.grpAccountsHome.Items.Add(this.ribbonSeparator2);
            this.grpAccountsHome.Items.Add(this.ribbonButton5);
            this.grpAccountsHome.Items.Add(this.ribbonButton6);
            this.grpAccountsHome.Items.Add(this.ribbonButton32);
            this.grpAccountsHome.LauncherKeyTip = "FA";
            this.grpAccountsHome.Name = "grpAccountsHome";
            this.grpAccountsHome.Text = "Accounts";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.SmallImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources.Wallet_icon16x161));
            this.ribbonButton1.Text = "Cash Recipts";
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.SmallImage")));
            this.ribbonButton2.Text = "Cash Payment";
            this.ribbonButton2.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.Name = "ribbonSeparator1";
            // 
            // ribbonButton3
            // 
            this.ribbonButton3.Name = "ribbonButton3";
            this.ribbonButton3.SmallImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources.Status_wallet_open_icon_16x16));
            this.ribbonButton3.Text = "Bank Recipts";
            this.ribbonButton3.Click += new System.EventHandler(this.ribbonButton3_Click);
            // 
            // ribbonButton4
            // 
            this.ribbonButton4.Name = "ribbonButton4";
            this.ribbonButton4.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton4.SmallImage")));
            this.ribbonButton4.Text = "Bank Payments";
            this.ribbonButton4.Click += new System.EventHandler(this.ribbonButton4_Click);
            // 
            // ribbonSeparator2
            // 
            this.ribbonSeparator2.Name = "ribbonSeparator2";
            // 
            // ribbonButton5
            // 
            this.ribbonButton5.Name = "ribbonButton5";
            this.ribbonButton5.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton5.SmallImage")));
            this.ribbonButton5.Text = "Journel Entry";
            this.ribbonButton5.Click += new System.EventHandler(this.ribbonButton5_Click);
            // 
            // ribbonButton6
            // 
            this.ribbonButton6.Name = "ribbonButton6";
            this.ribbonButton6.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.SmallImage")));
            this.ribbonButton6.Text = "Contra Entry";
            this.ribbonButton6.Click += new System.EventHandler(this.ribbonButton6_Click);
            // 
            // ribbonButton32
            // 
            this.ribbonButton32.Name = "ribbonButton32";
            this.ribbonButton32.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton32.SmallImage")));
            this.ribbonButton32.Text = "Button";
            this.ribbonButton32.Visible = false;
            this.ribbonButton32.Click += new System.EventHandler(this.ribbonButton32_Click_1);
            // 
            // viewTab
            // 
            this.viewTab.Groups.Add(this.grpCmpMaster);
            this.viewTab.Groups.Add(this.grpBusMaster);
            this.viewTab.Groups.Add(this.grpHRMaster);
            this.viewTab.Groups.Add(this.grpAccMaster);
            this.viewTab.Groups.Add(this.ribbonGroup4);
            this.viewTab.Image = ((System.Drawing.Image)(resources.GetObject("viewTab.Image")));
            this.viewTab.KeyTip = "W";
            this.viewTab.Name = "viewTab";
            this.viewTab.Text = "Masters";
            // 
            // grpCmpMaster
            // 
            this.grpCmpMaster.GroupKeyTip = "ZV";
            this.grpCmpMaster.Image = ((System.Drawing.Image)(resources.GetObject("grpCmpMaster.Image")));
            this.grpCmpMaster.Items.Add(this.printLayoutToggleButton);
            this.grpCmpMaster.Name = "grpCmpMaster";
            // 
            // printLayoutToggleButton
            // 
            this.printLayoutToggleButton.KeyTip = "P";
            this.printLayoutToggleButton.LargeImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources.company_building_icon32x32));
            this.printLayoutToggleButton.Name = "printLayoutToggleButton";
            this.printLayoutToggleButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("printLayoutToggleButton.SmallImage")));
            this.printLayoutToggleButton.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.Medium;
            this.printLayoutToggleButton.Text = "Company Profile";
            this.printLayoutToggleButton.ToggleGroupName = "viewsGroup";
            this.printLayoutToggleButton.Click += new System.EventHandler(this.printLayoutToggleButton_Click);
            // 
            // grpBusMaster
            // 
            this.grpBusMaster.Items.Add(this.ribbonButton30);
            this.grpBusMaster.Items.Add(this.ribbonButton29);
            this.grpBusMaster.Items.Add(this.ribbonButton31);
            this.grpBusMaster.Items.Add(this.ribbonSeparator22);
            this.grpBusMaster.Items.Add(this.rbnbtnProductType);
            this.grpBusMaster.Items.Add(this.ribbonSeparator20);
            this.grpBusMaster.Items.Add(this.rbnbtnproduct);
            this.grpBusMaster.Items.Add(this.ribbonSeparator19);
            this.grpBusMaster.Items.Add(this.ribbonButton17);
            this.grpBusMaster.Items.Add(this.ribbonSeparator26);
            this.grpBusMaster.Items.Add(this.ribbonButton23);
            this.grpBusMaster.Name = "grpBusMaster";
            this.grpBusMaster.Text = "Business";
            // 
            // ribbonButton30
            // 
            this.ribbonButton30.Name = "ribbonButton30";
            this.ribbonButton30.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton30.SmallImage")));
            this.ribbonButton30.Text = "Trans Types";
            this.ribbonButton30.ToolTip = "Create Transactions  Types";
            this.ribbonButton30.Click += new System.EventHandler(this.ribbonButton30_Click);
            // 
            // ribbonButton29
            // 
            this.ribbonButton29.Name = "ribbonButton29";
            this.ribbonButton29.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton29.SmallImage")));
            this.ribbonButton29.Text = "Tax";
            this.ribbonButton29.Click += new System.EventHandler(this.ribbonButton29_Click);
            // 
            // ribbonButton31
            // 
            this.ribbonButton31.Name = "ribbonButton31";
            this.ribbonButton31.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton31.SmallImage")));
            this.ribbonButton31.Text = "Units";
            this.ribbonButton31.Click += new System.EventHandler(this.ribbonButton31_Click);
            // 
            // ribbonSeparator22
            // 
            this.ribbonSeparator22.Name = "ribbonSeparator22";
            // 
            // rbnbtnProductType
            // 
            this.rbnbtnProductType.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbnbtnProductType.LargeImage")));
            this.rbnbtnProductType.Name = "rbnbtnProductType";
            this.rbnbtnProductType.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbnbtnProductType.SmallImage")));
            this.rbnbtnProductType.Text = "Product Types";
            this.rbnbtnProductType.Click += new System.EventHandler(this.ribbonButton24_Click);
            // 
            // ribbonSeparator20
            // 
            this.ribbonSeparator20.Name = "ribbonSeparator20";
            // 
            // rbnbtnproduct
            // 
            this.rbnbtnproduct.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbnbtnproduct.LargeImage")));
            this.rbnbtnproduct.Name = "rbnbtnproduct";
            this.rbnbtnproduct.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbnbtnproduct.SmallImage")));
            this.rbnbtnproduct.Text = "Products";
            this.rbnbtnproduct.Click += new System.EventHandler(this.ribbonButton28_Click);
            // 
            // ribbonSeparator19
            // 
            this.ribbonSeparator19.Name = "ribbonSeparator19";
            // 
            // ribbonButton17
            // 
            this.ribbonButton17.LargeImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources._1icons8_group_32));
            this.ribbonButton17.Name = "ribbonButton17";
            this.ribbonButton17.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton17.SmallImage")));
            this.ribbonButton17.Text = "Client Type";
            this.ribbonButton17.Click += new System.EventHandler(this.ribbonButton17_Click_1);
            // 
            // ribbonSeparator26
            // 
            this.ribbonSeparator26.Name = "ribbonSeparator26";
            // 
            // ribbonButton23
            // 
            this.ribbonButton23.LargeImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources.icons8_group_32));
            this.ribbonButton23.Name = "ribbonButton23";
            this.ribbonButton23.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton23.SmallImage")));
            this.ribbonButton23.Text = "Clients";
            this.ribbonButton23.Click += new System.EventHandler(this.ribbonButton23_Click);
            // 
            // grpHRMaster
            // 
            this.grpHRMaster.GroupKeyTip = "ZV";
            this.grpHRMaster.Image = ((System.Drawing.Image)(resources.GetObject("grpHRMaster.Image")));
            this.grpHRMaster.Items.Add(this.ribbonButton14);
            this.grpHRMaster.Items.Add(this.ribbonButton15);
            this.grpHRMaster.Items.Add(this.ribbonSeparator14);
            this.grpHRMaster.Items.Add(this.printLayoutToggleButton1);
            this.grpHRMaster.Name = "grpHRMaster";
            this.grpHRMaster.Text = "HR";
            // 
            // ribbonButton14
            // 
            this.ribbonButton14.Name = "ribbonButton14";
            this.ribbonButton14.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton14.SmallImage")));
            this.ribbonButton14.Text = "Department";
            this.ribbonButton14.Click += new System.EventHandler(this.ribbonButton14_Click);
            // 
            // ribbonButton15
            // 
            this.ribbonButton15.Name = "ribbonButton15";
            this.ribbonButton15.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton15.SmallImage")));
            this.ribbonButton15.Text = "Designation";
            this.ribbonButton15.Click += new System.EventHandler(this.ribbonButton15_Click);
            // 
            // ribbonSeparator14
            // 
            this.ribbonSeparator14.Name = "ribbonSeparator14";
            // 
            // printLayoutToggleButton1
            // 
            this.printLayoutToggleButton1.KeyTip = "P";
            this.printLayoutToggleButton1.LargeImage = ((System.Drawing.Image)(resources.GetObject("printLayoutToggleButton1.LargeImage")));
            this.printLayoutToggleButton1.Name = "printLayoutToggleButton1";
            this.printLayoutToggleButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("printLayoutToggleButton1.SmallImage")));
            this.printLayoutToggleButton1.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.Medium;
            this.printLayoutToggleButton1.Text = "Employee";
            this.printLayoutToggleButton1.ToggleGroupName = "viewsGroup";
            this.printLayoutToggleButton1.Click += new System.EventHandler(this.printLayoutToggleButton1_Click);
            // 
            // grpAccMaster
            // 
            this.grpAccMaster.GroupKeyTip = "ZZ";
            this.grpAccMaster.Image = ((System.Drawing.Image)(resources.GetObject("grpAccMaster.Image")));
            this.grpAccMaster.Items.Add(this.onePageButton);
            this.grpAccMaster.Items.Add(this.twoPagesButton);
            this.grpAccMaster.Name = "grpAccMaster";
            this.grpAccMaster.Text = "Accounts";
            // 
            // onePageButton
            // 
            this.onePageButton.KeyTip = "1";
            this.onePageButton.Name = "onePageButton";
            this.onePageButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("onePageButton.SmallImage")));
            this.onePageButton.Text = "Account Groups";
            this.onePageButton.Click += new System.EventHandler(this.onePageButton_Click);
            // 
            // twoPagesButton
            // 
            this.twoPagesButton.KeyTip = "2";
            this.twoPagesButton.Name = "twoPagesButton";
            this.twoPagesButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("twoPagesButton.SmallImage")));
            this.twoPagesButton.Text = "Chart of Accounts";
            this.twoPagesButton.Click += new System.EventHandler(this.twoPagesButton_Click);
            // 
            // ribbonGroup4
            // 
            this.ribbonGroup4.Items.Add(this.ribbonButton19);
            this.ribbonGroup4.Items.Add(this.ribbonSeparator17);
            this.ribbonGroup4.Items.Add(this.ribbonButton20);
            this.ribbonGroup4.Items.Add(this.ribbonSeparator16);
            this.ribbonGroup4.Items.Add(this.ribbonButton18);
            this.ribbonGroup4.Name = "ribbonGroup4";
            this.ribbonGroup4.Text = "Invertory";
            this.ribbonGroup4.Visible = false;
            // 
            // ribbonButton19
            // 
            this.ribbonButton19.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton19.LargeImage")));
            this.ribbonButton19.Name = "ribbonButton19";
            this.ribbonButton19.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton19.SmallImage")));
            this.ribbonButton19.Text = "Product Type";
            // 
            // ribbonSeparator17
            // 
            this.ribbonSeparator17.Name = "ribbonSeparator17";
            // 
            // ribbonButton20
            // 
            this.ribbonButton20.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton20.LargeImage")));
            this.ribbonButton20.Name = "ribbonButton20";
            this.ribbonButton20.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton20.SmallImage")));
            this.ribbonButton20.Text = "Tax";
            // 
            // ribbonSeparator16
            // 
            this.ribbonSeparator16.Name = "ribbonSeparator16";
            // 
            // ribbonButton18
            // 
            this.ribbonButton18.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton18.LargeImage")));
            this.ribbonButton18.Name = "ribbonButton18";
            this.ribbonButton18.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton18.SmallImage")));
            this.ribbonButton18.Text = "Products";
            // 
            // rptTab
            // 
            this.rptTab.Groups.Add(this.grpAccReport);
            this.rptTab.Groups.Add(this.grpRegisterReport);
            this.rptTab.Groups.Add(this.grpTrnReports);
            this.rptTab.Groups.Add(this.grpGSTReport);
            this.rptTab.Groups.Add(this.ribbonGroup1);
            this.rptTab.Image = ((System.Drawing.Image)(resources.GetObject("rptTab.Image")));
            this.rptTab.Name = "rptTab";
            this.rptTab.Text = "Reports";
            // 
            // grpAccReport
            // 
            this.grpAccReport.Items.Add(this.ribbonButton7);
            this.grpAccReport.Items.Add(this.ribbonSeparator3);
            this.grpAccReport.Items.Add(this.ribbonButton13);
            this.grpAccReport.Items.Add(this.ribbonButton8);
            this.grpAccReport.Items.Add(this.ribbonButton81);
            this.grpAccReport.Items.Add(this.ribbonSeparator4);
            this.grpAccReport.Items.Add(this.ribbonButton9);
            this.grpAccReport.Items.Add(this.ribbonButton10);
            this.grpAccReport.Items.Add(this.ribbonButton27);
            this.grpAccReport.Items.Add(this.ribbonSeparator21);
            this.grpAccReport.Items.Add(this.ribbonButton11);
            this.grpAccReport.Name = "grpAccReport";
            this.grpAccReport.Text = "Accounts";
            // 
            // ribbonButton7
            // 
            this.ribbonButton7.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.LargeImage")));
            this.ribbonButton7.Name = "ribbonButton7";
            this.ribbonButton7.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.SmallImage")));
            this.ribbonButton7.Text = "Ledger";
            this.ribbonButton7.Click += new System.EventHandler(this.ribbonButton7_Click);
            // 
            // ribbonSeparator3
            // 
            this.ribbonSeparator3.Name = "ribbonSeparator3";
            // 
            // ribbonButton13
            // 
            this.ribbonButton13.Name = "ribbonButton13";
            this.ribbonButton13.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton13.SmallImage")));
            this.ribbonButton13.Text = "Day Book";
            this.ribbonButton13.Click += new System.EventHandler(this.ribbonButton13_Click);
            // 
            // ribbonButton8
            // 
            this.ribbonButton8.Name = "ribbonButton8";
            this.ribbonButton8.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.SmallImage")));
            this.ribbonButton8.Text = "Cash Book";
            this.ribbonButton8.Click += new System.EventHandler(this.ribbonButton8_Click);
            // 
            // ribbonButton81
            // 
            this.ribbonButton81.Name = "ribbonButton81";
            this.ribbonButton81.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton81.SmallImage")));
            this.ribbonButton81.Text = "Bank Book";
            this.ribbonButton81.Click += new System.EventHandler(this.ribbonButton81_Click);
            // 
            // ribbonSeparator4
            // 
            this.ribbonSeparator4.Name = "ribbonSeparator4";
            // 
            // ribbonButton9
            // 
            this.ribbonButton9.Name = "ribbonButton9";
            this.ribbonButton9.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton9.SmallImage")));
            this.ribbonButton9.Text = "Trial Balance";
            this.ribbonButton9.Click += new System.EventHandler(this.ribbonButton9_Click);
            // 
            // ribbonButton10
            // 
            this.ribbonButton10.Name = "ribbonButton10";
            this.ribbonButton10.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton10.SmallImage")));
            this.ribbonButton10.Text = "P && L";
            this.ribbonButton10.Click += new System.EventHandler(this.ribbonButton10_Click);
            // 
            // ribbonButton27
            // 
            this.ribbonButton27.Name = "ribbonButton27";
            this.ribbonButton27.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton27.SmallImage")));
            this.ribbonButton27.Text = "Income && Expense";
            this.ribbonButton27.Click += new System.EventHandler(this.ribbonButton27_Click);
            // 
            // ribbonSeparator21
            // 
            this.ribbonSeparator21.Name = "ribbonSeparator21";
            // 
            // ribbonButton11
            // 
            this.ribbonButton11.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton11.LargeImage")));
            this.ribbonButton11.Name = "ribbonButton11";
            this.ribbonButton11.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton11.SmallImage")));
            this.ribbonButton11.Text = "Balance Sheet";
            this.ribbonButton11.Click += new System.EventHandler(this.ribbonButton11_Click);
            // 
            // grpRegisterReport
            // 
            this.grpRegisterReport.Items.Add(this.btnsReg);
            this.grpRegisterReport.Items.Add(this.ribbonSeparator23);
            this.grpRegisterReport.Items.Add(this.btnpurReg);
            this.grpRegisterReport.Items.Add(this.ribbonSeparator24);
            this.grpRegisterReport.Items.Add(this.btnstockReg);
            this.grpRegisterReport.Items.Add(this.ribbonSeparator28);
            this.grpRegisterReport.Items.Add(this.ribbonButton241);
            this.grpRegisterReport.Items.Add(this.ribbonButton24);
            this.grpRegisterReport.Items.Add(this.ribbonButton33);
            this.grpRegisterReport.Name = "grpRegisterReport";
            this.grpRegisterReport.Text = "Registers";
            // 
            // btnsReg
            // 
            this.btnsReg.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnsReg.LargeImage")));
            this.btnsReg.Name = "btnsReg";
            this.btnsReg.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnsReg.SmallImage")));
            this.btnsReg.Text = "Outward Register";
            this.btnsReg.ToolTip = "Local , Interstate Sales etc";
            this.btnsReg.Click += new System.EventHandler(this.ribbonButton25_Click);
            // 
            // ribbonSeparator23
            // 
            this.ribbonSeparator23.Name = "ribbonSeparator23";
            // 
            // btnpurReg
            // 
            this.btnpurReg.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnpurReg.LargeImage")));
            this.btnpurReg.Name = "btnpurReg";
            this.btnpurReg.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnpurReg.SmallImage")));
            this.btnpurReg.Text = "Inward Register";
            this.btnpurReg.ToolTip = "Local purchase ,Interstate purchase, opening etc";
            this.btnpurReg.Click += new System.EventHandler(this.ribbonButton251_Click);
            // 
            // ribbonSeparator24
            // 
            this.ribbonSeparator24.Name = "ribbonSeparator24";
            // 
            // btnstockReg
            // 
            this.btnstockReg.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnstockReg.LargeImage")));
            this.btnstockReg.Name = "btnstockReg";
            this.btnstockReg.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnstockReg.SmallImage")));
            this.btnstockReg.Text = "Stock Register";
            this.btnstockReg.Click += new System.EventHandler(this.ribbonButton252_Click);
            // 
            // ribbonSeparator28
            // 
            this.ribbonSeparator28.Name = "ribbonSeparator28";
            // 
            // ribbonButton241
            // 
            this.ribbonButton241.Name = "ribbonButton241";
            this.ribbonButton241.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton241.SmallImage")));
            this.ribbonButton241.Text = "Stock Movement";
            this.ribbonButton241.Click += new System.EventHandler(this.ribbonButton241_Click);
            // 
            // ribbonButton24
            // 
            this.ribbonButton24.Name = "ribbonButton24";
            this.ribbonButton24.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton24.SmallImage")));
            this.ribbonButton24.Text = "Dead Stock";
            this.ribbonButton24.Click += new System.EventHandler(this.ribbonButton24_Click_2);
            // 
            // ribbonButton33
            // 
            this.ribbonButton33.Name = "ribbonButton33";
            this.ribbonButton33.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton33.SmallImage")));
            this.ribbonButton33.Text = "Transactions";
            this.ribbonButton33.Click += new System.EventHandler(this.ribbonButton33_Click);
            // 
            // grpTrnReports
            // 
            this.grpTrnReports.Items.Add(this.btntrnOutward);
            this.grpTrnReports.Items.Add(this.ribbonSeparator15);
            this.grpTrnReports.Items.Add(this.btntrnInward);
            this.grpTrnReports.Name = "grpTrnReports";
            this.grpTrnReports.Text = "Transaction";
            // 
            // btntrnOutward
            // 
            this.btntrnOutward.LargeImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources._1product_sales_report_icon32x32));
            this.btntrnOutward.Name = "btntrnOutward";
            this.btntrnOutward.SmallImage = ((System.Drawing.Image)(resources.GetObject("btntrnOutward.SmallImage")));
            this.btntrnOutward.Text = "Outward";
            this.btntrnOutward.Click += new System.EventHandler(this.ribbonButton24_Click_1);
            // 
            // ribbonSeparator15
            // 
            this.ribbonSeparator15.Name = "ribbonSeparator15";
            // 
            // btntrnInward
            // 
            this.btntrnInward.LargeImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources.shop_cart_rpt_icon_32x32_copy));
            this.btntrnInward.Name = "btntrnInward";
            this.btntrnInward.SmallImage = ((System.Drawing.Image)(resources.GetObject("btntrnInward.SmallImage")));
            this.btntrnInward.Text = "Inward";
            this.btntrnInward.Click += new System.EventHandler(this.ribbonButton25_Click_1);
            // 
            // grpGSTReport
            // 
            this.grpGSTReport.Items.Add(this.b2c);
            this.grpGSTReport.Items.Add(this.ribbonSeparator18);
            this.grpGSTReport.Items.Add(this.b2b);
            this.grpGSTReport.Name = "grpGSTReport";
            this.grpGSTReport.Text = "GST";
            // 
            // b2c
            // 
            this.b2c.LargeImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources.Laptop__1_));
            this.b2c.Name = "b2c";
            this.b2c.SmallImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources.Laptop__1_));
            this.b2c.Text = "GSTR-1";
            this.b2c.Click += new System.EventHandler(this.ribbonButton26_Click);
            // 
            // ribbonSeparator18
            // 
            this.ribbonSeparator18.Name = "ribbonSeparator18";
            // 
            // b2b
            // 
            this.b2b.LargeImage = ((System.Drawing.Image)(global::nortatra.frontend.Properties.Resources.Gst));
            this.b2b.Name = "b2b";
            this.b2b.SmallImage = ((System.Drawing.Image)(resources.GetObject("b2b.SmallImage")));
            this.b2b.Text = "GSTR-2";
            this.b2b.Click += new System.EventHandler(this.ribbonButton28_Click_1);
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.Items.Add(this.ribbonButton25);
            this.ribbonGroup1.Name = "ribbonGroup1";
            this.ribbonGroup1.Text = "Other";
            // 
            // ribbonButton25
            // 
            this.ribbonButton25.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton25.LargeImage")));
            this.ribbonButton25.Name = "ribbonButton25";
            this.ribbonButton25.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton25.SmallImage")));
            this.ribbonButton25.Text = "BarCode";
            this.ribbonButton25.Click += new System.EventHandler(this.ribbonButton25_Click_2);
            // 
            // ribbonTab3
            // 
            this.ribbonTab3.Groups.Add(this.rbngroupSetings);
            this.ribbonTab3.Groups.Add(this.rbnbtngrpFiscal);
            this.ribbonTab3.Groups.Add(this.ribbonGroup2);
            this.ribbonTab3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTab3.Image")));
            this.ribbonTab3.Name = "ribbonTab3";
            this.ribbonTab3.Text = "Tools and Settings";
            // 
            // rbngroupSetings
            // 
            this.rbngroupSetings.Enabled = false;
            this.rbngroupSetings.Items.Add(this.ribbonButton121);
            this.rbngroupSetings.Items.Add(this.ribbonSeparator81);
            this.rbngroupSetings.Items.Add(this.ribbonButton141);
            this.rbngroupSetings.Items.Add(this.ribbonButton151);
            this.rbngroupSetings.Items.Add(this.ribbonButton16);
            this.rbngroupSetings.Items.Add(this.ribbonSeparator141);
            this.rbngroupSetings.Items.Add(this.ribbonButton171);
            this.rbngroupSetings.Items.Add(this.ribbonSeparator8);
            this.rbngroupSetings.Items.Add(this.ribbonButton12);
            this.rbngroupSetings.Name = "rbngroupSetings";
            this.rbngroupSetings.Text = "Settings";
            // 
            // ribbonButton121
            // 
            this.ribbonButton121.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton121.LargeImage")));
            this.ribbonButton121.Name = "ribbonButton121";
            this.ribbonButton121.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton121.SmallImage")));
            this.ribbonButton121.Text = "General";
            this.ribbonButton121.Click += new System.EventHandler(this.ribbonButton121_Click);
            // 
            // ribbonSeparator81
            // 
            this.ribbonSeparator81.Name = "ribbonSeparator81";
            // 
            // ribbonButton141
            // 
            this.ribbonButton141.Name = "ribbonButton141";
            this.ribbonButton141.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton141.SmallImage")));
            this.ribbonButton141.Text = "Users";
            this.ribbonButton141.ToolTip = "Add or Edit users";
            this.ribbonButton141.Click += new System.EventHandler(this.ribbonButton141_Click);
            // 
            // ribbonButton151
            // 
            this.ribbonButton151.Name = "ribbonButton151";
            this.ribbonButton151.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton151.SmallImage")));
            this.ribbonButton151.Text = "Change Password";
            this.ribbonButton151.Click += new System.EventHandler(this.ribbonButton151_Click);
            // 
            // ribbonButton16
            // 
            this.ribbonButton16.Description = "Set different Access permissions based on  user type";
            this.ribbonButton16.Name = "ribbonButton16";
            this.ribbonButton16.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton16.SmallImage")));
            this.ribbonButton16.Text = "UAC";
            this.ribbonButton16.ToolTip = "User Acces Control";
            this.ribbonButton16.Click += new System.EventHandler(this.ribbonButton16_Click_1);
            // 
            // ribbonSeparator141
            // 
            this.ribbonSeparator141.Name = "ribbonSeparator141";
            // 
            // ribbonButton171
            // 
            this.ribbonButton171.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton171.LargeImage")));
            this.ribbonButton171.Name = "ribbonButton171";
            this.ribbonButton171.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton171.SmallImage")));
            this.ribbonButton171.Text = "Backup";
            this.ribbonButton171.Click += new System.EventHandler(this.ribbonButton171_Click);
            // 
            // ribbonSeparator8
            // 
            this.ribbonSeparator8.Name = "ribbonSeparator8";
            // 
            // ribbonButton12
            // 
            this.ribbonButton12.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton12.LargeImage")));
            this.ribbonButton12.Name = "ribbonButton12";
            this.ribbonButton12.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton12.SmallImage")));
            this.ribbonButton12.Text = "Querry";
            this.ribbonButton12.Click += new System.EventHandler(this.ribbonButton12_Click);
            // 
            // rbnbtngrpFiscal
            // 
            this.rbnbtngrpFiscal.Enabled = false;
            this.rbnbtngrpFiscal.Items.Add(this.ribbonButton161);
            this.rbnbtngrpFiscal.Items.Add(this.ribbonSeparator25);
            this.rbnbtngrpFiscal.Items.Add(this.btncloseyear);
            this.rbnbtngrpFiscal.Name = "rbnbtngrpFiscal";
            // 
            // ribbonButton161
            // 
            this.ribbonButton161.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton161.LargeImage")));
            this.ribbonButton161.Name = "ribbonButton161";
            this.ribbonButton161.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton161.SmallImage")));
            this.ribbonButton161.Text = "Financial Year";
            this.ribbonButton161.ToolTip = "Add New Financial  year";
            this.ribbonButton161.Click += new System.EventHandler(this.ribbonButton161_Click);
            // 
            // ribbonSeparator25
            // 
            this.ribbonSeparator25.Name = "ribbonSeparator25";
            // 
            // btncloseyear
            // 
            this.btncloseyear.LargeImage = ((System.Drawing.Image)(resources.GetObject("btncloseyear.LargeImage")));
            this.btncloseyear.Name = "btncloseyear";
            this.btncloseyear.SmallImage = ((System.Drawing.Image)(resources.GetObject("btncloseyear.SmallImage")));
            this.btncloseyear.Text = "Close Year";
            // 
            // ribbonGroup2
            // 
            this.ribbonGroup2.Items.Add(this.btnAct);
            this.ribbonGroup2.Items.Add(this.rbnbtnAbout);
            this.ribbonGroup2.Name = "ribbonGroup2";
            // 
            // btnAct
            // 
            this.btnAct.Enabled = false;
            this.btnAct.Name = "btnAct";
            this.btnAct.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnAct.SmallImage")));
            this.btnAct.Text = "Activate";
            this.btnAct.Click += new System.EventHandler(this.ribbonButton34_Click);
            // 
            // rbnbtnAbout
            // 
            this.rbnbtnAbout.Name = "rbnbtnAbout";
            this.rbnbtnAbout.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbnbtnAbout.SmallImage")));
            this.rbnbtnAbout.Text = "About";
            this.rbnbtnAbout.Click += new System.EventHandler(this.ribbonButton17_Click);
            // 
            // c1StatusBar1
            // 
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonSeparator13);
            this.c1StatusBar1.LeftPaneItems.Add(this.sbLoadingLabel);
            this.c1StatusBar1.LeftPaneItems.Add(this.sbProgressBar);
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonSeparator5);
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonSeparator6);
            this.c1StatusBar1.LeftPaneItems.Add(this.lblusername);
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonSeparator27);
            this.c1StatusBar1.LeftPaneItems.Add(this.rbnLblStat);
            this.c1StatusBar1.Location = new System.Drawing.Point(0, 510);
            this.c1StatusBar1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.c1StatusBar1.Name = "c1StatusBar1";
            this.c1StatusBar1.RightPaneItems.Add(this.cbofiscal);
            this.c1StatusBar1.RightPaneItems.Add(this.btnactivate);
            this.c1StatusBar1.Size = new System.Drawing.Size(1066, 22);
            // 
            // ribbonSeparator13
            // 
            this.ribbonSeparator13.Name = "ribbonSeparator13";
            // 
            // sbLoadingLabel
            // 
            this.sbLoadingLabel.Name = "sbLoadingLabel";
            this.sbLoadingLabel.Text = "Loading...";
            this.sbLoadingLabel.Visible = false;
            // 
            // sbProgressBar
            // 
            this.sbProgressBar.Name = "sbProgressBar";
            this.sbProgressBar.Value = 30;
            this.sbProgressBar.Visible = false;
            // 
            // ribbonSeparator5
            // 
            this.ribbonSeparator5.Name = "ribbonSeparator5";
            // 
            // ribbonSeparator6
            // 
            this.ribbonSeparator6.Name = "ribbonSeparator6";
            // 
            // lblusername
            // 
            this.lblusername.Name = "lblusername";
            this.lblusername.SmallImage = ((System.Drawing.Image)(resources.GetObject("lblusername.SmallImage")));
            this.lblusername.Text = "-";
            // 
            // ribbonSeparator27
            // 
            this.ribbonSeparator27.Name = "ribbonSeparator27";
            // 
            // rbnLblStat
            // 
            this.rbnLblStat.Name = "rbnLblStat";
            this.rbnLblStat.Text = "...";
            // 
            // cbofiscal
            // 
            this.cbofiscal.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.cbofiscal.Label = "Fiscal";
            this.cbofiscal.Name = "cbofiscal";
            this.cbofiscal.SelectedIndexChanged += new System.EventHandler(this.cbofiscal_SelectedIndexChanged);
            // 
            // btnactivate
            // 
            this.btnactivate.Name = "btnactivate";
            this.btnactivate.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnactivate.SmallImage")));
            this.btnactivate.Text = "Activate Product";
            this.btnactivate.Click += new System.EventHandler(this.btnactivate_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "New Update available";
            this.notifyIcon1.BalloonTipTitle = "VelsaRex";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Velsarex";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 532);
            this.Controls.Add(this.c1StatusBar1);
            this.Controls.Add(this.c1Ribbon1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "velsarex";
            this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Custom;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainRibbonForm_ShownAsync);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
