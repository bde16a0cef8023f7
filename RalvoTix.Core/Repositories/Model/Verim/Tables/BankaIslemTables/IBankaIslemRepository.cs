/*
 * Typed repository for BankaIslem that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.BankaIslemTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.BankaIslemTables
{
    public interface IBankaIslemRepository : IRepository<BankaIslem>
    {
    }
}
