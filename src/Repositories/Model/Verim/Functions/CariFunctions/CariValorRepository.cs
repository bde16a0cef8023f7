/*
 * Reads rows from the SQL function FN$CariValor for one card id and returns each one as a new
 * CariValor, copied field by field.
 */
using RalvoTix.Core.Repositories.Model.Verim.Functions.CariFunctions;
using RalvoTix.Data.Repositories;
using RalvoTix.Entity.Models.Verim.Functions.CariFunctions;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Verim.Functions.CariFunctions
{
    public class CariValorRepository : RepositoryVerim<CariValor>, ICariValorRepository
    {
        public CariValorRepository(AppVerimContext context) : base(context)
        {
        }

        public async Task<IEnumerable<CariValor>> GetFromFunctions(int cariKartId)
        {
            var depoMevcutlari = new List<CariValor>();

            var result = await Task.Run(() =>
            {
                // The {0} placeholder makes FromSqlRaw pass cariKartId as a parameter. The query
                // itself runs when the foreach below enumerates the result.
                return _context.CariValors.FromSqlRaw("SELECT * FROM [dbo].[FN$CariValor] ({0})", cariKartId);
            });

            foreach (var depo in result)
            {
                // Each row becomes a fresh object holding the same eight values, so callers get
                // objects that are separate from the ones the query produced.
                var masaGetir = new CariValor()
                {
                    Alacak = depo.Alacak,
                    Borc = depo.Borc,
                    CariKart_FID = depo.CariKart_FID,
                    Geciken_Bakiye = depo.Geciken_Bakiye,
                    Geciken_Gun = depo.Geciken_Gun,
                    Ortalama_Geciken_Toplam = depo.Ortalama_Geciken_Toplam,
                    RaporTarihi = depo.RaporTarihi,
                    Say = depo.Say,
                };

                depoMevcutlari.Add(masaGetir);
            }

            return depoMevcutlari;
        }

    }
}
