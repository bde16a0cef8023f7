/*
 * Adds GetAllBySiparisId, which returns the SiparisDetay rows for a given siparisId as a sequence.
 */
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables
{
    public interface ISiparisDetayRepository : IRepository<SiparisDetay>
    {
        Task<IEnumerable<SiparisDetay>> GetAllBySiparisId(int siparisId);
    }
}
