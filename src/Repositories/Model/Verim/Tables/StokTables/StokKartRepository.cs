/*
 * Reads stock cards and their prices, units and barcodes. It mixes LINQ queries through the shared
 * AppVerimContext with hand-built ADO.NET commands on that context's own database connection. Each
 * raw method opens the connection through EF Core, runs one parameterized stored procedure,
 * function or SELECT, copies the accepted rows into DTOs and closes the connection before
 * returning. Rows whose price or multiplier column is null or not above zero are dropped. The
 * priced-list query also builds StokResimRepository and EticaretSeceneklerRepository on the same
 * context so it can attach an image address to each card it keeps.
 */
using RalvoTix.Core.Repositories;
using RalvoTix.Core.Repositories.Model.Verim.Tables.SeceneklerTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.SeceneklerTables;
using RalvoTix.Dto.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using System.Data;
using Microsoft.Data.SqlClient;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokTables
{
    public class StokKartRepository : RepositoryVerim<StokKart>, IStokKartRepository
    {

        public StokKartRepository(AppVerimContext context) : base(context)
        {

        }

        /// <summary>
        /// Plain LINQ filter on KategoriFId. It returns tracked StokKart entities, and an empty
        /// list when the category has none.
        /// </summary>
        public async Task<IEnumerable<StokKart>> GetStoksByKategoriId(int kategoriId)
        {
            return await _context.StokKarts.Where(s => s.KategoriFId == kategoriId).ToListAsync();
        }

        /// <summary>
        /// Builds the sellable card list for a category from a stored procedure. Only cards with a
        /// positive Birim_Fiyat survive, and each carries an image address or a placeholder path.
        /// The result keeps the order in which the procedure returns its rows, and an empty list
        /// comes back when nothing qualifies.
        /// </summary>
        public async Task<IEnumerable<StokKartWithFiyatDto>> GetStoksWithPriceByKategoriId(int kategoriId)
        {


            List<StokKartWithFiyatDto> stoks = new List<StokKartWithFiyatDto>();
            // The command is created on the connection EF Core already holds, so it shares the
            // context's connection string. OpenConnectionAsync must run before ExecuteReaderAsync,
            // because the reader needs an open connection.
            var connection = _context.Database.GetDbConnection();
            using var command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "[dbo].[__TorderexPOSKategoriyeGoreStoklariGetir]";
            command.Parameters.Add(new SqlParameter("@KategoriId", SqlDbType.Int) { Value = kategoriId });
            command.Connection = connection;
            await _context.Database.OpenConnectionAsync();
            using (var reader = await command.ExecuteReaderAsync())
            {
                if (reader.HasRows)
                {
                    while (await reader.ReadAsync())
                    {
                        // The null checks come first because Convert.ToDecimal on DBNull throws.
                        // Then only prices above zero are kept: a row with 0 or -5 is skipped, and
                        // a row with 12.50 becomes a DTO.
                        if (reader["Birim_Fiyat"] != DBNull.Value && reader["Birim_Fiyat"] != null && reader["Birim_Fiyat"] != "")
                        {
                            if (Convert.ToDecimal(reader["Birim_Fiyat"]) > 0)
                            {

                                // The direct casts unbox, so the procedure must return StokKart_ID
                                // and STOKSIRASI as int and Birim_Fiyat and KDV as decimal, or an
                                // InvalidCastException is thrown. A DBNull in STOKADI or
                                // KdvDurumKodu becomes an empty string through ToString.
                                StokKartWithFiyatDto stokKart = new StokKartWithFiyatDto
                                {
                                    Id = (int)reader["StokKart_ID"],
                                    Adi = reader["STOKADI"].ToString(),
                                    BirimFiyat = (decimal)reader["Birim_Fiyat"],
                                    Sirasi = (int)reader["STOKSIRASI"],
                                    KdvDurumKodu = reader["KdvDurumKodu"].ToString(),
                                    KDV = (decimal)reader["KDV"]
                                };
                                var stokResimRepository = new StokResimRepository(_context);
                                var eticaretSeceneklerRepository = new EticaretSeceneklerRepository(_context);
                                // Only the first EticaretSecenekler row supplies the site prefix
                                // and address (without one the URL is relative), and it is read
                                // again for every kept row.
                                Entity.Models.Verim.Tables.SeceneklerTables.EticaretSecenekler eticaretSecenekler = (await eticaretSeceneklerRepository.GetAllAsync()).FirstOrDefault();
                                // GetStokResimByStokKart gives the first image row for the card,
                                // or null when the card has none, and that null selects the
                                // placeholder branch below.
                                var resimSonuc = await stokResimRepository.GetStokResimByStokKart(stokKart.Id);
                                if (resimSonuc != null)
                                {
                                    // Folder and file name are joined with no separator, so
                                    // KlasorAdi has to carry its own trailing slash. For example,
                                    // KlasorAdi "a/" and DosyaAdi "b.jpg" end the address with
                                    // "/Uploads/productsimages/a/b.jpg".
                                    var resimUrl = eticaretSecenekler?.WebSiteOnEki+eticaretSecenekler?.WebSitesi + "/Uploads/productsimages/" + resimSonuc.KlasorAdi + resimSonuc.DosyaAdi;
                                    stokKart.GorselUrl = resimUrl;

                                }
                                else
                                {
                                    // Cards without an image row get this fixed placeholder path,
                                    // so GorselUrl is set on every returned DTO.
                                    stokKart.GorselUrl = "/img/no-image.png";
                                }
                                stoks.Add(stokKart);
                            }
                        }
                    }
                }
            }
            // The connection is closed only after the reader block has disposed the reader.
            await _context.Database.CloseConnectionAsync();
            return stoks;
        }

        /// <summary>
        /// Reads unit rows for one stock card from the table-valued function FN$StokBirimGetir,
        /// with the id bound as a parameter. Only rows whose CARPAN is non-null and above zero are
        /// kept. With no qualifying unit the list is empty.
        /// </summary>
        public async Task<IEnumerable<StokBirimDto>> GetBirimByStokId(int stokKartId)
        {
            List<StokBirimDto> stokBirims = new List<StokBirimDto>();
            var connection = _context.Database.GetDbConnection();
            using var command = connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "SELECT * FROM [dbo].[FN$StokBirimGetir] (@StokKartId)";
            command.Parameters.Add(new SqlParameter("@StokKartId", SqlDbType.Int) { Value = stokKartId });
            command.Connection = connection;
            await _context.Database.OpenConnectionAsync();
            using (var reader = await command.ExecuteReaderAsync())
            {
                if (reader.HasRows)
                {
                    while (await reader.ReadAsync())
                    {
                        if (reader["CARPAN"] != DBNull.Value && reader["CARPAN"] != null && reader["CARPAN"] != "")
                        {
                            // A multiplier of 0 or below is dropped. For example, rows with CARPAN
                            // 1 and 12 both pass, while a row with CARPAN 0 is skipped.
                            if (Convert.ToDecimal(reader["CARPAN"]) > 0)
                            {
                                StokBirimDto stokBirim = new StokBirimDto()
                                {
                                    StokKart_ID = (int)reader["StokKart_ID"],
                                    BIRIM = reader["BIRIM"].ToString(),
                                    CARPAN = (decimal)reader["CARPAN"],
                                };
                                stokBirims.Add(stokBirim);
                            }
                        }
                    }
                }
            }
            await _context.Database.CloseConnectionAsync();
            return stokBirims;
        }
        /// <summary>
        /// Reads FIYAT rows that match all three filters together: price group, stock card and unit
        /// text. All three values are bound as parameters, not spliced into the SQL. Only rows with
        /// a positive BirimFiyati are returned, each as id, currency and unit price.
        /// </summary>
        public async Task<IEnumerable<FiyatDto>> GetFiyatByStokId(int stokKartId, int fiyatGrubuId, string birimi)
        {
            List<FiyatDto> stokFiyats = new List<FiyatDto>();
            var connection = _context.Database.GetDbConnection();
            using var command = connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "SELECT * FROM FIYAT where FiyatGrubu_FID = @FiyatGrubu_FID and StokKart_FID = @StokKart_FID and Birimi = @Birimi";
            command.Parameters.Add(new SqlParameter("@FiyatGrubu_FID", SqlDbType.Int) { Value = fiyatGrubuId });
            command.Parameters.Add(new SqlParameter("@StokKart_FID", SqlDbType.Int) { Value = stokKartId });
            // Birimi is compared as VarChar, so the unit string must match the stored value
            // exactly as the database collation compares it.
            command.Parameters.Add(new SqlParameter("@Birimi", SqlDbType.VarChar) { Value = birimi });
            command.Connection = connection;
            await _context.Database.OpenConnectionAsync();
            using (var reader = await command.ExecuteReaderAsync())
            {
                if (reader.HasRows)
                {
                    while (await reader.ReadAsync())
                    {
                        if (reader["BirimFiyati"] != DBNull.Value && reader["BirimFiyati"] != null && reader["BirimFiyati"] != "")
                        {
                            if (Convert.ToDecimal(reader["BirimFiyati"]) > 0)
                            {
                                FiyatDto stokFiyat = new FiyatDto()
                                {
                                    Fiyat_ID = (int)reader["Fiyat_ID"],
                                    ParaBirimi = reader["ParaBirimi"].ToString(),
                                    BirimFiyati = (decimal)reader["BirimFiyati"]
                                };
                                stokFiyats.Add(stokFiyat);
                            }
                        }
                    }
                }
            }
            await _context.Database.CloseConnectionAsync();
            return stokFiyats;
        }

        /// <summary>
        /// Looks a barcode up in BARKOD and returns a new StokKart with only StokId filled in. No
        /// other field of the card is loaded.
        /// </summary>
        public async Task<StokKart> GetStokByBarkod(string barkod)
        {
            StokKart stok = new StokKart();
            var connection = _context.Database.GetDbConnection();
            using var command = connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "SELECT StokKart_FID FROM BARKOD where BARKODU = @BARKODU";
            command.Parameters.Add(new SqlParameter("@BARKODU", SqlDbType.VarChar) { Value = barkod });
            
            command.Connection = connection;
            await _context.Database.OpenConnectionAsync();
            
            using (var reader = await command.ExecuteReaderAsync())
            {
                if (reader.HasRows)
                {
                    // If several BARKOD rows share the barcode, each one overwrites StokId, so the
                    // last row read wins. With no match, the StokKart built at the top is returned
                    // unchanged, so the result is never null.
                    while (await reader.ReadAsync())
                    {
                        if (reader["StokKart_FID"] != DBNull.Value && reader["StokKart_FID"] != null && reader["StokKart_FID"] != "")
                        {
                            stok.StokId = Convert.ToInt32(reader["StokKart_FID"]);
                        }
                    }
                }
            }
            await _context.Database.CloseConnectionAsync();
            return stok;
        }
    }
}
