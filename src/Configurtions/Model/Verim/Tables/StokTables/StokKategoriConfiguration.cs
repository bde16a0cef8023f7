/*
 * Maps StokKategori onto dbo.STOKKATEGORI. It has an identity key plus an order number, a name, an
 * active flag and a Basamak value. No relationships are configured, so every column is treated as
 * a plain scalar.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables
{
    public class StokKategoriConfiguration : IEntityTypeConfiguration<StokKategori>
    {
        public void Configure(EntityTypeBuilder<StokKategori> builder)
        {
            builder.ToTable("STOKKATEGORI", "dbo");

            builder.HasKey(s => s.KategoriId);

            builder.Property(s => s.KategoriId).HasColumnName("StokKategori_ID").UseIdentityColumn(1, 1).IsRequired();

            // No relationship is declared for KategoriFId, so EF neither enforces it nor loads a
            // related category through it.
            builder.Property(s => s.KategoriFId).HasColumnName("StokKategori_FID");

            builder.Property(s => s.SiraNo).HasColumnName("Sira");

            // The 35-character limit sizes the column. Longer names fail at the database rather
            // than in EF.
            builder.Property(s => s.KategoriAdi).HasColumnName("KategoriAdi").HasMaxLength(35);

            // The property and column names differ, so queries on Etkin translate to the Etkinmi
            // column.
            builder.Property(s => s.Etkin).HasColumnName("Etkinmi");

            builder.Property(s => s.Basamak).HasColumnName("Basamak");

        }
    }
}
