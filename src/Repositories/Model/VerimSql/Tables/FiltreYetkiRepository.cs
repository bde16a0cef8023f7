/*
 * Reads FiltreYetki rows from AppVerimSqlContext and adds a lookup by user id and table name to
 * the RepositoryVerimSql base.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using RalvoTix.Core.Repositories.Model.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.VerimSql.Tables
{
    public class FiltreYetkiRepository : RepositoryVerimSql<FiltreYetki>, IFiltreYetkiRepository
    {
        public FiltreYetkiRepository(AppVerimSqlContext context) : base(context)
        {
        }

        public async Task<IEnumerable<FiltreYetki>> GetByKullaniciIdTabloAdi(int kullaniciId, string tabloAdi)
        {
            return await _context.FiltreYetkis.Where(f => f.Kullanici_FID == kullaniciId && f.TABLOADI == tabloAdi).ToListAsync();
        }
    }
}
