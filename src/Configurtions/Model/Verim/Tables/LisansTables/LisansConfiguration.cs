/*
 * Maps the Lisans entity onto the dbo.__Lisanslar table for Entity Framework Core. Most properties
 * are only bound to a column of the same name, so their SQL types and nullability come from the
 * CLR property types by convention. The explicit settings are the identity key, the two datetime
 * columns and the string lengths.
 */
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.LisansTables
{
    public class LisansConfiguration : IEntityTypeConfiguration<Lisans>
    {
        public void Configure(EntityTypeBuilder<Lisans> builder)
        {
            builder.ToTable("__Lisanslar", "dbo");

            builder.HasKey(f => f.LisansID);
            // The identity key is seeded at 1 with a step of 1, so the database hands out
            // increasing key values on insert.
            builder.Property(f => f.LisansID).HasColumnName("LisansID").UseIdentityColumn(1, 1).IsRequired();
            builder.Property(f => f.CariKart_FID).HasColumnName("CariKart_FID");
            builder.Property(f => f.LisansDurumu).HasColumnName("LisansDurumu");

            // This column holds at most 10 characters, unlike the wider text columns further down.
            builder.Property(f => f.LisansTuru).HasColumnName("LisansTuru").HasMaxLength(10);
            builder.Property(f => f.WebLisans).HasColumnName("WebLisans");


            // Each flag in this block maps to a column with its property's own name. HasColumnName
            // only makes that name explicit, and no SQL type is forced on these columns.
            builder.Property(f => f.CariTablosu).HasColumnName("CariTablosu");
            builder.Property(f => f.StokTablosu).HasColumnName("StokTablosu");
            builder.Property(f => f.KasaTablosu).HasColumnName("KasaTablosu");
            builder.Property(f => f.BankaTablosu).HasColumnName("BankaTablosu");
            builder.Property(f => f.IrsaliyeTablosu).HasColumnName("IrsaliyeTablosu");
            builder.Property(f => f.FaturaTablosu).HasColumnName("FaturaTablosu");
            builder.Property(f => f.HayvanKesim).HasColumnName("HayvanKesim");
            builder.Property(f => f.SiparisTablosu).HasColumnName("SiparisTablosu");
            builder.Property(f => f.UretimTablosu).HasColumnName("UretimTablosu");
            builder.Property(f => f.ButikUretim).HasColumnName("ButikUretim");
            builder.Property(f => f.DigerTablosu).HasColumnName("DigerTablosu");
            builder.Property(f => f.Trendyol).HasColumnName("Trendyol");
            builder.Property(f => f.Hepsiburada).HasColumnName("Hepsiburada");
            builder.Property(f => f.N11).HasColumnName("N11");
            builder.Property(f => f.EPTT).HasColumnName("EPTT");
            builder.Property(f => f.CicekSepeti).HasColumnName("CicekSepeti");
            builder.Property(f => f.Ticimax).HasColumnName("Ticimax");
            builder.Property(f => f.Amazon).HasColumnName("Amazon");
            builder.Property(f => f.Pazarama).HasColumnName("Pazarama");
            builder.Property(f => f.HizliSatis).HasColumnName("HizliSatis");
            builder.Property(f => f.Adisyon).HasColumnName("Adisyon");
            builder.Property(f => f.Rezervasyon).HasColumnName("Rezervasyon");
            builder.Property(f => f.MutfakEkrani).HasColumnName("MutfakEkrani");
            builder.Property(f => f.YazarKasa).HasColumnName("YazarKasa");
            builder.Property(f => f.Yemeksepeti).HasColumnName("Yemeksepeti");
            builder.Property(f => f.Getir).HasColumnName("Getir");
            builder.Property(f => f.GetirCarsi).HasColumnName("GetirCarsi");
            builder.Property(f => f.TrendyolYemek).HasColumnName("TrendyolYemek");
            builder.Property(f => f.PaketServis).HasColumnName("PaketServis");
            builder.Property(f => f.StokTetikleme).HasColumnName("StokTetikleme");


            // This uses SQL Server datetime instead of the provider's default datetime2. Values
            // are rounded to steps of about 3 ms and must lie in year 1753 or later, so
            // DateTime.MinValue cannot be saved.
            builder.Property(f => f.LisansTarihi).HasColumnName("LisansTarihi").HasColumnType("datetime");

            builder.Property(f => f.Demo).HasColumnName("Demo");
            // DemoSuresi and DemoBitis are separate columns, and nothing in this mapping derives
            // one from the other.
            builder.Property(f => f.DemoSuresi).HasColumnName("DemoSuresi");
            builder.Property(f => f.DemoBitis).HasColumnName("DemoBitis").HasColumnType("datetime");
            builder.Property(f => f.DemoIslemAdedi).HasColumnName("DemoIslemAdedi");

            // ServerName, HddNo and CpuNo share the same 500-character width; the mapping sets
            // only their width, with no type or required flag.
            builder.Property(f => f.ServerName).HasColumnName("ServerName").HasMaxLength(500);
            builder.Property(f => f.HddNo).HasColumnName("HddNo").HasMaxLength(500);
            builder.Property(f => f.CpuNo).HasColumnName("CpuNo").HasMaxLength(500);

            // LisansNo is the widest text column at 2000 characters, four times the 500 of the
            // three columns above.
            builder.Property(f => f.LisansNo).HasColumnName("LisansNo").HasMaxLength(2000);
            builder.Property(f => f.MusteriAdi).HasColumnName("MusteriAdi").HasMaxLength(200);
            // The contact and dealer fields from here on are capped at 20 to 200 characters, and
            // each cap is set per column rather than shared.
            builder.Property(f => f.VNO).HasColumnName("VNO").HasMaxLength(20);
            builder.Property(f => f.TelNo).HasColumnName("TelNo").HasMaxLength(50);
            builder.Property(f => f.EMail).HasColumnName("EMail").HasMaxLength(50);
            builder.Property(f => f.BayiAdi).HasColumnName("BayiAdi").HasMaxLength(200);
            builder.Property(f => f.BayiIlgiliAdi).HasColumnName("BayiIlgiliAdi").HasMaxLength(200);
            builder.Property(f => f.BayiTelefon).HasColumnName("BayiTelefon").HasMaxLength(50);
        }
    }
}
