/*
 * Maps StokKart onto dbo.STOKKART. StokId is the database-generated key. Each property is bound to
 * a column whose name often differs from the property, and string and decimal columns get fixed
 * sizes.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokTables
{
    public class StokKartConfiguration : IEntityTypeConfiguration<StokKart>
    {
        public void Configure(EntityTypeBuilder<StokKart> builder)
        {
            builder.ToTable("STOKKART", "dbo");

            builder.HasKey(s => s.StokId);

            // UseIdentityColumn(1, 1) makes SQL Server assign keys 1, 2, 3… on insert, and EF
            // reads the new value back after SaveChanges.
            builder.Property(s => s.StokId).HasColumnName("StokKart_ID").UseIdentityColumn(1, 1).IsRequired();

            builder.Property(s => s.KategoriFId).HasColumnName("StokKategori_FID");

            // DECIMAL(18, 6) keeps six digits after the point and twelve before it. For example,
            // 18.5 is stored as 18.500000.
            builder.Property(s => s.KDV).HasColumnName("KDV").HasColumnType("DECIMAL(18, 6)");

            // The 30-character limit sets the column size used by migrations. EF itself does not
            // truncate longer strings.
            builder.Property(s => s.Kodu).HasColumnName("STOKKODU").HasMaxLength(30);

            builder.Property(s => s.Adi).HasColumnName("STOKADI").HasMaxLength(100);

            builder.Property(s => s.BirimTanimId).HasColumnName("BirimTanim_FID");

            builder.Property(s => s.DurumKodu).HasColumnName("DurumKodu").HasMaxLength(25);
            // The property name and the column name differ here, so renaming either side must keep
            // this mapping in step.
            builder.Property(s => s.SiraNo).HasColumnName("RETAILSIRA");

        }
    }
}
