/*
 * Typed repository for Depolar that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.DepoTables
{
    public interface IDepolarRepository : IRepository<Depolar>
    {
    }
}
