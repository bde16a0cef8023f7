/*
 * Extends the generic Adres repository with a lookup that returns the Adres rows for one cariId.
 */
using RalvoTix.Entity.Models.Verim.Tables.AdresTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.AdresTables
{
    public interface IAdresRepository : IRepository<Adres>
    {
        Task<IEnumerable<Adres>> GetAllByCariId(int cariId);
    }
}
