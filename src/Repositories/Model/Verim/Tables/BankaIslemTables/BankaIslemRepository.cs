/*
 * Gives BankaIslem only the generic data access inherited from RepositoryVerim, with no queries of
 * its own.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.BankaIslemTables;
using RalvoTix.Entity.Models.Verim.Tables.BankaIslemTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.BankaIslemTables
{
    public class BankaIslemRepository: RepositoryVerim<BankaIslem>, IBankaIslemRepository
    {
        public BankaIslemRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
