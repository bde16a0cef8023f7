/*
 * Maps the LisansDT entity onto dbo.__LisansDT with an identity key, a CariKart_FID column typed
 * by convention, a 50-character Adi and a datetime BitisTarihi.
 */
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.LisansTables
{
    public class LisansDTConfiguration : IEntityTypeConfiguration<LisansDT>
    {
        public void Configure(EntityTypeBuilder<LisansDT> builder)
        {
            builder.ToTable("__LisansDT", "dbo");

            builder.HasKey(f => f.LisansDT_ID);
            builder.Property(f => f.LisansDT_ID).HasColumnName("LisansDT_ID").UseIdentityColumn(1, 1).IsRequired();

            builder.Property(f => f.CariKart_FID).HasColumnName("CariKart_FID");

            builder.Property(f => f.Adi).HasColumnName("Adi").HasMaxLength(50);
            // This is stored as SQL Server datetime, so the same lower bound of year 1753 and the
            // same rounding of about 3 ms apply as for the dates in LisansConfiguration.
            builder.Property(f => f.BitisTarihi).HasColumnName("BitisTarihi").HasColumnType("datetime");
        }
    }
}
