/*
 * Maps CariKartKisa, a small subset of the card columns, onto dbo.__CARIKART as a keyless entity.
 * The column names and types match the matching fields of the full CariKart mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using RalvoTix.Entity.Models.Verim.Tables.CariTables;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.CariKartTables
{
    public class CariKartKisaConfiguration : IEntityTypeConfiguration<CariKartKisa>
    {
        public void Configure(EntityTypeBuilder<CariKartKisa> builder)
        {
            builder.ToTable("__CARIKART","dbo");
            // Without a key, EF does not track instances. They can be read by queries but not
            // inserted, updated or deleted through SaveChanges.
            builder.HasNoKey();
            builder.Property(f => f.CariKart_ID).IsRequired().HasColumnName("CariKart_ID").UseIdentityColumn(1, 1);
            builder.Property(f => f.HESAPKODU).HasColumnName("HESAPKODU").HasMaxLength(20);
            builder.Property(f => f.Plasiyer_FID).HasColumnName("Plasiyer_FID");
            builder.Property(f => f.BAKIYEBORC).HasColumnName("BAKIYEBORC").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.BAKIYEALACAK).HasColumnName("BAKIYEALACAK").HasColumnType("DECIMAL(18, 6)");
        }
    }
}
