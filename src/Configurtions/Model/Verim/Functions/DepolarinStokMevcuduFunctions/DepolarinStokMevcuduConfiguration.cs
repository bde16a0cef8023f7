/*
 * Maps the DepolarinStokMevcudu result type so that the rows a database function returns can be
 * materialized. Configure runs during model building. The type is keyless, each property is
 * matched to a result column by name, and the three quantity columns are typed DECIMAL(18, 6).
 */
using RalvoTix.Entity.Models.Verim.Functions.DepolarinStokMevcuduFunctions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace RalvoTix.Data.Configurtions.Model.Verim.Functions.DepolarinStokMevcuduFunctions
{
    public class DepolarinStokMevcuduConfiguration : IEntityTypeConfiguration<DepolarinStokMevcudu>
    {
        public void Configure(EntityTypeBuilder<DepolarinStokMevcudu> builder)
        {
            builder
            .HasNoKey();

            builder
            .Property(m => m.DEPOADI)
            .HasColumnName("Depolar_FID");

            builder
            .Property(m => m.StokKart_FID)
            .HasColumnName("StokKart_FID");

            builder
            .Property(m => m.DEPOKODU)
            .HasColumnName("DEPOKODU");

            builder
           .Property(m => m.DEPOADI)
           .HasColumnName("DEPOADI");


            // With scale 6, every quantity keeps six fractional digits, so 2.5 is stored as
            // 2.500000. Values with more fractional digits cannot keep the extra ones.
            builder.Property(m => m.TOPLAMGIRENMIKTAR)
            .HasColumnType("DECIMAL(18, 6)")
            .HasColumnName("TOPLAMGIRENMIKTAR");

            builder.Property(m => m.TOPLAMCIKANMIKTAR)
            .HasColumnType("DECIMAL(18, 6)")
            .HasColumnName("TOPLAMCIKANMIKTAR");

            builder.Property(m => m.MEVCUT)
            .HasColumnType("DECIMAL(18, 6)")
            .HasColumnName("MEVCUT");
        }
    }
}
