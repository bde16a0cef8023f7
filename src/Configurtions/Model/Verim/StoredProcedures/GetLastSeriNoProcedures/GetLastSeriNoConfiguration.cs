/*
 * Maps the GetLastSeriNo result as a keyless type and configures its sonSeriNo column as required,
 * with a maximum of 30 characters. EF Core applies this configuration when it builds the model.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.GetLastSeriNoProcedures;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace RalvoTix.Data.Configurtions.Model.Verim.StoredProcedures.GetLastSeriNoProcedures
{
    public class GetLastSeriNoConfiguration : IEntityTypeConfiguration<GetLastSeriNo>
    {
        public void Configure(EntityTypeBuilder<GetLastSeriNo> builder)
        {
            builder
            .HasNoKey();

            builder
            .Property(m => m.sonSeriNo)
            .IsRequired()
            .HasMaxLength(30)
            .HasColumnName("sonSeriNo");
        }
    }
}
