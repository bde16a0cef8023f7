/*
 * Gives FaturaStokSablonu only the generic data access inherited from RepositoryVerim, with no
 * queries of its own.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.FaturaTables;
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.FaturaTables
{
    public class FaturaStokSablonuRepository: RepositoryVerim<FaturaStokSablonu>, IFaturaStokSablonuRepository
    {

        public FaturaStokSablonuRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
