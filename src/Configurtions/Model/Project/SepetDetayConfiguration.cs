/*
 * Maps SepetDetay onto dbo.__SEPETDETAY with Entity Framework Core and links each detail row to
 * its parent Sepet through Sepet_FID. The link fills the parent's SepetDetays collection and uses
 * cascade delete, so removing a Sepet also removes its detail rows.
 */
using RalvoTix.Entity.Models.Project;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Project;

public class SepetDetayConfiguration : IEntityTypeConfiguration<SepetDetay>
{
    public void Configure(EntityTypeBuilder<SepetDetay> builder)
    {
        builder.ToTable("__SEPETDETAY", "dbo");
        builder.HasKey(s => s.SepetDetayId);

        // Key generated by the database as an identity column.
        builder.Property(s => s.SepetDetayId).HasColumnName("SepetDetay_ID").IsRequired().UseIdentityColumn();
        builder.Property(s => s.SepetId).HasColumnName("Sepet_FID");
        // DetayId is stored under the column name StokDetay_FID, not under its own name.
        builder.Property(s => s.DetayId).HasColumnName("StokDetay_FID");
        builder.Property(s => s.DetayFiyat).HasColumnName("StokDetayFiyat").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.StokKart_FID).HasColumnName("StokKart_FID");
        // Code and name are capped at 30 and 100 characters, and the unit is capped at 20 below.
        builder.Property(f => f.StokKodu).HasColumnName("StokKodu").HasMaxLength(30);
        builder.Property(f => f.StokAdi).HasColumnName("StokAdi").HasMaxLength(100);
        // Quantities and prices all use DECIMAL(18, 6), which gives six digits after the point and
        // twelve before it.
        builder.Property(f => f.Miktar).HasColumnName("Miktar").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.ToplamMiktar).HasColumnName("ToplamMiktar").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.Birimi).HasColumnName("Birimi").HasMaxLength(20);
        builder.Property(f => f.Fiyat).HasColumnName("Fiyat").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.ToplamFiyat).HasColumnName("ToplamFiyat").HasColumnType("DECIMAL(18, 6)");

        // Sepet ile ilişki
        builder.HasOne(sd => sd.Sepet)
            .WithMany(s => s.SepetDetays)
            .HasForeignKey(sd => sd.SepetId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
