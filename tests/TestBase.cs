using System;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using nortatra.Core.Class;
using nortatra.Data;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nortatra.Tests
{
    /// <summary>
    /// Every test starts on a fresh copy of the schema and its seed data (nortatra_test_tpl, made by
    /// scripts/test.sh), logged in as the seeded admin of company 1 in the open fiscal year.
    /// </summary>
    public abstract class TestBase
    {
        protected TestBase()
        {
            var cs = new DbConnectionStringBuilder { ConnectionString = ConfigurationManager.ConnectionStrings["IMSEntities"].ConnectionString };
            string db = (string)cs["Initial Catalog"];
            NpgsqlConnection.ClearAllPools();
            using (var c = new NpgsqlConnection($"Host=localhost;Username={cs["User ID"]};Password={cs["Password"]};Database=postgres;Pooling=false"))
            {
                c.Open();
                // An autovacuum worker on the old copy can refuse the forced drop for a moment.
                for (int attempt = 1; ; attempt++)
                {
                    try
                    {
                        foreach (string sql in new[] { $"DROP DATABASE IF EXISTS {db} WITH (FORCE)", $"CREATE DATABASE {db} TEMPLATE {db}_tpl" })
                            using (var cmd = new NpgsqlCommand(sql, c)) cmd.ExecuteNonQuery();
                        break;
                    }
                    catch (PostgresException) when (attempt < 10)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            Main.gs_comp_code = 1;
            Main.gs_USERID = 1;
            Main.gs_USERNAME = "admin";
            Main.gs_USERRole = UserType.Admin;
            Main.Props = new velsaRexProps();
            Main.srow = null;
            using (var context = new IMSEntities())
            {
                var fy = context.fa_fiscalsettings.First(f => !f.CLOSED);
                Main.gs_Fiscal_Year = fy.NAME;
                Main.gs_Fiscal_Year_start = fy.FYSTART.Value;
                Main.gs_Fiscal_Year_end = fy.FYEND.Value;
            }
        }
    }
}
