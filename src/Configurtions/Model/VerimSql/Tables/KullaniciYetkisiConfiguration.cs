/*
 * Maps KullaniciYetkisi onto dbo.KULLANICIYETKI with Entity Framework Core. Each row records one
 * permission code for a user within a firm.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.VerimSql.Tables;

public class KullaniciYetkisiConfiguration : IEntityTypeConfiguration<KullaniciYetkisi>
{
    public void Configure(EntityTypeBuilder<KullaniciYetkisi> builder)
    {
        builder.ToTable("KULLANICIYETKI", "dbo");
        builder.HasKey(k => k.YetkiId);

        // The key is named YetkiId in code and KullaniciYetki_ID in the table, and its value comes
        // from an identity column.
        builder.Property(k => k.YetkiId).HasColumnName("KullaniciYetki_ID").IsRequired().UseIdentityColumn();
        builder.Property(k => k.KullaniciId).HasColumnName("Kullanici_FID").IsRequired();
        builder.Property(k => k.FirmaId).HasColumnName("Firma_FID").IsRequired();
        // The permission code is required and capped at 50 characters. Yetki has no explicit
        // requiredness, so that follows its CLR type.
        builder.Property(k => k.YetkiKodu).HasColumnName("YetkiKodu").IsRequired().HasMaxLength(50);
        builder.Property(k => k.Yetki).HasColumnName("Yetki");
    }
}
