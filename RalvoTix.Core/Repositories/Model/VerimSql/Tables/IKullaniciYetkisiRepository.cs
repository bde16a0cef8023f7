/*
 * Typed repository for KullaniciYetkisi that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;

namespace RalvoTix.Core.Repositories.Model.VerimSql.Tables
{
    public interface IKullaniciYetkisiRepository : IRepository<KullaniciYetkisi>
    {
    }
}
