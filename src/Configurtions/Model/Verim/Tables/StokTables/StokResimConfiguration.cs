/*
 * Maps StokResim onto dbo.STOKRESIM. It has an identity key, folder and file name columns, and
 * several foreign-id columns. None of the id columns is configured as a relationship, so EF stores
 * them only as plain values.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables
{
    public class StokResimConfiguration : IEntityTypeConfiguration<StokResim>
    {
        public void Configure(EntityTypeBuilder<StokResim> builder)
        {
            builder.ToTable("STOKRESIM", "dbo");

            builder.HasKey(s => s.StokResim_ID);

            // This property and its column share a name, and the column is still set explicitly.
            // Renaming the property therefore leaves the database column unchanged.
            builder.Property(f => f.StokResim_ID).HasColumnName("StokResim_ID").UseIdentityColumn(1, 1).IsRequired();

            // StokKart_FID has no navigation or foreign-key constraint here, so EF does not check
            // that the stock card exists.
            builder.Property(f => f.StokKart_FID).HasColumnName("StokKart_FID");

            // Folder and file name are sized separately, at 50 and 100 characters.
            builder.Property(f => f.KlasorAdi).HasColumnName("KlasorAdi").HasMaxLength(50);

            builder.Property(f => f.DosyaAdi).HasColumnName("DosyaAdi").HasMaxLength(100);

            builder.Property(f => f.StokAdi).HasColumnName("StokAdi").HasMaxLength(100);

            builder.Property(f => f.StokKategori_FID).HasColumnName("StokKategori_FID");

            builder.Property(f => f.BOYUT1_FID).HasColumnName("BOYUT1_FID");

            builder.Property(f => f.BOYUT2_FID).HasColumnName("BOYUT2_FID");

            // Like the other _FID columns, this maps a raw id with no relationship.
            builder.Property(f => f.AltStokSablonu_FID).HasColumnName("AltStokSablonu_FID");
        }
    }
}
