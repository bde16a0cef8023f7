/*
 * Adds a lookup that returns one KullaniciVarsayilan for a given pair of kullaniciId and firmaId.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;

namespace RalvoTix.Core.Repositories.Model.VerimSql.Tables
{
    public interface IKullaniciVarsayilanRepository : IRepository<KullaniciVarsayilan>
    {
        Task<KullaniciVarsayilan> GetByKullaniciIdAndFirmaId(int kullaniciId, int firmaId);
    }
}
