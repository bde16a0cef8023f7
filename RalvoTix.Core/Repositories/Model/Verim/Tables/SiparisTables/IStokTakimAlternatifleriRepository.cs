/*
 * Adds getAlternatifsByStokId, which filters StokTakimAlternatifleri rows by two ids, stokKartId
 * and stokKart2Id, and returns a sequence.
 */
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables
{
    public interface IStokTakimAlternatifleriRepository : IRepository<StokTakimAlternatifleri>
    {
        Task<IEnumerable<StokTakimAlternatifleri>> getAlternatifsByStokId(int stokKartId, int stokKart2Id);
    }
}
