/*
 * Reads Firma rows from AppVerimSqlContext and adds a lookup by FirmaId to the RepositoryVerimSql
 * base.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using RalvoTix.Core.Repositories.Model.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.VerimSql.Tables
{
    public class FirmaRepository : RepositoryVerimSql<Firma>, IFirmaRepository
    {
        public FirmaRepository(AppVerimSqlContext context) : base(context)
        {
        }

        public async Task<IEnumerable<Firma>> GetByFirmaId(int id)
        {
            return await _context.Firma.Where(f => f.FirmaId == id).ToListAsync();
        }
    }
}
