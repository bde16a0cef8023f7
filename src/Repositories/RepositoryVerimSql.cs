using RalvoTix.Core.Repositories;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories
{
    /// <summary>
    /// Generic base of the repositories over AppVerimSqlContext: reads by id and in full, and adds,
    /// updates and removes that the unit of work's Commit writes.
    /// </summary>
    public class RepositoryVerimSql<T> : IRepository<T> where T : class
    {
        protected readonly AppVerimSqlContext _context;

        public RepositoryVerimSql(AppVerimSqlContext context)
        {
            _context = context;
        }

        public async Task<IEnumerable<T>> GetAllAsync()
        {
            return await _context.Set<T>().ToListAsync();
        }

        public async Task<T> GetByIdAsync(int id)
        {
            return await _context.Set<T>().FindAsync(id);
        }

        public async Task AddAsync(T entity)
        {
            await _context.Set<T>().AddAsync(entity);
        }

        public void Update(T entity)
        {
            _context.Set<T>().Update(entity);
        }

        public void Remove(T entity)
        {
            _context.Set<T>().Remove(entity);
        }
    }
}
