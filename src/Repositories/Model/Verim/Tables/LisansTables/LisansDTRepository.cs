/*
 * Reads LisansDT rows: beyond its base repository, it adds one lookup of every row tied to a
 * CariKart id.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.LisansTables;
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.LisansTables
{
    public class LisansDTRepository : RepositoryVerim<LisansDT>, ILisansDTRepository
    {
        public LisansDTRepository(AppVerimContext context) : base(context)
        {
        }
        /// <summary>
        /// Filters on CariKart_FID in the database and loads all matches into a list; no match
        /// gives an empty list.
        /// </summary>
        public async Task<IEnumerable<LisansDT>> GetLisansDTsByCariKart(int cariId)
        {
            return await _context.LisansDT.Where(fd => fd.CariKart_FID == cariId).ToListAsync();
        }
    }
}
