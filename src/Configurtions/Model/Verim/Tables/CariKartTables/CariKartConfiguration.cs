/*
 * Maps the CariKart entity onto the dbo.CARIKART table for Entity Framework Core. It fixes each
 * property's column name, the length limits for strings and explicit SQL types for dates and money
 * amounts. EF Core calls Configure once, when this configuration is applied to the model builder,
 * and every later query or save for CariKart uses the resulting mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using RalvoTix.Entity.Models.Verim.Tables.CariTables;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.CariKartTables
{
    public class CariKartConfiguration : IEntityTypeConfiguration<CariKart>
    {
        public void Configure(EntityTypeBuilder<CariKart> builder)
        {
            builder.ToTable("CARIKART","dbo");
            // CariKart_ID is the primary key, so change tracking and generated UPDATE and DELETE
            // statements identify rows by this value alone.
            builder.HasKey(f => f.CariKart_ID);
            // The database generates this value, starting at 1 and stepping by 1. New entities
            // should leave it at its default, and EF reads the generated value back into the
            // entity after SaveChanges.
            builder.Property(f => f.CariKart_ID).IsRequired().HasColumnName("CariKart_ID").UseIdentityColumn(1, 1);
            // HasMaxLength only sets the column size and model metadata. EF does not trim longer
            // strings, so the database decides what happens to them.
            builder.Property(f => f.HESAPKODU).HasColumnName("HESAPKODU").HasMaxLength(20);
            // No length or type is given here, so the column type follows EF's convention for the
            // property's CLR type.
            builder.Property(f => f.Plasiyer_FID).HasColumnName("Plasiyer_FID");
            builder.Property(f => f.CARITURU).HasColumnName("CARITURU").HasMaxLength(12);
            builder.Property(f => f.ILGILIA).HasColumnName("ILGILIA").HasMaxLength(50);
            builder.Property(f => f.ADRES).HasColumnName("ADRES").HasMaxLength(100);
            builder.Property(f => f.IL).HasColumnName("IL").HasMaxLength(20);
            builder.Property(f => f.ILCE).HasColumnName("ILCE").HasMaxLength(20);
            builder.Property(f => f.VDAIRESI).HasColumnName("VDAIRESI").HasMaxLength(50);
            builder.Property(f => f.VNO).HasColumnName("VNO").HasMaxLength(20);
            builder.Property(f => f.TELEFON_1).HasColumnName("TELEFON_1").HasMaxLength(20);
            builder.Property(f => f.VADEGUNU).HasColumnName("VADEGUNU");
            builder.Property(f => f.MAIL).HasColumnName("MAIL").HasMaxLength(50);
            builder.Property(f => f.CARIDOVIZI).HasColumnName("CARIDOVIZI").HasMaxLength(5);
            // datetime rather than datetime2 has a narrower range and roughly 3 ms precision, so
            // saved times can be rounded.
            builder.Property(f => f.SONISLEMTRH).HasColumnName("SONISLEMTRH").HasColumnType("datetime");
            // DECIMAL(18, 6) allows 12 integer and 6 fractional digits. For example, 1234.5678901
            // is stored as 1234.567890.
            builder.Property(f => f.RISKLIMITI).HasColumnName("RISKLIMITI").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.CEP).HasColumnName("CEP").HasMaxLength(20);
            builder.Property(f => f.HESAPADI).HasColumnName("HESAPADI").HasMaxLength(75);
            builder.Property(f => f.FTRADRESI).HasColumnName("FTRADRESI").HasMaxLength(100);
            builder.Property(f => f.FTRUNVANI).HasColumnName("FTRUNVANI").HasMaxLength(75);
            builder.Property(f => f.FTGNADRES).HasColumnName("FTGNADRES").HasMaxLength(20);
            builder.Property(f => f.IslemKodu).HasColumnName("IslemKodu").HasMaxLength(25);
            builder.Property(f => f.FiyatGrubu_FID).HasColumnName("FiyatGrubu_FID");
            builder.Property(f => f.WebPass).HasColumnName("WebPass").HasMaxLength(65);
            builder.Property(f => f.WebCarisi).HasColumnName("WebCarisi");
            builder.Property(f => f.CariGrubu_FID).HasColumnName("CariGrubu_FID");
            builder.Property(f => f.DurumKodu).HasColumnName("DurumKodu").HasMaxLength(25);
            builder.Property(f => f.KaraListe).HasColumnName("KaraListe");
            builder.Property(f => f.GorusmeTarihi).HasColumnName("GorusmeTarihi").HasColumnType("datetime");
            builder.Property(f => f.MobilOnay).HasColumnName("MobilOnay").HasMaxLength(120);
            builder.Property(f => f.MobilCari).HasColumnName("MobilCari");
            builder.Property(f => f.Konum).HasColumnName("Konum").HasMaxLength(50);
            // The debit and credit balances use the same precision as RISKLIMITI, so the three
            // amounts can be compared without rescaling.
            builder.Property(f => f.BAKIYEBORC).HasColumnName("BAKIYEBORC").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.BAKIYEALACAK).HasColumnName("BAKIYEALACAK").HasColumnType("DECIMAL(18, 6)");
        }
    }
}
