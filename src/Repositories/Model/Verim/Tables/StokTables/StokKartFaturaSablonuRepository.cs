/*
 * Repository for StokKartFaturaSablonu rows. Its one added query returns a stock card's template
 * links with their detail and template entities already loaded.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokTables
{
    public class StokKartFaturaSablonuRepository : RepositoryVerim<StokKartFaturaSablonu>, IStokKartFaturaSablonuRepository
    {
        public StokKartFaturaSablonuRepository(AppVerimContext context) : base(context)
        {

        }

        /// <summary>
        /// The Include and ThenInclude pair loads two levels: each returned row has its
        /// StokKartSablonuDetay, and that detail has its StokKartSablonu. Callers can read both
        /// without another query.
        /// </summary>
        public async Task<IEnumerable<StokKartFaturaSablonu>> GetSablonsByStokId(int stokId)
        {
            return await _context.StokKartFaturaSablonus
                 .Include(s => s.StokKartSablonuDetay)
                .ThenInclude(s => s.StokKartSablonu)
                .Where(s => s.StokKartId == stokId)
                .ToListAsync();
        }
    }
}
