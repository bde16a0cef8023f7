/*
 * Gives access to KasaKart entities only through the inherited base repository; the constructor
 * just passes the AppVerimContext to the base.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.KasaKartTables;
using RalvoTix.Entity.Models.Verim.Tables.KasaKartTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.KasaKartTables
{
    public class KasaKartRepository : RepositoryVerim<KasaKart>, IKasaKartRepository
    {
        public KasaKartRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
