/*
 * Adds GetTakimStokKartWithFiyat, which returns TakimUrunDto rows rather than TakimUrun entities
 * for one stokKartId.
 */
using RalvoTix.Dto.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables
{
    public interface ITakimUrunRepository : IRepository<TakimUrun>
    {
        Task<IEnumerable<TakimUrunDto>> GetTakimStokKartWithFiyat(int stokKartId);
    }
}
