/*
 * Maps FiltreYetki onto dbo.FILTREYETKI with Entity Framework Core. Each row stores a table name,
 * filter text, kind and record limit against Kullanici_FID, and its key comes from an identity
 * column.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.VerimSql.Tables;

public class FiltreYetkiConfiguration : IEntityTypeConfiguration<FiltreYetki>
{
    public void Configure(EntityTypeBuilder<FiltreYetki> builder)
    {
        builder.ToTable("FILTREYETKI", "dbo");
        builder.HasKey(f => f.FiltreYetki_ID);

        builder.Property(f => f.FiltreYetki_ID).HasColumnName("FiltreYetki_ID").IsRequired()
            .UseIdentityColumn();
        builder.Property(f => f.Kullanici_FID).HasColumnName("Kullanici_FID");
        // Length caps are 20 characters for the table name and the kind, and 255 for the filter
        // text. The database rejects longer strings when they are saved.
        builder.Property(f => f.TABLOADI).HasColumnName("TABLOADI").HasMaxLength(20);
        builder.Property(f => f.FILTRE).HasColumnName("FILTRE").HasMaxLength(255);
        builder.Property(f => f.TURU).HasColumnName("TURU").HasMaxLength(20);
        builder.Property(f => f.KAYITLIMITI).HasColumnName("KAYITLIMITI");
    }
}
