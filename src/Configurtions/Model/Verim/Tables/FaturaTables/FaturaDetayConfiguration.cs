/*
 * Maps invoice detail rows (FaturaDetay) to FATURADT and a per-detail template record
 * (FaturaStokSablonu) to __FATURASTOKDETAYI for EF Core. Properties are bound to fixed column
 * names, which often differ from the property name. Strings get length limits, and most numeric
 * amounts are pinned to DECIMAL(18, 6). The only relationship configured links each FaturaDetay to
 * its Fatura through FaturaFId with cascade delete. LINQ queries use the property names, but raw
 * SQL must use the column names given here.
 */
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.FaturaTables
{
    public class FaturaDetayConfiguration : IEntityTypeConfiguration<FaturaDetay>
    {
        public void Configure(EntityTypeBuilder<FaturaDetay> builder)
        {
            // The table name differs from the class name, so this mapping is what points queries
            // at FATURADT.
            builder.ToTable("FATURADT", "dbo");
            builder.HasKey(f => f.FaturaDtId);

            // This key is database generated, so it stays unset until SaveChanges inserts the row.
            builder.Property(f => f.FaturaDtId)
                .HasColumnName("FaturaDT_ID")
                .UseIdentityColumn()
                .IsRequired();

            // Of these *_FID columns, only FaturaFId is tied to a navigation (see the relationship
            // below). This configuration declares no relationship for the others, so they are
            // plain values here.
            builder.Property(f => f.FaturaFId)
                .HasColumnName("Fatura_FID");
            builder.Property(f => f.IrsaliyeId)
                .HasColumnName("Irsaliye_FID");
            builder.Property(f => f.StokKartId)
                .HasColumnName("StokKart_FID");
            builder.Property(f => f.CariKartId)
                .HasColumnName("CariKart_FID");
            builder.Property(f => f.FFFaturaDTFId)
                .HasColumnName("FFFaturaDT_FID");
            builder.Property(f => f.DepoId)
                .HasColumnName("Depolar_FID");
            // No column type is given here, so the provider default is used, unlike IrsaliyeTarihi
            // below.
            builder.Property(f => f.IslemTarihi)
                .HasColumnName("ISLEMTARIHI");
            builder.Property(f => f.Donem)
                .HasColumnName("DONEM")
                .HasMaxLength(10);
            builder.Property(f => f.Turu)
                .HasColumnName("TURU")
                .HasMaxLength(10);
            builder.Property(f => f.CariHesapKodu)
                .HasColumnName("CARIKODU")
                .HasMaxLength(20);
            // StokAdi is stored in the ACIKLAMA column, not in a column named after the property.
            builder.Property(f => f.StokAdi)
                .HasColumnName("ACIKLAMA")
                .HasMaxLength(100);
            // DECIMAL(18, 6) keeps 12 integer digits and 6 fractional digits, so the largest value
            // is 999999999999.999999. A value such as 1.2345678 is rounded to 1.234568 on save.
            builder.Property(f => f.GirenMiktar)
                .HasColumnName("GIRENMIKTAR")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.CikanMiktar)
                .HasColumnName("CIKANMIKTAR")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Miktar)
                .HasColumnName("MIKTARI")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ReferansBirimi)
                .HasColumnName("REFBIRIMI")
                .HasMaxLength(10);
            builder.Property(f => f.ReferansCarpani)
                .HasColumnName("REFCARP")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Birimi)
                .HasColumnName("BIRIMI")
                .HasMaxLength(10);
            builder.Property(f => f.BirimFiyat)
                .HasColumnName("BIRIMFIYAT")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ParaBirimi)
                .HasColumnName("PARABIRIMI")
                .HasMaxLength(5);
            builder.Property(f => f.Toplam)
                .HasColumnName("TOPLAM")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KDV)
                .HasColumnName("KDV")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KDVTl)
                .HasColumnName("KDVTL")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.FaturaNo)
                .HasColumnName("FATURANO")
                .HasMaxLength(20);
            builder.Property(f => f.DovizBirimFiyat)
                .HasColumnName("DVZBIRIMFIYAT")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.StokDovizEderi)
                .HasColumnName("STOKDOVIZEDERI")
                .HasColumnType("DECIMAL(18, 6)");
            // SQL Server datetime rounds times to steps of .000, .003 or .007 seconds and cannot
            // hold dates before 1753. A DateTime.MinValue left in this property fails on insert.
            builder.Property(f => f.IrsaliyeTarihi)
                .HasColumnName("IRSALIYETARIHI")
                .HasColumnType("datetime");
            builder.Property(f => f.StokKodu)
                .HasColumnName("KODU")
                .HasMaxLength(30);
            builder.Property(f => f.Satir)
                .HasColumnName("SATIR")
                .HasMaxLength(8);
            builder.Property(f => f.KDVsizToplam)
                .HasColumnName("KDVSIZTOPLAM")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.CariHesapAdi)
                .HasColumnName("CARIADI")
                .HasMaxLength(75);
            builder.Property(f => f.TotalStok)
                .HasColumnName("TOTALSTOK")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.SatirTutari)
                .HasColumnName("SATIRTUTARI")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.StokDovizi)
                .HasColumnName("STOKDOVIZI")
                .HasMaxLength(10);
            builder.Property(f => f.IslemKodu)
                .HasColumnName("ISLEMKODU")
                .HasMaxLength(25);
            builder.Property(f => f.AnaBirimFiyat)
                .HasColumnName("ANABIRIMFIYAT")
                .HasColumnType("DECIMAL(18, 6)");
            // No type or length is set for GC_Tipi, TakimUrun or the foreign-key columns, so they
            // take the provider defaults for their property types.
            builder.Property(f => f.GC_Tipi)
                .HasColumnName("GC_Tipi");
            builder.Property(f => f.KdvEderiTl)
                .HasColumnName("KdvEderiTL")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.SatirEderiTl)
                .HasColumnName("SatirEderiTL")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.TakimUrun)
                .HasColumnName("TakimUrun");
            builder.Property(f => f.BARKOD)
                .HasColumnName("BARKOD")
                .HasMaxLength(30);
            builder.Property(f => f.IND)
                .HasColumnName("IND")
                .HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.INDTL)
                .HasColumnName("INDTL")
                .HasColumnType("DECIMAL(18, 6)");


            // Deleting a Fatura through EF also deletes the detail rows EF is tracking. A schema
            // created from this model also gets ON DELETE CASCADE on Fatura_FID.
            builder.HasOne(f => f.Fatura)
                .WithMany(fd => fd.FaturaDetays) // Fatura içindeki koleksiyon
                .HasForeignKey(f => f.FaturaFId) // Foreign Key bu tabloda
                .OnDelete(DeleteBehavior.Cascade); // Cascade Delete burada tanımlanıyor


        }
    }


    /// <summary>
    /// The template record points at a detail row through FaturaDetayId. No relationship to
    /// FaturaDetay is set here, so the cascade above does not reach these rows through this
    /// configuration.
    /// </summary>
    public class FaturaStokSablonuConfiguration : IEntityTypeConfiguration<FaturaStokSablonu>
    {
        public void Configure(EntityTypeBuilder<FaturaStokSablonu> builder)
        {
            // The table name begins with a double underscore and must be matched exactly.
            builder.ToTable("__FATURASTOKDETAYI", "dbo");
            builder.HasKey(f => f.Id);
            builder.Property(f => f.Id)
                .HasColumnName("FaturaStokDetayi_ID")
                .UseIdentityColumn()
                .IsRequired();
            // FaturaDetayId is required. An insert without a valid detail id is rejected by a NOT
            // NULL column.
            builder.Property(f => f.FaturaDetayId)
                .HasColumnName("FaturaDT_FID")
                .IsRequired();
            builder.Property(f => f.SablonDetayId)
                .HasColumnName("FaturaStokDetaySablonDT_FID");
            // Fiyat is marked required and Miktar is not. So only Miktar can map to a nullable
            // column, depending on its property type.
            builder.Property(f => f.Fiyat)
                .HasColumnName("FaturaStokDetaySablonFiyati")
                .HasColumnType("DECIMAL(18, 6)")
                .IsRequired();
            builder.Property(f => f.Miktar)
                .HasColumnName("FaturaStokDetaySablonMiktari")
                .HasColumnType("DECIMAL(18, 6)");
            // Descriptions longer than 200 characters exceed the generated nvarchar(200) column.
            builder.Property(f => f.Aciklama)
                .HasColumnName("FaturaStokDetayAciklama")
                .HasMaxLength(200);

        }
    }
}
