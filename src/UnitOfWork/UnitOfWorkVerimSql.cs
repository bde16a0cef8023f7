/*
 * Gathers the repositories for AppVerimSqlContext, building each one on first use over the single
 * context passed in. Commit or CommitAsync then saves, in one call, every change made through
 * them.
 */
using RalvoTix.Core.Repositories.Model.VerimSql.Tables;
using RalvoTix.Core.UnitOfWork;
using RalvoTix.Data.Repositories.Model.VerimSql.Tables;
using System.Threading.Tasks;

namespace RalvoTix.Data.UnitOfWork
{
    public class UnitOfWorkVerimSql : IUnitOfWorkVerimSql
    {
        /// <summary>
        /// Every repository below shares this one context, so its change tracker holds the pending
        /// work of all of them.
        /// </summary>
        private readonly AppVerimSqlContext _context;
        private FirmaRepository _firmaRepository;
        private FirmaYetkisiRepository _firmaYetkisiRepository;
        private KullaniciRepository _kullaniciRepository;
        private KullaniciVarsayilanRepository _kullaniciVarsayilanRepository;
        private KullaniciYetkisiRepository _kullaniciYetkisiRepository;
        private FiltreYetkiRepository _filtreYetkiRepository;
        public UnitOfWorkVerimSql(AppVerimSqlContext context)
        {
            _context = context;
        }

        /// <summary>
        /// The first read builds and stores the repository, and later reads return the stored
        /// instance.
        /// </summary>
        public IFirmaRepository FirmaRepository => _firmaRepository ?? (_firmaRepository = new FirmaRepository(_context));

        public IFirmaYetkisiRepository FirmaYetkisiRepository => _firmaYetkisiRepository ?? (_firmaYetkisiRepository = new FirmaYetkisiRepository(_context));

        public IKullaniciRepository KullaniciRepository => _kullaniciRepository ?? (_kullaniciRepository = new KullaniciRepository(_context));

        public IKullaniciVarsayilanRepository KullaniciVarsayilanRepository => _kullaniciVarsayilanRepository ?? (_kullaniciVarsayilanRepository = new KullaniciVarsayilanRepository(_context));

        public IKullaniciYetkisiRepository KullaniciYetkisiRepository => _kullaniciYetkisiRepository ?? (_kullaniciYetkisiRepository = new KullaniciYetkisiRepository(_context));

        public IFiltreYetkiRepository FiltreYetkiRepository => _filtreYetkiRepository ?? (_filtreYetkiRepository = new FiltreYetkiRepository(_context));

        /// <summary>
        /// Writes all tracked changes in one SaveChanges call and discards the returned count.
        /// Exceptions reach the caller.
        /// </summary>
        public void Commit()
        {
            _context.SaveChanges();
        }

        /// <summary>
        /// Async form of Commit, awaited without a cancellation token.
        /// </summary>
        public async Task CommitAsync()
        {
            await _context.SaveChangesAsync();
        }
    }
}
