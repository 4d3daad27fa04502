/*
 * Creates or updates chart-of-account rows and resolves each user's screen permissions. Every
 * database method opens and disposes its own IMSEntities context, and rows are scoped to
 * Main.gs_comp_code or Main.gs_USERID. setUAC asks getUAC for the permissions matching a form's
 * caption and enables that form's buttons; getUAC stores an unknown caption as a new module and
 * denies it everything. UploadImageAsync posts a file as multipart form data and reports the
 * outcome as a string.
 */
using nortatra.Core.Class;
using nortatra.Data;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace nortatra.ims.Class
{
    public static class Support
    {

        /// <summary>
        /// Add or Edit Accound In Chart of Account... 
        /// If acc_code is null or 0 nw COA will be reated... ie, New Account 
        /// if acc_code is a positive integer... Editing will be done... ;)
        /// </summary>
        /// <returns> 0 if the account to edit was not found... otherwise the account code</returns>
        public static int AddOrEditCoa(string AccountName, int ParentCode, int? acc_code, string orgin = "user", double? obCr = 0, double? obDr = 0)
        {
            using (IMSEntities context = new IMSEntities())
            {
                // Only null selects the insert path; any number, 0 included, goes to the edit path
                // and returns 0 when no row matches.
                if (acc_code == null)
                {
                    fa_coa newCoa = new fa_coa();
                    // The new code is one above the highest ACC_CODE in the whole table, not just
                    // this company's rows: with a maximum of 1045 the account gets 1046.
                    newCoa.ACC_CODE = context.fa_coa.Max(c => c.ACC_CODE) + 1;
                    newCoa.ACC_NAME = AccountName;
                    newCoa.COMPID = Main.gs_comp_code;
                    newCoa.TIMESTAMP = System.DateTime.Now.ToString() ?? "";
                    newCoa.Orgin = orgin;
                    newCoa.CREATED_ON = DateTime.Now;
                    newCoa.Parent_code = ParentCode;
                    newCoa.Started_on = DateTime.Now;
                    // Opening balances are the obCr and obDr given, 0 by default.
                    newCoa.OpBal_credit = Convert.ToDecimal(obCr ?? 0);
                    newCoa.OpBal_Debit = Convert.ToDecimal(obDr ?? 0);

                    context.fa_coa.Add(newCoa);
                    context.SaveChanges();
                    return newCoa.ACC_CODE;
                }
                else
                {
                    // Both the code and the current company must match, so a code that exists only
                    // under another company is treated as not found.
                    var x = context.fa_coa.Where(d => d.ACC_CODE == acc_code && d.COMPID == Main.gs_comp_code);
                    if (x.Any())
                    {
                        var edit = x.FirstOrDefault();
                        // Opening balances and Started_on are left untouched on edit; obCr and
                        // obDr only take effect for new accounts.
                        edit.ACC_NAME = AccountName;
                        edit.COMPID = Main.gs_comp_code;
                        edit.TIMESTAMP = "Edited on " + DateTime.Now.ToString();
                        edit.Orgin = orgin;
                        // CREATED_ON keeps the creation time; it is set only where it was never set.
                        edit.CREATED_ON = edit.CREATED_ON ?? DateTime.Now;
                        edit.Parent_code = ParentCode;
                        context.Entry(edit).State = System.Data.Entity.EntityState.Modified;
                        context.SaveChanges();

                        return edit.ACC_CODE;
                    }
                    else return 0;
                }
            }
        }

        /// <summary>
        /// frmObj is bound at run time and must expose Text, btnDel, btnsearch and btnSave; any
        /// exception, including a missing member, is swallowed and the buttons keep their state.
        /// </summary>
        public static void setUAC(dynamic frmObj)
        {
            try
            {
                UserAceessPermission userPermissions = Support.getUAC(frmObj.Text);
                // A button is enabled only when its flag equals true; EDIT governs the search
                // button and ADD the save button.
                frmObj.btnDel.Enabled = userPermissions.DELETE == true;
                frmObj.btnsearch.Enabled = userPermissions.EDIT == true;
                frmObj.btnSave.Enabled = userPermissions.ADD == true;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns success or Invalid Domain, or Error in uploading Image for any exception,
        /// including an unreadable file or a non-success HTTP status.
        /// </summary>
        public static async Task<string> UploadImageAsync(string filePath, int ID ,string fileName)
        {
            try
            {
                // Appending string.Empty turns a missing DOMAIN setting into an empty string, so
                // both cases take the Invalid Domain branch.
                string DOMAIN = ConfigurationSettings.AppSettings["DOMAIN"] + string.Empty;
                if (!string.IsNullOrEmpty(DOMAIN))
                {
                    using (HttpClient client = new HttpClient())
                    {
                        using (MultipartFormDataContent content = new MultipartFormDataContent())
                        {
                            ByteArrayContent fileContent = new ByteArrayContent(File.ReadAllBytes(filePath));
                            fileContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("multipart/form-data");
                            content.Add(fileContent, "image", Path.GetFileName(filePath));

                            content.Add(new StringContent(ID.ToString()), "productID");

                            // Add the fileName parameter
                            content.Add(new StringContent(fileName), "imageName");

                            HttpResponseMessage response = await client.PostAsync(DOMAIN+"/api/UploadImage", content);
                            response.EnsureSuccessStatusCode(); // Throw an exception if the request was not successful

                            return "success";
                        }
                    }
                }
                else return "Invalid Domain";
                
            }
            catch (Exception ex)
            {
                return "Error in uploading Image";
            }
        }

        public static UserAceessPermission getUAC(string CaptionString)
        {
            using (IMSEntities context = new IMSEntities())
            {
                // Matches the module name against the caption and the user against the logged-in
                // user; when several rows match, the first is used.
                var permissions = context.UserAceessPermissions.Where(d => d.Module.ModuleName == CaptionString && d.UserID == Main.gs_USERID);
                if (permissions.Any())
                {
                    return permissions.FirstOrDefault();
                }
                else
                {
                    var mod = context.Modules.Where(d => d.ModuleName == CaptionString);
                    // An unknown caption is stored as a new module; either way a user without a
                    // permission row gets all four rights false.
                    if (!mod.Any())
                    {
                        // Module IDs start at 1 in an empty table and are otherwise one above the
                        // maximum: with IDs up to 12 the new module gets 13.
                        int MID = 1;
                        if (context.Modules.Any())
                            MID = context.Modules.Max(c => c.ModuleID) + 1;


                        var mdl = new Module();
                        mdl.ModuleID = MID;
                        mdl.ModuleName = CaptionString;
                        context.Modules.Add(mdl);
                        context.SaveChanges();
                    }
                    return new UserAceessPermission()
                    {
                        ADD = false,
                        EDIT = false,
                        DELETE = false,
                        VIEW = false
                    };
                }
            }
        }
    }
}
