/*
 * Builds an Entity Framework Core context that picks its SQL Server database for each request from
 * the signed-in user's name. The constructor reads that name from the current HTTP user, keeps it
 * in a field and also writes it to DbManager.DbName. When EF Core later runs OnConfiguring, the
 * name goes to DbManager.GetDbConnectionString, and the returned string configures the SQL Server
 * provider. The DbSet properties expose the mapped types for querying. OnModelCreating applies one
 * IEntityTypeConfiguration class per mapped type, so column, key and table details live in those
 * classes rather than here.
 */
using RalvoTix.Data.ChangeSql;
using RalvoTix.Data.Configurtions.Model.Project;
using RalvoTix.Data.Configurtions.Model.Verim.Functions.CariFunctions;
using RalvoTix.Data.Configurtions.Model.Verim.Functions.DepolarinStokMevcuduFunctions;
using RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.GetLastSeriNoProcedures;
using RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.MasaGetirProcedures;
using RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.StokProcedures;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.AdresTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.BankaIslemTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.BankaKartTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.CariKartTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.DepartmanTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.DepoTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.FaturaTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.KasaIslemTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.KasaKartTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.LisansTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.MasaTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.SecenekTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.SeceneklerTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.SiparisTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.StokFisiTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.TabloDegistirenKisiTables;
using RalvoTix.Data.Configurtions.Model.Verim.Tables.VardiyaTables;
using RalvoTix.Entity.Models.Project;
using RalvoTix.Entity.Models.Verim.Functions.CariFunctions;
using RalvoTix.Entity.Models.Verim.Functions.DepolarinStokMevcuduFunctions;
using RalvoTix.Entity.Models.Verim.StoredProcedures.GetLastSeriNoProcedures;
using RalvoTix.Entity.Models.Verim.StoredProcedures.MasaProcedures;
using RalvoTix.Entity.Models.Verim.StoredProcedures.StokProcedures;
using RalvoTix.Entity.Models.Verim.Tables.AdresTables;
using RalvoTix.Entity.Models.Verim.Tables.BankaIslemTables;
using RalvoTix.Entity.Models.Verim.Tables.BankaKartTables;
using RalvoTix.Entity.Models.Verim.Tables.CariTables;
using RalvoTix.Entity.Models.Verim.Tables.DepartmanTables;
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;
using RalvoTix.Entity.Models.Verim.Tables.KasaIslemTables;
using RalvoTix.Entity.Models.Verim.Tables.KasaKartTables;
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;
using RalvoTix.Entity.Models.Verim.Tables.MasaTables;
using RalvoTix.Entity.Models.Verim.Tables.SecenekTables;
using RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables;
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using RalvoTix.Entity.Models.Verim.Tables.StokFisiTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.TabloDegistirenKisiTables;
using RalvoTix.Entity.Models.Verim.Tables.VardiyaTables;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data
{
    /// <summary>
    /// Each instance is bound to one user name for its whole life, so a context should be created
    /// within the request of the user it serves. EF Core caches the built model per context type by
    /// default, so every database reached through different names is queried with the same model
    /// and must share its schema.
    /// </summary>
    public class AppVerimContext : DbContext
    {
        /// <summary>
        /// Holds the user name captured at construction, which selects the connection string. It is
        /// null when the identity carries no name, and then OnConfiguring adds no provider.
        /// </summary>
        private readonly string _dbName;

        /// <summary>
        /// Needs an active HTTP request, because HttpContext, User and Identity are dereferenced in
        /// turn. Building this context outside a request, such as from a background job or a tool
        /// with no HTTP context, throws before any query runs.
        /// </summary>
        public AppVerimContext(DbContextOptions<AppVerimContext> options, IHttpContextAccessor httpContextAccessor) : base(options)
        {
            _dbName = httpContextAccessor.HttpContext.User.Identity.Name;
            // DbManager is addressed through its type, so this assignment is not tied to this
            // instance. With several contexts alive at once, the value it holds is the name from
            // whichever constructor ran last.
            DbManager.DbName = _dbName;
        }

        /// <summary>
        /// EF Core calls this while initializing the instance, after the constructor has set
        /// _dbName, so the field is already filled here. Options passed in through the constructor
        /// are already in the builder at this point.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // With a null name nothing is added, and the context relies only on the options it was
            // constructed with. If those name no provider, EF Core fails on first use.
            if (_dbName != null)
            {
                var name = _dbName;
                // DbManager owns the lookup from name to connection string, and the string it
                // returns is handed unchanged to the SQL Server provider.
                string con = DbManager.GetDbConnectionString(name);
                // Calling UseSqlServer here sets this instance's connection from the per-user
                // string, on top of whatever the injected options supplied.
                optionsBuilder.UseSqlServer(con);
            }
        }

        #region DbSets
        #region Table

        #region Adres
        /// <summary>
        /// Each DbSet gives LINQ access to one mapped type. Callers use these property names, while
        /// table names and keys come from the configuration classes applied in OnModelCreating.
        /// </summary>
        public DbSet<Adres> Adress { get; set; }
        #endregion

        #region CariKart
        public DbSet<CariKart> CariKarts { get; set; }
        public DbSet<CariKartKisa> CariKartKisas { get; set; }
        #endregion

        #region KasaKart
        public DbSet<KasaKart> KasaKarts { get; set; }
        #endregion

        #region BankaKart
        public DbSet<BankaKart> BankaKarts { get; set; }
        #endregion

        #region KasaIslem
        public DbSet<KasaIslem> KasaIslems { get; set; }
        #endregion

        #region BankaIslem
        public DbSet<BankaIslem> BankaIslems { get; set; }
        #endregion

        #region Sepet
        public DbSet<Sepet> Sepets { get; set; }
        public DbSet<SepetDetay> SepetDetays { get; set; }
        #endregion

        #region StokGetir
        /// <summary>
        /// StokGetir, MasaGetir and GetLastSeriNo sit beside the table sets, but OnModelCreating
        /// configures them under its stored-procedure region. They are read through these sets like
        /// any other type, and their configuration classes decide how they map.
        /// </summary>
        public DbSet<StokGetir> StokGetirs { get; set; }
        #endregion

        #region MasaGetir
        public DbSet<MasaGetir> MasaGetirs { get; set; }
        #endregion

        #region GetSiraNo
        public DbSet<GetLastSeriNo> GetLastSeriNos { get; set; }
        #endregion

        #region Departman
        public DbSet<Departman> Departmans { get; set; }
        public DbSet<DepartmanYetkisi> DepartmanYetkisis { get; set; }
        #endregion

        #region Fatura
        public DbSet<Fatura> Faturas { get; set; }
        public DbSet<FaturaDetay> FaturaDetays { get; set; }
        public DbSet<FaturaStokSablonu> FaturaStokSablonus { get; set; }
        #endregion

        #region Siparis
        public DbSet<Siparis> Sipariss { get; set; }
        public DbSet<SiparisDetay> SiparisDetays { get; set; }
        public DbSet<SiparisTakimDetay> SiparisTakimDetays { get; set; }
        public DbSet<StokTakimAlternatifleri> StokTakimAlternatifleris { get; set; }
        #endregion

        #region Masa
        public DbSet<Masa> Masas { get; set; }
        #endregion

        #region Stok
        public DbSet<StokKart> StokKarts { get; set; }
        public DbSet<StokKartFaturaSablonu> StokKartFaturaSablonus { get; set; }
        public DbSet<StokKartSablonu> StokKartSablonus { get; set; }
        public DbSet<StokKartSablonuDetay> StokKartSablonuDetays { get; set; }
        public DbSet<StokKategori> StokKategoris { get; set; }
        public DbSet<KullaniciKategori> KullaniciKategoris { get; set; }
        public DbSet<StokResim> StokResim { get; set; }
        #endregion

        #region TabloDegistirenKisi 
        public DbSet<TabloDegistirenKisi> TabloDegistirenKisis { get; set; }
        #endregion

        #region Vardiya
        public DbSet<Vardiya> Vardiyas { get; set; }
        #endregion

        #region Secenekler
        public DbSet<Secenekler> Seceneklers { get; set; }
        public DbSet<EticaretSecenekler> EticaretSeceneklers { get; set; }
        #endregion

        #region Secenek
        public DbSet<Secenek> Seceneks { get; set; }
        #endregion

        #endregion

        #region Function
        /// <summary>
        /// These three types are configured under the Function region of OnModelCreating. How they
        /// map to database objects is set in their configuration classes, not here.
        /// </summary>
        public DbSet<DepolarinStokMevcudu> DepolarinStokMevcudus { get; set; }
        public DbSet<CariValor> CariValors { get; set; }
        public DbSet<CariHesapExtresi> CariHesapExtresis { get; set; }

        #endregion


        #region Lisans
        public DbSet<Lisans> Lisans { get; set; }
        public DbSet<LisansDT> LisansDT { get; set; }
        #endregion

        #region Stok Fişi
        public DbSet<StokFisi> StokFisis { get; set; }
        public DbSet<StokFisiDT> StokFisiDTs { get; set; }
        #endregion

        #region DepoSay
        public DbSet<DepoSay> DepoSays { get; set; }
        public DbSet<DepoSayDT> DepoSayDTs { get; set; }
        #endregion

        #region Depolar
        public DbSet<Depolar> Depolars { get; set; }
        #endregion

        #endregion

        #region OnModelCreating
        /// <summary>
        /// Runs when EF Core first builds the model for this context type, not once per instance,
        /// so nothing here may depend on _dbName or the current user. Each ApplyConfiguration call
        /// hands a configuration object the builder for its entity type.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            #region Tables
            // A type with a DbSet but no configuration would still enter the model by convention.
            // Every DbSet type above has its configuration applied somewhere in this method, so
            // none relies on convention alone.
            modelBuilder.ApplyConfiguration(new CariKartConfiguration());
            modelBuilder.ApplyConfiguration(new CariKartKisaConfiguration());

            modelBuilder.ApplyConfiguration(new BankaIslemConfiguration());

            modelBuilder.ApplyConfiguration(new KasaIslemConfiguration());

            modelBuilder.ApplyConfiguration(new BankaKartConfiguration());
            modelBuilder.ApplyConfiguration(new KasaKartConfiguration());

            modelBuilder.ApplyConfiguration(new SepetConfiguration());
            modelBuilder.ApplyConfiguration(new SepetDetayConfiguration());

            #region StorerdProcedures

            // These configurations cover the types exposed as StokGetirs, MasaGetirs and
            // GetLastSeriNos. Changing how they map, such as their keys or source, happens in
            // these classes.
            modelBuilder.ApplyConfiguration(new MasaGetirConfiguration());
            modelBuilder.ApplyConfiguration(new StokGetirConfiguration());
            modelBuilder.ApplyConfiguration(new GetLastSeriNoConfiguration());

            #endregion

            modelBuilder.ApplyConfiguration(new DepartmanConfiguration());
            modelBuilder.ApplyConfiguration(new DepartmanYetkisiConfiguration());

            modelBuilder.ApplyConfiguration(new FaturaConfiguration());
            modelBuilder.ApplyConfiguration(new FaturaStokSablonuConfiguration());
            modelBuilder.ApplyConfiguration(new FaturaDetayConfiguration());

            modelBuilder.ApplyConfiguration(new SiparisConfiguration());
            modelBuilder.ApplyConfiguration(new SiparisDetayConfiguration());
            modelBuilder.ApplyConfiguration(new SiparisTakimDetayConfiguration());

            modelBuilder.ApplyConfiguration(new StokTakimAlternatifleriConfiguration());

            modelBuilder.ApplyConfiguration(new MasaConfiguration());

            modelBuilder.ApplyConfiguration(new StokKartConfiguration());
            modelBuilder.ApplyConfiguration(new StokKartFaturaSablonuConfiguration());
            modelBuilder.ApplyConfiguration(new StokKartSablonuConfiguration());
            modelBuilder.ApplyConfiguration(new StokKartSablonuDetayConfiguration());
            modelBuilder.ApplyConfiguration(new StokKategoriConfiguration());
            // TakimUrun has no DbSet on this context, but applying its configuration still adds it
            // to the model. It can therefore be reached through Set<TakimUrun>() or through
            // navigations from other entities.
            modelBuilder.ApplyConfiguration(new TakimUrunConfiguration());
            modelBuilder.ApplyConfiguration(new KullaniciKategoriConfiguration());

            modelBuilder.ApplyConfiguration(new StokResimConfiguration());

            modelBuilder.ApplyConfiguration(new TabloDegistirenKisiConfiguration());

            modelBuilder.ApplyConfiguration(new VardiyaConfiguration());

            modelBuilder.ApplyConfiguration(new SeceneklerConfiguration());
            modelBuilder.ApplyConfiguration(new SecenekConfiguration());
            modelBuilder.ApplyConfiguration(new EticaretSeceneklerConfiguration());

            #endregion

            #region Function
            // These pair with DepolarinStokMevcudus, CariHesapExtresis and CariValors. A new type
            // in the Function group needs both a DbSet and a line here to be mapped the same way.
            modelBuilder.ApplyConfiguration(new DepolarinStokMevcuduConfiguration());
            modelBuilder.ApplyConfiguration(new CariHesapExtresiConfiguration());
            modelBuilder.ApplyConfiguration(new CariValorConfiguration());
            #endregion

            modelBuilder.ApplyConfiguration(new AdresConfiguration());


            #region LisansConf
            modelBuilder.ApplyConfiguration(new LisansConfiguration());
            modelBuilder.ApplyConfiguration(new LisansDTConfiguration());
            #endregion

            #region StokFisiConf
            modelBuilder.ApplyConfiguration(new StokFisiConfiguration());
            modelBuilder.ApplyConfiguration(new StokFisiDTConfiguration());
            #endregion

            #region DepoSayConf
            modelBuilder.ApplyConfiguration(new DepoSayConfiguration());
            modelBuilder.ApplyConfiguration(new DepoSayDTConfiguration());
            #endregion

            #region DepolarConf
            modelBuilder.ApplyConfiguration(new DepolarConfiguration());
            #endregion
            // Called after all configurations. The base DbContext implementation adds no mappings
            // of its own, so the configuration classes above remain the full source of the model.
            base.OnModelCreating(modelBuilder);
        }
        #endregion
    }
}
