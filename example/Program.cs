/*
 * Wires two EF Core contexts and their units of work, puts one signed-in user on the HTTP context
 * accessor, then runs each job through InScope so that no context is shared. Jobs pass only plain
 * values on: the user's KullaniciId and the new card and table ids feed the invoice, and its
 * returned id drives the line query. The EnsureCreatedAsync jobs come first because the later jobs
 * use the tables they create.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using RalvoTix.Core.UnitOfWork;
using RalvoTix.Data;
using RalvoTix.Data.UnitOfWork;
using RalvoTix.Dto.Model.Verim.Tables.FaturaFaturaDetayProcedures;
using RalvoTix.Dto.Model.Verim.Tables.FaturaTables;
using RalvoTix.Entity.Models.Verim.Tables.MasaTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using RalvoTix.Entity.Models.VerimSql.Tables;

// Does the web application's part: registers the contexts and units of work, signs a user in
// and runs a few jobs, each in its own scope as a request would.
string userName = args.Length > 0 ? args[0] : "demo";
var services = new ServiceCollection();
services.AddHttpContextAccessor();
services.AddDbContext<AppVerimContext>();
services.AddDbContext<AppVerimSqlContext>();
services.AddScoped<IUnitOfWorkVerim, UnitOfWorkVerim>();
services.AddScoped<IUnitOfWorkVerimSql, UnitOfWorkVerimSql>();
using var provider = services.BuildServiceProvider();
// This is set before any scope exists. The accessor keeps it in an AsyncLocal, so services
// resolved later in this flow see a Name claim equal to userName, which is demo when no argument
// is given.
provider.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext
{
    User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, userName) }, "example"))
};

// Disposing the scope disposes its contexts and units of work, so each job starts fresh and should
// return finished values, not queries still bound to a context.
async Task<T> InScope<T>(Func<IServiceProvider, Task<T>> job)
{
    using var scope = provider.CreateScope();
    return await job(scope.ServiceProvider);
}

// Creates the database and its tables only when the database is missing; an existing database is
// left as it is, even after the model changes.
await InScope(s => s.GetRequiredService<AppVerimContext>().Database.EnsureCreatedAsync());
await InScope(s => s.GetRequiredService<AppVerimSqlContext>().Database.EnsureCreatedAsync());

var kullanici = await InScope(async s =>
{
    var unitOfWork = s.GetRequiredService<IUnitOfWorkVerimSql>();
    // A null lookup means no match, so the user is added, committed and read back. A later run
    // with the same name finds the row and adds nothing.
    if (await unitOfWork.KullaniciRepository.GetByUsernamePassword(userName, "1234") is null)
    {
        await unitOfWork.KullaniciRepository.AddAsync(new Kullanici { KullaniciAdi = userName, Sifre = "1234", AdiSoyadi = "Example user" });
        await unitOfWork.CommitAsync();
    }
    return await unitOfWork.KullaniciRepository.GetByUsernamePassword(userName, "1234");
});
Console.WriteLine($"Login of {userName} in the central database: Kullanici_ID {kullanici.KullaniciId}");

// Unlike the user, the card and table are added on every run, so repeated runs pile up CAY cards.
var (stok, masa) = await InScope(async s =>
{
    var unitOfWork = s.GetRequiredService<IUnitOfWorkVerim>();
    var card = new StokKart { Kodu = "CAY", Adi = $"Çay ({userName})", KDV = 10 };
    var table = new Masa { MasaAdi = $"Masa of {userName}", DepartmanId = 1 };
    await unitOfWork.StokKartRepository.AddAsync(card);
    await unitOfWork.MasaRepository.AddAsync(table);
    unitOfWork.Commit();
    return (card, table);
});
// The new scope reads from the store; stok and masa are now used only for their ids.
var cards = await InScope(s => s.GetRequiredService<IUnitOfWorkVerim>().StokKartRepository.GetAllAsync());
Console.WriteLine($"Stock card saved: {stok.StokId} {stok.Adi}; cards in this company database: {string.Join(", ", cards.Select(c => c.Adi))}");

// Toplam 30 is passed in as Miktar 2 × BirimFiyat 15, not computed here; FirmaId is fixed at 1.
int faturaId = await InScope(s => s.GetRequiredService<IUnitOfWorkVerim>().FaturaRepository.AddFaturaWithDetayAsync(new FaturaFaturaDetayInsertDto
{
    KullaniciId = kullanici.KullaniciId,
    FirmaId = 1,
    FaturaDto = new FaturaDto { MasaId = masa.MasaId, Aciklama = "Example" },
    FaturaDetays = new List<FaturaDetayDto>
    {
        new FaturaDetayDto { SiraNo = 1, StokKartId = stok.StokId, Birimi = "ADET", Miktar = 2, BirimFiyat = 15, Toplam = 30 }
    }
}));
// The 0.## format drops trailing zeros: Miktar 2.00 prints as 2 and Toplam 30.50 as 30.5.
var lines = await InScope(s => s.GetRequiredService<IUnitOfWorkVerim>().FaturaDetayRepository.GetAllByFaturaId(faturaId));
Console.WriteLine($"Invoice {faturaId} added; lines: {string.Join(", ", lines.Select(l => $"{l.StokKartId} x{l.Miktar:0.##} = {l.Toplam:0.##}"))}");

var masas = await InScope(s => s.GetRequiredService<IUnitOfWorkVerim>().MasaGetirRepository.GetFromProcedure());
// Only tables with a FaturaId are listed, for example Masa of demo (invoice 7, 30); a null NetBorc
// prints as empty text.
Console.WriteLine("Open tables: " + string.Join(", ", masas.Where(m => m.FaturaId != null).Select(m => $"{m.MasaAdi} (invoice {m.FaturaId}, {m.NetBorc:0.##})")));
