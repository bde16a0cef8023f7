/*
 * Maps the StokFisiDT entity onto the dbo.STOKFISIDT table for Entity Framework Core. Every
 * property gets an explicit column name, and string and numeric columns get explicit sizes and SQL
 * types instead of EF's defaults. The _FID columns are mapped only as plain scalar values, so no
 * relationships or foreign key constraints are declared here.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokFisiTables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace RalvoTix.Data.Configurtions.Model.Verim.Tables.StokFisiTables;

/// <summary>
/// EF Core calls Configure when it builds the model, and the settings below apply to every query
/// and insert against this entity.
/// </summary>
internal class StokFisiDTConfiguration : IEntityTypeConfiguration<StokFisiDT>
{
    public void Configure(EntityTypeBuilder<StokFisiDT> builder)
    {
        builder.ToTable("STOKFISIDT", "dbo");
        builder.HasKey(f => f.StokFisiDT_ID);
        // The identity starts at 1 and steps by 1, so the database assigns 1, 2, 3 and so on; the
        // key should stay at its default on insert.
        builder.Property(f => f.StokFisiDT_ID).IsRequired().HasColumnName("StokFisiDT_ID").UseIdentityColumn(1, 1);
        // Mapped only as columns, so EF neither enforces nor loads the related rows for these ids.
        builder.Property(f => f.StokFisi_FID).HasColumnName("StokFisi_FID");
        builder.Property(f => f.StokKart_FID).HasColumnName("StokKart_FID");
        builder.Property(f => f.Depolar_FID).HasColumnName("Depolar_FID");
        builder.Property(f => f.Depolar_FID2).HasColumnName("Depolar_FID2");
        builder.Property(f => f.TMP_Serino).HasColumnName("TMP_Serino");
        // SQL Server datetime rounds to about 3 ms and cannot hold dates before 1753, so DateTime
        // values may not round-trip exactly.
        builder.Property(f => f.ISLEMTARIHI).HasColumnName("ISLEMTARIHI").HasColumnType("datetime");
        // Max lengths set the column size in migrations, for example nvarchar(10) for DONEM.
        builder.Property(f => f.DONEM).HasColumnName("DONEM").HasMaxLength(10);
        builder.Property(f => f.TURU).HasColumnName("TURU").HasMaxLength(10);
        builder.Property(f => f.ACIKLAMA).HasColumnName("ACIKLAMA").HasMaxLength(100);
        // DECIMAL(18, 6) keeps 12 integer and 6 fractional digits, so 1.2345678 is stored as
        // 1.234568.
        builder.Property(f => f.GIRENMIKTAR).HasColumnName("GIRENMIKTAR").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.CIKANMIKTAR).HasColumnName("CIKANMIKTAR").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.MIKTARI).HasColumnName("MIKTARI").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.REFBIRIMI).HasColumnName("REFBIRIMI").HasMaxLength(10);
        builder.Property(f => f.REFCARP).HasColumnName("REFCARP").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.BIRIMI).HasColumnName("BIRIMI").HasMaxLength(10);
        builder.Property(f => f.BIRIMFIYAT).HasColumnName("BIRIMFIYAT").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.PARABIRIMI).HasColumnName("PARABIRIMI").HasMaxLength(5);
        builder.Property(f => f.TOPLAM).HasColumnName("TOPLAM").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.KDV).HasColumnName("KDV").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.KDVTL).HasColumnName("KDVTL").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.DVZBIRIMFIYAT).HasColumnName("DVZBIRIMFIYAT").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.STOKDOVIZEDERI).HasColumnName("STOKDOVIZEDERI").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.KODU).HasColumnName("KODU").HasMaxLength(30);
        builder.Property(f => f.SATIR).HasColumnName("SATIR").HasMaxLength(8);
        builder.Property(f => f.BARKOD).HasColumnName("BARKOD").HasMaxLength(30);
        builder.Property(f => f.KDVSIZTOPLAM).HasColumnName("KDVSIZTOPLAM").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.ISLEMTIPI).HasColumnName("ISLEMTIPI").HasMaxLength(25);
        builder.Property(f => f.TOTALSTOK).HasColumnName("TOTALSTOK").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.SATIRTUTARI).HasColumnName("SATIRTUTARI").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.SATIRKARI).HasColumnName("SATIRKARI").HasColumnType("DECIMAL(18, 6)");
        builder.Property(f => f.STOKDOVIZI).HasColumnName("STOKDOVIZI").HasMaxLength(10);
        builder.Property(f => f.ISLEMKODU).HasColumnName("ISLEMKODU").HasMaxLength(25);
        // With no type or length given, this column uses EF's convention for its CLR type.
        builder.Property(f => f.GC_Tipi).HasColumnName("GC_Tipi");

    }
}
