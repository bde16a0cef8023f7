/*
 * Looks up a single Kullanici in AppVerimSqlContext, either by name and Sifre together or by Sifre
 * alone.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using RalvoTix.Core.Repositories.Model.VerimSql.Tables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.VerimSql.Tables
{
    public class KullaniciRepository : RepositoryVerimSql<Kullanici>, IKullaniciRepository
    {
        public KullaniciRepository(AppVerimSqlContext context) : base(context)
        {
        }

        public async Task<Kullanici> GetByUsernamePassword(string username, string password)
        {
            return await _context.Kullanicis.Where(k => k.KullaniciAdi == username && k.Sifre == password).FirstOrDefaultAsync();
        }

        public async Task<Kullanici> GetByPassword(string password)
        {
            return await _context.Kullanicis.Where(k => k.Sifre == password).FirstOrDefaultAsync();
        }
    }
}
