/*
 * Gives access to Masa entities through the inherited base repository and adds nothing beyond
 * passing the context to the base.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.MasaTables;
using RalvoTix.Entity.Models.Verim.Tables.MasaTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.MasaTables
{
    public class MasaRepository : RepositoryVerim<Masa>, IMasaRepository
    {
        public MasaRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
