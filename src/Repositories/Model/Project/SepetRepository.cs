/*
 * Reads Sepet rows from AppVerimContext and adds a lookup by MasaId to the shared RepositoryVerim
 * base.
 */
using RalvoTix.Core.Repositories.Model.Project;
using RalvoTix.Entity.Models.Project;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Project
{
    public class SepetRepository : RepositoryVerim<Sepet>, ISepetRepository
    {
        public SepetRepository(AppVerimContext context) : base(context)
        {
        }

        public async Task<IEnumerable<Sepet>> GetAllByMasaId(int masaId)
        {
            return await _context.Sepets.Where(s => s.MasaId == masaId).ToListAsync();
        }
    }
}
