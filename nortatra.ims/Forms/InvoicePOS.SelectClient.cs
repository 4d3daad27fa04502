/*
 * Lets the user pick a client for the current company from a modal search dialog and copies that
 * client's details into the invoice's customer fields. Search hands the chosen row back through
 * the shared static Core.Class.Main.srow, so that field is cleared before the dialog opens and
 * again after it is read. The cess percent is then set from GST registration. Any exception is
 * shown to the user through Support.ShowError.
 */
using nortatra.Data;
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
    {

        public void btnselect_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means a row left over from an earlier search can't be mistaken
                // for this dialog's choice.
                Core.Class.Main.srow = null;
                using (var ent = new IMSEntities())
                {
                    var rec = (from d in ent.ClientDetails
                               where d.COMPID == Core.Class.Main.gs_comp_code
                               select new
                               {
                                   d.ID
                                  ,
                                   Name = d.PARTY_NAME + "  " + d.MOB
                                  ,
                                   Email = d.EMAIL
                                  ,
                                   GSTNO = d.GSTNO
                                  ,
                                   ADDR = d.ADDR
                                  ,
                                   Location = d.LOCATION
                                  ,
                                   Mobile = d.MOB
                               }).ToList();
                    Search frm = new Search(rec, 4);
                    frm.ShowDialog();
                    frm.Dispose();
                    // The rows are anonymous types, so DataSource members are resolved at runtime,
                    // and renaming a projected member fails only when this runs.
                    dynamic row = Core.Class.Main.srow;
                    if (row != null)
                    {
                        string gstno = string.IsNullOrEmpty(row.DataSource.GSTNO) == false ? "GST NO: " + row.DataSource.GSTNO + "" : "";
                        txtCust.Text = Convert.ToString(row.DataSource.Name);
                        txtCust.Tag = Convert.ToString(row.DataSource.ID);
                        txtAddress.Text = row.DataSource.ADDR + " " + gstno;
                        txtclientlocation.Text = row.DataSource.Location;
                        txtAddress.Tag = row.DataSource.Email;
                        // When QtyBehavior is -1, the client's GSTNO decides the cess; otherwise
                        // the company's GST does. Any non-empty value gives "0", and an empty one
                        // gives Cess truncated to an int, so 2.5 becomes "2".
                        if (QtyBehavior == -1)
                        {
                            if (!string.IsNullOrEmpty(row.DataSource.GSTNO))
                                txtcessper.Text = "0";
                            else
                                txtcessper.Text = ((int)Core.Class.Main.Props.Cess).ToString() ?? "";
                        }
                        else
                        {
                            // This takes GST from the first Companies row without filtering by
                            // company code.
                            if (!string.IsNullOrEmpty(ent.Companies.FirstOrDefault().GST))
                                txtcessper.Text = "0";
                            else
                                txtcessper.Text = ((int)Core.Class.Main.Props.Cess).ToString() ?? "";
                        }
                        Core.Class.Main.srow = null;
                        canCloseNow = true;
                    }
                    else
                    {
                        btnselect_Click_1(sender, new EventArgs());
                    }
                    resizegrid();

                }
            }
            catch (Exception ex)
            {
                Core.Class.Support.ShowError(ex);
            }
        }
    }
}
