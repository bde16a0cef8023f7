/*
 * Looks up one StokGetir through the __TorderexPOSStokGetir stored procedure. The caller's
 * arguments become named SQL parameters, and nullable ids are sent as DBNull so the procedure
 * receives SQL NULL. Each returned row is copied into a new StokGetir, and only the first one is
 * handed back.
 */
using RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.StokProcedures;
using RalvoTix.Entity.Models.Verim.StoredProcedures.StokProcedures;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace RalvoTix.Data.Repositories.Model.Verim.StoredProcedures.StokProcedures
{
    public class StokGetirRepository: RepositoryVerim<StokGetir>, IStokGetirRepository
    {
        public StokGetirRepository(AppVerimContext context) : base(context)
        {
        }

        /// <summary>
        /// stokId is always sent as a number. barkodu defaults to the literal "BOS" and detayli
        /// defaults to false, and both are passed through unchanged.
        /// </summary>
        public async Task<StokGetir> GetFromProcedure(int? anaStokId, int stokId, int? cariId, int? depoId, string barkodu = "BOS", bool detayli = false)
        {
            List<StokGetir> stokList = new List<StokGetir>();

            List<SqlParameter> parameter = new List<SqlParameter>()
            {
                new SqlParameter("@AnaStok_FID",anaStokId == null ? (object)DBNull.Value : anaStokId),
                new SqlParameter("@StokKart_ID",stokId),
                new SqlParameter("@CariKart_FID",cariId == null ? (object)DBNull.Value : cariId),
                new SqlParameter("@Barkodu",barkodu),
                new SqlParameter("@DepoId",depoId == null ? (object)DBNull.Value : depoId),
                new SqlParameter("@DetayliBilgi",detayli),
            };

            // The SQL omits EXEC, which SQL Server accepts when the procedure call is the first
            // statement in the batch. The names here must match those in the parameter list above.
            // The query itself runs during the foreach.
            var result = await Task.Run(() => _context.StokGetirs.FromSqlRaw(@"__TorderexPOSStokGetir 
                                                @AnaStok_FID,
                                                @StokKart_ID,
                                                @CariKart_FID,
                                                @Barkodu,
                                                @DepoId,
                                                @DetayliBilgi", parameter.ToArray()));

            foreach (var stok in result)
            {
                // This is a field-by-field copy, so any column not listed comes back with its
                // default value.
                var stokGetir = new StokGetir
                {
                    StokId = stok.StokId,
                    BirimTanimId = stok.BirimTanimId,
                    VarsayilanBirimTanimId = stok.VarsayilanBirimTanimId,
                    AltStokSablonId = stok.AltStokSablonId,
                    YazarKasaDepartmanId = stok.YazarKasaDepartmanId,
                    StokKodu = stok.StokKodu,
                    StokAdi = stok.StokAdi,
                    ParaBirimi = stok.ParaBirimi,
                    StokBirimi = stok.StokBirimi,
                    StokReferansBirimi = stok.StokReferansBirimi,
                    KdvDurumKodu = stok.KdvDurumKodu,
                    VarsayilanBirim = stok.VarsayilanBirim,
                    PluNo = stok.PluNo,
                    Kdv = stok.Kdv,
                    BirimCarpani = stok.BirimCarpani,
                    BirimFiyati = stok.BirimFiyati,
                    Indirim = stok.Indirim,
                    ReferansCarpani = stok.ReferansCarpani,
                    Mevcut = stok.Mevcut,
                    SonSatisFiyati = stok.SonSatisFiyati,
                    HizliUretimMi = stok.HizliUretimMi,
                    TartiliMi = stok.TartiliMi,
                    UretimRecetesiVar = stok.UretimRecetesiVar,
                    FaturaSablonuVarMi = stok.FaturaSablonuVarMi,
                    FaturaSablonuZorunluMu = stok.FaturaSablonuZorunluMu,
                    TakimUrun = stok.TakimUrun
                };

                stokList.Add(stokGetir);
            }

            // Returns null when the procedure yields no rows. With several rows, all of them are
            // copied but only the first is returned.
            return stokList.FirstOrDefault();
        }
    }
}
