/*
 * Maps the Secenekler entity for Entity Framework Core onto table __SECENEKLER in schema dbo, with
 * one Property call per column. Most calls only pin the column name, usually to the property's own
 * name. Flag-style columns are given SQL type bit, and two columns are capped at 50 characters.
 * Only the key is marked required here, so every other column takes its nullability from the
 * property's CLR type by convention.
 */
using RalvoTix.Entity.Models.Verim.Tables.MasaTables;
using RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.SeceneklerTables
{
    public class SeceneklerConfiguration:IEntityTypeConfiguration<Secenekler>
    {
        public void Configure(EntityTypeBuilder<Secenekler> builder)
        {

            builder.ToTable("__SECENEKLER","dbo");

            builder.HasKey(t => t.SecenekId);
            // SecenekId is stored in column Id as an identity seeded at 1 and stepping by 1, so
            // inserts leave it for the database to fill.
            builder.Property(t => t.SecenekId).
                HasColumnName("Id").
                IsRequired(true)
                .UseIdentityColumn(1, 1);
            // Only a column name is set, with no relationship to another entity configured.
            builder.Property(t=>t.KullaniciID).
                HasColumnName("Kullanici_FID");
            // The explicit bit type is set here and on each later flag mapping that calls
            // HasColumnType("bit").
            builder.Property(t => t.TorderexPosCalismaSekli).
                HasColumnName("TorderexPosCalismaSekli").
                HasColumnType("bit");
            builder.Property(t =>t.CariKartZorunluAlanKontrolu).
                HasColumnName("CariKartZorunluAlanKontrolu").
                HasColumnType("bit");
            builder.Property(t => t.SiparisZorunluAlanKontrolu).
                HasColumnName("SiparisZorunluAlanKontrolu").
                HasColumnType("bit");
            builder.Property(t => t.SiparisDepoMEvcutlari).
                HasColumnName("SiparisDepoMEvcutlari").
                HasColumnType("bit");
            // This and the next mapping are the only ones that set a maximum length, 50
            // characters.
            builder.Property(t => t.VarsayilanCariTuru).
                HasColumnName("VarsayilanCariTuru").
                HasMaxLength(50);
            builder.Property(t => t.VarsayilanCariMuhKodu).
                HasColumnName("VarsayilanCariMuhKodu").
                HasMaxLength(50);
            builder.Property(t => t.FaturaZorunluAlanKontrolu).
                HasColumnName("FaturaZorunluAlanKontrolu").
                HasColumnType("bit");
            builder.Property(t => t.TakimFiyatlariToplansinMi).
                HasColumnName("TakimFiyatlariToplansinMi").
                HasColumnType("bit");
            builder.Property(t => t.MasaCikisiSifreSor).
                HasColumnName("MasaCikisiSifreSor").
                HasColumnType("bit");
            builder.Property(t => t.TakimlariGrupla).
                HasColumnName("TakimlariGrupla").
                HasColumnType("bit");
            builder.Property(t => t.NegatifStokSatis).
                HasColumnName("NegatifStokSatis").
                HasColumnType("bit");
            builder.Property(t => t.YeniCariyiOtomatikSec).
                HasColumnName("YeniCariyiOtomatikSec").
                HasColumnType("bit");
            // These two country and city defaults get a column name only, so type and length come
            // from convention.
            builder.Property(t=>t.CariKartVarsayilanUlke).
                HasColumnName("CariKartVarsayilanUlke");

            builder.Property(t => t.CariKartVarsayilanSehir).
                HasColumnName("CariKartVarsayilanSehir");
            builder.Property(t => t.EFaturaKullanir).
                HasColumnName("EFaturaKullanir").
            HasColumnType("bit");
            // The six POS button size and font settings that follow are mapped by name only, with
            // types taken from convention.
            builder.Property(t=>t.TorderexPOSGenelButonBoy)
                .HasColumnName("TorderexPOSGenelButonBoy");
            builder.Property(t => t.TorderexPOSGenelButonEn)
                .HasColumnName("TorderexPOSGenelButonEn");
            builder.Property(t => t.TorderexPOSGenelButonFont)
                .HasColumnName("TorderexPOSGenelButonFont");
            builder.Property(t => t.TorderexPOSKategoriButonBoy)
                .HasColumnName("TorderexPOSKategoriButonBoy");
            builder.Property(t => t.TorderexPOSKategoriButonEn)
                .HasColumnName("TorderexPOSKategoriButonEn");
            builder.Property(t => t.TorderexPOSKategoriButonFont)
                .HasColumnName("TorderexPOSKategoriButonFont");
            // Unlike the flag columns above, no bit type is set here, so the column type follows
            // the property's CLR type.
            builder.Property(t => t.AResimGoster)
                .HasColumnName("AResimGoster");
        }
    }
}
