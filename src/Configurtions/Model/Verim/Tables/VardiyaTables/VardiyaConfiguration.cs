/*
 * Maps the Vardiya entity to the dbo.__VARDIYA table for Entity Framework Core, renaming its key
 * and both date columns.
 */
using RalvoTix.Entity.Models.Verim.Tables.VardiyaTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.VardiyaTables
{
    public class VardiyaConfiguration:IEntityTypeConfiguration<Vardiya>
    {
        public void Configure(EntityTypeBuilder<Vardiya> builder)
        {
            builder.ToTable("__VARDIYA","dbo");

            builder.HasKey(v => v.VardiyaId);

            // The key is an identity column that starts at 1 and rises by 1, so the database
            // assigns its value on insert.
            builder.Property(v => v.VardiyaId).IsRequired().HasColumnName("Vardiya_ID").UseIdentityColumn(1,1);

            builder.Property(v => v.BaslangicTarihi).HasColumnName("Vardiya_Baslangic").HasColumnType("datetime");
            builder.Property(v => v.BitisTarihi).HasColumnName("Vardiya_Bitis").HasColumnType("datetime");
        }
    }
}
