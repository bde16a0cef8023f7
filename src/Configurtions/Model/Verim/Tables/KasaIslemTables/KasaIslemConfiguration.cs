/*
 * Maps the KasaIslem entity onto the dbo.KASAISLEM table for Entity Framework Core. Each property
 * is pinned to a column of the same name, and the mapping fixes string lengths and SQL Server
 * column types. Configure does all its work through the builder that EF Core passes in when a
 * context applies this configuration, and it keeps no state of its own. Only the key is marked
 * required. Every other column's nullability follows the entity's CLR property types.
 */
using RalvoTix.Entity.Models.Verim.Tables.KasaIslemTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.KasaIslemTables;

/// <summary>
/// Implementing IEntityTypeConfiguration lets a context load this mapping through
/// ApplyConfiguration or assembly scanning, instead of configuring the entity inline in
/// OnModelCreating.
/// </summary>
public class KasaIslemConfiguration : IEntityTypeConfiguration<KasaIslem>
{
    public void Configure(EntityTypeBuilder<KasaIslem> builder)
    {
        // Table and schema are named explicitly, so the entity's class name and the context's
        // DbSet name have no effect on where rows are stored.
        builder.ToTable("KASAISLEM", "dbo");

        builder.HasKey(f => f.KasaIslem_ID);
        // UseIdentityColumn makes SQL Server generate the key on insert, with seed 1 and step 1
        // unless set otherwise. New entities should be saved with KasaIslem_ID left at its
        // default, and the generated value read back after SaveChanges.
        builder.Property(f => f.KasaIslem_ID).UseIdentityColumn().IsRequired().HasColumnName("KasaIslem_ID");

        // Each column name below repeats its property name, which keeps the column fixed if a
        // property is renamed. The _FID columns get no relationship configuration here and are
        // mapped as plain scalar columns.
        builder.Property(f => f.KasaKart_FID).HasColumnName("KasaKart_FID");
        builder.Property(f => f.KarsiKasaIslem_FID).HasColumnName("KarsiKasaIslem_FID");
        builder.Property(f => f.KarsiKasaKart_FID).HasColumnName("KarsiKasaKart_FID");
        // HasMaxLength sets the column size, for example nvarchar(20) for a Unicode string on SQL
        // Server. EF Core does not trim longer strings before saving them.
        builder.Property(f => f.HESAPKODU).HasColumnName("HESAPKODU").HasMaxLength(20);
        builder.Property(f => f.HESAPADI).HasColumnName("HESAPADI").HasMaxLength(75);
        // SQL Server datetime covers only the years 1753 to 9999, with about 3 ms resolution. A
        // DateTime in year 1 therefore cannot be stored, and finer time parts are rounded.
        builder.Property(f => f.TARIH).HasColumnName("TARIH").HasColumnType("datetime");
        builder.Property(f => f.ISLEMTIPI).HasColumnName("ISLEMTIPI").HasMaxLength(25);
        // DECIMAL(18, 6) holds 18 digits, six of them after the point, so values reach at most
        // 999,999,999,999.999999. The same type is used for every decimal column in this mapping.
        builder.Property(f => f.BORC).HasColumnName("BORC").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.ALACAK).HasColumnName("ALACAK").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.BankaKart_FID).HasColumnName("BankaKart_FID");
        builder.Property(f => f.Fatura_FID).HasColumnName("Fatura_FID");
        builder.Property(f => f.TaksitPlaniDT_FID).HasColumnName("TaksitPlaniDT_FID");
        builder.Property(f => f.TaksitPlani_FID).HasColumnName("TaksitPlani_FID");
        builder.Property(f => f.MasrafCariKart_FID).HasColumnName("MasrafCariKart_FID");
        builder.Property(f => f.MasrafDekontIsl_FID).HasColumnName("MasrafDekontIsl_FID");
        builder.Property(f => f.Plasiyer_FID).HasColumnName("Plasiyer_FID");
        builder.Property(f => f.BankaIslem_FID).HasColumnName("BankaIslem_FID");
        builder.Property(f => f.CariKart_FID).HasColumnName("CariKart_FID");
        builder.Property(f => f.KrediCariKart_FID).HasColumnName("KrediCariKart_FID");
        builder.Property(f => f.CekKart_FID).HasColumnName("CekKart_FID");
        // The time of day is stored in its own time column, separate from the TARIH datetime.
        builder.Property(f => f.SAAT).HasColumnName("SAAT").HasColumnType("time");
        builder.Property(f => f.BELGENO).HasColumnName("BELGENO").HasMaxLength(10);
        builder.Property(f => f.OZELKOD).HasColumnName("OZELKOD").HasMaxLength(20);
        builder.Property(f => f.ACIKLAMA).HasColumnName("ACIKLAMA").HasMaxLength(100);
        builder.Property(f => f.TLBORC).HasColumnName("TLBORC").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.TLALACAK).HasColumnName("TLALACAK").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.DOVIZBORC).HasColumnName("DOVIZBORC").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.DOVIZALACAK).HasColumnName("DOVIZALACAK").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.PARABIRIMI).HasColumnName("PARABIRIMI").HasMaxLength(5);
        builder.Property(f => f.ISLEMKURU).HasColumnName("ISLEMKURU").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.CARIKURU).HasColumnName("CARIKURU").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.CARIDOVIZI).HasColumnName("CARIDOVIZI").HasMaxLength(5);
        builder.Property(f => f.SERINO).HasColumnName("SERINO").HasMaxLength(20);
        builder.Property(f => f.KasaFisi_FID).HasColumnName("KasaFisi_FID");
        builder.Property(f => f.MASRAFCARIKODU).HasColumnName("MASRAFCARIKODU").HasMaxLength(30);
        builder.Property(f => f.MASRAFCARIADI).HasColumnName("MASRAFCARIADI").HasMaxLength(75);
        builder.Property(f => f.TAHSILTUTARI).HasColumnName("TAHSILTUTARI").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.IslemKodu).HasColumnName("IslemKodu").HasMaxLength(25);
        builder.Property(f => f.DONEMNO).HasColumnName("DONEMNO").HasMaxLength(10);
        builder.Property(f => f.SATICIADI).HasColumnName("SATICIADI").HasMaxLength(30);
        // ONAY is limited to a single character.
        builder.Property(f => f.ONAY).HasColumnName("ONAY").HasMaxLength(1);
        // Properties without HasColumnType or HasMaxLength, such as TMP_Virman, take the SQL
        // Server type that EF Core chooses by convention for their CLR type.
        builder.Property(f => f.TMP_Virman).HasColumnName("TMP_Virman");
        builder.Property(f => f.CekBordroDT_FID).HasColumnName("CekBordroDT_FID");
        builder.Property(f => f.OzelKod_FID).HasColumnName("OzelKod_FID");
        builder.Property(f => f.KurDurumu).HasColumnName("KurDurumu").HasMaxLength(10);
        builder.Property(f => f.BakiyeBorc).HasColumnName("BakiyeBorc").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.BakiyeAlacak).HasColumnName("BakiyeAlacak").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.Siparis_FID).HasColumnName("Siparis_FID");
        builder.Property(f => f.Fatura_FID2).HasColumnName("Fatura_FID2");
        builder.Property(f => f.Rota).HasColumnName("Rota").HasMaxLength(30);
        builder.Property(f => f.Muhasebe).HasColumnName("Muhasebe").HasMaxLength(2);
        builder.Property(f => f.Sube_FID).HasColumnName("Sube_FID");
        builder.Property(f => f.CekBordro_FID).HasColumnName("CekBordro_FID");
        // FaizTarihi uses the same datetime type as TARIH, so the same 1753 lower bound applies.
        builder.Property(f => f.FaizTarihi).HasColumnName("FaizTarihi").HasColumnType("datetime");
        builder.Property(f => f.VadeUygula).HasColumnName("VadeUygula");
        builder.Property(f => f.Tahsil).HasColumnName("Tahsil").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.VFDekontisl_FID).HasColumnName("VFDekontisl_FID");
        builder.Property(f => f.VadeFarki).HasColumnName("VadeFarki").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.Upt_Flg).HasColumnName("Upt_Flg");
        builder.Property(f => f.AdiSoyadi).HasColumnName("AdiSoyadi").HasMaxLength(50);
        builder.Property(f => f.Adresi).HasColumnName("Adresi").HasMaxLength(100);
        builder.Property(f => f.IslemHesapPlani_FID).HasColumnName("IslemHesapPlani_FID");
        builder.Property(f => f.StopajHesapPlani_FID).HasColumnName("StopajHesapPlani_FID");
        builder.Property(f => f.FonHesapPlani_FID).HasColumnName("FonHesapPlani_FID");
        builder.Property(f => f.Turu).HasColumnName("Turu").HasMaxLength(10);
        builder.Property(f => f.StopajOrani).HasColumnName("StopajOrani").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.FonPayiOrani).HasColumnName("FonPayiOrani").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.FonPayi).HasColumnName("FonPayi").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.Stopaj).HasColumnName("Stopaj").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.GiderTutari).HasColumnName("GiderTutari").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.Aktarim).HasColumnName("Aktarim");
        // VADESI is also a datetime column with the same range and resolution limits.
        builder.Property(f => f.VADESI).HasColumnName("VADESI").HasColumnType("datetime");
    }
}
