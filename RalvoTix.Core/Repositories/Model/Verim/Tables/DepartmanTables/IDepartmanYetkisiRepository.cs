/*
 * Adds a query that returns the DepartmanYetkisi rows for one kullaniciFid value, as a sequence.
 */
using RalvoTix.Entity.Models.Verim.Tables.DepartmanTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.DepartmanTables
{
    public interface IDepartmanYetkisiRepository : IRepository<DepartmanYetkisi>
    {
        Task<IEnumerable<DepartmanYetkisi>> GetDepartmanYetkisisByKullaniciId(int kullaniciFid);
    }
}
