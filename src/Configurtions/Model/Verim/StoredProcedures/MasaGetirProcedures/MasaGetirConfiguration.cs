/*
 * Maps MasaGetir, read through a stored procedure, to its result columns, with MasaId as the key
 * stored in the ID column. Configure runs during model building. It maps several properties to
 * columns with different names and gives the date, time, amount and flag columns explicit SQL
 * types.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.MasaProcedures;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.MasaGetirProcedures
{
    public class MasaGetirConfiguration : IEntityTypeConfiguration<MasaGetir>
    {
        public void Configure(EntityTypeBuilder<MasaGetir> builder)
        {
            // Because MasaId is the key, tracking queries resolve rows to instances by key: two
            // rows with ID 5 read in one context yield the same MasaGetir object.
            builder
            .HasKey(m => m.MasaId);

            builder
            .Property(m => m.MasaId)
            .IsRequired()
            .HasColumnName("ID");

            builder
            .Property(m => m.MasaAdi)
            .IsRequired()
            .HasMaxLength(50)
            .HasColumnName("MasaAdi");

            builder
            .Property(m => m.FaturaId)
            .HasColumnName("Fatura_ID");

            builder
             .Property(m => m.Tarih)
             .HasColumnType("DATETIME")
             .HasColumnName("TARIH");

            builder
             .Property(m => m.NetBorc)
             .HasColumnType("DECIMAL(18, 6)")
             .HasColumnName("NETBORC");

            // Detay1 and Detay2 take their values from EFaturaNO and EFaturaTipi. The result set
            // must therefore keep those column names, even though the property names differ.
            builder
            .Property(m => m.Detay1)
            .HasColumnName("EFaturaNO")
            .HasMaxLength(20);

            builder
            .Property(m => m.Detay2)
            .HasColumnName("EFaturaTipi")
            .HasMaxLength(20);

            builder
            .Property(m => m.Saat)
            .HasColumnType("TIME")
            .HasColumnName("SAAT");

            // A BIT column holds 0, 1 or NULL.
            builder
            .Property(m => m.Secim)
            .HasColumnType("BIT")
            .HasColumnName("SECIM");

            builder
            .Property(m => m.SevkTarihiDetay)
            .HasColumnType("DATETIME")
            .HasColumnName("SEVKTARIHIFDT");
        }
    }
}
