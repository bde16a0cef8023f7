/*
 * Adds two lookups by kullanici id: the FirmaYetkisi rows for it, and a single int maximum for it.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;

namespace RalvoTix.Core.Repositories.Model.VerimSql.Tables
{
    public interface IFirmaYetkisiRepository : IRepository<FirmaYetkisi>
    {
        Task<IEnumerable<FirmaYetkisi>> GetByKullaniciId(int id);
        Task<int> GetMaxByKullaniciId(int id);
    }
}
