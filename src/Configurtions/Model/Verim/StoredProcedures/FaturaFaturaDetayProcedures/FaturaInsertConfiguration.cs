/*
 * Maps FaturaInsert, a keyless type used with a stored procedure, by naming the column behind each
 * property. EF Core calls Configure while it builds the model. The three description properties
 * are capped at 100 characters. The others are mapped by name only, so their SQL types come from
 * EF Core's defaults for their CLR types.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.FaturaFaturaDetayProcedures;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.FaturaFaturaDetayProcedures
{
    public class FaturaInsertConfiguration : IEntityTypeConfiguration<FaturaInsert>


    {
        public void Configure(EntityTypeBuilder<FaturaInsert> builder)
        {
            // Without a key, EF Core treats these rows as query results only, so they cannot be
            // tracked or saved with SaveChanges.
            builder
            .HasNoKey();

            builder
            .Property(p => p.MasaId)
            .HasColumnName("MasaId");

            builder
            .Property(p => p.FaturaId)
            .HasColumnName("FaturaId");

            builder
            .Property(p => p.CariId)
            .HasColumnName("CariId");

            builder
            .Property(p => p.DepoId)
            .HasColumnName("DepoId");

            builder
            .Property(p => p.Aciklama)
            .HasMaxLength(100)
            .HasColumnName("Aciklama");

            builder
            .Property(p => p.Aciklama2)
            .HasMaxLength(100)
            .HasColumnName("Aciklama2");

            builder
            .Property(p => p.Aciklama3)
            .HasMaxLength(100)
            .HasColumnName("Aciklama3");

            builder
            .Property(p => p.SevkAdresi_FID)
            .HasColumnName("SevkAdresi_FID");
        }
    }
}
