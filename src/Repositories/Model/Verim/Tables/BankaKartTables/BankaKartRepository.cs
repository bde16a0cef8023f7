/*
 * Gives BankaKart only the generic data access inherited from RepositoryVerim, with no queries of
 * its own.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.BankaKartTables;
using RalvoTix.Entity.Models.Verim.Tables.BankaKartTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.BankaKartTables
{
    public class BankaKartRepository : RepositoryVerim<BankaKart>, IBankaKartRepository
    {
        public BankaKartRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
