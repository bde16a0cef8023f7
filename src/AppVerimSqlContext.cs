/*
 * Entity Framework Core context for the user, company and permission tables, whose connection
 * depends on who is signed in. The constructor reads the user name from the current HTTP request,
 * and OnConfiguring later passes that name to DbManager to get a SQL Server connection string.
 * OnModelCreating applies one configuration class per table before the base model step.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Http;
using RalvoTix.Data.ChangeSql;
using RalvoTix.Entity.Models.VerimSql.Tables;
using RalvoTix.Data.Configurtions.Model.VerimSql.Tables;

namespace RalvoTix.Data
{
    public class AppVerimSqlContext : DbContext
    {
        private readonly string _dbName;

        public AppVerimSqlContext(
            DbContextOptions<AppVerimSqlContext> options,
            IHttpContextAccessor httpContextAccessor) : base(options)
        {
            // Needs a live request, because HttpContext, User and Identity are each dereferenced
            // and a null in any of them throws here. Name can be null when the identity carries no
            // name, which OnConfiguring checks.
            _dbName = httpContextAccessor.HttpContext.User.Identity.Name;
            // The name is also stored on DbManager, so code that does not hold this context can
            // read it there.
            DbManager.DbName =  _dbName;
        }
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // EF Core calls OnConfiguring on first use, after the constructor, so _dbName is
            // already set. When it is null, no provider is added here and the context relies only
            // on the options given to the constructor.
            if (_dbName != null)
            {
                var dbname = _dbName;
                var connectionString = DbManager.GetDbConnectionStringSQL(dbname);
                optionsBuilder.UseSqlServer(connectionString);
            }
        }

        #region Tables

        public DbSet<Firma> Firma { get; set; }
        public DbSet<FirmaYetkisi> FirmaYetkisis { get; set; }
        public DbSet<Kullanici> Kullanicis { get; set; }
        public DbSet<KullaniciVarsayilan> KullaniciVarsayilans { get; set; }
        public DbSet<KullaniciYetkisi> KullaniciYetkisis { get; set; }
        public DbSet<FiltreYetki> FiltreYetkis { get; set; }

        #endregion

        #region Functions



        #endregion

        #region Stored

  

        #endregion

        #region EntityTypeConfiguration
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            #region Table
            // Each call maps one DbSet type. A table left out here would still be mapped, but only
            // by EF Core conventions.
            modelBuilder.ApplyConfiguration(new FirmaConfiguration());
            modelBuilder.ApplyConfiguration(new FirmaYetkisiConfiguration());
            modelBuilder.ApplyConfiguration(new KullaniciConfiguration());
            modelBuilder.ApplyConfiguration(new KullaniciVarsayilanConfiguration());
            modelBuilder.ApplyConfiguration(new KullaniciYetkisiConfiguration());
            modelBuilder.ApplyConfiguration(new FiltreYetkiConfiguration());
            #endregion

            #region Functions

       

            #endregion

            #region Stored

  

            #endregion

            base.OnModelCreating(modelBuilder);
        }
        #endregion
    }
}
