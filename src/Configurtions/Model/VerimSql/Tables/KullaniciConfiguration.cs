/*
 * Maps Kullanici onto dbo.KULLANICI with Entity Framework Core, using an identity key and
 * length-capped text columns.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.VerimSql.Tables;

public class KullaniciConfiguration : IEntityTypeConfiguration<Kullanici>
{
    public void Configure(EntityTypeBuilder<Kullanici> builder)
    {
        builder.ToTable("KULLANICI", "dbo");
        builder.HasKey(k => k.KullaniciId);
        builder.Property(k => k.KullaniciId).HasColumnName("Kullanici_ID").IsRequired().UseIdentityColumn();
        // The login name is required and capped at 20 characters.
        builder.Property(k => k.KullaniciAdi).HasColumnName("KULLANICI").IsRequired().HasMaxLength(20);
        // PAROLA is optional and capped at 10 characters. ADISOYADI below is capped at 30.
        builder.Property(k => k.Sifre).HasColumnName("PAROLA").HasMaxLength(10);
        builder.Property(k => k.AdiSoyadi).HasColumnName("ADISOYADI").HasMaxLength(30);
    }
}
