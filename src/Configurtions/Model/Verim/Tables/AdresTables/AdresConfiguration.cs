/*
 * Maps the Adres entity to the dbo.ADRES table with Adres_ID as its key. Unlike the keyless
 * shapes, this type is tracked and can be inserted and updated. The remaining properties map to
 * same-named columns with length limits.
 */
using RalvoTix.Entity.Models.Verim.Tables.AdresTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.AdresTables
{
    /// <summary>
    /// Adres Configuration
    /// </summary>
    public class AdresConfiguration:IEntityTypeConfiguration<Adres>
    {
        /// <summary>
        /// Adres tablosuna modeli bağlar.
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<Adres> builder)
        {
            builder.ToTable("ADRES", "dbo");
            // Adres_ID is the key EF Core uses to track each row and to find it again on update or
            // delete.
            builder.HasKey(f => f.Adres_ID);
            // UseIdentityColumn makes SQL Server generate the value on insert, so a new Adres is
            // added with the default id and EF Core reads the generated number back after
            // SaveChanges.
            builder.Property(f => f.Adres_ID).UseIdentityColumn().HasColumnName("Adres_ID").IsRequired(true);
            builder.Property(f => f.CariKart_FID).HasColumnName("CariKart_FID");
            builder.Property(f => f.ADRESTURU).HasColumnName("ADRESTURU").HasMaxLength(32);
            builder.Property(f => f.ILGILIA).HasColumnName("ILGILIA").HasMaxLength(75);
            builder.Property(f => f.ILGILIB).HasColumnName("ILGILIB").HasMaxLength(75);
            builder.Property(f => f.ADRESADI).HasColumnName("ADRESADI").HasMaxLength(75);
            builder.Property(f => f.ADRES).HasColumnName("ADRES").HasMaxLength(100);
            builder.Property(f => f.ADRES2).HasColumnName("ADRES2").HasMaxLength(100);
            builder.Property(f => f.ULKESI).HasColumnName("ULKESI").HasMaxLength(64);
            builder.Property(f => f.ILI).HasColumnName("ILI").HasMaxLength(32);
            builder.Property(f => f.ILCESI).HasColumnName("ILCESI").HasMaxLength(32);
            builder.Property(f => f.TELEFONU).HasColumnName("TELEFONU").HasMaxLength(64);
            builder.Property(f => f.POSTAKODU).HasColumnName("POSTAKODU").HasMaxLength(32);
            // UNVAN is the widest text column at 150 characters, and these lengths size the
            // columns when the schema is created from this model.
            builder.Property(f => f.UNVAN).HasColumnName("UNVAN").HasMaxLength(150);
            builder.Property(f => f.VERGIDAIRESI).HasColumnName("VERGIDAIRESI").HasMaxLength(128);
            builder.Property(f => f.VERGINUMARASI).HasColumnName("VERGINUMARASI").HasMaxLength(64);


        }
    }
}
