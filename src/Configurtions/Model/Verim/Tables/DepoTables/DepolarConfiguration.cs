/*
 * Maps the Depolar entity onto the DEPOLAR table in the dbo schema, and EF Core calls Configure
 * while it builds the model. Each property is bound to a column of the same name, and the string
 * columns are given length limits.
 */
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.DepoTables
{
    public class DepolarConfiguration : IEntityTypeConfiguration<Depolar>
    {
        public void Configure(EntityTypeBuilder<Depolar> builder)
        {
            builder.ToTable("DEPOLAR", "dbo");
            builder.HasKey(t => t.Depolar_ID);
            // The database generates this key on insert, so new Depolar objects should leave it
            // unset.
            builder.Property(f => f.Depolar_ID)
                .HasColumnName("Depolar_ID")
                .UseIdentityColumn()
                .IsRequired();
            // The limits set the nvarchar size when the schema is built from this model.
            builder.Property(f => f.DEPOADI)
                .HasColumnName("DEPOADI")
                .HasMaxLength(20);
            builder.Property(f => f.ADRES1)
                .HasColumnName("ADRES1")
                .HasMaxLength(50);
            builder.Property(f => f.ADRES2)
                .HasColumnName("ADRES2")
                .HasMaxLength(50);
            builder.Property(f => f.DEPOKODU)
                .HasColumnName("DEPOKODU")
                .HasMaxLength(10);

        }
    }
}
