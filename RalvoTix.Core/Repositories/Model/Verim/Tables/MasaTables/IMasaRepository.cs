/*
 * Typed repository for Masa that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.MasaTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.MasaTables
{
    public interface IMasaRepository : IRepository<Masa>
    {
    }
}
