/*
 * Typed repository for Secenek that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.SecenekTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.SecenekTables
{
    public interface ISecenekRepository : IRepository<Secenek>
    {
    }
}
