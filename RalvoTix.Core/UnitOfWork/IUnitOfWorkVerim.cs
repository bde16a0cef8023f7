/*
 * Bundles the Verim repositories behind one interface, with 45 get-only repository properties and
 * both a synchronous and an asynchronous commit. Callers obtain each repository here instead of
 * constructing it, and use the Add, Update and Remove members that every repository inherits from
 * IRepository. They then end with Commit or CommitAsync, because IRepository has no save method of
 * its own.
 */
using RalvoTix.Core.Repositories.Model.Project;
using RalvoTix.Core.Repositories.Model.Verim.Functions.CariFunctions;
using RalvoTix.Core.Repositories.Model.Verim.Functions.DepolarinStokMevcuduFunctions;
using RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.GetLastSeriNoProcedure;
using RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.MasaProcedures;
using RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.StokProcedures;
using RalvoTix.Core.Repositories.Model.Verim.Tables.AdresTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.BankaIslemTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.BankaKartTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.CariTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.DepartmanTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.DepoTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.FaturaTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.KasaIslemTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.KasaKartTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.LisansTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.MasaTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.SecenekTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.SeceneklerTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.SiparisTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokFisiTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.TabloDegistirenKisiTables;
using RalvoTix.Core.Repositories.Model.Verim.Tables.VardiyaTables;

namespace RalvoTix.Core.UnitOfWork
{
    /// <summary>
    /// Only getters are declared, so callers cannot swap out a repository; the implementation
    /// decides which instance each property returns and whether that instance is shared.
    /// </summary>
    public interface IUnitOfWorkVerim
    {
        /// <summary>
        /// Table, function and stored-procedure repositories sit in one flat list, and the function
        /// and procedure ones still inherit the generic write members.
        /// </summary>
        IAdresRepository AdresRepository { get; }
        ICariKartRepository CariKartRepository { get; }
        ICariKartKisaRepository CariKartKisaRepository { get; }
        /// <summary>
        /// The two Sepet repositories come from the Project namespace rather than a Verim one, yet
        /// they belong to this unit of work.
        /// </summary>
        ISepetRepository SepetRepository { get; }
        ISepetDetayRepository SepetDetayRepository { get; }
        /// <summary>
        /// MasaGetirRepository and StokGetirRepository add GetFromProcedure queries; the optional
        /// departmanId and barkodu defaults are declared on their interfaces.
        /// </summary>
        IMasaGetirRepository MasaGetirRepository { get; }
        IStokGetirRepository StokGetirRepository { get; }
        IDepartmanRepository DepartmanRepository { get; }
        IDepartmanYetkisiRepository DepartmanYetkisiRepository { get; }
        IFaturaRepository FaturaRepository { get; }
        IFaturaDetayRepository FaturaDetayRepository { get; }
        ISiparisRepository SiparisRepository { get; }
        ISiparisDetayRepository SiparisDetayRepository { get; }
        ISiparisTakimDetayRepository SiparisTakimDetayRepository { get; }
        IFaturaStokSablonuRepository FaturaStokSablonuRepository { get; }
        IMasaRepository MasaRepository { get; }
        IStokKartRepository StokKartRepository { get; }
        IStokKartFaturaSablonuRepository StokKartFaturaSablonuRepository { get; }
        IStokKartSablonuDetayRepository StokKartSablonuDetayRepository { get; }
        IStokKartSablonuRepository StokKartSablonuRepository { get; }
        IStokKategoriRepository StokKategoriRepository { get; }
        ITakimUrunRepository TakimUrunRepository { get; }
        ITabloDegistirenKisiRepository TabloDegistirenKisiRepository { get; }
        IVardiyaRepository VardiyaRepository { get; }
        ISeceneklerRepository SeceneklerRepository { get; }
        ISecenekRepository SecenekRepository { get; }
        IBankaIslemRepository BankaIslemRepository { get; }
        IKasaIslemRepository KasaIslemRepository { get; }
        IBankaKartRepository BankaKartRepository { get; }
        IKasaKartRepository KasaKartRepository { get; }
        /// <summary>
        /// GetLastSeriNoRepository returns a single GetLastSeriNo per call rather than a sequence.
        /// </summary>
        IGetLastSeriNoRepository GetLastSeriNoRepository { get; }
        IDepolarinStokMevcuduRepository DepolarinStokMevcuduRepository { get; }
        IStokTakimAlternatifleriRepository StokTakimAlternatifleriRepository { get; }
        ICariValorRepository CariValorRepository { get; }
        ICariHesapExtresiRepository CariHesapExtresiRepository { get; }
        IKullaniciKategoriRepository KullaniciKategoriRepository { get; }
        /// <summary>
        /// LisansRepository mixes an async lookup with the synchronous CreateLisansByCariKart and
        /// TextSifrele, which need no await.
        /// </summary>
        ILisansRepository LisansRepository { get; }
        ILisansDTRepository LisansDTRepository { get; }
        IStokResimRepository StokResimRepository { get; }
        IEticaretSeceneklerRepository EticaretSeceneklerRepository { get; }
        IStokFisiRepository StokFisiRepository { get; }
        IStokFisiDTRepository StokFisiDTRepository { get; }
        IDepoSayRepository DepoSayRepository { get; }
        IDepoSayDTRepository DepoSayDTRepository { get; }
        IDepolarRepository DepolarRepository { get; }

        /// <summary>
        /// Synchronous commit; async callers should await CommitAsync instead so the thread is not
        /// held.
        /// </summary>
        void Commit();
        /// <summary>
        /// Awaitable commit; await it before relying on changes made through the repositories
        /// above.
        /// </summary>
        Task CommitAsync();
    }
}
