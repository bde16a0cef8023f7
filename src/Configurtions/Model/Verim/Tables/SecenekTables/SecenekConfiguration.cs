/*
 * Maps the Secenek entity onto the dbo.SECENEK table for Entity Framework Core. It defines one
 * identity key plus plain columns named after their properties, with length and decimal limits on
 * some of them.
 */
using RalvoTix.Entity.Models.Verim.Tables.SecenekTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.SecenekTables
{
    public class SecenekConfiguration : IEntityTypeConfiguration<Secenek>
    {
        public void Configure(EntityTypeBuilder<Secenek> builder)
        {
            builder.ToTable("SECENEK", "dbo");
            builder.HasKey(t => t.Secenek_ID);

            // The database generates the key, starting at 1 and stepping by 1, so new rows should
            // leave Secenek_ID unset and read it back after saving.
            builder.Property(f => f.Secenek_ID).IsRequired()
                .HasColumnName(nameof(Secenek.Secenek_ID)).UseIdentityColumn(1, 1);

            // Column names come from nameof, so renaming a property also renames the column the
            // model expects.
            builder.Property(f => f.RISKLIMITI).HasColumnName(nameof(Secenek.RISKLIMITI));
            builder.Property(f => f.KURCEK).HasColumnName(nameof(Secenek.KURCEK));
            builder.Property(f => f.BARKODACIKLAMA).HasColumnName(nameof(Secenek.BARKODACIKLAMA)).HasMaxLength(20);
            builder.Property(f => f.FiyatGrubu_FID).HasColumnName(nameof(Secenek.FiyatGrubu_FID));
            builder.Property(f => f.FiyatGrubu2_FID).HasColumnName(nameof(Secenek.FiyatGrubu2_FID));
            // DECIMAL(18, 6) keeps six digits after the point and at most twelve before it.
            builder.Property(f => f.VarsRiskLimiti).HasColumnName(nameof(Secenek.VarsRiskLimiti)).HasColumnType("DECIMAL(18, 6)");
            builder.Property(f => f.SiparisDurumKodu).HasColumnName(nameof(Secenek.SiparisDurumKodu)).HasMaxLength(25);
            builder.Property(f => f.SiparisKdvDurumu).HasColumnName(nameof(Secenek.SiparisKdvDurumu)).HasMaxLength(20);
            builder.Property(f => f.SATISFTRKDV).HasColumnName(nameof(Secenek.SATISFTRKDV)).HasMaxLength(20);
        }
    }
}
