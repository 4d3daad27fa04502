/*
 * Builds an income and expense statement in a two-sided grid for a date range kept inside the
 * fiscal year held by Main. Clicking the status bar reads rows from GetTBData for the chosen dates
 * and splits them by GroupAC into income, expense, asset and liability tables. Credit totals fill
 * grid columns 1 and 2, and debit totals fill columns 3 and 4 alongside them. The save button
 * exports whatever the grid holds at that moment, so the report must be built first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;
using nortatra.Core.Class;

namespace nortatra.fa.Forms.Reports
{
    public partial class IncomeExpense : C1.Win.C1Ribbon.C1RibbonForm
    {
        public IncomeExpense()
        {
            InitializeComponent();
        }

        private void IncomeExpense_Load(object sender, EventArgs e)
        {
            // Both pickers start at the fiscal year bounds and cannot leave them, so every query
            // stays inside one fiscal year.
            dtpdatef.Value = Main.gs_Fiscal_Year_start;
            dtpdatet.Value = Main.gs_Fiscal_Year_end;
            dtpdatef.MinDate = Main.gs_Fiscal_Year_start;
            dtpdatef.MaxDate = Main.gs_Fiscal_Year_end;
            dtpdatet.MinDate = Main.gs_Fiscal_Year_start;
            dtpdatet.MaxDate = Main.gs_Fiscal_Year_end;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            
        }

        private void C1StatusBar1_Click(object sender, EventArgs e)
        {
            try
            {
                using (IMSEntities en = new IMSEntities())
                {
                    IList<DataTable> dt= new List<DataTable>();
                    
                    // Keeps only accounts with a positive opening, previous or current credit or
                    // debit, so accounts with no activity are dropped before grouping.
                    var q = en.GetTBData(dtpdatef.Value, dtpdatet.Value).Where(d => d.Opcr > 0 || d.Opdr > 0 || d.Prvcr > 0 || d.Prvdr>0 || d.Curcr > 0 || d.Curdr > 0);
                    var income = Support.ConvetToTable(q.Where(c => c.GroupAC == 1001).ToList());
                    income.TableName = "INCOME";
                    var expense = Support.ConvetToTable(q.Where(c => c.GroupAC == 1002).ToList());
                    expense.TableName = "EXPENSE";
                    var asset = Support.ConvetToTable(q.Where(c => c.GroupAC == 1003).ToList());
                    asset.TableName = "ASSET";
                    var liability = Support.ConvetToTable(q.Where(c => c.GroupAC == 1004).ToList());
                    liability.TableName = "LIABILITY";

                    
                    // Keeps only the first row, so each click replaces the previous result instead
                    // of adding to it.
                    flex.Rows.Count = 1;
                    foreach (DataRow dr in income.Rows)
                    {
                        if (Convert.ToDouble(dr["TotCr"]) > 0)
                        {
                            var crow=flex.Rows.Add();
                            crow[1] = dr["acchead"];
                            crow[2] = dr["TotCr"];
                        }
                    }
                    foreach (DataRow dr in asset.Rows)
                    {
                        if (Convert.ToDouble(dr["TotCr"]) > 0)
                        {
                            var crow = flex.Rows.Add();
                            crow[1] = dr["acchead"];
                            crow[2] = dr["TotCr"];
                        }
                    }

                    // rowscount is fixed once the credit side is written, and i walks those rows
                    // from row 1. Debits fill columns 3 and 4 of existing rows first and then add
                    // new rows. With three credit rows (count 4), the first three debits go on
                    // rows 1 to 3 and the fourth gets a new row.
                    int rowscount=flex.Rows.Count;int i=1;
                    foreach (DataRow dr in expense.Rows)
                    {
                        if (Convert.ToDouble(dr["TotDr"]) > 0)
                        {
                           C1.Win.C1FlexGrid.Row crow=null;
                           if (rowscount > i)
                            {
                                crow = flex.Rows[i]; 
                                i++;
                            }
                            else
                            {
                                crow = flex.Rows.Add();
                            }
                            crow[3] = dr["acchead"];
                            crow[4] = dr["TotDr"];
                        }
                    }
                    // Liabilities continue from the same i, so they follow the expenses on the
                    // right side without leaving gaps.
                    foreach (DataRow dr in liability.Rows)
                    {
                        if (Convert.ToDouble(dr["TotDr"]) > 0)
                        {
                            C1.Win.C1FlexGrid.Row crow = null;
                            if (rowscount > i)
                            {
                                crow = flex.Rows[i];
                                i++;
                            }
                            else
                            {
                                crow = flex.Rows.Add();
                            }
                            crow[3] = dr["acchead"];
                            crow[4] = dr["TotDr"];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog writes nothing.
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                flex.SaveExcel(saveFileDialog1.FileName);
            }
        }
    }
}
