/*
 * Writes a Fatura and its detail lines through one stored-procedure call, and moves an existing
 * Fatura to another MasaId. AddFaturaWithDetayAsync packs the header and the lines into two
 * DataTables and sends them as table-valued parameters to __FaturaWebIslemleri over the context's
 * connection. It reads back a single id and uses -1 for every failure. MasaDegistirAsync only
 * changes the tracked entity, so the caller must save the context afterwards.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.FaturaTables;
using RalvoTix.Dto.Model.Verim.Tables.FaturaFaturaDetayProcedures;
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.FaturaTables
{
    public class FaturaRepository: RepositoryVerim<Fatura>, IFaturaRepository
    {
        public FaturaRepository(AppVerimContext context) : base(context)
        {
        }

        /// <summary>
        /// Returns the procedure's scalar as an int. It returns -1 when FaturaDto is null, when
        /// FaturaDetays is empty, when the result is null or DBNull, or when the call throws.
        /// </summary>
        public async Task<int> AddFaturaWithDetayAsync(FaturaFaturaDetayInsertDto faturaFaturaDetayInsertDto)
        {
            if (faturaFaturaDetayInsertDto.FaturaDto is null)
            {
                return -1;
            }
            else
            {
                // A Fatura without detail lines is never sent; control falls through to the final
                // return -1.
                if (faturaFaturaDetayInsertDto.FaturaDetays.Count > 0)
                {
                    // The column order and types must match dbo.__FaturaWebType, because SqlClient
                    // maps DataTable columns to a table type by position, not by name.
                    DataTable faturaTable = new DataTable();
                    faturaTable.Columns.Add("MasaId", typeof(int));
                    faturaTable.Columns.Add("FaturaId", typeof(int));
                    faturaTable.Columns.Add("CariId", typeof(int));
                    faturaTable.Columns.Add("DepoId", typeof(int));
                    faturaTable.Columns.Add("Aciklama", typeof(string));
                    faturaTable.Columns.Add("Aciklama2", typeof(string));
                    faturaTable.Columns.Add("Aciklama3", typeof(string));
                    faturaTable.Columns.Add("Aciklama4", typeof(string));
                    faturaTable.Columns.Add("SevkAdresi_FID", typeof(int));

                    // Adds exactly one header row, with values taken in column order; note that
                    // DepoFId fills the DepoId column.
                    faturaTable.Rows.Add(
                        faturaFaturaDetayInsertDto.FaturaDto.MasaId,
                        faturaFaturaDetayInsertDto.FaturaDto.FaturaId,
                        faturaFaturaDetayInsertDto.FaturaDto.CariId,
                        faturaFaturaDetayInsertDto.FaturaDto.DepoFId,
                        faturaFaturaDetayInsertDto.FaturaDto.Aciklama,
                        faturaFaturaDetayInsertDto.FaturaDto.Aciklama2,
                        faturaFaturaDetayInsertDto.FaturaDto.Aciklama3,
                        faturaFaturaDetayInsertDto.FaturaDto.Aciklama4,
                        faturaFaturaDetayInsertDto.FaturaDto.SevkAdresi_FID
                    );

                    // The same positional rule applies against dbo.__FaturaDetayWebType; each
                    // line's StokKartId fills the StokId column.
                    DataTable faturaDetayTable = new DataTable();
                    faturaDetayTable.Columns.Add("SiraNo", typeof(int));
                    faturaDetayTable.Columns.Add("FaturaDetayId", typeof(int));
                    faturaDetayTable.Columns.Add("SepetId", typeof(int));
                    faturaDetayTable.Columns.Add("StokId", typeof(int));
                    faturaDetayTable.Columns.Add("Birimi", typeof(string));
                    faturaDetayTable.Columns.Add("BirimFiyat", typeof(decimal));
                    faturaDetayTable.Columns.Add("Miktar", typeof(decimal));
                    faturaDetayTable.Columns.Add("Toplam", typeof(decimal));
                    faturaDetayTable.Columns.Add("OZELKOD3", typeof(string));
                    faturaDetayTable.Columns.Add("TakimUrun", typeof(bool));
                    faturaDetayTable.Columns.Add("REFBIRIMI", typeof(string));
                    faturaDetayTable.Columns.Add("REFCARP", typeof(decimal));
                    faturaDetayTable.Columns.Add("BARKOD", typeof(string));
                    faturaDetayTable.Columns.Add("IND", typeof(decimal));

                    // Adds one row per detail line in list order; SiraNo is copied from the line,
                    // not generated here.
                    foreach (var detay in faturaFaturaDetayInsertDto.FaturaDetays!)
                    {
                        faturaDetayTable.Rows.Add(
                            detay.SiraNo,
                            detay.FaturaDetayId,
                            detay.SepetId,
                            detay.StokKartId,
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

                    try
                    {
                        // The DataTables travel as SqlDbType.Structured parameters, which need
                        // TypeName to name the server-side table type.
                        var parameters = new[]
                        {
                                new SqlParameter("@KullaniciId", SqlDbType.Int) { Value = faturaFaturaDetayInsertDto.KullaniciId },
                                new SqlParameter("@FirmaId", SqlDbType.Int) { Value = faturaFaturaDetayInsertDto.FirmaId },
                                new SqlParameter("@Fatura", SqlDbType.Structured) { Value = faturaTable, TypeName = "dbo.__FaturaWebType" },
                                new SqlParameter("@FaturaDetay", SqlDbType.Structured) { Value = faturaDetayTable, TypeName = "dbo.__FaturaDetayWebType" }
                            };

                        int faturaId = -1;

                        var con = _context.Database.GetDbConnection();
                        using var cmd = con.CreateCommand();
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "[dbo].[__FaturaWebIslemleri]";
                        cmd.Parameters.AddRange(parameters);
                        cmd.Connection = con;

                        // The connection must be open before ExecuteScalarAsync runs, and opening
                        // it through the context pairs with the CloseConnectionAsync call below.
                        await _context.Database.OpenConnectionAsync();

                        // ExecuteScalarAsync returns the first column of the first row of the
                        // procedure's result set, or null when there is none.
                        object result = await cmd.ExecuteScalarAsync();
                        await _context.Database.CloseConnectionAsync();
                        // Both null and DBNull map to -1; any other value is converted, so for
                        // example a scalar of 1542 becomes 1542.
                        faturaId = (result != null && result != DBNull.Value) ? Convert.ToInt32(result) : -1;
                        return faturaId;
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                }

                return -1;
            }
        }

        /// <summary>
        /// Loads the Fatura by FaturaId and sets its MasaId; returns false only when no such row
        /// exists.
        /// </summary>
        public async Task<bool> MasaDegistirAsync(int faturaId, int yeniMasaId)
        {
            var fatura = await _context.Faturas.FirstOrDefaultAsync(f => f.FaturaId == faturaId);
            if (fatura is null)
            {
                return false;
            }
            fatura.MasaId = yeniMasaId;

            // Update only marks the entity as modified on the context. Nothing is written until
            // that context is saved, so true means the change was staged.
            _context.Faturas.Update(fatura);
            return true;
        }
    }
}
