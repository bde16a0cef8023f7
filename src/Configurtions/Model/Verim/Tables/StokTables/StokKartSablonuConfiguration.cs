/*
 * Maps the template header StokKartSablonu onto dbo.__FATURASTOKDETAYSABLONU, with a
 * database-generated identity key and a required name. Its detail rows hang off it.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables
{
    public class StokKartSablonuConfiguration : IEntityTypeConfiguration<StokKartSablonu>
    {
        public void Configure(EntityTypeBuilder<StokKartSablonu> builder)
        {
            builder.ToTable("__FATURASTOKDETAYSABLONU", "dbo");

            builder.HasKey(f => f.Id);

            builder.Property(f => f.Id).HasColumnName("FaturaStokDetaySablonu_ID").UseIdentityColumn(1, 1).IsRequired();

            // IsRequired makes the column NOT NULL. HasMaxLength(50) sizes it to 50 characters.
            builder.Property(f => f.Adi).HasColumnName("FaturaStokDetaySablonAdi").IsRequired().HasMaxLength(50);
        }
    }
}
