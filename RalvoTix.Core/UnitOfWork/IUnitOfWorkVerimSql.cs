/*
 * Separate unit of work for VerimSql, with six repository properties (Firma, FirmaYetkisi,
 * Kullanici, KullaniciVarsayilan, KullaniciYetkisi and FiltreYetki) and its own Commit and
 * CommitAsync, apart from IUnitOfWorkVerim.
 */
using RalvoTix.Core.Repositories.Model.VerimSql.Tables;

namespace RalvoTix.Core.UnitOfWork
{
    public interface IUnitOfWorkVerimSql
    {
        IFirmaRepository FirmaRepository { get; }
        IFirmaYetkisiRepository FirmaYetkisiRepository { get; }
        IKullaniciRepository KullaniciRepository { get; }
        IKullaniciVarsayilanRepository KullaniciVarsayilanRepository { get; }
        IKullaniciYetkisiRepository KullaniciYetkisiRepository { get; }
        IFiltreYetkiRepository FiltreYetkiRepository { get; }

        void Commit();
        Task CommitAsync();
    }
}
