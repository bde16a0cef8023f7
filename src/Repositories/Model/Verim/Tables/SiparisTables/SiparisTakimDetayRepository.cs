/*
 * Gives access to SiparisTakimDetay entities only through the inherited base repository; the
 * constructor passes the context to the base and does nothing more.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables;
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.SiparisTables
{
    public class SiparisTakimDetayRepository : RepositoryVerim<SiparisTakimDetay>, ISiparisTakimDetayRepository
    {
        public SiparisTakimDetayRepository(AppVerimContext context) : base(context)
        {
        }
    }
}
