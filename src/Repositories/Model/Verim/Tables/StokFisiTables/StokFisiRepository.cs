/*
 * Data repository for StokFisi entities, taking all of its queries and writes from RepositoryVerim
 * over the AppVerimContext passed in.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokFisiTables;
using RalvoTix.Entity.Models.Verim.Tables.StokFisiTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokFisiTables
{
    public class StokFisiRepository : RepositoryVerim<StokFisi>, IStokFisiRepository
    {
        public StokFisiRepository(AppVerimContext context) : base(context)
        {

        }
    }
}
