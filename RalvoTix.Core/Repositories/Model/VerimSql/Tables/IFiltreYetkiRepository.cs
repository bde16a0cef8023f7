/*
 * Adds a query that returns the FiltreYetki rows matching both a kullaniciId and a tabloAdi.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;

namespace RalvoTix.Core.Repositories.Model.VerimSql.Tables
{
    public interface IFiltreYetkiRepository : IRepository<FiltreYetki>
    {
        Task<IEnumerable<FiltreYetki>> GetByKullaniciIdTabloAdi(int kullaniciId, string tabloAdi);
    }
}
