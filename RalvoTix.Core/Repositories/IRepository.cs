/*
 * Generic data-access contract for reference-type entities, with asynchronous reads and add but
 * synchronous update and remove.
 */
namespace RalvoTix.Core.Repositories
{
    public interface IRepository<T> where T : class
    {
        Task<IEnumerable<T>> GetAllAsync();
        Task<T> GetByIdAsync(int id);
        Task AddAsync(T entity);
        void Update(T entity);
        void Remove(T entity);
    }
}
