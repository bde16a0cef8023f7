/*
 * Gives access to KasaIslem entities only through the inherited base repository and adds no
 * queries; its entity and interface come from the KasaIslemTables namespaces.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.KasaIslemTables;
using RalvoTix.Entity.Models.Verim.Tables.KasaIslemTables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.KasaTables
{
    public class KasaIslemRepository : RepositoryVerim<KasaIslem>, IKasaIslemRepository
    {
        public KasaIslemRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
