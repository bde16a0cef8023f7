/*
 * Maps the Firma entity onto dbo.FIRMA with Entity Framework Core, using an identity key and a
 * required FIRMAUNVANI column.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.VerimSql.Tables;

public class FirmaConfiguration : IEntityTypeConfiguration<Firma>
{
    public void Configure(EntityTypeBuilder<Firma> builder)
    {
        builder.ToTable("FIRMA", "dbo");
        builder.HasKey(f => f.FirmaId);
        builder.Property(f => f.FirmaId).HasColumnName("Firma_ID").IsRequired().UseIdentityColumn();
        builder.Property(f => f.FirmaUnvani).HasColumnName("FIRMAUNVANI").IsRequired();
        // The column name ISFTPUPLOAD does not match the property, so LINQ queries on
        // _JokerTorderex are translated to this column.
        builder.Property(f => f._JokerTorderex).HasColumnName("ISFTPUPLOAD");
    }
}
