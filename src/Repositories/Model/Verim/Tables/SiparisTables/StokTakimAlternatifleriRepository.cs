/*
 * Reads StokTakimAlternatifleri rows: beyond its base repository, it adds one lookup keyed on a
 * pair of StokKart ids.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables;
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.SiparisTables
{
    public class StokTakimAlternatifleriRepository : RepositoryVerim<StokTakimAlternatifleri>, IStokTakimAlternatifleriRepository
    {
        public StokTakimAlternatifleriRepository(AppVerimContext context) : base(context)
        {
        }
        /// <summary>
        /// Both ids must match on the same row, with StokKart_FID equal to stokKartId and
        /// StokKart_FID2 equal to stokKart2Id. Swapping the arguments therefore finds only rows
        /// stored the other way round, and no match gives an empty list.
        /// </summary>
        public async Task<IEnumerable<StokTakimAlternatifleri>> getAlternatifsByStokId(int stokKartId, int stokKart2Id)
        {
            return await _context.StokTakimAlternatifleris.Where(fd => fd.StokKart_FID == stokKartId && fd.StokKart_FID2 == stokKart2Id).ToListAsync();
        }
    }
}
