/*
 * Maps DepartmanYetkisi onto dbo.__KULLANICIDEPARTMANYETKISI, naming its three columns explicitly
 * and configuring no relationships.
 */
using RalvoTix.Entity.Models.Verim.Tables.DepartmanTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.DepartmanTables
{
    public class DepartmanYetkisiConfiguration : IEntityTypeConfiguration<DepartmanYetkisi>
    {
        public void Configure(EntityTypeBuilder<DepartmanYetkisi> builder)
        {
            builder.ToTable("__KULLANICIDEPARTMANYETKISI", "dbo");

            // Keyless types are read-only to EF Core: their rows can be queried but are never
            // tracked, so SaveChanges cannot insert, update or delete them.
            builder.HasNoKey(); // Primary key atanmayacak

            builder.Property(d => d.Kullanici_FID)
                   .HasColumnName("Kullanici_FID");

            builder.Property(d => d.Departman_FID)
                   .HasColumnName("Departman_FID");

            builder.Property(d => d.Yetki)
                   .HasColumnName("Yetki");
        }
    }
}
