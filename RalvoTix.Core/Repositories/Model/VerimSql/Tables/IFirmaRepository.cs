/*
 * Adds GetByFirmaId, which returns a sequence of Firma rather than one entity for an id.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;

namespace RalvoTix.Core.Repositories.Model.VerimSql.Tables
{
    public interface IFirmaRepository : IRepository<Firma>
    {
        Task<IEnumerable<Firma>> GetByFirmaId(int id);
    }
}
