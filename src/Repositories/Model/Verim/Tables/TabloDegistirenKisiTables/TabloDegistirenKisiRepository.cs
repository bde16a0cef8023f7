/*
 * Data repository for TabloDegistirenKisi entities, taking all of its queries and writes from
 * RepositoryVerim over the AppVerimContext passed in.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.TabloDegistirenKisiTables;
using RalvoTix.Entity.Models.Verim.Tables.TabloDegistirenKisiTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.TabloDegistirenKisiTables
{
    public class TabloDegistirenKisiRepository : RepositoryVerim<TabloDegistirenKisi>, ITabloDegistirenKisiRepository
    {
        public TabloDegistirenKisiRepository(AppVerimContext context) : base(context)
        {

        }
    }
}
