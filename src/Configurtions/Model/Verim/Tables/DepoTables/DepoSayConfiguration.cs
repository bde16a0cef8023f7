/*
 * Maps the DepoSay entity onto dbo.DEPOSAY for Entity Framework Core, setting its key, column
 * names, string lengths and SQL types for use while EF Core builds its model.
 */
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.DepoTables
{
    public class DepoSayConfiguration : IEntityTypeConfiguration<DepoSay>
    {
       

     
        public void Configure(EntityTypeBuilder<DepoSay> builder)
        {
            builder.ToTable("DEPOSAY", "dbo");

            builder.HasKey(t => t.DepoSay_ID);//primary key

            // Identity seed 1, step 1: SQL Server numbers new rows 1, 2, 3 and EF Core reads each
            // generated value back after the insert.
            builder.Property(f => f.DepoSay_ID).UseIdentityColumn(1, 1).IsRequired().HasColumnName($"DepoSay_ID");

            // A max length of 10 makes SAYIMNO a bounded string column, so SQL Server rejects an
            // 11-character value when it is saved.
            builder.Property(f => f.SAYIMNO).HasMaxLength(10).HasColumnName($"SAYIMNO");

            builder.Property(f => f.StokFisi_FID).HasColumnName($"StokFisi_FID");

            builder.Property(f => f.TARIH).HasColumnType("datetime").HasColumnName($"TARIH");

            builder.Property(f => f.DEPOADI).HasMaxLength(20).HasColumnName($"DEPOADI");

            builder.Property(f => f.Depolar_FID).HasColumnName($"Depolar_FID");

            builder.Property(f => f.OZELKOD).HasMaxLength(10).HasColumnName($"OZELKOD");

            // DECIMAL(18, 6) allows 12 digits before the point and 6 after, so the largest value
            // it can hold is 999999999999.999999.
            builder.Property(f => f.MEVCUTEDERI).HasColumnType("DECIMAL(18, 6)").HasColumnName($"MEVCUTEDERI");

            builder.Property(f => f.SAYIMEDERI).HasColumnType("DECIMAL(18, 6)").HasColumnName($"SAYIMEDERI");

            builder.Property(f => f.SATISEDERI).HasColumnType("DECIMAL(18, 6)").HasColumnName($"SATISEDERI");

            builder.Property(f => f.ACIKLAMA).HasMaxLength(100).HasColumnName($"ACIKLAMA");

            builder.Property(f => f.KdvDurumKodu).HasMaxLength(20).HasColumnName($"KdvDurumKodu");
        }
    }
}
