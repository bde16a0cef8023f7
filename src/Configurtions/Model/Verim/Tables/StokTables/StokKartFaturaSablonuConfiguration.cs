/*
 * Maps StokKartFaturaSablonu onto dbo.__STOKFATURASABLONU. Each row links a stock card to one
 * template detail row, with its own price and order. The row is tied to StokKartSablonuDetay
 * through a cascading relationship.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables
{
    public class StokKartFaturaSablonuConfiguration : IEntityTypeConfiguration<StokKartFaturaSablonu>
    {
        public void Configure(EntityTypeBuilder<StokKartFaturaSablonu> builder)
        {
            builder.ToTable("__STOKFATURASABLONU", "dbo");

            builder.HasKey(s => s.Id);

            builder.Property(s => s.Id).HasColumnName("StokFaturaSablonu_ID").UseIdentityColumn(1, 1).IsRequired();

            builder.Property(s => s.StokKartId).HasColumnName("StokKart_FID").IsRequired();

            // This property is required and is also the foreign key for the relationship
            // configured below, so every row must point at an existing detail row.
            builder.Property(s => s.StokSablonuDetayId).HasColumnName("FaturaStokDetaySablonDT_FID").IsRequired();

            // This column has the same name as the price column of the detail table, but it is a
            // separate column in this table. The mapping does not keep the two in sync.
            builder.Property(s => s.StokSablonuFiyat).HasColumnName("FaturaStokDetaySablonDTFiyat").HasColumnType("DECIMAL(18, 6)");
            builder.Property(s => s.SiraNo).HasColumnName("SiraNo");

            // With cascade delete, removing a StokKartSablonuDetay also removes its rows here. EF
            // does this for tracked entities, and the database does it through the foreign key
            // created from this model.
            builder.HasOne(s => s.StokKartSablonuDetay)
                   .WithMany(ss => ss.StokKartFaturaSablonus)
                   .HasForeignKey(s => s.StokSablonuDetayId)
                   .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
