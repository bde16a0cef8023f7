/*
 * Lists stock on hand per warehouse and stock card from the SQL function
 * __DepolarinStokMevcuduRezervli, which takes no arguments. Each row is returned as a new
 * DepolarinStokMevcudu copy.
 */
using RalvoTix.Core.Repositories.Model.Verim.Functions.DepolarinStokMevcuduFunctions;
using RalvoTix.Data.Repositories;
using RalvoTix.Entity.Models.Verim.Functions.DepolarinStokMevcuduFunctions;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Verim.Functions.DepolarinStokMevcuduFunctions
{
    public class DepolarinStokMevcuduRepository : RepositoryVerim<DepolarinStokMevcudu>, IDepolarinStokMevcuduRepository
    {
        public DepolarinStokMevcuduRepository(AppVerimContext context) : base(context)
        {
        }

        public async Task<IEnumerable<DepolarinStokMevcudu>> GetFromFunctions()
        {
            var depoMevcutlari = new List<DepolarinStokMevcudu>();

            var result = await Task.Run(() =>
            {
                // The function call returns a query, and the database is read only when the
                // foreach below enumerates it.
                return _context.DepolarinStokMevcudus.FromSqlRaw("SELECT * FROM [dbo].[__DepolarinStokMevcuduRezervli] ()");
            });

            foreach (var depo in result)
            {
                // MEVCUT, TOPLAMGIRENMIKTAR and TOPLAMCIKANMIKTAR are copied exactly as the
                // function returns them; nothing here recomputes stock from the totals.
                var masaGetir = new DepolarinStokMevcudu()
                {
                    DEPOADI = depo.DEPOADI,
                    DEPOKODU = depo.DEPOKODU,
                    Depolar_FID = depo.Depolar_FID,
                    MEVCUT = depo.MEVCUT,
                    TOPLAMCIKANMIKTAR = depo.TOPLAMCIKANMIKTAR,
                    TOPLAMGIRENMIKTAR = depo.TOPLAMGIRENMIKTAR,
                    StokKart_FID = depo.StokKart_FID,
                };

                depoMevcutlari.Add(masaGetir);
            }

            return depoMevcutlari;
        }

    }
}
