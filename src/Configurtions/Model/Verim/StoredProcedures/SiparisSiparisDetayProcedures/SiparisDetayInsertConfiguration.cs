/*
 * Describes to EF Core the keyless row shape SiparisDetayInsert, pairing each property with a
 * result column and giving decimal and string sizes; rows of this type are read from query results
 * and are never tracked or saved through the context.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.SiparisSiparisDetayProcedures;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.SiparisSiparisDetayProcedures
{
    /// <summary>
    /// SiparisDetayInsertConfiguration
    /// </summary>
    public class SiparisDetayInsertConfiguration : IEntityTypeConfiguration<SiparisDetayInsert>
    {
        /// <summary>
        /// Configure
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<SiparisDetayInsert> builder)
        {
            // Without a key EF Core cannot track these rows, so they only come back from queries.
            builder.HasNoKey();
            builder.Property(f => f.SiraNo).HasColumnName("SiraNo").IsRequired(true);
            // This property takes its value from the column FaturaDetayId, so a result set must
            // carry that name and not SiparisDetayId.
            builder.Property(f => f.SiparisDetayId).HasColumnName("FaturaDetayId");
            builder.Property(f => f.StokId).HasColumnName("StokId");
            builder.Property(f => f.Birimi).HasColumnName("Birimi").HasMaxLength(10);
            // DECIMAL(18, 6) allows 12 digits before the point and 6 after, for example
            // 123456789012.123456.
            builder.Property(f => f.BirimFiyat).HasColumnName("BirimFiyat").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Miktar).HasColumnName("Miktar").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Toplam).HasColumnName("Toplam").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.OZELKOD3).HasColumnName("OZELKOD3").HasMaxLength(30);
            builder.Property(f => f.TakimUrun).HasColumnName("TakimUrun");
            builder.Property(f => f.REFBIRIMI).HasColumnName("REFBIRIMI").HasMaxLength(10);
            builder.Property(f => f.REFCARP).HasColumnName("REFCARP").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.BARKOD).HasColumnName("BARKOD").HasMaxLength(30);
            builder.Property(f => f.IND).HasColumnName("IND").HasColumnType("DECIMAL(18, 6)");

        }
    }
}
