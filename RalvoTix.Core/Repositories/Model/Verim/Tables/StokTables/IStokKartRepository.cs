/*
 * Beyond generic StokKart access, this interface lists cards by kategoriId as entities or as
 * priced StokKartWithFiyatDto rows. It also returns unit rows per card, price rows per card,
 * fiyatGrubuId and birimi, and one card by barkod.
 */
using RalvoTix.Dto.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables
{
    public interface IStokKartRepository : IRepository<StokKart>
    {
        Task<IEnumerable<StokKart>> GetStoksByKategoriId(int kategoriId);
        Task<IEnumerable<StokKartWithFiyatDto>> GetStoksWithPriceByKategoriId(int kategoriId);
        Task<IEnumerable<StokBirimDto>> GetBirimByStokId(int stokKartId);
        Task<IEnumerable<FiyatDto>> GetFiyatByStokId(int stokKartId, int fiyatGrubuId, string birimi);
        Task<StokKart> GetStokByBarkod(string barkod);
    }
}
