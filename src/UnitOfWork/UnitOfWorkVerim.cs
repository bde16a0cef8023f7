/*
 * Gathers the repositories for AppVerimContext behind one object, so a caller can work through
 * several of them and save everything with a single call. One context instance comes in through
 * the constructor, and every repository property hands that same instance to the repository it
 * builds. Each property builds its repository on first read and keeps it in a private field, so
 * later reads return the same object. Nothing reaches the database until Commit or CommitAsync
 * runs. Either one saves whatever the shared context is tracking, whichever repository made the
 * change.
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
using RalvoTix.Core.UnitOfWork;
using RalvoTix.Data.Repositories.Model.Project;
using RalvoTix.Data.Repositories.Model.Verim.Functions.CariFunctions;
using RalvoTix.Data.Repositories.Model.Verim.Functions.DepolarinStokMevcuduFunctions;
using RalvoTix.Data.Repositories.Model.Verim.StoredProcedures.GetLastSeriNoProcedures;
using RalvoTix.Data.Repositories.Model.Verim.StoredProcedures.MasaProcedures;
using RalvoTix.Data.Repositories.Model.Verim.StoredProcedures.StokProcedures;
using RalvoTix.Data.Repositories.Model.Verim.Tables.AdresTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.BankaIslemTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.BankaKartTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.CariKartTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.DepartmanTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.DepoTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.FaturaTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.KasaKartTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.KasaTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.LisansTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.MasaTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.SecenekTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.SeceneklerTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.SiparisTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.StokFisiTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.StokTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.TabloDegistirenKisiTables;
using RalvoTix.Data.Repositories.Model.Verim.Tables.VardiyaTables;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace RalvoTix.Data.UnitOfWork
{
    /// <summary>
    /// Each property returns an interface type while its backing field holds the concrete class.
    /// Callers depend only on the interfaces from the Core namespaces and never see which
    /// repository class sits behind them.
    /// </summary>
    public class UnitOfWorkVerim : IUnitOfWorkVerim
    {
        /// <summary>
        /// This is the one context shared by every repository. It is assigned once in the
        /// constructor and never replaced, so each cached repository keeps pointing at the same
        /// change tracker that Commit saves.
        /// </summary>
        private readonly AppVerimContext _context;
        private readonly IHttpContextAccessor _httpContextAccessor;
        /// <summary>
        /// Backing fields for the lazily built repositories. Each one stays null until its property
        /// is first read, and from then on it holds the instance that every later read returns.
        /// </summary>
        private CariKartRepository _cariKartRepository;
        private CariKartKisaRepository _cariKartKisaRepository;
        private KasaKartRepository _kasaKartRepository;
        private KasaIslemRepository _kasaIslemRepository;
        private BankaKartRepository _bankaKartRepository;
        private BankaIslemRepository _bankaIslemRepository;
        private SepetRepository _sepetRepository;
        private SepetDetayRepository _sepetDetayRepository;
        private MasaGetirRepository _masaGetirRepository;
        private StokGetirRepository _stokGetirRepository;
        private GetLastSeriNoRepository _getLastSeriNoRepository;
        private DepartmanRepository _departmanRepository;
        private DepartmanYetkisiRepository _departmanYetkisiRepository;
        private FaturaRepository _faturaRepository;
        private FaturaDetayRepository _faturaDetayRepository;
        private FaturaStokSablonuRepository _faturaStokSablonuRepository;
        private SiparisRepository _siparisRepository;
        private SiparisDetayRepository _siparisDetayRepository;
        private SiparisTakimDetayRepository _siparisTakimDetayRepository;
        private MasaRepository _masaRepository;
        private StokKartRepository _stokKartRepository;
        /// <summary>
        /// Named without the Repository suffix, unlike the fields around it.
        /// StokKartFaturaSablonuRepository is the property that reads and fills it.
        /// </summary>
        private StokKartFaturaSablonuRepository _stokKartFaturaSablonu;
        private StokKartSablonuRepository _stokKartSablonuRepository;
        private StokKartSablonuDetayRepository _stokKartSablonuDetayRepository;
        private StokKategoriRepository _stokKategoriRepository;
        private TakimUrunRepository _takimUrunRepository;
        private TabloDegistirenKisiRepository _tabloDegistirenKisiRepository;
        private VardiyaRepository _vardiyaRepository;
        private SeceneklerRepository _seceneklerRepository;
        private SecenekRepository _secenekRepository;
        private DepolarinStokMevcuduRepository _depolarinStokMevcuduRepository;
        private StokTakimAlternatifleriRepository _stokTakimAlternatifleriRepository;
        private AdresRepository _adresRepository;
        private CariValorRepository _cariValorRepository;
        private CariHesapExtresiRepository _cariHesapExtresiRepository;
        private KullaniciKategoriRepository _kullaniciKategoriRepository;
        private LisansRepository _lisansRepository;
        private LisansDTRepository _lisansDTRepository;
        private StokResimRepository _stokResimRepository;
        private EticaretSeceneklerRepository _eticaretSeceneklerRepository;
        private StokFisiRepository _stokFisiRepository;
        private StokFisiDTRepository _stokFisiDTRepository;
        private DepoSayRepository _depoSayRepository;
        private DepoSayDTRepository _depoSayDTRepository;
        private DepolarRepository _depolarRepository;

        /// <summary>
        /// Only the context is taken and no repository is built here. Creating a unit of work
        /// therefore costs nothing per repository, and a repository that is never read is never
        /// created.
        /// </summary>
        public UnitOfWorkVerim(AppVerimContext context)
        {
            _context = context;
        }

        /// <summary>
        /// The ?? operator returns the field when it is already set. Otherwise the assignment in
        /// parentheses builds the repository, stores it and yields it as the result. Example: the
        /// first read of AdresRepository creates one AdresRepository over _context, and a second
        /// read returns that same object without building another.
        /// </summary>
        public IAdresRepository AdresRepository => _adresRepository ?? (_adresRepository = new AdresRepository(_context));


        /// <summary>
        /// CariKartRepository and CariKartKisaRepository are separate objects over the same
        /// context. Entities tracked through either one land in the same change tracker and are
        /// written together by one Commit.
        /// </summary>
        public ICariKartRepository CariKartRepository => _cariKartRepository ?? (_cariKartRepository = new CariKartRepository(_context));

        public ICariKartKisaRepository CariKartKisaRepository => _cariKartKisaRepository ?? (_cariKartKisaRepository = new CariKartKisaRepository(_context));
        /// <summary>
        /// SepetRepository and SepetDetayRepository share the context. A caller can add a header
        /// through one and its detail rows through the other, then call Commit once to write both
        /// in a single SaveChanges call.
        /// </summary>
        public ISepetRepository SepetRepository => _sepetRepository ?? (_sepetRepository = new SepetRepository(_context));

        public ISepetDetayRepository SepetDetayRepository => _sepetDetayRepository ?? (_sepetDetayRepository = new SepetDetayRepository(_context));

        /// <summary>
        /// MasaGetirRepository and StokGetirRepository are built the same way as the table
        /// repositories. Whatever they query runs through the same context, and so over the same
        /// connection setup.
        /// </summary>
        public IMasaGetirRepository MasaGetirRepository => _masaGetirRepository ?? (_masaGetirRepository = new MasaGetirRepository(_context));

        public IStokGetirRepository StokGetirRepository => _stokGetirRepository ?? (_stokGetirRepository = new StokGetirRepository(_context));

        public IDepartmanRepository DepartmanRepository => _departmanRepository ?? (_departmanRepository = new DepartmanRepository(_context));
        public IDepartmanYetkisiRepository DepartmanYetkisiRepository => _departmanYetkisiRepository ?? (_departmanYetkisiRepository = new DepartmanYetkisiRepository(_context));
        /// <summary>
        /// FaturaRepository, FaturaDetayRepository and FaturaStokSablonuRepository are cached in
        /// separate fields. Reading one does not create the others.
        /// </summary>
        public IFaturaRepository FaturaRepository => _faturaRepository ?? (_faturaRepository = new FaturaRepository(_context));

        public IFaturaDetayRepository FaturaDetayRepository => _faturaDetayRepository ?? (_faturaDetayRepository = new FaturaDetayRepository(_context));

        /// <summary>
        /// The three Siparis repositories follow the same rule. Work done through any of them stays
        /// pending in the shared context until Commit or CommitAsync is called.
        /// </summary>
        public ISiparisRepository SiparisRepository => _siparisRepository ?? (_siparisRepository = new SiparisRepository(_context));

        public ISiparisDetayRepository SiparisDetayRepository => _siparisDetayRepository ?? (_siparisDetayRepository = new SiparisDetayRepository(_context));

        public ISiparisTakimDetayRepository SiparisTakimDetayRepository => _siparisTakimDetayRepository ?? (_siparisTakimDetayRepository = new SiparisTakimDetayRepository(_context));

        public IFaturaStokSablonuRepository FaturaStokSablonuRepository => _faturaStokSablonuRepository ?? (_faturaStokSablonuRepository = new FaturaStokSablonuRepository(_context));

        public IMasaRepository MasaRepository => _masaRepository ?? (_masaRepository = new MasaRepository(_context));

        /// <summary>
        /// The StokKart family below (card, invoice template, template, template detail, category)
        /// is kept in five separate fields. Each is created independently on first read.
        /// </summary>
        public IStokKartRepository StokKartRepository => _stokKartRepository ?? (_stokKartRepository = new StokKartRepository(_context));

        public IStokKartFaturaSablonuRepository StokKartFaturaSablonuRepository => _stokKartFaturaSablonu ?? (_stokKartFaturaSablonu = new StokKartFaturaSablonuRepository(_context));

        public IStokKartSablonuDetayRepository StokKartSablonuDetayRepository => _stokKartSablonuDetayRepository ?? (_stokKartSablonuDetayRepository = new StokKartSablonuDetayRepository(_context));

        public IStokKartSablonuRepository StokKartSablonuRepository => _stokKartSablonuRepository ?? (_stokKartSablonuRepository = new StokKartSablonuRepository(_context));

        public IStokKategoriRepository StokKategoriRepository => _stokKategoriRepository ?? (_stokKategoriRepository = new StokKategoriRepository(_context));

        public ITakimUrunRepository TakimUrunRepository => _takimUrunRepository ?? (_takimUrunRepository = new TakimUrunRepository(_context));

        /// <summary>
        /// TabloDegistirenKisiRepository is handed the same context as the rest. Anything it adds
        /// is saved by the same Commit as the changes it accompanies.
        /// </summary>
        public ITabloDegistirenKisiRepository TabloDegistirenKisiRepository => _tabloDegistirenKisiRepository ?? (_tabloDegistirenKisiRepository = new TabloDegistirenKisiRepository(_context));

        public IVardiyaRepository VardiyaRepository => _vardiyaRepository ?? (_vardiyaRepository = new VardiyaRepository(_context));

        public ISeceneklerRepository SeceneklerRepository => _seceneklerRepository ?? (_seceneklerRepository = new SeceneklerRepository(_context));

        public ISecenekRepository SecenekRepository => _secenekRepository ?? (_secenekRepository = new SecenekRepository(_context));
        /// <summary>
        /// The property order here differs from the field order above; each property pairs only
        /// with its own field, so the order has no effect.
        /// </summary>
        public IBankaIslemRepository BankaIslemRepository => _bankaIslemRepository ?? (_bankaIslemRepository = new BankaIslemRepository(_context));

        public IKasaIslemRepository KasaIslemRepository => _kasaIslemRepository ?? (_kasaIslemRepository = new KasaIslemRepository(_context));
        public IBankaKartRepository BankaKartRepository => _bankaKartRepository ?? (_bankaKartRepository = new BankaKartRepository(_context));

        public IKasaKartRepository KasaKartRepository => _kasaKartRepository ?? (_kasaKartRepository = new KasaKartRepository(_context));

        /// <summary>
        /// GetLastSeriNoRepository is cached like the others, so repeated reads within one unit of
        /// work reuse one instance over one context.
        /// </summary>
        public IGetLastSeriNoRepository GetLastSeriNoRepository => _getLastSeriNoRepository ?? (_getLastSeriNoRepository = new GetLastSeriNoRepository(_context));

        /// <summary>
        /// DepolarinStokMevcuduRepository and StokTakimAlternatifleriRepository follow the same
        /// build-once pattern over _context.
        /// </summary>
        public IDepolarinStokMevcuduRepository DepolarinStokMevcuduRepository => _depolarinStokMevcuduRepository ?? (_depolarinStokMevcuduRepository = new DepolarinStokMevcuduRepository(_context));

        public IStokTakimAlternatifleriRepository StokTakimAlternatifleriRepository => _stokTakimAlternatifleriRepository ?? (_stokTakimAlternatifleriRepository = new StokTakimAlternatifleriRepository(_context));
        public ICariValorRepository CariValorRepository => _cariValorRepository ?? (_cariValorRepository = new CariValorRepository(_context));

        /// <summary>
        /// CariValorRepository and CariHesapExtresiRepository are separate instances over the
        /// shared context, built independently on first read.
        /// </summary>
        public ICariHesapExtresiRepository CariHesapExtresiRepository => _cariHesapExtresiRepository ?? (_cariHesapExtresiRepository = new CariHesapExtresiRepository(_context));

        public IKullaniciKategoriRepository KullaniciKategoriRepository => _kullaniciKategoriRepository ?? (_kullaniciKategoriRepository = new KullaniciKategoriRepository(_context));

        public ILisansRepository LisansRepository => _lisansRepository ?? (_lisansRepository = new LisansRepository(_context));
        
        /// <summary>
        /// LisansDTRepository is separate from LisansRepository, with its own field and instance,
        /// even though both use the same context.
        /// </summary>
        public ILisansDTRepository LisansDTRepository => _lisansDTRepository ?? (_lisansDTRepository = new LisansDTRepository(_context));

        public IStokResimRepository StokResimRepository => _stokResimRepository ?? (_stokResimRepository = new StokResimRepository(_context));

        public IEticaretSeceneklerRepository EticaretSeceneklerRepository => _eticaretSeceneklerRepository ?? (_eticaretSeceneklerRepository = new EticaretSeceneklerRepository(_context));

        /// <summary>
        /// StokFisiRepository, StokFisiDTRepository, DepoSayRepository and DepoSayDTRepository are
        /// each created on first read and then reused for the life of this unit of work.
        /// </summary>
        public IStokFisiRepository StokFisiRepository => _stokFisiRepository ?? (_stokFisiRepository = new StokFisiRepository(_context));

        public IStokFisiDTRepository StokFisiDTRepository => _stokFisiDTRepository ?? (_stokFisiDTRepository = new StokFisiDTRepository(_context));

        public IDepoSayRepository DepoSayRepository => _depoSayRepository ?? (_depoSayRepository = new DepoSayRepository(_context));

        public IDepoSayDTRepository DepoSayDTRepository => _depoSayDTRepository ?? (_depoSayDTRepository = new DepoSayDTRepository(_context));

        /// <summary>
        /// DepolarRepository is the last lazily built repository. A repository added to this class
        /// needs a new field and a property in this same form to share the context.
        /// </summary>
        public IDepolarRepository DepolarRepository => _depolarRepository ?? (_depolarRepository = new DepolarRepository(_context));

        /// <summary>
        /// Saves every change the shared context is tracking, from any repository, since the last
        /// save. The count of affected rows that SaveChanges returns is discarded, and any
        /// exception it throws goes straight to the caller because nothing here catches it.
        /// </summary>
        public void Commit()
        {
            _context.SaveChanges();
        }

        /// <summary>
        /// Does the same work as Commit but awaits SaveChangesAsync without a cancellation token,
        /// so a caller cannot cancel the save through this method.
        /// </summary>
        public async Task CommitAsync()
        {
            await _context.SaveChangesAsync();
        }
    }
}
