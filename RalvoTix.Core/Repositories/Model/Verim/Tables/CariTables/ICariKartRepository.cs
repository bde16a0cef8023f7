/*
 * Offers the same plasiyerId list and CariKartBakim as ICariKartRepository's short counterpart,
 * plus a lookup returning one CariKart by an email and password pair.
 */
using RalvoTix.Entity.Models.Verim.Tables.CariTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.CariTables
{
    public interface ICariKartRepository : IRepository<CariKart>
    {
        Task<IEnumerable<CariKart>> GetCariKartsFromPlasiyer(int plasiyerId);
        Task CariKartBakim(int cariKartId);
        Task<CariKart> GetCariKartFromMailPassword(string email, string password);
    }
}
