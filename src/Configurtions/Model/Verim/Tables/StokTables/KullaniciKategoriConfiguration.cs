/*
 * Maps the keyless KullaniciKategori entity onto dbo.__KULLANICIKATEGORI and binds its three
 * properties to columns with the same names. EF Core applies this when it builds the model.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables
{
    public class KullaniciKategoriConfiguration : IEntityTypeConfiguration<KullaniciKategori>
    {
        public void Configure(EntityTypeBuilder<KullaniciKategori> builder)
        {
            builder.ToTable("__KULLANICIKATEGORI", "dbo");

            // Because the entity has no key, EF Core can read these rows but never tracks them, so
            // SaveChanges cannot insert, update or delete them.
            builder.HasNoKey();

            builder.Property(s => s.Kategori_FID).HasColumnName("Kategori_FID");

            builder.Property(s => s.Kullanici_FID).HasColumnName("Kullanici_FID");

            builder.Property(s => s.Yetki).HasColumnName("Yetki");
        }
    }
}
