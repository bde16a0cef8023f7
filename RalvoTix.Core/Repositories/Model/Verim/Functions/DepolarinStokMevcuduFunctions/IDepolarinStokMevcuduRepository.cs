/*
 * Extends the generic DepolarinStokMevcudu repository with a parameterless GetFromFunctions, so
 * callers cannot pass a filter through it.
 */
using RalvoTix.Entity.Models.Verim.Functions.DepolarinStokMevcuduFunctions;

namespace RalvoTix.Core.Repositories.Model.Verim.Functions.DepolarinStokMevcuduFunctions
{
    public interface IDepolarinStokMevcuduRepository : IRepository<DepolarinStokMevcudu>
    {
        Task<IEnumerable<DepolarinStokMevcudu>> GetFromFunctions();
    }
}
