/*
 * Reads SiparisDetay rows: beyond its base repository, it adds one lookup of every detail row tied
 * to a Siparis_FID.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.SecenekTables;
using RalvoTix.Entity.Models.Verim.Tables.SecenekTables;
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.SiparisTables
{
    public class SiparisDetayRepository : RepositoryVerim<SiparisDetay>, ISiparisDetayRepository
    {
        public SiparisDetayRepository(AppVerimContext context) : base(context)
        {
        }

        /// <summary>
        /// The filter runs in the database and all matches are loaded into a list before returning;
        /// an id with no detail rows gives an empty list.
        /// </summary>
        public async Task<IEnumerable<SiparisDetay>> GetAllBySiparisId(int siparisId)
        {
            return await _context.SiparisDetays.Where(fd => fd.Siparis_FID == siparisId).ToListAsync();
        }
    }
}
