/*
 * Repository for stock card images. It adds a single-row lookup and a full-list lookup, both
 * filtered on StokKart_FID.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokTables
{
    public class StokResimRepository : RepositoryVerim<StokResim>, IStokResimRepository
    {
        public StokResimRepository(AppVerimContext context) : base(context)
        {
        }


        /// <summary>
        /// Returns the first matching image or null when the card has none. The query has no
        /// ordering, so it does not fix which row comes first when there are several.
        /// </summary>
        public async Task<StokResim> GetStokResimByStokKart(int stokKartId)
        {
            return await _context.StokResim.FirstOrDefaultAsync(s => s.StokKart_FID == stokKartId);
        }

        /// <summary>
        /// Returns every image row of the card, or an empty list if it has none.
        /// </summary>
        public async Task<IEnumerable<StokResim>> GetStokResimsByStokKart(int stokKartId)
        {
            return await _context.StokResim.Where(s => s.StokKart_FID == stokKartId).ToListAsync();
        }
    }
}
