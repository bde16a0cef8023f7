/*
 * Maps the Departman entity onto the dbo.__DEPARTMANLAR table for Entity Framework Core, for use
 * while it builds its model.
 */
using RalvoTix.Entity.Models.Verim.Tables.DepartmanTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.DepartmanTables
{
    public class DepartmanConfiguration : IEntityTypeConfiguration<Departman>
    {
        public void Configure(EntityTypeBuilder<Departman> builder)
        {
            builder.ToTable("__DEPARTMANLAR", "dbo");

            builder.HasKey(d => d.DepartmanId); // Primary Key

            // Seed 1 and step 1, so SQL Server gives new rows the keys 1, 2, 3 in turn; the key is
            // generated on insert rather than by the application.
            builder.Property(d => d.DepartmanId)
                .UseIdentityColumn(1, 1)
                .IsRequired()
                .HasColumnName("Departman_ID");

            builder.Property(d => d.DepartmanAdi)
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnName("DepartmanAdi");
        }
    }
}
