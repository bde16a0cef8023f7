/*
 * Typed repository for StokFisi that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokFisiTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.StokFisiTables
{
    public interface IStokFisiRepository : IRepository<StokFisi>
    {
    }
}
