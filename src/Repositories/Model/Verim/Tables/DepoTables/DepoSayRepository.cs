/*
 * Gives DepoSay only the generic data access inherited from RepositoryVerim, adding no queries.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.DepoTables;
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.DepoTables
{
    public class DepoSayRepository : RepositoryVerim<DepoSay>, IDepoSayRepository
    {
        public DepoSayRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
