/*
 * Maps the Masa entity for Entity Framework Core onto table __MASALAR in schema dbo. It sets the
 * key, the column names, which columns are required and one length limit; EF Core applies it when
 * the model is built.
 */
using RalvoTix.Entity.Models.Verim.Tables.MasaTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.MasaTables
{
    public class MasaConfiguration: IEntityTypeConfiguration<Masa>
    {
        public void Configure(EntityTypeBuilder<Masa> builder)
        {
            builder.ToTable("__MASALAR","dbo");
            builder.HasKey(m => m.MasaId);
            // MasaId is stored in column ID as an identity seeded at 1 and stepping by 1, so the
            // database assigns it on insert.
            builder
                .Property(m => m.MasaId)
                .HasColumnName("ID")
                .IsRequired(true)
                .UseIdentityColumn(1, 1);

             builder.Property(m=>m.DepartmanId)
                .HasColumnName("Departman_FID")
                .IsRequired(true);

            // MasaAdi is non-nullable and limited to 50 characters in the column definition.
            builder.Property(m => m.MasaAdi)
                .HasColumnName("MasaAdi")
                .IsRequired(true)
                .HasMaxLength(50);
            // Only the column name is set, so its type and nullability follow from the property's
            // CLR type by convention.
            builder.Property(m=>m.Kullanimda)
                .HasColumnName("Kullanimda");
        }
    }
}
