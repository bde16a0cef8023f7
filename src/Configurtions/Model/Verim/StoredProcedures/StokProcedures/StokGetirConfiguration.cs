/*
 * Tells EF Core how to read the keyless StokGetir rows. Most properties take their values from
 * result columns with other names, such as StokId from StokKart_ID and Indirim from ind. Every
 * price, rate and quantity value is typed DECIMAL(18, 6). A query read into this type has to
 * return each of these column names, because EF Core throws when a mapped column is missing from
 * the result set.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.StokProcedures;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.StokProcedures
{
    /// <summary>
    /// StokGetirConfiguration
    /// </summary>
    public class StokGetirConfiguration : IEntityTypeConfiguration<StokGetir>
    {
        /// <summary>
        /// StokGetir modelini bağlar.
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<StokGetir> builder)
        {
            // No key means the rows are read-only query results that the context does not track.
            builder.HasNoKey();
            // Because the columns are renamed, the SQL aliases are the contract, and changing a
            // name here without changing the query breaks reading the rows.
            builder.Property(s => s.StokId).HasColumnName("StokKart_ID");
            builder.Property(s => s.StokAdi).HasColumnName("StokAdi");
            builder.Property(s => s.StokKodu).HasColumnName("StokKodu");
            builder.Property(s => s.ParaBirimi).HasColumnName("StokParaBirimi");
            builder.Property(s => s.Kdv).HasColumnName("StokKdv").HasColumnType("DECIMAL(18, 6)");
            builder.Property(s => s.BirimTanimId).HasColumnName("BirimTanim_FID");
            builder.Property(s => s.VarsayilanBirimTanimId).HasColumnName("VarsayilanBirim_FID");
            builder.Property(s => s.StokBirimi).HasColumnName("StokBirimi");
            builder.Property(s => s.StokReferansBirimi).HasColumnName("StokRefBirim");
            builder.Property(s => s.BirimCarpani).HasColumnName("StokBirimCarpan").HasColumnType("DECIMAL(18, 6)");
            builder.Property(s => s.BirimFiyati).HasColumnName("StokBirimFiyati").HasColumnType("DECIMAL(18, 6)");
            builder.Property(s => s.KdvDurumKodu).HasColumnName("KdvDurumKodu");
            // Indirim reads the column ind, which differs from the property in both name and case.
            builder.Property(s => s.Indirim).HasColumnName("ind").HasColumnType("DECIMAL(18, 6)");
            builder.Property(s => s.HizliUretimMi).HasColumnName("HizliUretimVar");
            builder.Property(s => s.VarsayilanBirim).HasColumnName("VarsayilanBirim");
            builder.Property(s => s.TartiliMi).HasColumnName("TartiliMi");
            builder.Property(s => s.YazarKasaDepartmanId).HasColumnName("YazarKasaDepartmanId");
            builder.Property(s => s.PluNo).HasColumnName("PLUNo");
            // ReferansCarpani reads REFCARP, the same column name that the SiparisDetayInsert
            // shape uses for its REFCARP property.
            builder.Property(s => s.ReferansCarpani).HasColumnName("REFCARP").HasColumnType("DECIMAL(18, 6)");
            builder.Property(s => s.Mevcut).HasColumnName("Mevcut").HasColumnType("DECIMAL(18, 6)");
            builder.Property(s => s.SonSatisFiyati).HasColumnName("SonSatisFiyati").HasColumnType("DECIMAL(18, 6)");
            builder.Property(s => s.UretimRecetesiVar).HasColumnName("UretimRecetesiVar");
            builder.Property(s => s.AltStokSablonId).HasColumnName("AltStokSablonId");
            builder.Property(s => s.FaturaSablonuVarMi).HasColumnName("FaturaSablonuVarMi");
            builder.Property(s => s.FaturaSablonuZorunluMu).HasColumnName("FaturaSablonuZorunluMu");
            builder.Property(s => s.TakimUrun).HasColumnName("TakimUrun");
        }
    }
}
