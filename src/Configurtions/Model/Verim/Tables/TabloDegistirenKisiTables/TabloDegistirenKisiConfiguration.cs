/*
 * Maps TabloDegistirenKisi onto dbo.TABLODEGKISI. Each row records who added and who last changed
 * a record, with dates and times in separate columns plus the user id and user name. Tablo_FID
 * holds the affected table's id without a relationship.
 */
using RalvoTix.Entity.Models.Verim.Tables.TabloDegistirenKisiTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.TabloDegistirenKisiTables
{
    public class TabloDegistirenKisiConfiguration : IEntityTypeConfiguration<TabloDegistirenKisi>
    {
        public void Configure(EntityTypeBuilder<TabloDegistirenKisi> builder)
        {
            builder.ToTable("TABLODEGKISI", "dbo");

            builder.HasKey(t => t.TabloDegKisiId);

            builder.Property(t => t.TabloDegKisiId).HasColumnName("TabloDegKisi_ID").UseIdentityColumn(1, 1).IsRequired();

            // DOSYAADI is capped at 20 characters.
            builder.Property(t => t.DosyaAdi).HasColumnName("DOSYAADI").HasMaxLength(20);

            // The SQL datetime type rounds fractions of a second to steps of .000, .003 or .007.
            // For example, 10:00:00.005 is stored as 10:00:00.007.
            builder.Property(t => t.EklenmeTarihi).HasColumnName("EKLEMETARIHI").HasColumnType("datetime");

            // The time of day is kept in its own time column, apart from the datetime date column,
            // so reading a full moment means combining both values.
            builder.Property(t => t.EklenmeSaati).HasColumnName("EKLEMESAATI").HasColumnType("time");

            builder.Property(t => t.EkleyenKullaniciId).HasColumnName("EK_KULLANICI_ID");

            builder.Property(t => t.EkleyenKullaniciAdi).HasColumnName("EK_KULLANICIADI").HasMaxLength(30);

            // Column names must match the database exactly, including the differing forms
            // DEGISMETARIHI here and DEGISTIRMESAATI below.
            builder.Property(t => t.DegistirmeTarihi).HasColumnName("DEGISMETARIHI").HasColumnType("datetime");

            builder.Property(t => t.DegistirmeSaati).HasColumnName("DEGISTIRMESAATI").HasColumnType("time");

            builder.Property(t => t.DegistirenKullaniciId).HasColumnName("DE_KULLANICI_ID");

            builder.Property(t => t.DegistirenKullaniciAdi).HasColumnName("DE_KULLANICIADI").HasMaxLength(30);

            // TabloId is a plain id with no configured relationship, so EF does not enforce it.
            builder.Property(t => t.TabloId).HasColumnName("Tablo_FID");

        }
    }
}
