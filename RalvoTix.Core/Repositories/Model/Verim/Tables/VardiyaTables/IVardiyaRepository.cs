/*
 * Typed repository for Vardiya that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.VardiyaTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.VardiyaTables
{
    public interface IVardiyaRepository : IRepository<Vardiya>
    {
    }
}
