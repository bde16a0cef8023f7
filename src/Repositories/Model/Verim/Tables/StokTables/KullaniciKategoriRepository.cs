/*
 * Repository for KullaniciKategori rows. It adds one filtered read by user id to the members
 * inherited from RepositoryVerim.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokTables
{
    public class KullaniciKategoriRepository : RepositoryVerim<KullaniciKategori>, IKullaniciKategoriRepository
    {
        public KullaniciKategoriRepository(AppVerimContext context) : base(context)
        {

        }

        /// <summary>
        /// Loads every KullaniciKategori whose Kullanici_FID equals kullaniciId into a list. If no
        /// row matches, the result is an empty list, not null.
        /// </summary>
        public async Task<IEnumerable<KullaniciKategori>> GetByKullanici(int kullaniciId)
        {
            return await _context.KullaniciKategoris.Where(fd => fd.Kullanici_FID == kullaniciId).ToListAsync();
        }
    }
}
