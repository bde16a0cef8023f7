/*
 * Typed repository for KasaIslem that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.KasaIslemTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.KasaIslemTables
{
    public interface IKasaIslemRepository : IRepository<KasaIslem>
    {
    }
}
