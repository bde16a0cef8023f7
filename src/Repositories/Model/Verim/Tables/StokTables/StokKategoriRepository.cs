/*
 * Data repository for StokKategori entities, taking all of its queries and writes from
 * RepositoryVerim over the AppVerimContext passed in.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokTables
{
    public class StokKategoriRepository : RepositoryVerim<StokKategori>, IStokKategoriRepository
    {
        public StokKategoriRepository(AppVerimContext context) : base(context)
        {

        }
    }
}
