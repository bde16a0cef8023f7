/*
 * Maps SiparisTakimDetay onto dbo.SIPARISTAKIMDT with a database-generated key, length limits on
 * text columns and DECIMAL(18, 6) on quantity and price columns. It links each row through
 * SiparisDT_FID to one SiparisDetay, whose SiparisTakimDetays collection holds those rows.
 * Deleting that SiparisDetay cascades to them, both for tracked rows on SaveChanges and in the
 * foreign key EF generates when it creates the schema.
 */
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.SiparisTables
{
    public class SiparisTakimDetayConfiguration : IEntityTypeConfiguration<SiparisTakimDetay>
    {
        public void Configure(EntityTypeBuilder<SiparisTakimDetay> builder)
        {
            builder.ToTable("SIPARISTAKIMDT", "dbo");

            builder.HasKey(f => f.SiparisTakimDT_ID);

            // Unlike the other columns, the key's column name is a literal string, so renaming the
            // property still keeps the column as SiparisTakimDT_ID.
            builder.Property(f => f.SiparisTakimDT_ID).IsRequired()
               .HasColumnName("SiparisTakimDT_ID").UseIdentityColumn(1, 1);

            // Siparis_FID, StokKart_FID and StokKart2_FID are plain columns here, and only
            // SiparisDT_FID takes part in a relationship.
            builder.Property(f => f.Siparis_FID).HasColumnName(nameof(SiparisTakimDetay.Siparis_FID));
            builder.Property(f => f.SiparisDT_FID).HasColumnName(nameof(SiparisTakimDetay.SiparisDT_FID));
            builder.Property(f => f.StokKart_FID).HasColumnName(nameof(SiparisTakimDetay.StokKart_FID));
            builder.Property(f => f.StokKart2_FID).HasColumnName(nameof(SiparisTakimDetay.StokKart2_FID));
            builder.Property(f => f.WebSiparisTakimDT_ID).HasColumnName(nameof(SiparisTakimDetay.WebSiparisTakimDT_ID));
            builder.Property(f => f.StokKodu).HasColumnName(nameof(SiparisTakimDetay.StokKodu)).HasMaxLength(30);
            builder.Property(f => f.StokAdi).HasColumnName(nameof(SiparisTakimDetay.StokAdi)).HasMaxLength(100);
            builder.Property(f => f.Miktar).HasColumnName(nameof(SiparisTakimDetay.Miktar)).HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ToplamMiktar).HasColumnName(nameof(SiparisTakimDetay.ToplamMiktar)).HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Birimi).HasColumnName(nameof(SiparisTakimDetay.Birimi)).HasMaxLength(20);
            builder.Property(f => f.Fiyat).HasColumnName(nameof(SiparisTakimDetay.Fiyat)).HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ToplamFiyat).HasColumnName(nameof(SiparisTakimDetay.ToplamFiyat)).HasColumnType("DECIMAL(18, 6)");
            // Satir is limited to a length of 8, in the same way that StokKodu and StokAdi are
            // limited to 30 and 100.
            builder.Property(f => f.Satir).HasColumnName(nameof(SiparisTakimDetay.Satir)).HasMaxLength(8);
            builder.Property(f => f.REFCARP).HasColumnName(nameof(SiparisTakimDetay.REFCARP)).HasColumnType("DECIMAL(18, 6)");

            // Relationships
            builder
              .HasOne(f => f.SiparisDetay)
              .WithMany(fd => fd.SiparisTakimDetays)
              .HasForeignKey(f => f.SiparisDT_FID)
              .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
