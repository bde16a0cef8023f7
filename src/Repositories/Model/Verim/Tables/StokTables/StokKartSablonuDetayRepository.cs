/*
 * Data repository for StokKartSablonuDetay entities, taking all of its queries and writes from
 * RepositoryVerim over the AppVerimContext passed in.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokTables
{
    public class StokKartSablonuDetayRepository : RepositoryVerim<StokKartSablonuDetay>, IStokKartSablonuDetayRepository
    {
        public StokKartSablonuDetayRepository(AppVerimContext context) : base(context)
        {

        }
    }
}
