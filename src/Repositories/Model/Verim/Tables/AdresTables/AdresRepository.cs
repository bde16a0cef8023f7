/*
 * Reads the Adres rows that belong to one CariKart_FID.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.AdresTables;
using RalvoTix.Entity.Models.Verim.Tables.AdresTables;
using RalvoTix.Entity.Models.Verim.Tables.BankaKartTables;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.AdresTables
{
    public class AdresRepository: RepositoryVerim<Adres>, IAdresRepository
    {
        public AdresRepository(AppVerimContext context) : base(context)
        {
        }

        /// <summary>
        /// Returns every Adres whose CariKart_FID equals cariId as a materialized list. No match
        /// gives an empty list, not null.
        /// </summary>
        public async Task<IEnumerable<Adres>> GetAllByCariId(int cariId)
        {
            return await _context.Adress.Where(fd => fd.CariKart_FID == cariId).ToListAsync();
        }
    }
}
