/*
 * Gives DepoSayDT only the generic data access inherited from RepositoryVerim, adding no queries.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.DepoTables;
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.DepoTables
{
    public class DepoSayDTRepository: RepositoryVerim<DepoSayDT>, IDepoSayDTRepository
    {
        public DepoSayDTRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
