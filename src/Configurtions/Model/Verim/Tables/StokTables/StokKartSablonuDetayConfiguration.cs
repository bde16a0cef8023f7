/*
 * Maps StokKartSablonuDetay onto dbo.__FATURASTOKDETAYSABLONDT. These are the lines of a template,
 * each with a required name and a decimal price. Every line belongs to one StokKartSablonu through
 * SablonId.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables
{
    public class StokKartSablonuDetayConfiguration : IEntityTypeConfiguration<StokKartSablonuDetay>
    {
        public void Configure(EntityTypeBuilder<StokKartSablonuDetay> builder)
        {
            builder.ToTable("__FATURASTOKDETAYSABLONDT", "dbo");

            builder.HasKey(f => f.Id);

            builder.Property(f => f.Id).HasColumnName("FaturaStokDetaySablonDT_ID").UseIdentityColumn(1, 1).IsRequired();

            // SablonId is required, so a detail row cannot exist without its template. It is the
            // foreign key used by the relationship below.
            builder.Property(f => f.SablonId).HasColumnName("FaturaStokDetaySablonu_FID").IsRequired();

            builder.Property(f => f.Adi).HasColumnName("FaturaStokDetaySablonDTAdi").IsRequired().HasMaxLength(50);

            builder.Property(f => f.Fiyat).HasColumnName("FaturaStokDetaySablonDTFiyat").HasColumnType("DECIMAL(18, 6)");

            // Cascades chain here. Deleting a StokKartSablonu removes its detail rows, and
            // removing those in turn removes their StokKartFaturaSablonu rows.
            builder.HasOne(f => f.StokKartSablonu)
                   .WithMany(fs => fs.StokKartSablonuDetays)
                   .HasForeignKey(f => f.SablonId)
                   .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
