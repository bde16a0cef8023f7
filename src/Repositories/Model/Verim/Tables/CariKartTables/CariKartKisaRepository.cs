/*
 * Reads CariKartKisa rows by Plasiyer_FID and runs the SP$BakimCariKartToplamlariTEK procedure for
 * a single account.
 */
using RalvoTix.Core.Repositories;
using RalvoTix.Core.Repositories.Model.Verim.Tables.CariTables;
using RalvoTix.Entity.Models.Verim.Tables.CariTables;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.CariKartTables
{
    public class CariKartKisaRepository : RepositoryVerim<CariKartKisa>, ICariKartKisaRepository
    {
        public CariKartKisaRepository(AppVerimContext context) : base(context)
        {

        }

        /// <summary>
        /// Loads all rows whose Plasiyer_FID equals plasiyerId into a list, which is empty when
        /// none match.
        /// </summary>
        public async Task<IEnumerable<CariKartKisa>> GetCariKartsFromPlasiyer(int plasiyerId)
        {
            return await _context.CariKartKisas.Where(fd => fd.Plasiyer_FID == plasiyerId).ToListAsync();
        }

        /// <summary>
        /// Executes the procedure with cariKartId as its only parameter and discards the
        /// affected-row count, so callers learn of a failure only through an exception.
        /// </summary>
        public async Task CariKartBakim(int cariKartId)
        {
            List<SqlParameter> parameters = new List<SqlParameter>()
            {
                new SqlParameter("@cariKart_ID", cariKartId),
            };

            await _context.Database.ExecuteSqlRawAsync(" EXEC SP$BakimCariKartToplamlariTEK @cariKart_ID", parameters.ToArray());
        }

    }
}
