/*
 * Maps the Siparis entity onto the dbo.SIPARIS table for Entity Framework Core, fixing its primary
 * key and each configured property's column name, SQL type or length. EF Core calls Configure once
 * while building the model and caches the result, so these settings apply to every query, insert
 * and migration made through that model. Each column name is written out as a string equal to the
 * property name. Renaming a C# property without changing its string keeps the existing column,
 * while changing the string renames the database column.
 */
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.SiparisTables
{
    /// <summary>
    /// Takes effect only once it is applied to the model, for example through ApplyConfiguration or
    /// by assembly scanning in the DbContext.
    /// </summary>
    public class SiparisConfiguration : IEntityTypeConfiguration<Siparis>
    {
        /// <summary>
        /// Each call targets a named property, so the order of the statements does not matter. If a
        /// property were configured twice, the later call's settings would override the earlier
        /// ones.
        /// </summary>
        public void Configure(EntityTypeBuilder<Siparis> builder)
        {
            // The schema is given explicitly, so the table resolves to dbo.SIPARIS even if the
            // context sets a different default schema.
            builder.ToTable("SIPARIS", "dbo");
            
            // Siparis_ID is the single key column. EF Core uses it for identity resolution, so two
            // tracked instances with the same Siparis_ID cannot coexist in one context.
            builder.HasKey(f => f.Siparis_ID);
            
            // On SQL Server the identity seed 1 and increment 1 number rows 1, 2, 3 and so on. EF
            // Core leaves the key out of the INSERT when it holds the default value and reads the
            // generated number back after saving.
            builder.Property(f => f.Siparis_ID)
                .IsRequired()
                .HasColumnName("Siparis_ID")
                .UseIdentityColumn(1, 1);
            // The *_FID columns are mapped only as scalar columns. This configuration makes no
            // HasOne or HasForeignKey call that ties them to other tables.
            builder.Property(f => f.SevkAdres_FID).HasColumnName("SevkAdres_FID");
            builder.Property(f => f.Plasiyer_FID).HasColumnName("Plasiyer_FID");
            builder.Property(f => f.CariKart_FID).HasColumnName("CariKart_FID");
            // For string properties, HasMaxLength sets the column width. EF Core does not check
            // the length before saving, so a 21-character SIPARISNO is rejected by SQL Server with
            // a truncation error.
            builder.Property(f => f.SIPARISNO).HasColumnName("SIPARISNO").HasMaxLength(20);
            builder.Property(f => f.ISLEMTIPI).HasColumnName("ISLEMTIPI").HasMaxLength(20);
            // The SQL Server datetime type rounds to 0, 3 or 7 in the last millisecond digit. A
            // value such as 10:00:00.0015 is stored as 10:00:00.000, so a DateTime read back may
            // not equal the one written.
            builder.Property(f => f.TARIH).HasColumnName("TARIH").HasColumnType("datetime");
            builder.Property(f => f.DONEM).HasColumnName("DONEM").HasMaxLength(10);
            builder.Property(f => f.HESAPKODU).HasColumnName("HESAPKODU").HasMaxLength(20);
            builder.Property(f => f.HESAPADI).HasColumnName("HESAPADI").HasMaxLength(75);
            builder.Property(f => f.BELGENO).HasColumnName("BELGENO").HasMaxLength(20);
            builder.Property(f => f.OZELKOD).HasColumnName("OZELKOD").HasMaxLength(20);
            builder.Property(f => f.ACIKLAMA).HasColumnName("ACIKLAMA").HasMaxLength(100);
            // DECIMAL(18, 6) keeps 12 integer digits and 6 fractional digits. For example,
            // 123.4567891 is saved as 123.456789, and a value of 10^12 or more overflows on save.
            builder.Property(f => f.INDIRIM).HasColumnName("INDIRIM").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.TOPLAM).HasColumnName("TOPLAM").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.NETBORC).HasColumnName("NETBORC").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.NETALACAK).HasColumnName("NETALACAK").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.PARABIRIMI).HasColumnName("PARABIRIMI").HasMaxLength(5);
            builder.Property(f => f.ISLEMKURU).HasColumnName("ISLEMKURU").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.CARIKURU).HasColumnName("CARIKURU").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.TLBORC).HasColumnName("TLBORC").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.TLALACAK).HasColumnName("TLALACAK").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.DOVIZBORC).HasColumnName("DOVIZBORC").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.DOVIZALACAK).HasColumnName("DOVIZALACAK").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.CARIDOVIZI).HasColumnName("CARIDOVIZI").HasMaxLength(5);
            builder.Property(f => f.KDV).HasColumnName("KDV").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.KDVDAHIL).HasColumnName("KDVDAHIL").HasMaxLength(5);
            builder.Property(f => f.TESLIMTARIHI).HasColumnName("TESLIMTARIHI").HasColumnType("datetime");
            builder.Property(f => f.DURUMU).HasColumnName("DURUMU").HasMaxLength(15);
            builder.Property(f => f.ACIKLAMA2).HasColumnName("ACIKLAMA2").HasMaxLength(100);
            builder.Property(f => f.ACIKLAMA3).HasColumnName("ACIKLAMA3").HasMaxLength(100);
            builder.Property(f => f.SATICIADI).HasColumnName("SATICIADI").HasMaxLength(30);
            builder.Property(f => f.OTV).HasColumnName("OTV").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.MASRAF).HasColumnName("MASRAF").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.TEVKIFAT_KDVSI).HasColumnName("TEVKIFAT_KDVSI").HasColumnType("DECIMAL(18, 6)");
            // No column type is given here, so the SQL type comes from the property's CLR type by
            // EF Core convention, as it does for the other mappings that name only a column.
            builder.Property(f => f.TEVKIFAT).HasColumnName("TEVKIFAT");
            // A bare "time" column is time(7) on SQL Server, with a precision of 100 nanoseconds.
            builder.Property(f => f.SAAT).HasColumnName("SAAT").HasColumnType("time");
            builder.Property(f => f.OZELKOD2).HasColumnName("OZELKOD2").HasMaxLength(20);
            builder.Property(f => f.OZELKOD3).HasColumnName("OZELKOD3").HasMaxLength(20);
            builder.Property(f => f.VADESI).HasColumnName("VADESI").HasColumnType("datetime");
            builder.Property(f => f.ISLEMKODU).HasColumnName("ISLEMKODU").HasMaxLength(25);
            builder.Property(f => f.DONEMNO).HasColumnName("DONEMNO").HasMaxLength(10);
            builder.Property(f => f.URTGRUBU).HasColumnName("URTGRUBU").HasMaxLength(20);
            builder.Property(f => f.URTOZELKODU).HasColumnName("URTOZELKODU").HasMaxLength(20);
            builder.Property(f => f.ONAY).HasColumnName("ONAY").HasMaxLength(1);
            builder.Property(f => f.DURUMKODU).HasColumnName("DURUMKODU").HasMaxLength(25);
            builder.Property(f => f.KdvDurumKodu).HasColumnName("KdvDurumKodu").HasMaxLength(20);
            builder.Property(f => f.OzelKod_FID).HasColumnName("OzelKod_FID");
            builder.Property(f => f.OzelKod2_FID).HasColumnName("OzelKod2_FID");
            builder.Property(f => f.OzelKod3_FID).HasColumnName("OzelKod3_FID");
            builder.Property(f => f.ToplamMiktar).HasColumnName("ToplamMiktar").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ToplamReferansMiktar).HasColumnName("ToplamReferansMiktar").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.WebSiparis_ID).HasColumnName("WebSiparis_ID");
            builder.Property(f => f.GC_Tipi).HasColumnName("GC_Tipi");
            builder.Property(f => f.FaturaAdres_FID).HasColumnName("FaturaAdres_FID");
            builder.Property(f => f.Fatura_FID).HasColumnName("Fatura_FID");
            builder.Property(f => f.Upt_Flg).HasColumnName("Upt_Flg");
            builder.Property(f => f.ASAMADURUMU).HasColumnName("ASAMADURUMU").HasMaxLength(30);
            builder.Property(f => f.Siparis_FID).HasColumnName("Siparis_FID");
            builder.Property(f => f.TeklifDurumu).HasColumnName("TeklifDurumu");
            builder.Property(f => f.TeslimGun).HasColumnName("TeslimGun");
            builder.Property(f => f.TedarikNo).HasColumnName("TedarikNo").HasMaxLength(20);
            builder.Property(f => f.Sube_FID).HasColumnName("Sube_FID");
            builder.Property(f => f.BankaIslem_FID).HasColumnName("BankaIslem_FID");
            builder.Property(f => f.SabitKur).HasColumnName("SabitKur");
            builder.Property(f => f.WebTeklif_ID).HasColumnName("WebTeklif_ID");
            builder.Property(f => f.DipIsktOrani).HasColumnName("DipIsktOrani").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Tevk_Payi).HasColumnName("Tevk_Payi").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Tevk_Paydasi).HasColumnName("Tevk_Paydasi").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.ARATOPLAM).HasColumnName("ARATOPLAM").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.WebSiparisNo).HasColumnName("WebSiparisNo").HasMaxLength(20);
            builder.Property(f => f.EkVergiler).HasColumnName("EkVergiler").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Borc).HasColumnName("Borc").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Alacak).HasColumnName("Alacak").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.Rota).HasColumnName("Rota").HasMaxLength(30);
            builder.Property(f => f.Adresler_FID).HasColumnName("Adresler_FID");
            builder.Property(f => f.TevkifatKodu).HasColumnName("TevkifatKodu").HasMaxLength(10);
            // This is the last explicit mapping. A property added to Siparis without a line here
            // is still mapped by convention, with a column named after the property.
            builder.Property(f => f.Depolar_FID).HasColumnName("Depolar_FID");
        }
    }
}
