/*
 * Gathers the data for a kitchen order ticket (KOT) printout as three named DataTables: the
 * company header, the KOT master row and its item lines. Each query's result list is turned into a
 * table by Support.ConvetToTable, named, and appended in that fixed order, all within one
 * IMSEntities context that is disposed on return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Entity.Core.Objects;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using nortatra.Data;
using nortatra.Core.Class;
using Support = nortatra.Core.Class.Support;
using nortatra.Core;
using Microsoft.Reporting.WinForms;

namespace nortatra.ims.Forms
{
	public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
	{
		public static IList<DataTable> _KOT_ReportData(int? kotID)
		{
			using (IMSEntities database = new IMSEntities())
            {
                IList<DataTable> reportTables = new List<DataTable>();

                // Every company row is read, with no filter; optional fields get a label only when
                // present, so a Phone of "123" becomes " Phone : 123" while a null or empty one
                // stays "".
                var objReport = database.Companies.Select(d=>new {d.Name,
					d.Address,Phone=string.IsNullOrEmpty(d.Phone)? "" : " Phone : "+d.Phone, 
					GST = string.IsNullOrEmpty(d.GST) ? "" : " GST NO : " + d.GST,
					Email = string.IsNullOrEmpty(d.Email) ? "" : "Email : " + d.Email,
					Website_addres = string.IsNullOrEmpty(d.Website_addres) ? "" : " Web : " + d.Website_addres,
					d.LogoImg, d.BankDetails,d.BankUPIQR,d.ReportBackGround});

				var ReportHeading = Support.ConvetToTable(objReport.ToList());
				ReportHeading.TableName = "company";
				reportTables.Add(ReportHeading);

                // The inner join drops a KOT whose UserID matches no user, while the left join
                // keeps a KOT with no table and leaves its TableName null.
                string strSqlcmd = @"SELECT   km.*, t.TableName, u.Name FROM dbo.KotMaster AS km INNER JOIN dbo.AspNetUsers AS u ON km.UserID = u.TrackingID ";
                strSqlcmd += @"LEFT OUTER JOIN dbo.TableMaster AS t ON km.TableID = t.ID where km.id = @kotID";

                // A null kotID is sent as DBNull, and "= NULL" matches no rows under standard SQL
                // null rules, so the table comes back empty.
                var data1 = database.Database.SqlQuery<kotReportM>(strSqlcmd, new SqlParameter("@kotID", (object)kotID ?? DBNull.Value)).ToList();
                var objData = Support.ConvetToTable(data1);
                objData.TableName = "KOTMaster";
                reportTables.Add(objData);


                // Casting Qty to int drops any fraction, so a quantity of 2.5 prints as 2.
                strSqlcmd = @"SELECT     kd.ID,   p.ProductName item, u.UnitName unit, cast( kd.Qty as int) Qty, kd.Rate FROM  dbo.KOTDetails AS kd INNER JOIN dbo.ProductMasters AS p ON kd.COMPID = p.COMPID AND kd.ItemID = p.ID ";
                strSqlcmd += @"INNER JOIN dbo.UnitMasters AS u ON p.COMPID = u.COMPID AND p.UnitID = u.ID where kd.id= @kotID";

                var data2 = database.Database.SqlQuery<kotReportD>(strSqlcmd, new SqlParameter("@kotID", (object)kotID ?? DBNull.Value)).ToList();
                var objDetails = Support.ConvetToTable(data2);
                objDetails.TableName = "KOTDet";
                reportTables.Add(objDetails);

                // Tables are returned in the order company, KOTMaster, KOTDet.
                return reportTables;

            }

		}


	}
}
