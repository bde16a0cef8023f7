/*
 * Data repository for Vardiya entities, taking all of its queries and writes from RepositoryVerim
 * over the AppVerimContext passed in.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.VardiyaTables;
using RalvoTix.Entity.Models.Verim.Tables.VardiyaTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.VardiyaTables
{
    public class VardiyaRepository : RepositoryVerim<Vardiya>, IVardiyaRepository
    {
        public VardiyaRepository(AppVerimContext context) : base(context)
        {

        }
    }
}
