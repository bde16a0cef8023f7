/*
 * Calls the stored procedure SP$GetLastSeriNo with a table name, a field name and two optional
 * values, and returns the serial number it hands back through an output parameter. The SQL batch
 * then selects that output value as a one-column row, so EF Core can map it into GetLastSeriNo.
 */
using RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.GetLastSeriNoProcedure;
using RalvoTix.Data.Repositories;
using RalvoTix.Entity.Models.Verim.StoredProcedures.GetLastSeriNoProcedures;
using Microsoft.Data.SqlClient;
using System.Data;
using Microsoft.EntityFrameworkCore;


namespace RalvoTix.Data.Repositories.Model.Verim.StoredProcedures.GetLastSeriNoProcedures
{
    public class GetLastSeriNoRepository : RepositoryVerim<GetLastSeriNo>, IGetLastSeriNoRepository
    {
        public GetLastSeriNoRepository(AppVerimContext context) : base(context)
        {
        }

        public async Task<GetLastSeriNo> GetFromProcedure(string tabloAdi,string alanAdi,string? firstChar,string? IslemKodu)
        {
            var result = await Task.Run(() =>
            {
                var parameters = new List<SqlParameter>
            {
                new SqlParameter("@tabloAdi",tabloAdi),
                new SqlParameter("@alanAdi",alanAdi),

            };

                // A C# null becomes DBNull.Value so that the procedure receives SQL NULL; a
                // SqlParameter whose Value is null counts as not supplied.
                if (IslemKodu == null)
                {
                    parameters.Add(new SqlParameter("@IslemKodu", DBNull.Value));
                }
                else
                {
                    parameters.Add(new SqlParameter("@IslemKodu", IslemKodu));
                }

                if (firstChar == null)
                {
                    parameters.Add(new SqlParameter("@firstChar", DBNull.Value));
                }
                else
                {
                    parameters.Add(new SqlParameter("@firstChar", firstChar));
                }

                // The output parameter is NVarChar with Size 30, so a longer value from the
                // procedure is cut to 30 characters.
                parameters.Add(new SqlParameter { SqlDbType = SqlDbType.NVarChar, Direction = ParameterDirection.Output, ParameterName = "@sonSeriNo", SourceColumn = "sonSeriNo", Size = 30 });

                return _context.GetLastSeriNos.FromSqlRaw(" EXEC SP$GetLastSeriNo @tabloAdi, @alanAdi, @firstChar, @IslemKodu, @sonSeriNo OUTPUT; SELECT\t@sonSeriNo as N'sonSeriNo'", parameters.ToArray());
            });

            GetLastSeriNo lastSeriNo = new GetLastSeriNo();

            // The loop keeps the last row returned. When there are no rows, the method returns an
            // empty GetLastSeriNo whose sonSeriNo stays at its default.
            foreach (var seriNo in result)
            {
                lastSeriNo = new GetLastSeriNo()
                {
                    sonSeriNo = seriNo.sonSeriNo
                };
            }

            return lastSeriNo;
        }
    }
}
