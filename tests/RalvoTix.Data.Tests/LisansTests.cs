/*
 * Builds a LisansDto with every flag of both licence types set, and lets CreateLisansByCariKart
 * turn it into a licence. The test then checks the copied fields, the demo fields and the flags
 * that are kept. It rebuilds the licence text line by line and compares TextSifrele of that text
 * with LisansNo. Finally it saves the licence and reads it back with GetLisansByCariKart to check
 * that the flags and LisansNo survive storage.
 */
using RalvoTix.Dto.Model.Verim.Tables.LisansTables;
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;
using Xunit;

namespace RalvoTix.Data.Tests
{
    /// <summary>
    /// The licence record (job 6): CreateLisansByCariKart keeps the flags of its licence type only,
    /// and LisansNo is TextSifrele of the text the code composes. Cards 76xx are used by no other test.
    /// </summary>
    [Collection("StandIn")]
    public class LisansTests
    {
        // The flags in the order CreateLisansByCariKart writes them.
        private static readonly string[] JokerFlags =
        {
            "CariTablosu", "StokTablosu", "KasaTablosu", "BankaTablosu", "IrsaliyeTablosu", "FaturaTablosu", "HayvanKesim",
            "SiparisTablosu", "UretimTablosu", "ButikUretim", "DigerTablosu", "Trendyol", "Hepsiburada", "N11", "EPTT",
            "CicekSepeti", "Ticimax", "Amazon", "Pazarama",
        };
        /// <summary>
        /// These are the flags that a Torderex licence keeps, in the order they are written to its
        /// licence text.
        /// </summary>
        private static readonly string[] TorderexFlags =
        {
            "HizliSatis", "Adisyon", "Rezervasyon", "MutfakEkrani", "YazarKasa", "Yemeksepeti", "Getir", "GetirCarsi",
            "TrendyolYemek", "PaketServis", "StokTetikleme",
        };

        /// <summary>
        /// Each case uses its own card id, so the licences that different cases save never meet in
        /// GetLisansByCariKart.
        /// </summary>
        [Theory]
        [InlineData("Joker", false, 7601)]
        [InlineData("Torderex", false, 7602)]
        [InlineData("Torderex", true, 7603)]
        public async Task LicenceCarriesTheFlagsOfItsTypeAndTheEncryptedLicenceText(string turu, bool demo, int cariId)
        {
            var dto = new LisansDto
            {
                CariKart_FID = cariId, LisansDurumu = true, LisansTuru = turu, Demo = demo,
                CpuNo = "CPU-" + cariId, HddNo = "HDD-" + cariId, ServerName = "SRV\\Q76", MusteriAdi = "Müşteri " + cariId, BayiAdi = "Bayi",
            };
            // Every flag of both types is set: true, false or null in turn.
            var all = JokerFlags.Concat(TorderexFlags).ToList();
            for (int i = 0; i < all.Count; i++)
            {
                // i % 3 cycles through true, false and null, so flag 0 is true, flag 1 false and
                // flag 2 null. Null and false both go into the licence text as "0".
                typeof(LisansDto).GetProperty(all[i]).SetValue(dto, i % 3 == 0 ? true : i % 3 == 1 ? false : null);
            }
            var own = turu == "Joker" ? JokerFlags : TorderexFlags;
            var repository = Contexts.UnitOfWork().LisansRepository;

            var lisans = repository.CreateLisansByCariKart(dto);

            // Each flag is read by name with reflection, so one helper reads both the DTO and the
            // entity. The cast needs every flag to be a bool?.
            bool? Flag(object o, string name) => (bool?)o.GetType().GetProperty(name).GetValue(o);
            Assert.All(own, f => Assert.Equal(Flag(dto, f), Flag(lisans, f)));
            // Flags of the other type are not copied, even where the DTO set them to true.
            Assert.All(all.Except(own), f => Assert.Null(Flag(lisans, f)));
            Assert.Equal((cariId, turu, "CPU-" + cariId, "HDD-" + cariId, "SRV\\Q76", "Müşteri " + cariId, "Bayi"),
                (lisans.CariKart_FID.Value, lisans.LisansTuru, lisans.CpuNo, lisans.HddNo, lisans.ServerName, lisans.MusteriAdi, lisans.BayiAdi));
            // LisansTarihi must lie within the last minute of local time.
            Assert.InRange(lisans.LisansTarihi.Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
            // The expected text is CpuNo, then one "1" or "0" line per own flag in the order of
            // the array, then LisansTarihi formatted for the current culture. Each part ends with
            // CRLF.
            string expected = dto.CpuNo + "\r\n" + string.Concat(own.Select(f => Flag(dto, f) == true ? "1\r\n" : "0\r\n"))
                + lisans.LisansTarihi.ToString() + "\r\n";
            if (demo)
            {
                // A demo licence is expected to carry 15 for DemoSuresi and 1000 for
                // DemoIslemAdedi, with DemoBitis 15 days after LisansTarihi to within one second.
                Assert.Equal((true, 15, 1000), (lisans.Demo.Value, lisans.DemoSuresi.Value, lisans.DemoIslemAdedi.Value));
                Assert.InRange(lisans.DemoBitis.Value - lisans.LisansTarihi.Value, TimeSpan.FromDays(15), TimeSpan.FromDays(15) + TimeSpan.FromSeconds(1));
                // These demo lines are appended only for demo licences.
                expected += lisans.Demo.ToString() + "\r\n" + lisans.DemoSuresi.ToString() + "\r\n" + lisans.DemoBitis.ToString() + "\r\n" + lisans.DemoIslemAdedi.ToString() + "\r\n";
            }
            else
            {
                // A licence that is not a demo leaves all four demo fields null.
                Assert.Equal<(bool?, int?, DateTime?, int?)>(default, (lisans.Demo, lisans.DemoSuresi, lisans.DemoBitis, lisans.DemoIslemAdedi));
            }
            // The text ends with HddNo and ServerName, with no CRLF after the last part.
            expected += dto.HddNo + "\r\n" + dto.ServerName;
            Assert.Equal(repository.TextSifrele(expected), lisans.LisansNo);

            var unitOfWork = Contexts.UnitOfWork();
            await unitOfWork.LisansRepository.AddAsync(lisans);
            unitOfWork.Commit();

            var saved = await Contexts.UnitOfWork().LisansRepository.GetLisansByCariKart(cariId, turu);
            Assert.Equal((lisans.LisansID, lisans.LisansNo, lisans.DemoSuresi), (saved.LisansID, saved.LisansNo, saved.DemoSuresi));
            // Every flag, including the nulls of the other type, must survive saving and reading
            // back.
            Assert.All(all, f => Assert.Equal(Flag(lisans, f), Flag(saved, f)));
        }
    }
}
