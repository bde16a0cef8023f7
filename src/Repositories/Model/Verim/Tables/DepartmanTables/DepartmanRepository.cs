/*
 * Gives Departman only the generic data access inherited from RepositoryVerim, with no queries of
 * its own.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.DepartmanTables;
using RalvoTix.Entity.Models.Verim.Tables.DepartmanTables;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.DepartmanTables
{
    public class DepartmanRepository: RepositoryVerim<Departman>, IDepartmanRepository
    {
        public DepartmanRepository(AppVerimContext context) : base(context)
        {

        }

    }
}
