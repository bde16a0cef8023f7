/*
 * Maps the KasaKart entity onto the dbo.KASAKART table for Entity Framework Core. It gives each
 * property a column name, and gives the text and amount columns a length or a SQL type; Configure
 * runs when this configuration is applied to the model builder.
 */
using RalvoTix.Entity.Models.Verim.Tables.KasaKartTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.KasaKartTables
{
    public class KasaKartConfiguration : IEntityTypeConfiguration<KasaKart>
    {
        public void Configure(EntityTypeBuilder<KasaKart> builder)
        {
            builder.ToTable("KASAKART", "dbo");

            builder.HasKey(f => f.KasaKart_ID);
            // The key is a SQL Server identity that starts at 1 and steps by 1, so the database,
            // not the caller, assigns key values on insert.
            builder.Property(f => f.KasaKart_ID).HasColumnName("KasaKart_ID").UseIdentityColumn(1, 1).IsRequired();

            builder.Property(f => f.KASAKODU).HasColumnName("KASAKODU").HasMaxLength(20);
            builder.Property(f => f.KASAADI).HasColumnName("KASAADI").HasMaxLength(30);
            builder.Property(f => f.PARABIRIMI).HasColumnName("PARABIRIMI").HasMaxLength(5);
            builder.Property(f => f.ACIKLAMA).HasColumnName("ACIKLAMA").HasMaxLength(100);

            // DECIMAL(18, 6) keeps 6 digits after the point and 12 before it, so
            // 123456789012.123456 fits exactly.
            builder.Property(f => f.GIREN).HasColumnName("GIREN").HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.CIKAN).HasColumnName("CIKAN").HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.IslemKodu).HasColumnName("IslemKodu").HasMaxLength(25);

            // No type or length is set here, so the column type follows the property's CLR type by
            // convention.
            builder.Property(f => f.OzelKod_FID).HasColumnName("OzelKod_FID");

            builder.Property(f => f.BAKIYE).HasColumnName("BAKIYE").HasColumnType("DECIMAL(18, 6)");

            builder.Property(f => f.MUHASEBEKODU).HasColumnName("MUHASEBEKODU").HasMaxLength(25);

            builder.Property(f => f.HesapPlani_FID).HasColumnName("HesapPlani_FID");

            builder.Property(f => f.DurumKodu).HasColumnName("DurumKodu").HasMaxLength(25);
        }
    }
}
