/*
 * Main ribbon window of the application. The constructor applies tax labels and the default theme,
 * reads the company name and the invoice types the current user may view, and builds one ribbon
 * button per permitted invoice type, each opening an InvoicePOS for that type. Values it derives
 * are written to the static Main class (company name, InWards, OutWards, buzType) and also used
 * locally for tooltips and labels. The click handlers that follow each open one child form, either
 * as an MDI child of this window or as an owned window that takes this form's VisualStyle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Entity;
using C1.Win.C1Ribbon;
using nortatra.Data;
using nortatra.Core;
using nortatra.Core.Class;
using System.Data;
using nortatra.frontend.Properties;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using TableDependency;
using System.Net.Mail;
using nortatra.ims;
using nortatra.fa;
using nortatra.ims.Forms;

namespace nortatra.frontend
{
    public partial class MainForm : C1RibbonForm
    {
        dashboard frmDB;
        private C1Ribbon c1Ribbon1;
        private RibbonApplicationMenu appMenu;
        private RibbonButton optionsButton;
        private RibbonButton exitButton;
        private RibbonButton newButton;
        private RibbonButton openButton;
        private RibbonButton saveButton;
        private RibbonSeparator ribbonSeparator9;
        private RibbonSplitButton printSplitButton;
        private RibbonLabel printMenuLabel;
        private RibbonButton printButton;
        private RibbonButton quickPrintButton;
        private RibbonButton previewButton;
        private RibbonMenu prepareMenu;
        private RibbonLabel prepareMenuLabel;
        private RibbonButton propertiesButton;
        private RibbonButton inspectDocumentButton;
        private RibbonButton encryptDocumentButton;
        private RibbonMenu restrictPermissionMenu;
        private RibbonToggleButton unrestrictedAccessToggleButton;
        private RibbonToggleButton restrictedAccessToggleButton;
        private RibbonSeparator ribbonSeparator11;
        private RibbonButton manageCredentialsButton;
        private RibbonButton addSignatureButton;
        private RibbonButton markAsFinalButton;
        private RibbonSeparator ribbonSeparator10;
        private RibbonButton closeButton;
        private RibbonListItem ribbonListItem1;
        private RibbonLabel recentDocumentsLabel;
        private RibbonListItem ribbonListItem2;
        private RibbonSeparator ribbonSeparator12;
        private RibbonListItem ribbonListItem3;
        private RibbonLabel rcListLabel1;
        private RibbonToggleButton rcListPinButton1;
        private RibbonListItem ribbonListItem4;
        private RibbonLabel rcListLabel2;
        private RibbonToggleButton rcListPinButton2;
        private RibbonConfigToolBar configToolBar;
        private RibbonMenu colorSchemeMenu;
        private RibbonMenu themeColorMenu;
        private RibbonToggleButton azureButton;
        private RibbonToggleButton blueButton;
        private RibbonToggleButton greenButton;
        private RibbonToggleButton orangeButton;
        private RibbonToggleButton orchidButton;
        private RibbonToggleButton redButton;
        private RibbonToggleButton tealButton;
        private RibbonToggleButton violetButton;
        private RibbonMenu themeLightnessMenu;
        private RibbonToggleButton darkGrayButton;
        private RibbonToggleButton lightGrayButton;
        private RibbonToggleButton whiteButton;
        private RibbonSeparator ribbonSeparator7;
        private RibbonToggleButton customButton;
        private RibbonToggleButton blue2007Button;
        private RibbonToggleButton silver2007Button;
        private RibbonToggleButton black2007Button;
        private RibbonToggleButton blue2010Button;
        private RibbonToggleButton silver2010Button;
        private RibbonToggleButton black2010Button;
        private RibbonToggleButton windows7Button;
        private RibbonButton minimizeRibbonButton;
        private RibbonButton expandRibbonButton;
        private RibbonButton helpConfigButton;
        private RibbonQat qat;
        private RibbonSplitButton undoSplitButton;
        private RibbonButton redoButton;
        /// <summary>
        /// These defaults are what the constructor passes to RibbonStyle.UpdateInstance, so the
        /// ribbon starts in Blue with normal lightness.
        /// </summary>
        ThemeColor _themeColor = ThemeColor.Blue;
        ThemeLightness _themeLightness = ThemeLightness.Normal;
        private RibbonTab homeTab;
        private RibbonGroup grpTrnHomeOut;
        private RibbonButton ribbonButton22;
        private RibbonButton ribbonButton21;
        private RibbonGroup grpAccountsHome;
        private RibbonButton ribbonButton1;
        private RibbonButton ribbonButton2;
        private RibbonSeparator ribbonSeparator1;
        private RibbonButton ribbonButton3;
        private RibbonButton ribbonButton4;
        private RibbonSeparator ribbonSeparator2;
        private RibbonButton ribbonButton5;
        private RibbonButton ribbonButton6;
        private RibbonTab viewTab;
        private RibbonGroup grpCmpMaster;
        private RibbonToggleButton printLayoutToggleButton;
        private RibbonGroup grpBusMaster;
        private RibbonButton ribbonButton30;
        private RibbonButton ribbonButton29;
        private RibbonButton ribbonButton31;
        private RibbonSeparator ribbonSeparator22;
        private RibbonButton rbnbtnProductType;
        private RibbonSeparator ribbonSeparator20;
        private RibbonButton rbnbtnproduct;
        private RibbonSeparator ribbonSeparator19;
        private RibbonButton ribbonButton23;
        private RibbonGroup grpAccMaster;
        private RibbonButton onePageButton;
        private RibbonButton twoPagesButton;
        private RibbonGroup ribbonGroup4;
        private RibbonButton ribbonButton19;
        private RibbonSeparator ribbonSeparator17;
        private RibbonButton ribbonButton20;
        private RibbonSeparator ribbonSeparator16;
        private RibbonButton ribbonButton18;
        private RibbonTab rptTab;
        private RibbonGroup grpAccReport;
        private RibbonButton ribbonButton7;
        private RibbonSeparator ribbonSeparator3;
        private RibbonButton ribbonButton13;
        private RibbonButton ribbonButton8;
        private RibbonButton ribbonButton81;
        private RibbonSeparator ribbonSeparator4;
        private RibbonButton ribbonButton9;
        private RibbonButton ribbonButton10;
        private RibbonButton ribbonButton27;
        private RibbonSeparator ribbonSeparator21;
        private RibbonButton ribbonButton11;
        private RibbonGroup grpRegisterReport;
        private RibbonButton btnpurReg;
        private RibbonSeparator ribbonSeparator23;
        private RibbonButton btnsReg;
        private RibbonSeparator ribbonSeparator24;
        private RibbonButton btnstockReg;
        private RibbonTab ribbonTab3;
        private RibbonGroup rbngroupSetings;
        private RibbonButton ribbonButton121;
        private RibbonSeparator ribbonSeparator81;
        private RibbonButton ribbonButton141;
        private RibbonButton ribbonButton151;
        private RibbonButton ribbonButton161;
        private RibbonSeparator ribbonSeparator141;
        private RibbonButton ribbonButton171;
        private RibbonSeparator ribbonSeparator8;
        private RibbonButton ribbonButton12;
        private RibbonGroup ribbonGroup2;
        private RibbonButton rbnbtnAbout;
        private C1StatusBar c1StatusBar1;
        private RibbonSeparator ribbonSeparator13;
        private RibbonLabel sbLoadingLabel;
        /// <summary>
        /// Public, unlike most ribbon fields here, so code outside the form can reach the
        /// status-bar progress bar directly.
        /// </summary>
        public RibbonProgressBar sbProgressBar;
        private RibbonSeparator ribbonSeparator5;
        private RibbonSeparator ribbonSeparator6;
        private RibbonLabel lblusername;
        private RibbonComboBox cbofiscal;
        private RibbonButton btnactivate;
        private RibbonButton ribbonButton14;
        private RibbonGroup grpHRMaster;
        private RibbonButton ribbonButton15;
        private RibbonSeparator ribbonSeparator14;
        private RibbonToggleButton printLayoutToggleButton1;
        private RibbonGroup grpQtnHome;
        private RibbonButton btnQtn;
        private RibbonButton btntrnOutward;
        private RibbonGroup grpTrnReports;
        private RibbonButton btntrnInward;
        private RibbonSeparator ribbonSeparator15;
        private RibbonGroup grpGSTReport;
        private RibbonButton b2c;
        private RibbonButton b2b;
        private RibbonSeparator ribbonSeparator18;
        private RibbonButton ribbonButton16;
        private RibbonSeparator ribbonSeparator25;
        private RibbonButton ribbonButton32;
        /// <summary>
        /// Public status label; the constructor clears its text so it starts empty.
        /// </summary>
        public RibbonLabel rbnLblStat;
        private RibbonButton btncloseyear;
        private RibbonGroup rbnbtngrpFiscal;
        private NotifyIcon notifyIcon1;
        private RibbonSeparator ribbonSeparator27;
        private RibbonGroup grpTrnHomeIn;
        private RibbonButton ribbonButton17;
        private RibbonSeparator ribbonSeparator26;
        private RibbonButton ribbonButton24;
        private RibbonSeparator ribbonSeparator28;
        private RibbonGroup ribbonGroup1;
        private RibbonButton ribbonButton25;
        private RibbonButton ribbonButton241;
        private RibbonButton ribbonButton33;
        private RibbonButton btnAct;
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            // Must run first: every statement below sets text, visibility or items on ribbon
            // objects that InitializeComponent creates.
            InitializeComponent();

            // Any tax type other than exactly "GST" (comparison is case-sensitive) renames the GST
            // report group to "TAX" and relabels its two buttons.
            if (Main.Props.TaxType != "GST")
            {
                grpGSTReport.Text = "TAX";
                b2b.Text = "B2B";
                b2c.Text = "B2C";
            }

            // Hidden unconditionally at startup, whatever the designer set.
            this.btncloseyear.Visible = false;
            RibbonStyle.UpdateInstance(_themeColor, _themeLightness);

            rbnLblStat.Text = "";

            // Exceptions in this block are shown through ShowError and the constructor carries on
            // to the second block, so labels and tooltips keep whatever was set before the
            // failure.
            try
            {
                using (var context = new IMSEntities())
                {

                    // With no Companies row the company name is null; the later steps still run.
                    nortatra.Core.Class.Main.gs_CompanyName = context.Companies.FirstOrDefault()?.Name;

                    // Returns the InvTypes rows whose name matches a module for which the current
                    // user has VIEW = 1; modules are matched to invoice types by name, not by ID.
                    var strsql = "SELECT t.*  FROM dbo.Modules AS m INNER JOIN dbo.InvTypes AS t ON m.ModuleName = t.InvTypeName INNER JOIN dbo.UserAceessPermissions AS uap ON m.ModuleID = uap.ModuleID WHERE (uap.UserID = @p0) AND (uap.[VIEW] = 1)";
                    // SqlQuery is deferred, so each Where/Any/Select below enumerates it and runs
                    // the query against the database again.
                    var r = context.Database.SqlQuery<nortatra.Data.InvType>(strsql, Main.gs_USERID);
                    // QtyBehavior 1 marks inward types. Their names are joined with "/", e.g.
                    // types "Purchase" and "Receipt" give "Purchase/Receipt"; with no such type
                    // InWards keeps its earlier value.
                    if (r.Where(c => c.QtyBehavior == 1).Any())
                        Main.InWards = string.Join("/", r.Where(c => c.QtyBehavior == 1).Select(c => c.InvTypeName).ToArray());
                    if (r.Where(c => c.QtyBehavior == -1).Any())
                        Main.OutWards = string.Join("/", r.Where(c => c.QtyBehavior == -1).Select(c => c.InvTypeName).ToArray());

                    // isv becomes true at the first fiscal setting whose FYSTART to FYEND range
                    // contains the current time, both ends inclusive.
                    var y = context.fa_fiscalsettings.Select(c => c); bool isv = false;
                    foreach (var f in y)
                    {
                        if ((DateTime.Now >= f.FYSTART && DateTime.Now <= f.FYEND))
                        {
                            isv = true;
                            break;
                        }
                    }
                    if (isv == false)
                    {
                    }

                    // Concatenation with a null InWards or OutWards yields just " etc...", so the
                    // tooltips never throw here.
                    btnpurReg.ToolTip = Main.InWards + " etc...";
                    btnsReg.ToolTip = Main.OutWards + " etc...";

                    btntrnOutward.ToolTip = Main.OutWards + " etc...";
                    btntrnInward.ToolTip = Main.InWards + " etc...";
                    // Sales is the default business type; it is replaced only by the check below.
                    nortatra.Core.Class.Main.buzType = (int)BusinessType.Sales;
                    var type = Main.Props.DefaultBusinessType.ToString() ?? "";
                    if (!string.IsNullOrEmpty(type))
                    {
                        // Any non-empty value other than "Sales" switches to service mode: buzType
                        // becomes Service and the product, product-type, outward and
                        // sales-register buttons are relabeled.
                        if (type != "Sales")
                        {
                            rbnbtnproduct.Text = "Services";
                            rbnbtnProductType.Text = "Services Type";
                            Main.buzType = (int)BusinessType.Service;
                            rbnbtnproduct.Text = "Services";
                            rbnbtnProductType.Text = "Services Type";
                            btntrnOutward.Text = "Services";
                            btnsReg.Text = "Services Register";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
            // Second, independent block: a failure in the first block does not stop the dynamic
            // invoice buttons from being built.
            try
            {
                using (var context = new IMSEntities())
                {
                    try
                    {
                        // Runs the update script stored in the DBUpdaate_01 resource on every
                        // start; any error, such as objects that already exist, is swallowed so
                        // the ribbon still loads.
                        context.Database.ExecuteSqlCommand(nortatra.frontend.Properties.Resources.DBUpdaate_01);
                    }
                    catch (Exception)
                    {
                    }

                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                    // Ordered by QtyBehavior descending, so types with 1 are added before 0 and
                    // then -1, and buttons appear in that order within their groups.
                    List<InvType> invlst = context.InvTypes.OrderByDescending(c => c.QtyBehavior).ToList();

                    foreach (var item in invlst)
                    {
                        // Same permission join as the earlier query, narrowed to one invoice type
                        // by name; a null name is passed as an empty string.
                        var rest = "SELECT uap.ID  FROM dbo.Modules AS m INNER JOIN dbo.InvTypes AS t ON m.ModuleName = t.InvTypeName INNER JOIN dbo.UserAceessPermissions AS uap ON m.ModuleID = uap.ModuleID WHERE (t.InvTypeName = @p0) AND (uap.UserID = @p1)  AND (uap.[VIEW] = 1)  ";
                        var re = context.Database.SqlQuery<int>(rest, item.InvTypeName ?? "", Main.gs_USERID);

                        // Types the user may not view get no button at all.
                        if (!re.Any()) continue;
                        RibbonButton ribb = new RibbonButton();
                        // The name embeds the type's ID, so each generated button has a distinct
                        // name.
                        ribb.Name = "rbutton_" + item.ID;
                        // QtyBehavior 0 and -1 share the sales icon; any other value leaves
                        // LargeImage unset.
                        if (item.QtyBehavior == 1)
                            ribb.LargeImage = nortatra.frontend.Properties.Resources.shop_cart_icon_32x32;
                        else if (item.QtyBehavior == 0)
                            ribb.LargeImage = nortatra.frontend.Properties.Resources.product_sales_report_icon32x32;
                        else if (item.QtyBehavior == -1)
                            ribb.LargeImage = nortatra.frontend.Properties.Resources.product_sales_report_icon32x32;

                        ribb.Text = item.InvTypeName;
                        ribb.Visible = true;
                        // The lambda captures item; since C# 5 the foreach variable is fresh each
                        // iteration, so every button opens the type it was built for rather than
                        // the last one in the list.
                        ribb.Click += new EventHandler(delegate (Object o, EventArgs a)
                        {
                            var invTypeId = item.ID;
                            this.IsMdiContainer = true;
                            InvoicePOS f = new InvoicePOS(invTypeId);
                            f.Owner = this;
                            f.VisualStyle = this.VisualStyle;
                            // Shown as an owned window, not an MDI child, even though
                            // IsMdiContainer is set; it stays above this form and closes with it.
                            f.Show(this);
                        });
                        // Only QtyBehavior 1 goes to the inward group; 0, -1 and any other value
                        // go to the outward group. Each button is followed by its own separator.
                        if (item.QtyBehavior == 1)
                        {
                            this.grpTrnHomeIn.Items.Add(ribb);
                            RibbonSeparator s = new RibbonSeparator();
                            s.Visible = true;
                            this.grpTrnHomeIn.Items.Add(s);
                        }
                        else
                        {
                            this.grpTrnHomeOut.Items.Add(ribb);
                            RibbonSeparator s = new RibbonSeparator();
                            s.Visible = true;
                            this.grpTrnHomeOut.Items.Add(s);
                        }

                    }


                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        /// <summary>
        /// Turns the XL-only ribbon areas on or off together from the single licence flag, so they
        /// always share one state.
        /// </summary>
        private void EnableLicenceXL()
        {
            grpAccountsHome.Enabled = Main.gs_Licence_Type_XL;
            btnQtn.Enabled = Main.gs_Licence_Type_XL;
            rptTab.Enabled = Main.gs_Licence_Type_XL;
            grpHRMaster.Enabled = Main.gs_Licence_Type_XL;
            grpAccMaster.Enabled = Main.gs_Licence_Type_XL;
        }

        private void ribbonButton121_Click(object sender, EventArgs e)
        {
            // IsMdiContainer has to be true before a child's MdiParent is set to this form;
            // WinForms throws otherwise. Every MDI handler below keeps this order.
            this.IsMdiContainer = true;
            Settings c = new Settings();
            c.MdiParent = this;
            c.Show();
        }
        /// <summary>
        /// Opens the invoice screen with the fixed type ID 4, rather than a type chosen through the
        /// permission query.
        /// </summary>
        private void ribbonButton22_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            InvoicePOS c = new InvoicePOS(4);
            c.MdiParent = this;
            c.Show();
        }

        private void ribbonButton21_Click(object sender, EventArgs e)
        {
            // Reads "Sales Type" from the [Settings] section of settings.ini in the current
            // working directory, which may differ from the program folder. A non-numeric value
            // makes Convert.ToInt32 throw, and this handler does not catch it.
            int st = Convert.ToInt32(IniFileManager.IniReadValue(Environment.CurrentDirectory + "\\settings.ini", "Settings", "Sales Type"));
            this.IsMdiContainer = true;
            InvoicePOS c = new InvoicePOS(st);
            c.MdiParent = this;
            c.Show();
        }

        /// <summary>
        /// This handler and the five after it differ only in the number passed to acEntry (2, 3, 4,
        /// 5, 6 and 9); each opens it as an MDI child.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            var c = new fa.Forms.acEntry(2);
            c.MdiParent = this;
            c.Show();
        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            var c = new fa.Forms.acEntry(3);
            c.MdiParent = this;
            c.Show();
        }

        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            var c = new fa.Forms.acEntry(4);
            c.MdiParent = this;
            c.Show();
        }

        private void ribbonButton4_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            var c = new fa.Forms.acEntry(5);
            c.MdiParent = this;
            c.Show();
        }

        private void ribbonButton5_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            var c = new fa.Forms.acEntry(6);
            c.MdiParent = this;
            c.Show();
        }

        private void ribbonButton6_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            var c = new fa.Forms.acEntry(9);
            c.MdiParent = this;
            c.Show();
        }

        /// <summary>
        /// Opened as an owned window rather than an MDI child; copying VisualStyle keeps it
        /// visually matched to the ribbon.
        /// </summary>
        private void printLayoutToggleButton_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            var c = new fa.Forms.firmProfile();
            c.VisualStyle = this.VisualStyle;
            c.Show(this);
        }

        /// <summary>
        /// Like the master-data handlers below, this sets IsMdiContainer but shows the form as an
        /// owned window through Show(this), with this form's VisualStyle.
        /// </summary>
        private void ribbonButton30_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            ims.Forms.Types c = new ims.Forms.Types();
            c.VisualStyle = this.VisualStyle;
            c.Show(this);
        }

        private void ribbonButton29_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            ims.Forms.Tax c = new ims.Forms.Tax();
            c.VisualStyle = this.VisualStyle;
            c.Show(this);
        }

        private void ribbonButton31_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            ims.Forms.Unit c = new ims.Forms.Unit();
            c.VisualStyle = this.VisualStyle;
            c.Show(this);
        }

        private void ribbonButton24_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            ims.Forms.ProductTypes c = new ims.Forms.ProductTypes();
            c.VisualStyle = this.VisualStyle;
            c.Show(this);
        }

        /// <summary>
        /// Opens ItemMaster the same way as the other master forms, as an owned window with this
        /// form's VisualStyle.
        /// </summary>
        private void ribbonButton28_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            ims.Forms.ItemMaster c = new ims.Forms.ItemMaster();
            c.VisualStyle = this.VisualStyle;
            c.Show(this);
        }

        /// <summary>
        /// Party is constructed with true; the flag is passed straight through and not used here.
        /// </summary>
        private void ribbonButton23_Click(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            ims.Forms.Party c = new ims.Forms.Party(true);
            c.VisualStyle = this.VisualStyle;
            c.Show(this);
        }
    }

}
