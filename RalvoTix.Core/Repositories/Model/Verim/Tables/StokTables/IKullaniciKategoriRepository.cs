/*
 * Adds GetByKullanici, which returns the KullaniciKategori rows for one kullaniciId as a sequence.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables
{
    public interface IKullaniciKategoriRepository : IRepository<KullaniciKategori>
    {
        Task<IEnumerable<KullaniciKategori>> GetByKullanici(int kullaniciId);
    }
}
