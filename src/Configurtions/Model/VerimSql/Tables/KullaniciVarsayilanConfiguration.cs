/*
 * Maps KullaniciVarsayilan onto dbo.KULLANICIVARSAYILAN with Entity Framework Core. Each row holds
 * one user's default firm, cash box, warehouse, retail account, invoice printing and Plasiyer_FID
 * values.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.VerimSql.Tables;

public class KullaniciVarsayilanConfiguration : IEntityTypeConfiguration<KullaniciVarsayilan>
{
    public void Configure(EntityTypeBuilder<KullaniciVarsayilan> builder)
    {
        builder.ToTable("KULLANICIVARSAYILAN", "dbo");
        // The user id is itself the primary key, so each user has at most one defaults row.
        builder.HasKey(k => k.KullaniciId);

        builder.Property(k => k.KullaniciId).HasColumnName("Kullanici_FID").IsRequired();
        builder.Property(k => k.FirmaId).HasColumnName("Firma_FID").IsRequired();
        // VarsayilanKasaId, VarsayilanDepoId and VarsayilanCariId are stored under their column
        // names Kasa_FID, Depolar_FID and PerakendeCariKart_FID.
        builder.Property(k => k.VarsayilanKasaId).HasColumnName("Kasa_FID");
        builder.Property(k => k.VarsayilanDepoId).HasColumnName("Depolar_FID");
        builder.Property(k => k.VarsayilanCariId).HasColumnName("PerakendeCariKart_FID");
        builder.Property(k => k.FaturaYazdirma).HasColumnName("FaturaYazdirma");
        builder.Property(k => k.Plasiyer_FID).HasColumnName("Plasiyer_FID");
    }
}
