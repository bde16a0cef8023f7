/*
 * Typed repository for StokFisiDT that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokFisiTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.StokFisiTables
{
    public interface IStokFisiDTRepository : IRepository<StokFisiDT>
    {
    }
}
