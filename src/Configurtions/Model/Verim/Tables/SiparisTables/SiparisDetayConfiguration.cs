/*
 * Maps the SiparisDetay entity onto the dbo.SIPARISDT table for Entity Framework Core. Configure
 * runs while the model is built: it sets the key as a SQL Server identity and gives each
 * configured property an explicit column name. It also fixes string lengths, decimal precision and
 * datetime column types, then links each row to its parent Siparis with cascade delete. Nothing
 * here runs per query, but every query and save on this entity depends on the mapping matching the
 * real table.
 */
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.SiparisTables
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration lets the model builder apply this mapping once it is
    /// registered with it, so the entity class itself carries no mapping attributes.
    /// </summary>
    public class SiparisDetayConfiguration : IEntityTypeConfiguration<SiparisDetay>
    {
        /// <summary>
        /// Every column name and type here must agree with the existing table. A mismatch is not
        /// caught when the model is built; it surfaces as a SQL error the first time a query or
        /// save touches that column.
        /// </summary>
        public void Configure(EntityTypeBuilder<SiparisDetay> builder)
        {
            // The schema is given explicitly, so the mapping does not depend on the default schema
            // of the database user.
            builder.ToTable("SIPARISDT", "dbo");
            builder.HasKey(f => f.SiparisDT_ID);
            // UseIdentityColumn(1, 1) makes SQL Server generate the key starting at 1 and stepping
            // by 1. EF Core leaves it out of the INSERT and reads the generated value back into
            // the entity after SaveChanges, so callers should not assign it on new rows.
            builder.Property(f => f.SiparisDT_ID).HasColumnName("SiparisDT_ID").UseIdentityColumn(1, 1).IsRequired(true);
            // Of the foreign-key-style columns, this is the only one wired to a relationship, at
            // the end of Configure. The following _FID columns are mapped here only as plain
            // scalar columns, with no relationship configured for them in this method.
            builder.Property(f => f.Siparis_FID).HasColumnName("Siparis_FID");
            builder.Property(f => f.CariKart_FID).HasColumnName("CariKart_FID");
            builder.Property(f => f.StokKart_FID).HasColumnName("StokKart_FID");
            builder.Property(f => f.FaturaDT_FID).HasColumnName("FaturaDT_FID");
            builder.Property(f => f.IrsaliyeDT_FID).HasColumnName("IrsaliyeDT_FID");
            builder.Property(f => f.Depolar_FID).HasColumnName("Depolar_FID");
            builder.Property(f => f.Uretim_FID).HasColumnName("Uretim_FID");
            builder.Property(f => f.IndMasHiz_FID).HasColumnName("IndMasHiz_FID");
            builder.Property(f => f.SiparisDT_FID).HasColumnName("SiparisDT_FID");
            // With HasMaxLength, SQL Server stores the column as a bounded string. EF Core does
            // not check the length before saving, so a 21-character value fails at SaveChanges
            // with a truncation error from the server rather than being cut.
            builder.Property(f => f.ISLEMTIPI).HasColumnName("ISLEMTIPI").HasMaxLength(20);
            // The datetime column type has a narrower range and coarser precision than datetime2.
            // Stored times are rounded to steps of about 3 milliseconds, so a value read back can
            // differ slightly from the one written.
            builder.Property(f => f.ISLEMTARIHI).HasColumnName("ISLEMTARIHI").HasColumnType("datetime");
            builder.Property(f => f.DONEM).HasColumnName("DONEM").HasMaxLength(20);
            builder.Property(f => f.CARIKODU).HasColumnName("CARIKODU").HasMaxLength(20);
            builder.Property(f => f.ACIKLAMA).HasColumnName("ACIKLAMA").HasMaxLength(100);
            // DECIMAL(18, 6) allows 12 digits before the point and 6 after. For example,
            // 1.23456789 is stored as 1.234568, and anything above 999999999999.999999 overflows
            // on save. The same precision is used for every quantity and amount column below.
            builder.Property(f => f.MIKTARI).HasColumnName("MIKTARI").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.GIRENMIKTAR).HasColumnName("GIRENMIKTAR").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.CIKANMIKTAR).HasColumnName("CIKANMIKTAR").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.BIRIMI).HasColumnName("BIRIMI").HasMaxLength(10);
            builder.Property(f => f.TESLIMTARIHI).HasColumnName("TESLIMTARIHI").HasColumnType("datetime");
            builder.Property(f => f.BIRIMFIYAT).HasColumnName("BIRIMFIYAT").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.PARABIRIMI).HasColumnName("PARABIRIMI").HasMaxLength(5);
            // The mapping enforces no relation between this total and the quantity or unit price
            // columns. Whatever value the entity holds is written as is.
            builder.Property(f => f.TOPLAM).HasColumnName("TOPLAM").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.OZELKOD).HasColumnName("OZELKOD").HasMaxLength(30);
            builder.Property(f => f.IND).HasColumnName("IND").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.INDTL).HasColumnName("INDTL").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.REFBIRIMI).HasColumnName("REFBIRIMI").HasMaxLength(10);
            builder.Property(f => f.REFCARP).HasColumnName("REFCARP").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KARSILANAN).HasColumnName("KARSILANAN").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KDV).HasColumnName("KDV").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KDVTL).HasColumnName("KDVTL").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.LOKASYON).HasColumnName("LOKASYON").HasMaxLength(20);
            builder.Property(f => f.KODU).HasColumnName("KODU").HasMaxLength(30);
            builder.Property(f => f.DURUMU).HasColumnName("DURUMU").HasMaxLength(15);
            // This length is among the shortest here. Widening it, or any other HasMaxLength, also
            // needs the table column altered, or saves of longer values still fail.
            builder.Property(f => f.SATIR).HasColumnName("SATIR").HasMaxLength(8);
            builder.Property(f => f.HAZIRLANMATARIHI).HasColumnName("HAZIRLANMATARIHI").HasColumnType("datetime");
            builder.Property(f => f.HAZIRTARIHI).HasColumnName("HAZIRTARIHI").HasColumnType("datetime");
            builder.Property(f => f.BARKOD).HasColumnName("BARKOD").HasMaxLength(30);
            builder.Property(f => f.DVZBIRIMFIYAT).HasColumnName("DVZBIRIMFIYAT").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.STOKDOVIZEDERI).HasColumnName("STOKDOVIZEDERI").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.TURU).HasColumnName("TURU").HasMaxLength(10);
            builder.Property(f => f.OTVTUTARI).HasColumnName("OTVTUTARI").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.OTV).HasColumnName("OTV").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ALTIND).HasColumnName("ALTIND").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.IND2).HasColumnName("IND2").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.IND3).HasColumnName("IND3").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.IND4).HasColumnName("IND4").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.IND5).HasColumnName("IND5").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.TOPLAMMALIYET).HasColumnName("TOPLAMMALIYET").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.MASRAF).HasColumnName("MASRAF").HasColumnType("DECIMAL(18, 6)");
            // No column type is given here or on the other unadorned properties, so EF Core picks
            // the store type from the property's CLR type by convention.
            builder.Property(f => f.TEVKIFAT).HasColumnName("TEVKIFAT");
            builder.Property(f => f.TEVKIFAT_KDVSI).HasColumnName("TEVKIFAT_KDVSI").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.SIPARISNO).HasColumnName("SIPARISNO").HasMaxLength(20);
            builder.Property(f => f.KALAN).HasColumnName("KALAN").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.IPTALTARIHI).HasColumnName("IPTALTARIHI").HasColumnType("datetime");
            builder.Property(f => f.CARIADI).HasColumnName("CARIADI").HasMaxLength(75);
            builder.Property(f => f.OZELKOD2).HasColumnName("OZELKOD2").HasMaxLength(20);
            builder.Property(f => f.OZELKOD3).HasColumnName("OZELKOD3").HasMaxLength(20);
            builder.Property(f => f.EKACIKLAMA).HasColumnName("EKACIKLAMA").HasMaxLength(120);
            builder.Property(f => f.HAZIRMIKTAR).HasColumnName("HAZIRMIKTAR").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.BEKLEYENMIKTAR).HasColumnName("BEKLEYENMIKTAR").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.BEKLEMENEDENI).HasColumnName("BEKLEMENEDENI").HasMaxLength(30);
            builder.Property(f => f.EN).HasColumnName("EN").HasMaxLength(10);
            builder.Property(f => f.BOY).HasColumnName("BOY").HasMaxLength(10);
            builder.Property(f => f.YUKSEKLIK).HasColumnName("YUKSEKLIK").HasMaxLength(10);
            builder.Property(f => f.AGIRLIK).HasColumnName("AGIRLIK").HasMaxLength(10);
            builder.Property(f => f.EKALAN1).HasColumnName("EKALAN1").HasMaxLength(50);
            builder.Property(f => f.EKALAN2).HasColumnName("EKALAN2").HasMaxLength(50);
            builder.Property(f => f.EKFIYAT1).HasColumnName("EKFIYAT1").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ISLEMKODU).HasColumnName("ISLEMKODU").HasMaxLength(25);
            builder.Property(f => f.DURUMKODU).HasColumnName("DURUMKODU").HasMaxLength(25);
            // Like the other properties without a length or type, this column follows convention
            // mapping. Changing the CLR type of the property therefore changes the expected store
            // type.
            builder.Property(f => f.TMP_Serino).HasColumnName("TMP_Serino");
            builder.Property(f => f.STOKDOVIZI).HasColumnName("STOKDOVIZI").HasMaxLength(5);
            builder.Property(f => f.OzelKod_FID).HasColumnName("OzelKod_FID");
            builder.Property(f => f.OzelKod2_FID).HasColumnName("OzelKod2_FID");
            builder.Property(f => f.OzelKod3_FID).HasColumnName("OzelKod3_FID");
            builder.Property(f => f.ANABIRIMFIYAT).HasColumnName("ANABIRIMFIYAT").HasColumnType("DECIMAL(18, 6)");
            // The Web identifier columns here and further down are plain values with no
            // relationship or uniqueness configured in this method.
            builder.Property(f => f.WebSiparisDT_ID).HasColumnName("WebSiparisDT_ID");
            builder.Property(f => f.GC_Tipi).HasColumnName("GC_Tipi");
            builder.Property(f => f.Upt_Flg).HasColumnName("Upt_Flg");
            builder.Property(f => f.ASAMADURUMU).HasColumnName("ASAMADURUMU").HasMaxLength(30);
            builder.Property(f => f.SECIM).HasColumnName("SECIM");
            builder.Property(f => f.URETIMMIKTARI).HasColumnName("URETIMMIKTARI").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.DevirKarsilanan).HasColumnName("DevirKarsilanan").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.URETICIKODU).HasColumnName("URETICIKODU").HasMaxLength(20);
            builder.Property(f => f.WebSiparis_ID).HasColumnName("WebSiparis_ID");
            builder.Property(f => f.TakimiBozma).HasColumnName("TakimiBozma");
            // The numbered quantity columns share the same DECIMAL(18, 6) precision as MIKTARI, so
            // values copied between them lose no digits.
            builder.Property(f => f.Miktar2).HasColumnName("Miktar2").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Miktar3).HasColumnName("Miktar3").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Miktar4).HasColumnName("Miktar4").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KalanMiktar2).HasColumnName("KalanMiktar2").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KalanMiktar3).HasColumnName("KalanMiktar3").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KarsiSiparisMiktari).HasColumnName("KarsiSiparisMiktari").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KarsilananTedarikMiktari).HasColumnName("KarsilananTedarikMiktari").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KalanTedarikMiktari).HasColumnName("KalanTedarikMiktari").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.SiparislenenTedarikMiktari).HasColumnName("SiparislenenTedarikMiktari").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.WebTeklif_ID).HasColumnName("WebTeklif_ID");
            builder.Property(f => f.WebTeklifDT_ID).HasColumnName("WebTeklifDT_ID");
            builder.Property(f => f.KDVSIZTOPLAM).HasColumnName("KDVSIZTOPLAM").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.WebSiparisNo).HasColumnName("WebSiparisNo").HasMaxLength(20);
            builder.Property(f => f.SATIRTUTARI).HasColumnName("SATIRTUTARI").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.EkVergiler).HasColumnName("EkVergiler").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.MatrahEkVergi).HasColumnName("MatrahEkVergi").HasColumnType("DECIMAL(18, 6)");
            // These integer-like or flag columns have no explicit type and rely on convention
            // mapping, like TEVKIFAT above.
            builder.Property(f => f.SEVIYE).HasColumnName("SEVIYE");
            builder.Property(f => f.TakimUrun).HasColumnName("TakimUrun");
            builder.Property(f => f.PaketAdedi).HasColumnName("PaketAdedi");
            builder.Property(f => f.SevkEdilenPaket).HasColumnName("SevkEdilenPaket");
            builder.Property(f => f.HazirDurumu).HasColumnName("HazirDurumu");
            builder.Property(f => f.KoliAdedi).HasColumnName("KoliAdedi");
            // The five-character limit matches PARABIRIMI and STOKDOVIZI.
            builder.Property(f => f.DigerDoviz).HasColumnName("DigerDoviz").HasMaxLength(5);
            builder.Property(f => f.DigerDovizFiyat).HasColumnName("DigerDovizFiyat").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.SiparisBekleyenTedarikMiktari).HasColumnName("SiparisBekleyenTedarikMiktari").HasColumnType("DECIMAL(18, 6)");
            // Each detail row points to one Siparis through Siparis_FID, and Siparis exposes the
            // rows as SiparisDetays. With Cascade, deleting a Siparis through EF Core also deletes
            // its tracked detail rows. Changing this to Restrict would make such a delete fail
            // while detail rows still exist.
            builder.HasOne(f => f.Siparis).WithMany(fd => fd.SiparisDetays).HasForeignKey(f => f.Siparis_FID).OnDelete(DeleteBehavior.Cascade);
        }
    }
}
