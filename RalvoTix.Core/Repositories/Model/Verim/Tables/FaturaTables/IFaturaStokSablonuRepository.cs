/*
 * Typed repository for FaturaStokSablonu that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.FaturaTables
{
    public interface IFaturaStokSablonuRepository : IRepository<FaturaStokSablonu>
    {
    }
}
