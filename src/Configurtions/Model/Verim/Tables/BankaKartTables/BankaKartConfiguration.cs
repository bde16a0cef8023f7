/*
 * Maps the BankaKart entity onto the dbo.BANKAKART table for Entity Framework Core, fixing each
 * column's name, string length and decimal precision. EF Core calls Configure while it builds the
 * model, so these settings shape both the generated schema and the SQL it emits.
 */
using RalvoTix.Entity.Models.Verim.Tables.BankaKartTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.BankaKartTables;

public class BankaKartConfiguration : IEntityTypeConfiguration<BankaKart>
{
    public void Configure(EntityTypeBuilder<BankaKart> builder)
    {
        builder.ToTable("BANKAKART", "dbo");
        // BankaKart_ID is the single-column primary key, so EF Core tracks and updates rows by
        // this value.
        builder.HasKey(f => f.BankaKart_ID);
        // As an identity column, the database assigns the key on insert, so new entities should
        // leave it at its default value.
        builder.Property(f => f.BankaKart_ID)
            .HasColumnName("BankaKart_ID")
            .UseIdentityColumn()
            .IsRequired();
        // The max length sets the column size in the schema; EF Core does not check it on save, so
        // an overlong value is rejected by the database instead.
        builder.Property(f => f.HESAPNO).HasColumnName("HESAPNO").HasMaxLength(20);
        builder.Property(f => f.BANKA).HasColumnName("BANKA").HasMaxLength(30);
        builder.Property(f => f.HESAPADI).HasColumnName("HESAPADI").HasMaxLength(50);
        builder.Property(f => f.PARABIRIMI).HasColumnName("PARABIRIMI").HasMaxLength(5);
        builder.Property(f => f.ACIKLAMA).HasColumnName("ACIKLAMA").HasMaxLength(50);
        builder.Property(f => f.SUBESI).HasColumnName("SUBESI").HasMaxLength(30);
        builder.Property(f => f.ILGILI).HasColumnName("ILGILI").HasMaxLength(50);
        builder.Property(f => f.TELEFON).HasColumnName("TELEFON").HasMaxLength(16);
        builder.Property(f => f.ADRESI).HasColumnName("ADRESI").HasMaxLength(60);
        // DECIMAL(18, 6) keeps 12 digits before the point and 6 after, so a rate of 1.2345678 is
        // stored as 1.234568.
        builder.Property(f => f.POSORANI).HasColumnName("POSORANI").HasColumnType("DECIMAL(18, 6)");
        // Columns without an explicit type take the provider's default for the property's CLR
        // type.
        builder.Property(f => f.POSVAR).HasColumnName("POSVAR");
        builder.Property(f => f.POSAKTARIM).HasColumnName("POSAKTARIM");
        builder.Property(f => f.IBANNO).HasColumnName("IBANNO").HasMaxLength(50);
        builder.Property(f => f.POSTAHSIL).HasColumnName("POSTAHSIL").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.CALISMASEKLI).HasColumnName("CALISMASEKLI").HasMaxLength(20);
        builder.Property(f => f.HESAPTURU).HasColumnName("HESAPTURU").HasMaxLength(20);
        builder.Property(f => f.FAX).HasColumnName("FAX").HasMaxLength(16);
        builder.Property(f => f.OZELKOD).HasColumnName("OZELKOD").HasMaxLength(20);
        builder.Property(f => f.IslemKodu).HasColumnName("IslemKodu").HasMaxLength(25);
        // The _FID columns are mapped only as plain scalar values, and no relationships are
        // configured for them here.
        builder.Property(f => f.OzelKod_FID).HasColumnName("OzelKod_FID");
        builder.Property(f => f.ALACAK).HasColumnName("ALACAK").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.BORC).HasColumnName("BORC").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.HesapSablonu_FID).HasColumnName("HesapSablonu_FID");
        builder.Property(f => f.DurumKodu).HasColumnName("DurumKodu").HasMaxLength(25);
        builder.Property(f => f.BAKIYE).HasColumnName("BAKIYE").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.MailOrderHesap_FID).HasColumnName("MailOrderHesap_FID");
        builder.Property(f => f.SanalPosHesap_FID).HasColumnName("SanalPosHesap_FID");
        builder.Property(f => f.miPAYUBankasi).HasColumnName("miPAYUBankasi");
        builder.Property(f => f.KrediLimiti).HasColumnName("KrediLimiti").HasColumnType("DECIMAL(18, 6)");
        // The SQL Server datetime type starts in 1753 and is accurate to about 3 ms, unlike
        // datetime2.
        builder.Property(f => f.VadeTarihi).HasColumnName("VadeTarihi").HasColumnType("datetime");
        builder.Property(f => f.KullanilabilirBakiye).HasColumnName("KullanilabilirBakiye").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.KesimGunu).HasColumnName("KesimGunu");
        builder.Property(f => f.OdemeGunu).HasColumnName("OdemeGunu");
    }
}
