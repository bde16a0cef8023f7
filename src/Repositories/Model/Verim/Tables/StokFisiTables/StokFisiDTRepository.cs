/*
 * Data repository for StokFisiDT entities, taking all of its queries and writes from
 * RepositoryVerim over the AppVerimContext passed in.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokFisiTables;
using RalvoTix.Entity.Models.Verim.Tables.StokFisiTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokFisiTables
{
    public class StokFisiDTRepository : RepositoryVerim<StokFisiDT>, IStokFisiDTRepository
    {
        public StokFisiDTRepository(AppVerimContext context) : base(context)
        {

        }
    }
}
