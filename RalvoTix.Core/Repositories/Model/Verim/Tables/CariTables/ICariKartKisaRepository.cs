/*
 * Adds two CariKartKisa operations: a list filtered by plasiyerId, and CariKartBakim, which takes
 * a cariKartId and returns only a Task.
 */
using RalvoTix.Entity.Models.Verim.Tables.CariTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.CariTables
{
    public interface ICariKartKisaRepository : IRepository<CariKartKisa>
    {
        Task<IEnumerable<CariKartKisa>> GetCariKartsFromPlasiyer(int plasiyerId);
        Task CariKartBakim(int cariKartId);
    }
}
