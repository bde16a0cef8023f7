/*
 * Reads FaturaDetay rows: on top of its base repository's operations, it adds one lookup of every
 * row tied to a FaturaFId.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.FaturaTables;
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.FaturaTables
{
    public class FaturaDetayRepository : RepositoryVerim<FaturaDetay>, IFaturaDetayRepository
    {
        public FaturaDetayRepository(AppVerimContext context) : base(context)
        {
        }

        /// <summary>
        /// The filter runs in the database and ToListAsync loads every match; an id with no rows
        /// gives an empty list, never null.
        /// </summary>
        public async Task<IEnumerable<FaturaDetay>> GetAllByFaturaId(int faturaId)
        {
            return await _context.FaturaDetays.Where(fd => fd.FaturaFId == faturaId).ToListAsync();
        }
    }
}
