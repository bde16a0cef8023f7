/*
 * Typed repository for StokKategori that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables
{
    public interface IStokKategoriRepository : IRepository<StokKategori>
    {
    }
}
