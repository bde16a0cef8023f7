/*
 * Maps the Sepet entity onto the dbo.__SEPET table with Entity Framework Core, giving each
 * property its own column name and marking every mapped column as required.
 */
using RalvoTix.Entity.Models.Project;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Project;

public class SepetConfiguration : IEntityTypeConfiguration<Sepet>
{
    public void Configure(EntityTypeBuilder<Sepet> builder)
    {
        builder.ToTable("__SEPET", "dbo");
        builder.HasKey(s => s.SepetId);

        // Identity column, so the database assigns Sepet_ID on insert.
        builder.Property(s => s.SepetId).HasColumnName("Sepet_ID").IsRequired().UseIdentityColumn();
        builder.Property(s => s.KullaniciId).HasColumnName("Kullanici_FID").IsRequired();
        builder.Property(s => s.MasaId).HasColumnName("Masa_FID").IsRequired();
        builder.Property(s => s.StokId).HasColumnName("StokKart_FID").IsRequired();
        // DECIMAL(18, 6) allows six digits after the point and twelve before it, for both quantity
        // and unit price.
        builder.Property(s => s.Miktar).HasColumnName("Miktar").IsRequired().HasColumnType("DECIMAL(18, 6)");
        builder.Property(s => s.BirimFiyat).HasColumnName("BirimFiyati").IsRequired().HasColumnType("DECIMAL(18, 6)");
    }
}
