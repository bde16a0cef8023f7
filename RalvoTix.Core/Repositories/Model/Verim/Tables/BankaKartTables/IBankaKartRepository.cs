/*
 * Typed repository for BankaKart that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.BankaKartTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.BankaKartTables
{
    public interface IBankaKartRepository : IRepository<BankaKart>
    {
    }
}
