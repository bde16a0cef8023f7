/*
 * Reads SepetDetay rows from AppVerimContext and adds a lookup by basket to the shared
 * RepositoryVerim base.
 */
using RalvoTix.Core.Repositories.Model.Project;
using RalvoTix.Entity.Models.Project;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Project
{
    public class SepetDetayRepository : RepositoryVerim<SepetDetay>, ISepetDetayRepository
    {
        public SepetDetayRepository(AppVerimContext context) : base(context)
        {
        }

        public async Task<IEnumerable<SepetDetay>> GetAllBySepetDetayId(int sepetId)
        {
            return await _context.SepetDetays.Where(s => s.SepetId == sepetId).ToListAsync();
        }
    }
}
