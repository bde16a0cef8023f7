/*
 * Maps FirmaYetkisi onto dbo.FIRMAYETKISI with Entity Framework Core. Each row pairs Kullanici_FID
 * with Firma_FID and a Yetkisi value, and all three are required.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.VerimSql.Tables;

public class FirmaYetkisiConfiguration : IEntityTypeConfiguration<FirmaYetkisi>
{
    public void Configure(EntityTypeBuilder<FirmaYetkisi> builder)
    {
        builder.ToTable("FIRMAYETKISI", "dbo");
        builder.HasKey(f => f.FirmaYetkisiId);

        builder.Property(f => f.FirmaYetkisiId).HasColumnName("FirmaYetkisi_ID").IsRequired().UseIdentityColumn();
        builder.Property(f => f.KullaniciId).HasColumnName("Kullanici_FID").IsRequired();
        builder.Property(f => f.FirmaId).HasColumnName("Firma_FID").IsRequired();
        // The property Yetki is stored in the column Yetkisi, so the two names differ.
        builder.Property(f => f.Yetki).HasColumnName("Yetkisi").IsRequired();
    }
}
