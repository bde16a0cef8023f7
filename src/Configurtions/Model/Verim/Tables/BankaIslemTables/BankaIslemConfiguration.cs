/*
 * Maps the BankaIslem entity onto the dbo.BANKAISLEM table for Entity Framework Core. Configure
 * receives the entity's builder while the model is being built. It names the table, declares an
 * identity primary key and binds each listed property to a column of the same name. Text columns
 * get length limits, amounts and rates a fixed DECIMAL(18, 6) type, and date and time values their
 * own SQL types. The remaining properties keep the provider's default mapping for their CLR type.
 */
using RalvoTix.Entity.Models.Verim.Tables.BankaIslemTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.BankaIslemTables
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration lets this mapping be applied through
    /// ModelBuilder.ApplyConfiguration or an assembly scan, rather than written inline in
    /// OnModelCreating.
    /// </summary>
    public class BankaIslemConfiguration : IEntityTypeConfiguration<BankaIslem>
    {

        /// <summary>
        /// Each call only adds metadata to the builder, so the order of the property blocks does
        /// not change the result. A later call on the same property overrides an earlier one.
        /// </summary>
        public void Configure(EntityTypeBuilder<BankaIslem> builder)
        {
            // The schema is given explicitly, so the table resolves to dbo.BANKAISLEM even if the
            // context sets a different default schema.
            builder
               .ToTable("BANKAISLEM", "dbo");


            // BankaIslem_ID is the only key column, so EF tracks and updates rows by it. Two
            // tracked entities with the same value in one context conflict.
            builder
                .HasKey(f => f.BankaIslem_ID);

            // UseIdentityColumn(1, 1) makes SQL Server generate the value on insert with seed 1
            // and increment 1, so the first row gets 1 and the next gets 2. New entities leave the
            // key at its default, and EF reads the generated value back after SaveChanges.
            builder
                .Property(f => f.BankaIslem_ID)
                .HasColumnName("BankaIslem_ID")
                .UseIdentityColumn(1, 1)
                .IsRequired();

            // This and the other *_FID columns are mapped as plain scalar values, and no
            // navigation or foreign key is declared here. EF therefore neither enforces nor joins
            // these links by itself.
            builder
                .Property(f => f.BankaKart_FID)
                .HasColumnName("BankaKart_FID");

            builder
                .Property(f => f.Fatura_FID)
                .HasColumnName("Fatura_FID");

            builder
                .Property(f => f.KasaKart_FID)
                .HasColumnName("KasaKart_FID");

            builder
                .Property(f => f.KarsiBankaKart_FID)
                .HasColumnName("KarsiBankaKart_FID");

            builder
                .Property(f => f.KarsiBankaIslem_FID)
                .HasColumnName("KarsiBankaIslem_FID");

            builder
                .Property(f => f.CariKart_FID)
                .HasColumnName("CariKart_FID");

            builder
                .Property(f => f.Plasiyer_FID)
                .HasColumnName("Plasiyer_FID");

            builder
                .Property(f => f.KasaIslem_FID)
                .HasColumnName("KasaIslem_FID");

            builder
                .Property(f => f.CekKart_FID)
                .HasColumnName("CekKart_FID");

            // HasMaxLength caps the column at 20 characters in a schema built from this model. EF
            // does not trim a longer value, so the database rejects it when saved.
            builder
                .Property(f => f.BANKAHESAPNO)
                .HasColumnName("BANKAHESAPNO")
                .HasMaxLength(20);

            builder
                .Property(f => f.BANKAHESAPADI)
                .HasColumnName("BANKAHESAPADI")
                .HasMaxLength(50);


            builder
                .Property(f => f.CARIHESAPNO)
                .HasColumnName("CARIHESAPNO")
                .HasMaxLength(20);

            builder
                .Property(f => f.ISLEMTIPI)
                .HasColumnName("ISLEMTIPI")
                .HasMaxLength(25);

            // The datetime type rounds times to steps of about 3 milliseconds, so a value read
            // back can differ slightly from the one written.
            builder
                .Property(f => f.TARIH)
                .HasColumnName("TARIH")
                .HasColumnType("datetime");

            // SAAT holds only a time of day, in its own column beside the date in TARIH.
            builder
                .Property(f => f.SAAT)
                .HasColumnName("SAAT")
                .HasColumnType("time");

            builder
                .Property(f => f.OZELKOD)
                .HasColumnName("OZELKOD")
                .HasMaxLength(20);

            builder
                .Property(f => f.BELGENO)
                .HasColumnName("BELGENO")
                .HasMaxLength(20);


            builder
                .Property(f => f.ACIKLAMA)
                .HasColumnName("ACIKLAMA")
                .HasMaxLength(100);

            // DECIMAL(18, 6) allows 18 digits with 6 after the point, leaving 12 before it. For
            // example, 1234.5678915 is stored as 1234.567892, and a value of 10^12 or more does
            // not fit.
            builder
                .Property(f => f.BORC)
                .HasColumnName("BORC")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.ALACAK)
                .HasColumnName("ALACAK")
                .HasColumnType("DECIMAL(18, 6)");

            // The TL and DOVIZ amount pairs use the same decimal type as BORC and ALACAK, so
            // amounts copied between them keep all six decimal places.
            builder
                .Property(f => f.TLBORC)
                .HasColumnName("TLBORC")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.TLALACAK)
                .HasColumnName("TLALACAK")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.DOVIZBORC)
                .HasColumnName("DOVIZBORC")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.DOVIZALACAK)
                .HasColumnName("DOVIZALACAK")
                .HasColumnType("DECIMAL(18, 6)");

            // The currency code column allows at most five characters.
            builder
                .Property(f => f.PARABIRIMI)
                .HasColumnName("PARABIRIMI")
                .HasMaxLength(5);

            // Rates use the same six-decimal type as amounts, so a rate such as 32.1234567 is
            // stored as 32.123457.
            builder
                .Property(f => f.ISLEMKURU)
                .HasColumnName("ISLEMKURU")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.CARIKURU)
                .HasColumnName("CARIKURU")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.CARIDOVIZI)
                .HasColumnName("CARIDOVIZI")
                .HasMaxLength(5);

            builder
                .Property(f => f.SERINO)
                .HasColumnName("SERINO")
                .HasMaxLength(20);


            builder
                .Property(f => f.MASRAF)
                .HasColumnName("MASRAF")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.POSORANI)
                .HasColumnName("POSORANI")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.CARIHESAPADI)
                .HasColumnName("CARIHESAPADI")
                .HasMaxLength(75);

            builder
                .Property(f => f.IslemKodu)
                .HasColumnName("IslemKodu")
                .HasMaxLength(25);

            builder
                .Property(f => f.DONEMNO)
                .HasColumnName("DONEMNO")
                .HasMaxLength(10);

            builder
                .Property(f => f.SATICIADI)
                .HasColumnName("SATICIADI")
                .HasMaxLength(30);

            // ONAY holds at most one character.
            builder
                .Property(f => f.ONAY)
                .HasColumnName("ONAY")
                .HasMaxLength(1);

            // TMP_Virman and the other properties mapped without a type or length get the
            // provider's default store type for their CLR type.
            builder
                .Property(f => f.TMP_Virman)
                .HasColumnName("TMP_Virman");

            builder
                .Property(f => f.CekBordroDT_FID)
                .HasColumnName("CekBordroDT_FID");

            builder
                .Property(f => f.OzelKod_FID)
                .HasColumnName("OzelKod_FID");

            builder
                .Property(f => f.TURU)
                .HasColumnName("TURU")
                .HasMaxLength(25);

            builder
                .Property(f => f.BakiyeBorc)
                .HasColumnName("BakiyeBorc")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.BakiyeAlacak)
                .HasColumnName("BakiyeAlacak")
                .HasColumnType("DECIMAL(18, 6)");

            // Muhasebe is limited to two characters.
            builder
                .Property(f => f.Muhasebe)
                .HasColumnName("Muhasebe")
                .HasMaxLength(2);

            builder
                .Property(f => f.Sube_FID)
                .HasColumnName("Sube_FID");

            builder
                .Property(f => f.CekBordro_FID)
                .HasColumnName("CekBordro_FID");

            // FaizTarihi uses the same datetime type, with the same rounding, as TARIH.
            builder
                .Property(f => f.FaizTarihi)
                .HasColumnName("FaizTarihi")
                .HasColumnType("datetime");

            builder
                .Property(f => f.VadeUygula)
                .HasColumnName("VadeUygula");

            builder
                .Property(f => f.VFDekontisl_FID)
                .HasColumnName("VFDekontisl_FID");

            builder
                .Property(f => f.VadeFarki)
                .HasColumnName("VadeFarki")
                .HasColumnType("DECIMAL(18, 6)");

            builder
                .Property(f => f.Upt_Flg)
                .HasColumnName("Upt_Flg");

            builder
                .Property(f => f.WebOdeme_FID)
                .HasColumnName("WebOdeme_FID");

            builder
                .Property(f => f.IslemHesapPlani_FID)
                .HasColumnName("IslemHesapPlani_FID");

            builder
                .Property(f => f.Rota)
                .HasColumnName("Rota")
                .HasMaxLength(30);

            builder
                .Property(f => f.KrediCariKart_FID)
                .HasColumnName("KrediCariKart_FID");

            builder
                .Property(f => f.TaksitOdemesi)
                .HasColumnName("TaksitOdemesi");

            builder
                .Property(f => f.TaksitPlaniDT_FID)
                .HasColumnName("TaksitPlaniDT_FID");

            builder
                .Property(f => f.TaksitPlani_FID)
                .HasColumnName("TaksitPlani_FID");

            builder
                .Property(f => f.BankaFisi_FID)
                .HasColumnName("BankaFisi_FID");

            builder
                .Property(f => f.MASRAFCARIKODU)
                .HasColumnName("MASRAFCARIKODU")
                .HasMaxLength(30);

            builder
                .Property(f => f.MASRAFCARIADI)
                .HasColumnName("MASRAFCARIADI")
                .HasMaxLength(75);

            builder
                .Property(f => f.MasrafCariKart_FID)
                .HasColumnName("MasrafCariKart_FID");

            builder
                .Property(f => f.KurDurumu)
                .HasColumnName("KurDurumu")
                .HasMaxLength(10);

            builder
                .Property(f => f.MasrafDekontIsl_FID)
                .HasColumnName("MasrafDekontIsl_FID");

            builder
                .Property(f => f.BankaKrediDT_FID)
                .HasColumnName("BankaKrediDT_FID");

            builder
                .Property(f => f.BankaKredi_FID)
                .HasColumnName("BankaKredi_FID");

            builder
                .Property(f => f.IslemAltKodu)
                .HasColumnName("IslemAltKodu")
                .HasMaxLength(25);

            builder
                .Property(f => f.Aktarim)
                .HasColumnName("Aktarim");

            // Any BankaIslem property not named in this method is still mapped by EF convention to
            // a column named after it, unless it is excluded elsewhere.
            builder
                .Property(f => f.VADESI)
                .HasColumnName("VADESI")
                .HasColumnType("datetime");


        }
    }
}
