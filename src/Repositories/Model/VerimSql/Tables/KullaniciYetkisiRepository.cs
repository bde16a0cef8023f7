/*
 * Gives KullaniciYetkisi entities the data access of the RepositoryVerimSql base over
 * AppVerimSqlContext and adds no methods of its own.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;
using RalvoTix.Core.Repositories.Model.VerimSql.Tables;

namespace RalvoTix.Data.Repositories.Model.VerimSql.Tables
{
    public class KullaniciYetkisiRepository : RepositoryVerimSql<KullaniciYetkisi>, IKullaniciYetkisiRepository
    {
        public KullaniciYetkisiRepository(AppVerimSqlContext context) : base(context)
        {
        }
    }
}
