/*
 * Reads a cari account statement for one card id from the SQL function FN$CariHesapExtresi and
 * adds a running balance to each row. The rows arrive sorted by TARIH. Each one is copied into a
 * new CariHesapExtresi, and the copy gets the balance as it stands after that row.
 */
using RalvoTix.Core.Repositories.Model.Verim.Functions.CariFunctions;
using RalvoTix.Data.Repositories;
using RalvoTix.Entity.Models.Verim.Functions.CariFunctions;
using Microsoft.EntityFrameworkCore;

namespace RalvoTix.Data.Repositories.Model.Verim.Functions.CariFunctions
{
    public class CariHesapExtresiRepository : RepositoryVerim<CariHesapExtresi>, ICariHesapExtresiRepository
    {
        public CariHesapExtresiRepository(AppVerimContext context) : base(context)
        {
        }

        public async Task<IEnumerable<CariHesapExtresi>> GetFromFunctions(int cariKartId)
        {
            var depoMevcutlari = new List<CariHesapExtresi>();

            var result = await Task.Run(() =>
            {
                // The {0} placeholder makes FromSqlRaw send cariKartId as a parameter. The ORDER
                // BY matters because the running balance below depends on row order.
                return _context.CariHesapExtresis.FromSqlRaw("SELECT * FROM [dbo].[FN$CariHesapExtresi] ({0}) order by TARIH", cariKartId);
            });

            decimal bakiye = 0;
            foreach (var depo in result)
            {
                var masaGetir = new CariHesapExtresi()
                {
                    ACIKLAMA = depo.ACIKLAMA,
                    ALACAK = depo.ALACAK,
                    Belge_ID = depo.Belge_ID,
                    BORC = depo.BORC,
                    DONEMI = depo.DONEMI,
                    ISLEMTIPI = depo.ISLEMTIPI,
                    Kart_ID = depo.Kart_ID,
                    PARABIRIMI = depo.PARABIRIMI,
                    SAAT = depo.SAAT,
                    SATICIADI = depo.SATICIADI,
                    SERINO = depo.SERINO,
                    TARIH = depo.TARIH,
                };

                // A row with ALACAK adds that amount and ignores BORC; only a row without ALACAK
                // subtracts BORC. For example, ALACAK 100, then BORC 30, then BORC 120 gives
                // balances of 100, 70 and -50.
                if (masaGetir.ALACAK.HasValue)
                {
                    bakiye +=Convert.ToDecimal(masaGetir.ALACAK);
                }
                else
                {
                    bakiye -=Convert.ToDecimal(masaGetir.BORC);
                }

                // Each row sets only one of BakiyeAlacak and BakiyeBorc and leaves the other
                // unset. BakiyeBorc keeps the negative sign, so a balance of -50 is stored as -50.
                if (bakiye > 0)
                {
                    masaGetir.BakiyeAlacak = bakiye;
                }
                else if (bakiye < 0)
                {
                    masaGetir.BakiyeBorc = bakiye;
                }
                else
                {
                    masaGetir.BakiyeAlacak = 0;
                    masaGetir.BakiyeBorc = 0;
                }

                depoMevcutlari.Add(masaGetir);
            }

            return depoMevcutlari;
        }

    }
}
