/*
 * Gives access to Secenek entities through the inherited base repository; the constructor only
 * forwards the context.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.SecenekTables;
using RalvoTix.Entity.Models.Verim.Tables.SecenekTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.SecenekTables
{
    public class SecenekRepository : RepositoryVerim<Secenek>, ISecenekRepository
    {
        public SecenekRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
