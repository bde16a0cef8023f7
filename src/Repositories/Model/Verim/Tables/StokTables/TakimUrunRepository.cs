/*
 * Reads the component rows of a set product from the TAKIMURUN table with a raw parameterized
 * SELECT on the context's connection. Every row is copied into a TakimUrunDto, including rows
 * without a price. The class is internal, so only this assembly can construct it directly; others
 * reach it through ITakimUrunRepository. It opens and closes the connection through EF Core around
 * a single reader, in the same way as the raw queries of StokKartRepository.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Dto.Model.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Microsoft.EntityFrameworkCore;
using System.Data;
using Microsoft.Data.SqlClient;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.StokTables
{
    internal class TakimUrunRepository : RepositoryVerim<TakimUrun>, ITakimUrunRepository
    {
        public TakimUrunRepository(AppVerimContext context) : base(context)
        {

        }

        public async Task<IEnumerable<TakimUrunDto>> GetTakimStokKartWithFiyat(int stokKartId)
        {
            List<TakimUrunDto> stokKartWithFiyatDtos = new List<TakimUrunDto>();
            var connection = _context.Database.GetDbConnection();
            using var command = connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "SELECT * FROM TAKIMURUN where StokKart2_FID = @StokKart_FID";
            command.Parameters.Add(new SqlParameter("@StokKart_FID", SqlDbType.Int) { Value = stokKartId });
            command.Connection = connection;
            await _context.Database.OpenConnectionAsync();
            using (var reader = await command.ExecuteReaderAsync())
            {
                if (reader.HasRows)
                {
                    while (await reader.ReadAsync())
                    {
                        // Unlike the stock card queries, there is no filter here, so each row read
                        // is added. A DBNull in StokKart_FID, StokKart2_FID or Miktar makes
                        // Convert throw, while a DBNull in StokKodu, StokAdi or Birimi becomes an
                        // empty string.
                        TakimUrunDto stokKartWithFiyatDto = new TakimUrunDto();
                        stokKartWithFiyatDto.StokKart_FID = Convert.ToInt32(reader["StokKart_FID"]);
                        stokKartWithFiyatDto.StokKart2_FID = Convert.ToInt32(reader["StokKart2_FID"]);
                        stokKartWithFiyatDto.StokKodu = reader["StokKodu"].ToString();
                        stokKartWithFiyatDto.StokAdi = reader["StokAdi"].ToString();
                        stokKartWithFiyatDto.Miktar = Convert.ToDecimal(reader["Miktar"]);
                        stokKartWithFiyatDto.Birimi = reader["Birimi"].ToString();
                        // The price fields are assigned only when the column holds a value. For a
                        // null BirimFiyat or ToplamFiyat, the DTO keeps whatever its own
                        // initializer gives those properties.
                        if (reader["BirimFiyat"] != DBNull.Value && reader["BirimFiyat"] != null && reader["BirimFiyat"] != "")
                        {
                            stokKartWithFiyatDto.BirimFiyat = Convert.ToDecimal(reader["BirimFiyat"]);
                        }
                        if (reader["ToplamFiyat"] != DBNull.Value && reader["ToplamFiyat"] != null && reader["ToplamFiyat"] != "")
                        {
                            stokKartWithFiyatDto.ToplamFiyat = Convert.ToDecimal(reader["ToplamFiyat"]);
                        }
                        stokKartWithFiyatDtos.Add(stokKartWithFiyatDto);
                    }
                }
            }
            await _context.Database.CloseConnectionAsync();
            return stokKartWithFiyatDtos;
        }
    }
}
