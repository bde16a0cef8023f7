/*
 * Maps the keyless SiparisInsert shape to result columns that share its property names, with
 * 100-character limits on the three description fields and a datetime type for TARIH.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.SiparisSiparisDetayProcedures;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.SiparisSiparisDetayProcedures
{
    /// <summary>
    /// SiparisInsertConfiguration
    /// </summary>
    public class SiparisInsertConfiguration : IEntityTypeConfiguration<SiparisInsert>
    {
        /// <summary>
        /// Configure
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<SiparisInsert> builder)
        {
            // Keyless, so rows are built from queries and are never inserted or updated by
            // SaveChanges.
            builder.HasNoKey();
            builder.Property(p => p.SiparisId).HasColumnName("SiparisId");
            builder.Property(p => p.CariId).HasColumnName("CariId");
            builder.Property(p => p.DepoId).HasColumnName("DepoId");
            builder.Property(p => p.Aciklama).HasColumnName("Aciklama").HasMaxLength(100);
            builder.Property(p => p.Aciklama2).HasColumnName("Aciklama2").HasMaxLength(100);
            builder.Property(p => p.Aciklama3).HasColumnName("Aciklama3").HasMaxLength(100);
            builder.Property(p => p.SevkAdresi_FID).HasColumnName("SevkAdresi_FID");
            // datetime is SQL Server's older date type, which stores times to about 1/300 of a
            // second.
            builder.Property(p => p.TARIH).HasColumnName("TARIH").HasColumnType("datetime");
        }
    }

}
