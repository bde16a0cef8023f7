/*
 * Maps StokTakimAlternatifleri onto dbo.__STOKKARTTAKIMALTERNATIF with a database-generated Id and
 * three plain id columns. None of these columns is configured as a relationship.
 */
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.SiparisTables
{
    public class StokTakimAlternatifleriConfiguration : IEntityTypeConfiguration<StokTakimAlternatifleri>
    {
        public void Configure(EntityTypeBuilder<StokTakimAlternatifleri> builder)
        {
            builder.ToTable("__STOKKARTTAKIMALTERNATIF", "dbo");

            builder.HasKey(f => f.Id);

            // The database assigns Id, starting at 1 and increasing by 1 for each inserted row.
            builder.Property(f => f.Id).IsRequired()
               .HasColumnName("Id").UseIdentityColumn(1, 1);

            // These columns carry no foreign key in this model, so the model asks the database to
            // enforce no link for them.
            builder.Property(f => f.StokKart_FID).HasColumnName(nameof(StokTakimAlternatifleri.StokKart_FID));
            builder.Property(f => f.StokKart_FID2).HasColumnName(nameof(StokTakimAlternatifleri.StokKart_FID2));
            builder.Property(f => f.Alternatif_FID).HasColumnName(nameof(StokTakimAlternatifleri.Alternatif_FID));
        }
    }
}
