/*
 * Reads rows for a department through the __MasaGetir stored procedure and returns them as
 * MasaGetir objects, using the _context inherited from RepositoryVerim.
 */
using RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.MasaProcedures;
using RalvoTix.Entity.Models.Verim.Tables.BankaKartTables;
using RalvoTix.Entity.Models.Verim.StoredProcedures.MasaProcedures;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;

namespace RalvoTix.Data.Repositories.Model.Verim.StoredProcedures.MasaProcedures
{
    public class MasaGetirRepository : RepositoryVerim<MasaGetir>, IMasaGetirRepository
    {
        public MasaGetirRepository(AppVerimContext context) : base(context)
        {

        }

        /// <summary>
        /// departmanId defaults to 0 and is passed to the procedure unchanged; any filtering on it
        /// happens inside the procedure.
        /// </summary>
        public async Task<IEnumerable<MasaGetir>> GetFromProcedure(int departmanId = 0)
        {
            List<MasaGetir> masas = new List<MasaGetir>();

            List<SqlParameter> parameter = new List<SqlParameter>()
            {
                new SqlParameter("@departmanId", departmanId),
            };

            // FromSqlRaw only builds the query inside Task.Run; the procedure actually runs when
            // the foreach below enumerates result.
            var result= await Task.Run(() =>_context.MasaGetirs.FromSqlRaw("EXEC __MasaGetir @departmanId", parameter.ToArray()));

            foreach (var masa in result)
            {
                // Each row is copied field by field, so a property added to MasaGetir keeps its
                // default value here until it is listed.
                var masaGetir = new MasaGetir
                {
                    MasaId = masa.MasaId,
                    MasaAdi = masa.MasaAdi,
                    FaturaId = masa.FaturaId,
                    Tarih = masa.Tarih,
                    NetBorc = masa.NetBorc,
                    Detay1 = masa.Detay1,
                    Detay2 = masa.Detay2,
                    Saat = masa.Saat,
                    Secim = masa.Secim,
                    SevkTarihiDetay = masa.SevkTarihiDetay
                };

                masas.Add(masaGetir);
            }

            return masas;
        }
    }
}
