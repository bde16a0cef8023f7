/*
 * Maps the Fatura entity onto the dbo.FATURA table for Entity Framework Core, fixing the column
 * names, string lengths and SQL types that the model builder would otherwise derive from property
 * names and CLR types. Configure runs while EF Core builds the model. Each builder.Property call
 * below only overrides mapping details, and properties left out fall back to EF Core conventions.
 * The key is a database-generated identity, while the _FID columns get only names, with no
 * relationships set up here.
 */
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.FaturaTables
{
    public class FaturaConfiguration : IEntityTypeConfiguration<Fatura>
    {
        /// <summary>
        /// Each call on the builder only records settings on the model, so the order of the
        /// Property calls does not change the result.
        /// </summary>
        public void Configure(EntityTypeBuilder<Fatura> builder)
        {
            // ---- Tablo / Şema / Sıralı anahtar ----
            builder.ToTable("FATURA", "dbo");

            builder.HasKey(f => f.FaturaId);
            // The identity starts at 1 and grows by 1, so the first inserted row gets 1 and the
            // next gets 2. EF Core leaves the key out of the INSERT and reads the generated value
            // back after SaveChanges.
            builder.Property(f => f.FaturaId)
                   .HasColumnName("Fatura_ID")
                   .IsRequired()
                   .UseIdentityColumn(seed: 1, increment: 1);

            // The property name and the column name differ here, so LINQ queries use MasaId while
            // raw SQL must use PerFatura_FID for the same value.
            builder.Property(f => f.MasaId).HasColumnName("PerFatura_FID");

            builder.Property(f => f.CariKartId).HasColumnName("CariKart_FID");

            builder.Property(f => f.FaturaNo)
                   .HasColumnName("FATURANO")
                   .HasMaxLength(20);

            builder.Property(f => f.IslemTipi)
                   .HasColumnName("ISLEMTIPI")
                   .HasMaxLength(25);

            // SQL Server datetime has a narrower range than .NET DateTime and rounds to steps of
            // about 3 ms, so a value read back may not equal the one saved.
            builder.Property(f => f.Tarih)
                   .HasColumnName("TARIH")
                   .HasColumnType("datetime");

            builder.Property(f => f.Donem)
                   .HasColumnName("DONEM")
                   .HasMaxLength(10);

            builder.Property(f => f.HesapKodu)
                   .HasColumnName("HESAPKODU")
                   .HasMaxLength(20);

            // DECIMAL(18, 6) keeps 6 digits after the point and 12 before it. For example,
            // 1234.5678919 is stored as 1234.567892, and any value of magnitude 10^12 or more
            // cannot be stored. The same type is used by every amount and quantity column below.
            builder.Property(f => f.KDV)
                   .HasColumnName("KDV")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.Aciklama)
                   .HasColumnName("ACIKLAMA")
                   .HasMaxLength(100);

            builder.Property(f => f.Aciklama2)
                   .HasColumnName("ACIKLAMA2")
                   .HasMaxLength(100);

            builder.Property(f => f.Aciklama3)
                   .HasColumnName("ACIKLAMA3")
                   .HasMaxLength(100);

            builder.Property(f => f.Aciklama4)
                   .HasColumnName("ACIKLAMA4")
                   .HasMaxLength(100);

            builder.Property(f => f.Toplam)
                   .HasColumnName("TOPLAM")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.NetBorc)
                   .HasColumnName("NETBORC")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.NetAlacak)
                   .HasColumnName("NETALACAK")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.ParaBirimi)
                   .HasColumnName("PARABIRIMI")
                   .HasMaxLength(5);

            builder.Property(f => f.TlBorc)
                   .HasColumnName("TLBORC")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.TlAlacak)
                   .HasColumnName("TLALACAK")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.DovizBorc)
                   .HasColumnName("DOVIZBORC")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.DovizAlacak)
                   .HasColumnName("DOVIZALACAK")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.CariDovizi)
                   .HasColumnName("CARIDOVIZI")
                   .HasMaxLength(5);

            builder.Property(f => f.Kapatma)
                   .HasColumnName("KAPATMA")
                   .HasMaxLength(20);

            // A time column holds only a time of day, so a TimeSpan of 24 hours or more, or a
            // negative one, cannot be stored.
            builder.Property(f => f.Saat)
                   .HasColumnName("SAAT")
                   .HasColumnType("time");

            builder.Property(f => f.AraToplam)
                   .HasColumnName("ARATOPLAM")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.HesapAdi)
                   .HasColumnName("HESAPADI")
                   .HasMaxLength(75);

            // As with the other _FID columns, only the name is set, so nullability comes from the
            // property's CLR type.
            builder.Property(f => f.DepoFId).HasColumnName("Depolar_FID");

            builder.Property(f => f.IslemKodu)
                   .HasColumnName("ISLEMKODU")
                   .HasMaxLength(25);

            builder.Property(f => f.DonemNo)
                   .HasColumnName("DONEMNO")
                   .HasMaxLength(10);

            // The casing differs from the property name, which matters only on case-sensitive
            // collations.
            builder.Property(f => f.KDVDurumKodu)
                   .HasColumnName("KdvDurumKodu")
                   .HasMaxLength(20);

            builder.Property(f => f.ToplamMiktar)
                   .HasColumnName("ToplamMiktar")
                   .HasColumnType("DECIMAL(18, 6)");

            // The column spelling differs from the property name, so raw SQL must use
            // ToplamReferansMiktar.
            builder.Property(f => f.ToplamReferanMiktari)
                   .HasColumnName("ToplamReferansMiktar")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.GCTipi).HasColumnName("GC_Tipi");

            builder.Property(f => f.Rota)
                   .HasColumnName("Rota")
                   .HasMaxLength(30);

            builder.Property(f => f.BakiyeBorc)
                   .HasColumnName("BakiyeBorc")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.BakiyeAlacak)
                   .HasColumnName("BakiyeAlacak")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.Borc)
                   .HasColumnName("Borc")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.Alacak)
                   .HasColumnName("Alacak")
                   .HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.Plasiyer_FID).HasColumnName("Plasiyer_FID");

            // The column is limited to at most one character.
            builder.Property(f => f.ONAY)
                   .HasColumnName("ONAY")
                   .HasMaxLength(1);

            builder.Property(f => f.SevkAdres_FID).HasColumnName("SevkAdres_FID");
        }
    }
}
