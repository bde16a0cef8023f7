/*
 * Adds GetSeceneksByKullaniciId, which returns the Secenekler rows for one kullaniciId as a
 * sequence.
 */
using RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.SeceneklerTables
{
    public interface ISeceneklerRepository : IRepository<Secenekler>
    {
        Task<IEnumerable<Secenekler>> GetSeceneksByKullaniciId(int kullaniciId);
    }
}
