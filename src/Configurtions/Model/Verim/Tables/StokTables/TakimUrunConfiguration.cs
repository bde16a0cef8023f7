/*
 * Maps the TakimUrun entity onto dbo.TAKIMURUN for EF Core in the same style as the STOKFISI
 * mapping: explicit column names, a database-generated integer key, lengths for text and
 * DECIMAL(18, 6) for quantities and prices. The two StokKart FID columns are mapped as plain
 * values, with no relationship configured.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables
{
    public class TakimUrunConfiguration : IEntityTypeConfiguration<TakimUrun>
    {
        public void Configure(EntityTypeBuilder<TakimUrun> builder)
        {
            builder.ToTable("TAKIMURUN", "dbo");
            builder.HasKey(f => f.TakimUrun_ID);

            // Identity(1, 1) makes the database generate TakimUrun_ID on insert, so new rows leave
            // this property at its default.
            builder.Property(f => f.TakimUrun_ID).IsRequired().HasColumnName("TakimUrun_ID").UseIdentityColumn(1, 1);
            builder.Property(f => f.StokKart_FID).HasColumnName("StokKart_FID");
            builder.Property(f => f.StokKart2_FID).HasColumnName("StokKart2_FID");
            builder.Property(f => f.StokKodu).HasColumnName("StokKodu").HasMaxLength(50);
            builder.Property(f => f.StokAdi).HasColumnName("StokAdi").HasMaxLength(75);
            // Quantities, limits and prices use DECIMAL(18, 6). A value needing more than six
            // fractional digits, such as 2.1234567, cannot be stored exactly.
            builder.Property(f => f.Miktar).HasColumnName("Miktar").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Birimi).HasColumnName("Birimi").HasMaxLength(10);
            builder.Property(f => f.EnAzMiktar).HasColumnName("EnAzMiktar").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.EnCokMiktar).HasColumnName("EnCokMiktar").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.RefCarpan).HasColumnName("RefCarpan").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.BirimFiyat).HasColumnName("BirimFiyat").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ToplamFiyat).HasColumnName("ToplamFiyat").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.BirimTanim_FID).HasColumnName("BirimTanim_FID");
            builder.Property(f => f.BirimTanimDT_FID).HasColumnName("BirimTanimDT_FID");
            builder.Property(f => f.IndirimsizBirimFiyat).HasColumnName("IndirimsizBirimFiyat").HasColumnType("DECIMAL(18, 6)");
            // Upt_Flg has no column type set, so, like the FID columns, its SQL type comes from
            // the property's CLR type.
            builder.Property(f => f.Upt_Flg).HasColumnName("Upt_Flg");
            builder.Property(f => f.FiyatGrubu_FID).HasColumnName("FiyatGrubu_FID");
            builder.Property(f => f.KdvDurumKodu).HasColumnName("KdvDurumKodu").HasMaxLength(20);
            // ParaBirimi is capped at 5 characters, the same length as PARABIRIMI in STOKFISI.
            builder.Property(f => f.ParaBirimi).HasColumnName("ParaBirimi").HasMaxLength(5);
        }
    }
}
