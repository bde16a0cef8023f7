/*
 * Reads DepartmanYetkisi rows for a single Kullanici_FID.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.DepartmanTables;
using RalvoTix.Entity.Models.Verim.Tables.DepartmanTables;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.DepartmanTables
{
    public class DepartmanYetkisiRepository : RepositoryVerim<DepartmanYetkisi>, IDepartmanYetkisiRepository
    {
        public DepartmanYetkisiRepository(AppVerimContext context) : base(context)
        {

        }

        /// <summary>
        /// Filters on Kullanici_FID and returns all matches as a list, or an empty list when there
        /// is none.
        /// </summary>
        public async Task<IEnumerable<DepartmanYetkisi>> GetDepartmanYetkisisByKullaniciId(int kullaniciFid)
        {
            return await _context.DepartmanYetkisis.Where(fd => fd.Kullanici_FID == kullaniciFid).ToListAsync();
        }
    }
}
