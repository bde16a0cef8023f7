/*
 * Adds two Kullanici lookups that each return one entity: one by username and password together,
 * and one by password alone.
 */
using RalvoTix.Entity.Models.VerimSql.Tables;

namespace RalvoTix.Core.Repositories.Model.VerimSql.Tables
{
    public interface IKullaniciRepository : IRepository<Kullanici>
    {
        Task<Kullanici> GetByUsernamePassword(string username, string password);
        Task<Kullanici> GetByPassword(string password);
    }
}
