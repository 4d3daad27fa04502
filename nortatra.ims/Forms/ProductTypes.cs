/*
 * Keeps product type records for the current company, each with a code, a name and an optional
 * image file. The code box shows the record's ID, and its Tag tells new from existing: NewEntry
 * clears Tag, while Search sets it to the loaded ID. Save copies a chosen image beside the
 * executable under Images\Products, then inserts or updates the row, may upload the image, and
 * resets the form. Delete removes the row named by Tag after the user confirms. Load and New both
 * call NewEntry, which asks the database for the next free ID.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
namespace nortatra.ims.Forms
{
    public partial class ProductTypes
    {
        /// <summary>
        /// Runs setUAC only after InitializeComponent, so the form it receives already has all its
        /// controls. The title switches to "Services Types" when the business type is Service.
        /// </summary>
        public ProductTypes()
        {
            InitializeComponent();
            if (nortatra.Core.Class.Main.buzType == (int)nortatra.Core.Class.BusinessType.Service) this.Text = "Services Types";
              nortatra.ims.Class.Support.setUAC(this);
  
        }

        /// <summary>
        /// Clearing Tag is what makes the next Save insert a new row rather than update one. Each
        /// call queries the database for the ID.
        /// </summary>
        public void NewEntry()
        {
            txtcode.Text = nextID().ToString();
            txtcode.Tag = null;
            txtname.Text = "";
            piclog.ImageLocation="";
        }
        private void btnNew_Click(System.Object sender, System.EventArgs e)
        {
            NewEntry();
        }
        /// <summary>
        /// The dialog's result is not checked. Only a non-empty FileName replaces the image, so a
        /// cancelled dialog, which leaves FileName empty, keeps the current picture.
        /// </summary>
        private void piclog_DoubleClick(System.Object sender, System.EventArgs e)
        {
            using (OpenFileDialog f = new OpenFileDialog())
            {
                f.Filter = "Image FIles |*.jpeg;*.jpg;*.bmp;*.png";
                f.ShowDialog();
                if (!string.IsNullOrEmpty(f.FileName))
                {
                    piclog.ImageLocation = f.FileName;
                }
            }
        }
        /// <summary>
        /// Returns the highest ID within the current company plus one; for IDs 1, 2 and 5 it
        /// returns 6. The Any check keeps Max from running over an empty set, which would throw.
        /// </summary>
        private int nextID()
        {
           
                using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities())
                {
                    if (db.ProductTypes.Any(c => c.COMPID == nortatra.Core.Class.Main.gs_comp_code))
                    {
                        return db.ProductTypes.Where(c => c.COMPID == nortatra.Core.Class.Main.gs_comp_code ).Max(c => c.ID) + 1;
                    }
                    else
                    {
                        // When the company has no rows yet, numbering starts at 1.
                        return 1;
                    }
                }
        }


        /// <summary>
        /// Copies the image first, then writes the row, uploads the image when the setting allows,
        /// and resets the form. Errors in the outer block are shown through ShowError.
        /// </summary>
        private async void btnSave_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string imagePath = null;
                string imageName = null;

                if (!string.IsNullOrEmpty(piclog.ImageLocation))
                {
                    try
                    {
                        string destinationDirectory = "";
                        try
                        {
                            // If the folder cannot be created, destinationDirectory stays empty,
                            // so imagePath is only the bare file name. Every image error is
                            // swallowed, so the record is still saved.
                            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Images\\Products\\");
                            destinationDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Images\\Products\\";
                        }
                        catch (Exception ex)
                        {
                        }

                        // Get the extension of the source file
                        string ext = System.IO.Path.GetExtension(piclog.ImageLocation);
                        // Create a new name for the destination file
                        short ID = Convert.ToInt16(txtcode.Text);
                        // For code 7 and a source file photo.png, imageName is PR_TYP_7.png. A
                        // code outside the Int16 range throws before this line, and the inner
                        // catch leaves imageName null.
                        imageName = "PR_TYP_" + ID.ToString() + ext;
                        imagePath = destinationDirectory + imageName;
                        // Copy the file to the new destination folder, unless it is the stored file that Search loaded. If the file already exists copy it overwitting the existing copy.
                        if (piclog.ImageLocation != System.IO.Path.Combine(destinationDirectory, imageName))
                            System.IO.File.Copy(piclog.ImageLocation, imagePath, true);

                    }
                    catch (Exception ex)
                    {
                    }
                }



                using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities())
                {
                    // A null Tag means the form holds a new entry, set up by NewEntry.
                    if (txtcode.Tag == null)
                    {
                        nortatra.Data.ProductType tm = new nortatra.Data.ProductType();
                        tm.ID = Convert.ToInt32(txtcode.Text);
                        tm.TypeName = txtname.Text;
                        tm.COMPID = nortatra.Core.Class.Main.gs_comp_code;
                        tm.TypeImagePath = imageName;
                        db.ProductTypes.Add(tm);
                        db.SaveChanges();
                    }
                    else
                    {
                        // Finds the row by the ID it was loaded with, held in Tag, not by the code
                        // text that the user may have edited.
                        short ID = Convert.ToInt16(txtcode.Tag);
                        var data = db.ProductTypes.Where(d => d.ID == ID && d.COMPID == nortatra.Core.Class.Main.gs_comp_code);
                        if (data.Any())
                        {
                            var tm = data.FirstOrDefault();
                            tm.ID = Convert.ToInt32(txtcode.Text);
                            tm.TypeName = txtname.Text;
                            // Overwritten on every save. When no image was handled, imageName is
                            // null and the stored path is cleared.
                            tm.TypeImagePath = imageName;
                            tm.COMPID =  nortatra.Core.Class.Main.gs_comp_code;
                            db.Entry(tm).State = System.Data.Entity.EntityState.Modified;
                            db.SaveChanges();

                        }
                    }
                }
                // When SYNCIMAGES is missing it counts as "0", and the upload runs only for the
                // exact value "1".
                string SYNCIMAGES = ConfigurationSettings.AppSettings["SYNCIMAGES"] == null ? "0" : ConfigurationSettings.AppSettings["SYNCIMAGES"];
                if (SYNCIMAGES == "1")
                {
                    if (piclog.ImageLocation != null) await nortatra.ims.Class.Support.UploadImageAsync(piclog.ImageLocation, Convert.ToInt16(txtcode.Text), imageName);
                }
                // Resetting gives the form a fresh next ID and clears Tag, so the next Save
                // inserts again.
                NewEntry();
            }
            catch (Exception ex)
            {
                nortatra.Core.Class.Support.ShowError(ex);
            }
        }
        /// <summary>
        /// Lists the company's product types in the Search dialog, then reads the shared srow once
        /// the dialog closes. When srow is null, the form is left as it was.
        /// </summary>
        private void btnsearch_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities())
                {
                    var list = db.ProductTypes.Where(c => c.COMPID == nortatra.Core.Class.Main.gs_comp_code 
                     ).ToList();
                    new Search(list, 3, null).ShowDialog();
                    if (nortatra.Core.Class.Main.srow  != null)
                    {
                       this.txtcode.Text = Convert.ToString(nortatra.Core.Class.Main.srow.DataSource.ID);
                       // Setting Tag switches Save into update mode and lets Delete find this row.
                       this.txtcode.Tag = Convert.ToString(nortatra.Core.Class.Main.srow.DataSource.ID);
                       this.txtname.Text = nortatra.Core.Class.Main.srow.DataSource.TypeName;
                        if(!string.IsNullOrEmpty(nortatra.Core.Class.Main.srow.DataSource.TypeImagePath))
                        {
                            // Builds the same folder path that Save uses. Save then sees the image
                            // path equals its target and does not copy the file onto itself.
                            string destinationDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Images\\Products\\";
                            piclog.ImageLocation = System.IO.Path.Combine(destinationDirectory, nortatra.Core.Class.Main.srow.DataSource.TypeImagePath);
                        } else
                        {
                            piclog.ImageLocation = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                nortatra.Core.Class.Support.ShowError(ex);
            }
        }
        private void btnDel_Click(System.Object sender, System.EventArgs e)
        {
            DeleteEntry();
        }
        /// <summary>
        /// Needs the user to confirm and needs Tag to be set. If no row matches, the form resets
        /// quietly. Any exception shows only a generic message.
        /// </summary>
        public void DeleteEntry()
        {

            try
            {
                if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {

                    using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities())
                    {
                        if (txtcode.Tag != null)
                        {
                            short ID = Convert.ToInt16(txtcode.Tag);
                            var data = db.ProductTypes.Where(d => d.ID == ID && d.COMPID == nortatra.Core.Class.Main.gs_comp_code);
                            if (data.Any())
                            {
                                db.ProductTypes.Remove(data.FirstOrDefault());
                                db.SaveChanges();


                            }
                            NewEntry();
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
        /// Fills in the first free ID as soon as the form opens.
        /// </summary>
        private void ProductTypes_Load(object sender, EventArgs e)
        {
            NewEntry();
        }
    }
}
