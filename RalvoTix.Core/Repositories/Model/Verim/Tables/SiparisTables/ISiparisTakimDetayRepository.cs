/*
 * Typed repository for SiparisTakimDetay that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables
{
    public interface ISiparisTakimDetayRepository : IRepository<SiparisTakimDetay>
    {
    }
}
