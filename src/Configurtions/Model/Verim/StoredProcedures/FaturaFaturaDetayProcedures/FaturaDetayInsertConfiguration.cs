/*
 * Maps FaturaDetayInsert, a keyless shape used with a stored procedure, to database column names.
 * EF Core runs Configure once while it builds the model. Each block names one column, amounts are
 * typed DECIMAL(18, 6), and text columns get maximum lengths. Because the type has no key,
 * instances are never change-tracked, and SaveChanges will not save them.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.FaturaFaturaDetayProcedures;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.FaturaFaturaDetayProcedures
{
    public class FaturaDetayInsertConfiguration : IEntityTypeConfiguration<FaturaDetayInsert>
    {
        public void Configure(EntityTypeBuilder<FaturaDetayInsert> builder)
        {
            builder
            .HasNoKey();

            // IsRequired marks SiraNo as non-nullable in the model. It is the only property in
            // this configuration flagged that way.
            builder
            .Property(f => f.SiraNo)
            .IsRequired()
            .HasColumnName("SiraNo");

            builder
            .Property(f => f.FaturaDetayId)
            .HasColumnName("FaturaDetayId");

            builder
            .Property(f => f.StokId)
            .HasColumnName("StokId");

            // Maximum lengths are model metadata that shape column and parameter types. EF Core
            // itself does not truncate or reject longer strings.
            builder
            .Property(f => f.Birimi)
            .HasMaxLength(10)
            .HasColumnName("Birimi");

            builder
            .Property(f => f.BirimFiyat)
            .HasColumnType("DECIMAL(18, 6)")
            .HasColumnName("BirimFiyat");

            builder
            .Property(f => f.Miktar)
            .HasColumnType("DECIMAL(18, 6)")
            .HasColumnName("Miktar");

            // With scale 6, a total such as 42.875 is kept exactly, while a value with seven or
            // more fractional digits cannot keep the extra digits when stored.
            builder
            .Property(f => f.Toplam)
            .HasColumnType("DECIMAL(18, 6)")
            .HasColumnName("Toplam");


            builder
            .Property(f => f.OZELKOD3)
            .HasMaxLength(30)
            .HasColumnName("OZELKOD3");

            builder
            .Property(f => f.TakimUrun)
            .HasColumnName("TakimUrun");

            builder
            .Property(f => f.REFBIRIMI)
            .HasMaxLength(10)
            .HasColumnName("REFBIRIMI");

            builder
            .Property(f => f.REFCARP)
            .HasColumnType("DECIMAL(18, 6)")
            .HasColumnName("REFCARP");


            builder
            .Property(f => f.BARKOD)
            .HasColumnType("BARKOD")
            .HasMaxLength(30)
            .HasColumnName("BARKOD");

            builder
            .Property(f => f.IND)
            .HasColumnType("DECIMAL(18, 6)")
            .HasColumnName("IND");

        }
    }
}
