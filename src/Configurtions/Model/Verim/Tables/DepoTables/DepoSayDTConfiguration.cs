/*
 * Maps the DepoSayDT entity onto dbo.DEPOSAYDT for Entity Framework Core. The columns ending in
 * _FID are mapped only as plain values, and this mapping configures no relationship to DEPOSAY or
 * to any other table.
 */
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.DepoTables
{
    public class DepoSayDTConfiguration : IEntityTypeConfiguration<DepoSayDT>
    {

        public void Configure(EntityTypeBuilder<DepoSayDT> builder)
        {
            builder.ToTable("DEPOSAYDT", "dbo");

            builder.HasKey(t => t.DepoSayDT_ID);//primary key

            // Identity seed 1, step 1, as for the DEPOSAY key; the two tables number their rows
            // independently of each other.
            builder.Property(f => f.DepoSayDT_ID).UseIdentityColumn(1, 1).IsRequired().HasColumnName($"DepoSayDT_ID");

            builder.Property(f => f.DepoSay_FID).HasColumnName($"DepoSay_FID");

            builder.Property(f => f.Depolar_FID).HasColumnName($"Depolar_FID");

            builder.Property(f => f.StokKart_FID).HasColumnName($"StokKart_FID");

            builder.Property(f => f.STOKADI).HasMaxLength(100).HasColumnName($"STOKADI");

            // Every quantity and money column here is set to DECIMAL(18, 6). Without
            // HasColumnType, EF Core would map a decimal to its SQL Server default of decimal(18,
            // 2) and drop every digit after the second decimal place.
            builder.Property(f => f.MEVCUT).HasColumnType("DECIMAL(18, 6)").HasColumnName($"MEVCUT");

            builder.Property(f => f.SAYIMMEVCUDU).HasColumnType("DECIMAL(18, 6)").HasColumnName($"SAYIMMEVCUDU");

            builder.Property(f => f.FARK).HasColumnType("DECIMAL(18, 6)").HasColumnName($"FARK");

            builder.Property(f => f.BIRIMFIYAT).HasColumnType("DECIMAL(18, 6)").HasColumnName($"BIRIMFIYAT");

            builder.Property(f => f.SONSATISFIYATI).HasColumnType("DECIMAL(18, 6)").HasColumnName($"SONSATISFIYATI");

            builder.Property(f => f.MEVCUTEDERI).HasColumnType("DECIMAL(18, 6)").HasColumnName($"MEVCUTEDERI");

            builder.Property(f => f.SAYIMEDERI).HasColumnType("DECIMAL(18, 6)").HasColumnName($"SAYIMEDERI");

            builder.Property(f => f.SATISEDERI).HasColumnType("DECIMAL(18, 6)").HasColumnName($"SATISEDERI");

            builder.Property(f => f.STOKKODU).HasMaxLength(30).HasColumnName($"STOKKODU");

            // datetime rather than datetime2 stores time to about 3.33 ms, so a DateTime with
            // finer ticks comes back rounded.
            builder.Property(f => f.TARIH).HasColumnType("datetime").HasColumnName($"TARIH");

            builder.Property(f => f.BARKOD).HasMaxLength(30).HasColumnName($"BARKOD");

            // The max length makes SATIR a string column of at most 8 characters, so SQL Server
            // rejects a 9-character value when it is saved.
            builder.Property(f => f.SATIR).HasMaxLength(8).HasColumnName($"SATIR");

            builder.Property(f => f.LOKASYON).HasMaxLength(20).HasColumnName($"LOKASYON");

            builder.Property(f => f.SAYILAN).HasColumnType("DECIMAL(18, 6)").HasColumnName($"SAYILAN");

            builder.Property(f => f.BIRIMI).HasMaxLength(10).HasColumnName($"BIRIMI");

            builder.Property(f => f.REFCARP).HasColumnType("DECIMAL(18, 6)").HasColumnName($"REFCARP");

            builder.Property(f => f.BIRIMFARK).HasColumnType("DECIMAL(18, 6)").HasColumnName($"BIRIMFARK");

            builder.Property(f => f.ANABIRIM).HasMaxLength(10).HasColumnName($"ANABIRIM");

            builder.Property(f => f.ANABIRIMFIYAT).HasColumnType("DECIMAL(18, 6)").HasColumnName($"ANABIRIMFIYAT");

            // BOYUT1_FID and BOYUT2_FID get only column names, so EF Core takes their SQL types
            // and nullability from the entity's CLR property types by convention.
            builder.Property(f => f.BOYUT1_FID).HasColumnName($"BOYUT1_FID");

            builder.Property(f => f.BOYUT2_FID).HasColumnName($"BOYUT2_FID");

            builder.Property(f => f.BoyutAdresi).HasMaxLength(20).HasColumnName($"BoyutAdresi");
        }
    }
}
