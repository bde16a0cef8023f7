/*
 * Typed repository for KasaKart that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.KasaKartTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.KasaKartTables
{
    public interface IKasaKartRepository : IRepository<KasaKart>
    {
    }
}
