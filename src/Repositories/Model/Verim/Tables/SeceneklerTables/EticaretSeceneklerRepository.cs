/*
 * Gives access to EticaretSecenekler entities only through the inherited base repository; the
 * constructor forwards the AppVerimContext and nothing more.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.SeceneklerTables;
using RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.SeceneklerTables
{
    public class EticaretSeceneklerRepository : RepositoryVerim<EticaretSecenekler>, IEticaretSeceneklerRepository
    {
        public EticaretSeceneklerRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
