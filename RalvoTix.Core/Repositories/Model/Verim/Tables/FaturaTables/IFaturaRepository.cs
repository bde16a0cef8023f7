/*
 * Adds AddFaturaWithDetayAsync, which takes a header-and-lines FaturaFaturaDetayInsertDto and
 * yields an int, and MasaDegistirAsync, which takes a faturaId and yeniMasaId and yields a bool.
 */
using RalvoTix.Dto.Model.Verim.Tables.FaturaFaturaDetayProcedures;
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.FaturaTables
{
    public interface IFaturaRepository : IRepository<Fatura>
    {
        Task<int> AddFaturaWithDetayAsync(FaturaFaturaDetayInsertDto faturaFaturaDetayInsertDto);
        Task<bool> MasaDegistirAsync(int faturaId, int yeniMasaId);
    }
}
