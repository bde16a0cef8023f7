/*
 * Maps the CariHesapExtresi result type for Entity Framework Core so that rows returned by a
 * database function can be read into it. EF Core calls Configure while it builds the model. Each
 * statement ties one property to a result column by name, and the amount, time and date columns
 * get explicit SQL types. When these rows are read through raw SQL, every mapped column name must
 * appear in the result set, or materialization throws.
 */
using RalvoTix.Entity.Models.Verim.Functions.CariFunctions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace RalvoTix.Data.Configurtions.Model.Verim.Functions.CariFunctions
{
    public class CariHesapExtresiConfiguration : IEntityTypeConfiguration<CariHesapExtresi>
    {
        public void Configure(EntityTypeBuilder<CariHesapExtresi> builder)
        {
            // The type is keyless, so its rows are read-only query results: EF Core does not track
            // them, and SaveChanges cannot insert or update them.
            builder
            .HasNoKey();


            builder
            .Property(m => m.ACIKLAMA)
            .HasColumnName("ACIKLAMA");

            // DECIMAL(18, 6) holds 18 digits, 6 of them after the point, so the largest magnitude
            // is 999999999999.999999. BORC, BakiyeAlacak and BakiyeBorc use the same type.
            builder
                .Property(m => m.ALACAK)
                .HasColumnType("DECIMAL(18, 6)")
                .HasColumnName("ALACAK");

            builder
            .Property(m => m.Belge_ID)
            .HasColumnName("Belge_ID");

            builder
                 .Property(m => m.BORC)
                 .HasColumnType("DECIMAL(18, 6)")
                 .HasColumnName("BORC");

            builder
                 .Property(m => m.BakiyeAlacak)
                 .HasColumnType("DECIMAL(18, 6)")
                 .HasColumnName("BakiyeAlacak");

            builder
                 .Property(m => m.BakiyeBorc)
                 .HasColumnType("DECIMAL(18, 6)")
                 .HasColumnName("BakiyeBorc");

            builder
            .Property(m => m.DONEMI)
            .HasColumnName("DONEMI");

            builder
            .Property(m => m.ISLEMTIPI)
            .HasColumnName("ISLEMTIPI");

            builder
            .Property(m => m.Kart_ID)
            .HasColumnName("Kart_ID");

            builder
            .Property(m => m.PARABIRIMI)
            .HasColumnName("PARABIRIMI");

            builder
                 .Property(m => m.SAAT)
                 .HasColumnType("time")
                 .HasColumnName("SAAT");

            builder
            .Property(m => m.SATICIADI)
            .HasColumnName("SATICIADI");

            builder
            .Property(m => m.SERINO)
            .HasColumnName("SERINO");

            builder
                .Property(m => m.TARIH)
                .HasColumnType("datetime")
                .HasColumnName("TARIH");
        }


    }

}
