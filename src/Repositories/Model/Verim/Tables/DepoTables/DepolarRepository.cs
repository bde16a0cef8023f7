/*
 * Gives Depolar only the generic data access inherited from RepositoryVerim, adding no queries.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.DepoTables;
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.DepoTables
{
    public class DepolarRepository : RepositoryVerim<Depolar>, IDepolarRepository
    {
        public DepolarRepository(AppVerimContext context) : base(context)
        {

        }

    }
}
