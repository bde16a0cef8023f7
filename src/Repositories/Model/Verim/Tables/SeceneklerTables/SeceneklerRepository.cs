/*
 * Reads Secenekler rows: beyond its base repository, it adds one lookup of every row belonging to
 * a KullaniciID.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.SeceneklerTables;
using RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.SeceneklerTables
{
    public class SeceneklerRepository : RepositoryVerim<Secenekler>, ISeceneklerRepository
    {
        public SeceneklerRepository(AppVerimContext context) : base(context)
        {
        }

        /// <summary>
        /// The KullaniciID filter runs in the database and ToListAsync loads every match; a user
        /// with no rows gives an empty list, never null.
        /// </summary>
        public async Task<IEnumerable<Secenekler>> GetSeceneksByKullaniciId(int kullaniciId)
        {
            return await _context.Seceneklers.Where(s => s.KullaniciID == kullaniciId).ToListAsync();
        }
    }
}
