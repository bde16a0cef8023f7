/*
 * Adds AddSiparisWithDetayAsync, which takes a SiparisSiparisDetayInsertDto holding two ids, a
 * SiparisDto header and SiparisDetayDto lines, and yields an int.
 */
using RalvoTix.Dto.Model.Verim.StoredProcedures.SiparisSiparisDetayProcedures;
using RalvoTix.Dto.Model.Verim.Tables.FaturaTables;
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables
{
    public interface ISiparisRepository : IRepository<Siparis>
    {
        Task<int> AddSiparisWithDetayAsync(SiparisSiparisDetayInsertDto siparisSiparisDetayInsertDto);
    }
}
