/*
 * Adds GetFromProcedure, which takes four strings (tabloAdi, alanAdi, firstChar and IslemKodu) and
 * returns one GetLastSeriNo rather than a sequence.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.GetLastSeriNoProcedures;

namespace RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.GetLastSeriNoProcedure
{
    public interface IGetLastSeriNoRepository : IRepository<GetLastSeriNo>
    {
        Task<GetLastSeriNo> GetFromProcedure(string tabloAdi,string alanAdi,string firstChar,string IslemKodu);
    }
}
