/*
 * Maps the application's entities onto existing dbo tables for Entity Framework 6 and wraps the
 * database's table-valued functions. OnModelCreating sets each table name, key and relationship by
 * hand, many of them composite keys that carry the company code, and declares per entity which key
 * values the database generates and which the application must fill in. The function wrappers pass
 * their arguments as positional SQL parameters through Run and return plain lists of result rows.
 */
namespace nortatra.Data
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Linq;

    /// <summary>
    /// The Entity Framework 6 context over the Nortatra database (code first, mapped to
    /// sql/schema.sql; the database is never created or checked from the model). Tables live in
    /// schema dbo under the names the forms' own SQL uses. Lazy loading stays on: the forms follow
    /// navigation properties while their context is open.
    /// </summary>
    public partial class IMSEntities : DbContext
    {
        /// <summary>
        /// Passing null turns database initialization off: EF does not create, migrate or compare
        /// the database with the model, so a model change the schema lacks only shows up as an
        /// error when a query or save reaches it.
        /// </summary>
        static IMSEntities()
        {
            Database.SetInitializer<IMSEntities>(null);
        }

        /// <summary>
        /// The "name=" form makes EF look up a connection string of that name in the application's
        /// config file, and fail if there is none, rather than treat the text as a database name.
        /// </summary>
        public IMSEntities()
            : base("name=" + Support.CurrDb)
        {
        }

        public virtual DbSet<ClientDetail> ClientDetails { get; set; }
        public virtual DbSet<ClientType> ClientTypes { get; set; }
        public virtual DbSet<Company> Companies { get; set; }
        public virtual DbSet<CostCentre> CostCentres { get; set; }
        public virtual DbSet<Department> Departments { get; set; }
        public virtual DbSet<Designation> Designations { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        /// <summary>
        /// fa_ag holds account groups and fa_coa the accounts; fa_jh and fa_jd are voucher headers
        /// and their lines.
        /// </summary>
        public virtual DbSet<fa_ag> fa_ag { get; set; }
        public virtual DbSet<fa_coa> fa_coa { get; set; }
        public virtual DbSet<fa_fiscalsettings> fa_fiscalsettings { get; set; }
        public virtual DbSet<fa_jd> fa_jd { get; set; }
        public virtual DbSet<fa_jh> fa_jh { get; set; }
        public virtual DbSet<InvoiceDetail> InvoiceDetails { get; set; }
        public virtual DbSet<InvoiceMaster> InvoiceMasters { get; set; }
        public virtual DbSet<InvType> InvTypes { get; set; }
        public virtual DbSet<KotMaster> KotMasters { get; set; }
        public virtual DbSet<KOTDetail> KOTDetails { get; set; }
        public virtual DbSet<Module> Modules { get; set; }
        public virtual DbSet<ProductMaster> ProductMasters { get; set; }
        public virtual DbSet<ProductType> ProductTypes { get; set; }
        public virtual DbSet<QTN_DET> QTN_DET { get; set; }
        public virtual DbSet<QTN_MST> QTN_MST { get; set; }
        public virtual DbSet<TableMaster> TableMasters { get; set; }
        public virtual DbSet<TaxMaster> TaxMasters { get; set; }
        public virtual DbSet<UnitMaster> UnitMasters { get; set; }
        public virtual DbSet<UserAceessPermission> UserAceessPermissions { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<UserRole> UserRoles { get; set; }
        public virtual DbSet<Role> Roles { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Each table below is looked up in dbo unless its ToTable names another schema.
            modelBuilder.HasDefaultSchema("dbo");
            // Without this, table names that EF derives itself would be pluralized; every entity
            // below also sets its table name with ToTable.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Only a voucher's or an invoice's lines go with it (set below, and ON DELETE CASCADE
            // in the schema).
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();

            // None means the application must set the value before insert; Identity means the
            // database assigns it and EF reads it back after the insert.
            const DatabaseGeneratedOption None = DatabaseGeneratedOption.None;
            const DatabaseGeneratedOption Identity = DatabaseGeneratedOption.Identity;

            var company = modelBuilder.Entity<Company>().ToTable("Companies");
            company.HasKey(c => c.ID).Property(c => c.ID).HasDatabaseGeneratedOption(Identity);

            var clientType = modelBuilder.Entity<ClientType>().ToTable("ClientTypes");
            // EF pairs the columns of a composite foreign key with the principal key by position,
            // so each foreign key below lists its columns in the order of the HasKey it points to;
            // here ClientType is keyed (COMPID, ID), matching ClientDetail's (COMPID, CleintType).
            clientType.HasKey(t => new { t.COMPID, t.ID }).Property(t => t.ID).HasDatabaseGeneratedOption(None);
            // An ignored navigation property is not mapped, so EF never loads or saves it; the
            // relationship runs through ClientType.ClientDetails and ClientDetail.ClientType
            // instead.
            clientType.Ignore(t => t.ClientDetail);

            // Client numbers are given as max + 1 by InvoicePOS.
            var client = modelBuilder.Entity<ClientDetail>().ToTable("ClientDetails");
            // This key starts with ID, not COMPID, so the invoice's foreign key to a client is
            // listed as (ClientID, COMPID) in that order.
            client.HasKey(c => new { c.ID, c.COMPID }).Property(c => c.ID).HasDatabaseGeneratedOption(None);
            client.Ignore(c => c.ClientType1);
            // HasOptional lets a client exist without a type.
            client.HasOptional(c => c.ClientType).WithMany(t => t.ClientDetails).HasForeignKey(c => new { c.COMPID, c.CleintType });

            var costCentre = modelBuilder.Entity<CostCentre>().ToTable("CostCentres");
            costCentre.HasKey(c => c.ID).Property(c => c.ID).HasDatabaseGeneratedOption(Identity);

            var department = modelBuilder.Entity<Department>().ToTable("Departments");
            department.HasKey(d => new { d.COMPID, d.ID }).Property(d => d.ID).HasDatabaseGeneratedOption(None);

            var designation = modelBuilder.Entity<Designation>().ToTable("Designations");
            designation.HasKey(d => new { d.COMPID, d.ID }).Property(d => d.ID).HasDatabaseGeneratedOption(None);

            var employee = modelBuilder.Entity<Employee>().ToTable("Employees");
            employee.HasKey(e => new { e.COMPID, e.ID }).Property(e => e.ID).HasDatabaseGeneratedOption(None);
            // Department and designation are reached through the employee's own COMPID, so both
            // have to belong to the employee's company.
            employee.HasOptional(e => e.Department).WithMany(d => d.Employees).HasForeignKey(e => new { e.COMPID, e.DeptID });
            employee.HasOptional(e => e.Designation).WithMany(d => d.Employees).HasForeignKey(e => new { e.COMPID, e.DesigID });

            // Group and account codes are given as max + 1 (AccountGroups, AddOrEditCoa).
            var group = modelBuilder.Entity<fa_ag>().ToTable("fa_ag");
            group.HasKey(g => new { g.COMPID, g.ACC_CODE }).Property(g => g.ACC_CODE).HasDatabaseGeneratedOption(None);

            var account = modelBuilder.Entity<fa_coa>().ToTable("fa_coa");
            account.HasKey(a => new { a.COMPID, a.ACC_CODE }).Property(a => a.ACC_CODE).HasDatabaseGeneratedOption(None);
            // Opening balances are stored as decimal(18,2), two places after the point.
            account.Property(a => a.OpBal_credit).HasPrecision(18, 2);
            account.Property(a => a.OpBal_Debit).HasPrecision(18, 2);

            var fiscal = modelBuilder.Entity<fa_fiscalsettings>().ToTable("fa_fiscalsettings");
            fiscal.HasKey(f => f.ID).Property(f => f.ID).HasDatabaseGeneratedOption(Identity);

            // Voucher numbers are given as max + 1 per company, type and fiscal year.
            var voucher = modelBuilder.Entity<fa_jh>().ToTable("fa_jh");
            // A voucher is identified by company, number, type and fiscal year together, so the
            // same jv_no may occur once per type and year.
            voucher.HasKey(h => new { h.comp_code, h.jv_no, h.jv_type, h.jv_fy });
            voucher.Property(h => h.jv_no).HasDatabaseGeneratedOption(None);
            voucher.Property(h => h.jv_type).HasDatabaseGeneratedOption(None);
            voucher.Property(h => h.tot_dr).HasPrecision(18, 2);
            voucher.Property(h => h.tot_cr).HasPrecision(18, 2);
            // The cost centre is optional, so jv_CC may stay null.
            voucher.HasOptional(h => h.CostCentre).WithMany(c => c.fa_jh).HasForeignKey(h => h.jv_CC);
            // The lines' COMPID, jv_no, jv_type, jv_fy pair by position with the header's
            // comp_code, jv_no, jv_type, jv_fy; deleting a header takes its lines with it.
            voucher.HasMany(h => h.fa_jd).WithRequired(d => d.fa_jh)
                .HasForeignKey(d => new { d.COMPID, d.jv_no, d.jv_type, d.jv_fy }).WillCascadeOnDelete(true);

            var line = modelBuilder.Entity<fa_jd>().ToTable("fa_jd");
            // sl_no numbers the lines within one voucher and is set by the application.
            line.HasKey(d => new { d.COMPID, d.jv_no, d.jv_type, d.jv_fy, d.sl_no });
            line.Property(d => d.sl_no).HasDatabaseGeneratedOption(None);
            line.Property(d => d.dr).HasPrecision(18, 2);
            line.Property(d => d.cr).HasPrecision(18, 2);
            // The line's account and its contra account.
            line.HasOptional(d => d.fa_coa).WithMany(a => a.fa_jd).HasForeignKey(d => new { d.COMPID, d.acc_code });
            // Two relationships to the same table need their own navigation pairs: fa_jd lists the
            // lines posted to an account, fa_jd1 the lines that name it as jv_ref_acc.
            line.HasOptional(d => d.fa_coa1).WithMany(a => a.fa_jd1).HasForeignKey(d => new { d.COMPID, d.jv_ref_acc });

            var invType = modelBuilder.Entity<InvType>().ToTable("InvTypes");
            invType.HasKey(t => new { t.COMPID, t.ID }).Property(t => t.ID).HasDatabaseGeneratedOption(None);

            // Invoice numbers are given as max + 1 per type and fiscal year.
            var invoice = modelBuilder.Entity<InvoiceMaster>().ToTable("InvoiceMasters");
            // With InvTypeID and FISCAL in the key, the same ID may occur once per invoice type
            // and fiscal year.
            invoice.HasKey(m => new { m.COMPID, m.ID, m.InvTypeID, m.FISCAL });
            invoice.Property(m => m.ID).HasDatabaseGeneratedOption(None);
            invoice.Property(m => m.InvTypeID).HasDatabaseGeneratedOption(None);
            // WithMany() without an argument gives InvType no collection of invoices; the
            // relationship is required, so an invoice's type must exist.
            invoice.HasRequired(m => m.InvType).WithMany().HasForeignKey(m => new { m.COMPID, m.InvTypeID });
            invoice.HasOptional(m => m.ClientDetail).WithMany(c => c.InvoiceMasters).HasForeignKey(m => new { m.ClientID, m.COMPID });
            invoice.HasMany(m => m.InvoiceDetails).WithRequired(d => d.InvoiceMaster)
                .HasForeignKey(d => new { d.COMPID, d.ID, d.InvTypeID, d.FISCAL }).WillCascadeOnDelete(true);

            var invoiceLine = modelBuilder.Entity<InvoiceDetail>().ToTable("InvoiceDetails");
            invoiceLine.HasKey(d => new { d.COMPID, d.ID, d.InvTypeID, d.FISCAL, d.SLNO });
            invoiceLine.Property(d => d.SLNO).HasDatabaseGeneratedOption(None);
            // UNQID is not part of the key but is still assigned by the database; EF leaves it out
            // of the INSERT and reads the value back.
            invoiceLine.Property(d => d.UNQID).HasDatabaseGeneratedOption(Identity);
            invoiceLine.HasOptional(d => d.ProductMaster).WithMany(p => p.InvoiceDetails).HasForeignKey(d => new { d.COMPID, d.ItemID });
            invoiceLine.HasOptional(d => d.TaxMaster).WithMany(t => t.InvoiceDetails).HasForeignKey(d => new { d.COMPID, d.TaxID });

            var table = modelBuilder.Entity<TableMaster>().ToTable("TableMaster");
            table.HasKey(t => t.ID).Property(t => t.ID).HasDatabaseGeneratedOption(Identity);

            var kot = modelBuilder.Entity<KotMaster>().ToTable("KotMaster");
            kot.HasKey(k => k.ID).Property(k => k.ID).HasDatabaseGeneratedOption(Identity);
            kot.HasOptional(k => k.TableMaster).WithMany(t => t.KotMasters).HasForeignKey(k => k.TableID);
            // When a KOT and its lines are added together, EF inserts the master first and copies
            // its new ID into each line's ID before inserting the lines; deleting a KOT takes its
            // lines with it.
            kot.HasMany(k => k.KOTDetails).WithRequired(d => d.KotMaster).HasForeignKey(d => d.ID).WillCascadeOnDelete(true);

            var kotLine = modelBuilder.Entity<KOTDetail>().ToTable("KOTDetails");
            // A KOT line is keyed by its master's ID plus SLNO; the line's ID is not generated
            // because it comes from the master.
            kotLine.HasKey(d => new { d.ID, d.SLNO });
            kotLine.Property(d => d.ID).HasDatabaseGeneratedOption(None);
            kotLine.Property(d => d.SLNO).HasDatabaseGeneratedOption(None);
            kotLine.HasOptional(d => d.ProductMaster).WithMany(p => p.KOTDetails).HasForeignKey(d => new { d.COMPID, d.ItemID });

            // Module numbers are given as max + 1 (getUAC); permission rows are numbered by the
            // database (AuthManager adds them without a number).
            var module = modelBuilder.Entity<Module>().ToTable("Modules");
            module.HasKey(m => m.ModuleID).Property(m => m.ModuleID).HasDatabaseGeneratedOption(None);

            var permission = modelBuilder.Entity<UserAceessPermission>().ToTable("UserAceessPermissions");
            permission.HasKey(p => p.ID).Property(p => p.ID).HasDatabaseGeneratedOption(Identity);
            // The user link has no inverse collection on User.
            permission.HasOptional(p => p.User).WithMany().HasForeignKey(p => p.UserID);
            permission.HasOptional(p => p.Module).WithMany(m => m.UserAceessPermissions).HasForeignKey(p => p.ModuleID);

            // Product, type, tax and unit numbers are given as max + 1 within the company.
            var product = modelBuilder.Entity<ProductMaster>().ToTable("ProductMasters");
            product.HasKey(p => new { p.COMPID, p.ID }).Property(p => p.ID).HasDatabaseGeneratedOption(None);
            // Type, tax and unit share the product's COMPID in their keys, so each has to come
            // from the product's company.
            product.HasOptional(p => p.ProductType).WithMany(t => t.ProductMasters).HasForeignKey(p => new { p.COMPID, p.TypeID });
            product.HasOptional(p => p.TaxMaster).WithMany(t => t.ProductMasters).HasForeignKey(p => new { p.COMPID, p.TaxID });
            product.HasOptional(p => p.UnitMaster).WithMany(u => u.ProductMasters).HasForeignKey(p => new { p.COMPID, p.UnitID });

            var productType = modelBuilder.Entity<ProductType>().ToTable("ProductType");
            productType.HasKey(t => new { t.COMPID, t.ID }).Property(t => t.ID).HasDatabaseGeneratedOption(None);

            var tax = modelBuilder.Entity<TaxMaster>().ToTable("TaxMasters");
            tax.HasKey(t => new { t.COMPID, t.ID }).Property(t => t.ID).HasDatabaseGeneratedOption(None);

            var unit = modelBuilder.Entity<UnitMaster>().ToTable("UnitMasters");
            unit.HasKey(u => new { u.COMPID, u.ID }).Property(u => u.ID).HasDatabaseGeneratedOption(None);

            var quotation = modelBuilder.Entity<QTN_MST>().ToTable("QTN_MST");
            // Quotations are keyed by company, number and fiscal year, with no type.
            quotation.HasKey(q => new { q.COMPID, q.ID, q.FISCAL }).Property(q => q.ID).HasDatabaseGeneratedOption(None);
            // As with vouchers, invoices and KOTs, deleting a quotation takes its lines with it.
            quotation.HasMany(q => q.QTN_DET).WithRequired(d => d.QTN_MST)
                .HasForeignKey(d => new { d.COMPID, d.ID, d.FISCAL }).WillCascadeOnDelete(true);

            var quotationLine = modelBuilder.Entity<QTN_DET>().ToTable("QTN_DET");
            quotationLine.HasKey(d => new { d.COMPID, d.ID, d.FISCAL, d.SLNO });
            quotationLine.Property(d => d.SLNO).HasDatabaseGeneratedOption(None);
            quotationLine.HasOptional(d => d.ProductMaster).WithMany(p => p.QTN_DET).HasForeignKey(d => new { d.COMPID, d.ItemID });

            var user = modelBuilder.Entity<User>().ToTable("Users");
            user.HasKey(u => u.UserId).Property(u => u.UserId).HasDatabaseGeneratedOption(Identity);
            // With the cascade convention removed, this required relationship has no cascade, so
            // EF does not delete a user's role rows with the user.
            user.HasMany(u => u.UserRoles).WithRequired(r => r.User).HasForeignKey(r => r.UserId);

            // Role numbers follow nortatra.Core.Class.UserType, so they are not generated.
            var role = modelBuilder.Entity<Role>().ToTable("Roles");
            role.HasKey(r => r.RoleId).Property(r => r.RoleId).HasDatabaseGeneratedOption(None);
            role.HasMany(r => r.UserRoles).WithRequired(ur => ur.Role).HasForeignKey(ur => ur.RoleId);

            // UserRoles links users and roles and is keyed by the pair, so a user holds each role
            // at most once.
            modelBuilder.Entity<UserRole>().ToTable("UserRoles").HasKey(r => new { r.UserId, r.RoleId });
        }

        // The database functions of sql/schema.sql. Each runs once and returns its rows as a list,
        // so callers may enumerate, filter and join the result as often as they like.

        /// <summary>Groups (fa_ag) and accounts (fa_coa, ACC_LEVEL 101) in one list.</summary>
        public virtual List<getChartofAccounts_Result> getChartofAccounts()
        {
            // The function's result columns are matched to properties of the result type by name,
            // and the rows are not tracked by the context.
            return Run<getChartofAccounts_Result>("SELECT * FROM dbo.getChartofAccounts()");
        }

        /// <summary>The lines of account <paramref name="head"/> dated from..to, ID 1..n.</summary>
        public virtual List<GetLedgerData_Result> GetLedgerData(Nullable<int> head, Nullable<DateTime> fromDate, Nullable<DateTime> toDate)
        {
            // @p0, @p1 and @p2 take the arguments in order; each CAST gives a value the function's
            // parameter type, also when it is sent as NULL.
            return Run<GetLedgerData_Result>(
                "SELECT * FROM dbo.GetLedgerData(CAST(@p0 AS int), CAST(@p1 AS datetime), CAST(@p2 AS datetime))",
                head, fromDate, toDate);
        }

        /// <summary>One row: the account's debits and credits dated before <paramref name="fromDate"/>.</summary>
        public virtual List<GetAcOpeningBalance_Result> GetAcOpeningBalance(Nullable<int> head, Nullable<DateTime> fromDate)
        {
            return Run<GetAcOpeningBalance_Result>(
                "SELECT * FROM dbo.GetAcOpeningBalance(CAST(@p0 AS int), CAST(@p1 AS datetime))",
                head, fromDate);
        }

        /// <summary>The voucher lines dated from..to.</summary>
        public virtual List<GetDaybookData_Result> GetDaybookData(Nullable<DateTime> fromDate, Nullable<DateTime> toDate, Nullable<int> cashGroup, Nullable<int> bankGroup)
        {
            return Run<GetDaybookData_Result>(
                "SELECT * FROM dbo.GetDaybookData(CAST(@p0 AS datetime), CAST(@p1 AS datetime), CAST(@p2 AS int), CAST(@p3 AS int))",
                fromDate, toDate, cashGroup, bankGroup);
        }

        /// <summary>The trial balance, one row per account.</summary>
        public virtual List<GetTBData_Result> GetTBData(Nullable<DateTime> fromDate, Nullable<DateTime> toDate)
        {
            return Run<GetTBData_Result>(
                "SELECT * FROM dbo.GetTBData(CAST(@p0 AS datetime), CAST(@p1 AS datetime))",
                fromDate, toDate);
        }

        /// <summary>Asset and liability accounts with their balances up to <paramref name="toDate"/>.</summary>
        public virtual List<GetBSData_Result> GetBSData(Nullable<DateTime> fromDate, Nullable<DateTime> toDate)
        {
            return Run<GetBSData_Result>(
                "SELECT * FROM dbo.GetBSData(CAST(@p0 AS datetime), CAST(@p1 AS datetime))",
                fromDate, toDate);
        }

        /// <summary>The two-sided profit and loss account; row ID 7 holds the net profit or loss.</summary>
        public virtual List<fnCalcPandL1_Result> fnCalcPandL1(Nullable<DateTime> fromDate, Nullable<DateTime> toDate)
        {
            return Run<fnCalcPandL1_Result>(
                "SELECT * FROM dbo.fnCalcPandL1(CAST(@p0 AS datetime), CAST(@p1 AS datetime))",
                fromDate, toDate);
        }

        /// <summary>
        /// ToList runs the query at once, so the rows stay usable after the context is disposed.
        /// </summary>
        private List<T> Run<T>(string sql, params object[] values)
        {
            // A null argument goes to the database as NULL.
            var parameters = values.Select(v => v ?? DBNull.Value).ToArray();
            return this.Database.SqlQuery<T>(sql, parameters).ToList();
        }
    }
}
