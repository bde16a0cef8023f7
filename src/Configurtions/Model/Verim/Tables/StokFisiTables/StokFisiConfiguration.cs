/*
 * Maps the StokFisi entity onto the dbo.STOKFISI table for EF Core, giving every property an
 * explicit column name and setting a length or SQL type for text, amount and time fields. EF Core
 * calls Configure once while building the model, when this configuration is applied to the
 * ModelBuilder. No relationships or indexes are declared here.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokFisiTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokFisiTables
{
    public class StokFisiConfiguration : IEntityTypeConfiguration<StokFisi>
    {
        public void Configure(EntityTypeBuilder<StokFisi> builder)
        {
            // The schema is given explicitly, so the table resolves to dbo.STOKFISI whatever the
            // connection's default schema is.
            builder.ToTable("STOKFISI", "dbo");
            builder.HasKey(f => f.StokFisi_ID);

            // Identity(1, 1) makes the database assign StokFisi_ID on insert, and EF Core reads
            // the generated value back after SaveChanges.
            builder.Property(f => f.StokFisi_ID).IsRequired().HasColumnName("StokFisi_ID").UseIdentityColumn(1, 1);
            builder.Property(f => f.IRSALIYENO).HasColumnName("IRSALIYENO").HasMaxLength(20);
            // This is SQL Server datetime, not datetime2. It stores time in steps of about 3 ms
            // and cannot hold dates before 1753.
            builder.Property(f => f.TARIH).HasColumnName("TARIH").HasColumnType("datetime");
            builder.Property(f => f.DONEM).HasColumnName("DONEM").HasMaxLength(10);
            builder.Property(f => f.BELGENO).HasColumnName("BELGENO").HasMaxLength(20);
            builder.Property(f => f.OZELKOD).HasColumnName("OZELKOD").HasMaxLength(20);
            // DECIMAL(18, 6) allows 12 digits before the point and 6 after, so the largest value
            // is 999999999999.999999. The amount columns below use the same type.
            builder.Property(f => f.KDV).HasColumnName("KDV").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ACIKLAMA).HasColumnName("ACIKLAMA").HasMaxLength(100);
            builder.Property(f => f.TOPLAM).HasColumnName("TOPLAM").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.NETBORC).HasColumnName("NETBORC").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.NETALACAK).HasColumnName("NETALACAK").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.PARABIRIMI).HasColumnName("PARABIRIMI").HasMaxLength(5);
            builder.Property(f => f.TLBORC).HasColumnName("TLBORC").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.TLALACAK).HasColumnName("TLALACAK").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.DOVIZBORC).HasColumnName("DOVIZBORC").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.DOVIZALACAK).HasColumnName("DOVIZALACAK").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ISLEMTIPI).HasColumnName("ISLEMTIPI").HasMaxLength(25);
            builder.Property(f => f.SAAT).HasColumnName("SAAT").HasColumnType("time");
            // The FID columns get no type or length here, so their SQL type follows the property's
            // CLR type by convention.
            builder.Property(f => f.Depolar_FID).HasColumnName("Depolar_FID");
            builder.Property(f => f.ISLEMKODU).HasColumnName("ISLEMKODU").HasMaxLength(25);
            builder.Property(f => f.DONEMNO).HasColumnName("DONEMNO").HasMaxLength(10);
            builder.Property(f => f.KdvDurumKodu).HasColumnName("KdvDurumKodu").HasMaxLength(20);
            builder.Property(f => f.Depolar_FID2).HasColumnName("Depolar_FID2");
            builder.Property(f => f.OzelKod_FID).HasColumnName("OzelKod_FID");
            builder.Property(f => f.GC_Tipi).HasColumnName("GC_Tipi");
            builder.Property(f => f.ARATOPLAM).HasColumnName("ARATOPLAM").HasColumnType("DECIMAL(18, 6)");
        }
    }
}
