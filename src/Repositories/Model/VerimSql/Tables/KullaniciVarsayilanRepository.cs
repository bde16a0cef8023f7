/*
 * Reads the KullaniciVarsayilan row for a given user and firm from AppVerimSqlContext.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using RalvoTix.Core.Repositories.Model.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.VerimSql.Tables
{
    public class KullaniciVarsayilanRepository : RepositoryVerimSql<KullaniciVarsayilan>, IKullaniciVarsayilanRepository
    {
        public KullaniciVarsayilanRepository(AppVerimSqlContext context) : base(context)
        {
        }

        public async Task<KullaniciVarsayilan> GetByKullaniciIdAndFirmaId(int kullaniciId, int firmaId)
        {
           return await _context.KullaniciVarsayilans.Where(k => k.FirmaId == firmaId && k.KullaniciId == kullaniciId).FirstOrDefaultAsync();
        }
    }
}
