/*
 * Saves a Siparis header and its detail lines in one call to the stored procedure
 * [dbo].[__SiparisWebIslemleri]. The header DTO becomes a one-row DataTable and each detail DTO a
 * row in a second DataTable; both travel as table-valued parameters alongside KullaniciId and
 * FirmaId. The scalar the procedure returns is taken as the resulting id. A missing header, an
 * empty detail list, an exception during the call or a null result each give -1.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables;
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using RalvoTix.Dto.Model.Verim.Tables.FaturaTables;
using RalvoTix.Dto.Model.Verim.StoredProcedures.SiparisSiparisDetayProcedures;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.SiparisTables
{
    public class SiparisRepository : RepositoryVerim<Siparis>, ISiparisRepository
    {
        public SiparisRepository(AppVerimContext context) : base(context)
        {
        }

        public async Task<int> AddSiparisWithDetayAsync(SiparisSiparisDetayInsertDto siparisSiparisDetayInsertDto)
        {
            if (siparisSiparisDetayInsertDto.SiparisDto != null)
            {
                // SiparisDetays is read without a null check, so it must be non-null whenever
                // SiparisDto is set; only an empty list is turned into -1 here.
                if (siparisSiparisDetayInsertDto.SiparisDetays.Count > 0)
                {
                    // Column names, order and types must match the server table type
                    // dbo.__SiparisWebType. A structured parameter maps DataTable columns by
                    // position, and Rows.Add below fills them by position too.
                    var siparisTable = new DataTable();
                    siparisTable.Columns.Add("SiparisId", typeof(int));
                    siparisTable.Columns.Add("CariId", typeof(int));
                    siparisTable.Columns.Add("DepoId", typeof(int));
                    siparisTable.Columns.Add("Aciklama", typeof(string));
                    siparisTable.Columns.Add("Aciklama2", typeof(string));
                    siparisTable.Columns.Add("Aciklama3", typeof(string));
                    siparisTable.Columns.Add("SevkAdresi_FID", typeof(int));
                    siparisTable.Columns.Add("TARIH", typeof(DateTime));

                    // Exactly one header row. DepoFId lands in the DepoId column because values
                    // are matched by position, not by name.
                    siparisTable.Rows.Add(
                        siparisSiparisDetayInsertDto.SiparisDto.SiparisId,
                        siparisSiparisDetayInsertDto.SiparisDto.CariId,
                        siparisSiparisDetayInsertDto.SiparisDto.DepoFId,
                        siparisSiparisDetayInsertDto.SiparisDto.Aciklama,
                        siparisSiparisDetayInsertDto.SiparisDto.Aciklama2,
                        siparisSiparisDetayInsertDto.SiparisDto.Aciklama3,
                        siparisSiparisDetayInsertDto.SiparisDto.SevkAdresi_FID,
                        siparisSiparisDetayInsertDto.SiparisDto.TARIH
                    );

                    // Detail columns for dbo.__SiparisDetayWebType follow the same positional
                    // rule. Adding or reordering a column here needs the same change in the server
                    // type and in Rows.Add below.
                    var siparisDetayTable = new DataTable();
                    siparisDetayTable.Columns.Add("SiraNo", typeof(int));
                    siparisDetayTable.Columns.Add("SiparisDetayId", typeof(int));
                    siparisDetayTable.Columns.Add("SepetId", typeof(int));
                    siparisDetayTable.Columns.Add("StokId", typeof(int));
                    siparisDetayTable.Columns.Add("Birimi", typeof(string));
                    siparisDetayTable.Columns.Add("BirimFiyat", typeof(decimal));
                    siparisDetayTable.Columns.Add("Miktar", typeof(decimal));
                    siparisDetayTable.Columns.Add("Toplam", typeof(decimal));
                    siparisDetayTable.Columns.Add("OZELKOD3", typeof(string));
                    siparisDetayTable.Columns.Add("TakimUrun", typeof(bool));
                    siparisDetayTable.Columns.Add("REFBIRIMI", typeof(string));
                    siparisDetayTable.Columns.Add("REFCARP", typeof(decimal));
                    siparisDetayTable.Columns.Add("BARKOD", typeof(string));
                    siparisDetayTable.Columns.Add("IND", typeof(decimal));

                    // One row per detail in list order; SiraNo and the ids are passed as the DTO
                    // holds them, and nothing here numbers or checks them.
                    foreach (var detay in siparisSiparisDetayInsertDto.SiparisDetays)
                    {
                        siparisDetayTable.Rows.Add(
                            detay.SiraNo,
                            detay.SiparisDetayId,
                            detay.SepetId,
                            detay.StokId,
                            detay.Birimi,
                            detay.BirimFiyat,
                            detay.Miktar,
                            detay.Toplam,
                            detay.OZELKOD3,
                            detay.TakimUrun,
                            detay.REFBIRIMI,
                            detay.REFCARP,
                            detay.BARKOD,
                            detay.IND
                        );
                    }



                    // Any exception, from building the parameters through executing the procedure,
                    // is caught and discarded, and the method returns -1 with no detail of the
                    // cause.
                    try
                    {
                        var parameters = new SqlParameter[]
                        {
                        new SqlParameter("@KullaniciId", SqlDbType.Int) { Value = siparisSiparisDetayInsertDto.KullaniciId },
                        new SqlParameter("@FirmaId", SqlDbType.Int) { Value = siparisSiparisDetayInsertDto.FirmaId },
                        new SqlParameter("@Siparis", SqlDbType.Structured)
                        {
                            Value = siparisTable,
                            TypeName = "dbo.__SiparisWebType"
                        },

                        new SqlParameter("@SiparisDetay", SqlDbType.Structured)
                        {
                            Value = siparisDetayTable,
                            TypeName = "dbo.__SiparisDetayWebType"
                        }

                        };
                        int faturaId = -1;
                        // The command runs on the EF Core context's own connection, opened and
                        // closed through the context's Database facade rather than directly on
                        // con.
                        var con = _context.Database.GetDbConnection();
                        using var cmd = con.CreateCommand();
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "[dbo].[__SiparisWebIslemleri]";
                        cmd.Parameters.AddRange(parameters);
                        cmd.Connection = con;
                        await _context.Database.OpenConnectionAsync();
                        // ExecuteScalarAsync yields the first column of the first row of the
                        // procedure's first result set, or null when there is no row.
                        var result = await cmd.ExecuteScalarAsync();
                        await _context.Database.CloseConnectionAsync();
                        // Null and DBNull both map to -1; any other value goes through
                        // Convert.ToInt32, so a decimal 42 returned by the procedure gives 42.
                        faturaId = result != null && result != DBNull.Value ? Convert.ToInt32(result) : -1;
                        return faturaId;
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
    }
}
