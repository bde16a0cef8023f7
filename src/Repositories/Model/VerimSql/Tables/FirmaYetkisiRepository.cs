/*
 * Reads a user's FirmaYetkisi rows from AppVerimSqlContext, either as a list or as the highest
 * FirmaId the user is granted.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using RalvoTix.Core.Repositories.Model.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.VerimSql.Tables
{
    public class FirmaYetkisiRepository : RepositoryVerimSql<FirmaYetkisi>, IFirmaYetkisiRepository
    {
        public FirmaYetkisiRepository(AppVerimSqlContext context) : base(context)
        {
        }

        public async Task<IEnumerable<FirmaYetkisi>> GetByKullaniciId(int id)
        {
            return await _context.FirmaYetkisis.Where(f => f.KullaniciId == id).ToListAsync();
        }

        public async Task<int> GetMaxByKullaniciId(int id)
        {
            return await _context.FirmaYetkisis.Where(f => f.KullaniciId == id && f.Yetki == true).MaxAsync(f => (int?)f.FirmaId) ?? 0;
        }
    }
}
