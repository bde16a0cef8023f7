/*
 * Describes the shape of CariValor rows for Entity Framework Core. It names each column, gives the
 * amount fields six-decimal precision, and declares the type keyless.
 */
using RalvoTix.Entity.Models.Verim.Functions.CariFunctions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Functions.CariFunctions;

public class CariValorConfiguration : IEntityTypeConfiguration<CariValor>
{
    public void Configure(EntityTypeBuilder<CariValor> builder)
    {
        // A keyless type is never tracked, so these rows can be queried but cannot be inserted,
        // updated or deleted through SaveChanges.
        builder.HasNoKey();
        builder.Property(m => m.Alacak).HasColumnName("Alacak").HasColumnType("DECIMAL(18, 6)");
        builder.Property(m => m.Borc).HasColumnName("Borc").HasColumnType("DECIMAL(18, 6)");
        builder.Property(m => m.CariKart_FID).HasColumnName("CariKart_FID");
        builder.Property(m => m.Geciken_Bakiye).HasColumnName("Geciken_Bakiye").HasColumnType("DECIMAL(18, 6)");
        builder.Property(m => m.Geciken_Gun).HasColumnName("Geciken_Gun");
        builder.Property(m => m.Ortalama_Geciken_Toplam).HasColumnName("Ortalama_Geciken_Toplam")
            .HasColumnType("DECIMAL(18, 6)");
        // Set to SQL Server datetime instead of the datetime2 that EF Core uses by default for
        // DateTime.
        builder.Property(m => m.RaporTarihi).HasColumnName("RaporTarihi").HasColumnType("datetime");
        builder.Property(m => m.Say).HasColumnName("Say");
    }
}
