/*
 * Adds an async lookup of one Lisans by cariId and lisansTuru, a synchronous
 * CreateLisansByCariKart that builds a Lisans from a LisansDto, and a synchronous TextSifrele that
 * maps one string to another.
 */
using RalvoTix.Dto.Model.Verim.Tables.LisansTables;
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.LisansTables
{
    public interface ILisansRepository : IRepository<Lisans>
    {
        Task<Lisans> GetLisansByCariKart(int cariId, string lisansTuru);
        Lisans CreateLisansByCariKart(LisansDto lisans);
        string TextSifrele(string sifrelenecekMetin);
    }
}
