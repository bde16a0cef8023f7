/*
 * Maps EticaretSecenekler onto dbo.__ETICARETSECENEKLER as a keyless entity, so Entity Framework
 * Core can read its rows in queries but does not track them for changes. Each property is mapped
 * to a column of the same name. No length, type or requiredness is set, so column types follow EF
 * Core conventions and the existing table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.SeceneklerTables
{
    internal class EticaretSeceneklerConfiguration : IEntityTypeConfiguration<EticaretSecenekler>
    {
        public void Configure(EntityTypeBuilder<EticaretSecenekler> builder)
        {
            builder.ToTable("__ETICARETSECENEKLER", "dbo");
            // Without a key, instances are never change-tracked. Edits, inserts and deletes of
            // these rows therefore cannot be saved through SaveChanges and need raw SQL or another
            // path.
            builder.HasNoKey();

            // nameof ties each column name to its property name, so renaming a property here needs
            // the same rename in the table.
            builder.Property(f => f.EticaretAktif).HasColumnName(nameof(EticaretSecenekler.EticaretAktif));
            builder.Property(f => f.WebSitesi).HasColumnName(nameof(EticaretSecenekler.WebSitesi));
            builder.Property(f => f.WebSitesiIp).HasColumnName(nameof(EticaretSecenekler.WebSitesiIp));
            builder.Property(f => f.FTPKullaniciAdi).HasColumnName(nameof(EticaretSecenekler.FTPKullaniciAdi));
            builder.Property(f => f.FTPPassword).HasColumnName(nameof(EticaretSecenekler.FTPPassword));
            builder.Property(f => f.FtpAktarimAktif).HasColumnName(nameof(EticaretSecenekler.FtpAktarimAktif));
            builder.Property(f => f.EpostaGonderimi).HasColumnName(nameof(EticaretSecenekler.EpostaGonderimi));
            builder.Property(f => f.GidenMailAdresi).HasColumnName(nameof(EticaretSecenekler.GidenMailAdresi));
            builder.Property(f => f.GidenMailSunucusu).HasColumnName(nameof(EticaretSecenekler.GidenMailSunucusu));
            builder.Property(f => f.GidenMailSifresi).HasColumnName(nameof(EticaretSecenekler.GidenMailSifresi));
            builder.Property(f => f.AliciMailAdresi).HasColumnName(nameof(EticaretSecenekler.AliciMailAdresi));
            builder.Property(f => f.MuhasebeGorselAdresi).HasColumnName(nameof(EticaretSecenekler.MuhasebeGorselAdresi));
            builder.Property(f => f.OdemeGetir).HasColumnName(nameof(EticaretSecenekler.OdemeGetir));
            builder.Property(f => f.WebSiteOnEki).HasColumnName(nameof(EticaretSecenekler.WebSiteOnEki));
            builder.Property(f => f.KargoId).HasColumnName(nameof(EticaretSecenekler.KargoId));
            builder.Property(f => f.FiyatModuluAktif).HasColumnName(nameof(EticaretSecenekler.FiyatModuluAktif));
            // DataSource, InitialCatalog, UserId and Password are read as ordinary column values,
            // and nothing in this mapping transforms them.
            builder.Property(f => f.DataSource).HasColumnName(nameof(EticaretSecenekler.DataSource));
            builder.Property(f => f.InitialCatalog).HasColumnName(nameof(EticaretSecenekler.InitialCatalog));
            builder.Property(f => f.UserId).HasColumnName(nameof(EticaretSecenekler.UserId));
            builder.Property(f => f.Password).HasColumnName(nameof(EticaretSecenekler.Password));
            builder.Property(f => f.BeklemeSuresi).HasColumnName(nameof(EticaretSecenekler.BeklemeSuresi));
        }
    }
}
