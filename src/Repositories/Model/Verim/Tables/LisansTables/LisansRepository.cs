/*
 * Produces Lisans entities with an encrypted LisansNo, and looks up an existing Lisans by CariKart
 * and type. CreateLisansByCariKart copies fields from a LisansDto while building a
 * newline-separated text: the hardware ids, one 1 or 0 line per feature flag of the chosen license
 * type, the creation time, optional demo values and the server name. TextSifrele turns that text
 * into UTF-16 bytes, derives a key and IV from the password field and a fixed salt, and passes
 * them to Sifrele, which encrypts with Rijndael. The Base64 result becomes LisansNo, and the built
 * entity is returned without being added to the context.
 */
using RalvoTix.Core.Repositories.Model.Verim.Tables.LisansTables;
using RalvoTix.Dto.Model.Verim.Tables.LisansTables;
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;
using Microsoft.EntityFrameworkCore;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace RalvoTix.Data.Repositories.Model.Verim.Tables.LisansTables
{
    public class LisansRepository : RepositoryVerim<Lisans>, ILisansRepository
    {
        /// <summary>
        /// Passphrase for PasswordDeriveBytes in TextSifrele. Key and IV depend only on it and the
        /// fixed salt, so the same input text yields the same LisansNo, and changing this value
        /// changes the LisansNo produced for every input.
        /// </summary>
        string password = "LICENSE_PASSWORD_PLACEHOLDER";
        public LisansRepository(AppVerimContext context) : base(context)
        {
        }

        /// <summary>
        /// Returns the first Lisans whose CariKart_FID and LisansTuru both match, or null when none
        /// does. There is no ordering, so when several rows match, the database decides which comes
        /// first.
        /// </summary>
        public async Task<Lisans> GetLisansByCariKart(int cariId, string lisansTuru)
        {
            return await _context.Lisans.Where(fd => fd.CariKart_FID == cariId && fd.LisansTuru == lisansTuru).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Builds an unsaved Lisans from the DTO and encrypts a text snapshot of it into LisansNo.
        /// The text order is the format: a CpuNo line, the flag lines, the creation time, four demo
        /// lines when Demo is true, an HddNo line, then ServerName. Example: the second recognised
        /// type without demo gives 1 + 11 + 1 + 1 + 1 = 15 lines.
        /// </summary>
        public Lisans CreateLisansByCariKart(LisansDto lisans)
        {
            Lisans lisansModel = new Lisans();
            // Collects the plain text line by line; reordering any step below changes the text and
            // so the resulting LisansNo.
            string sifrelenecek = "";

            lisansModel.CariKart_FID = lisans.CariKart_FID;
            lisansModel.LisansDurumu = lisans.LisansDurumu;
            lisansModel.LisansTuru = lisans.LisansTuru;
            // The type string must match exactly, including case. A value matching neither branch,
            // including null, writes no flag lines and copies no flag properties, so the text goes
            // straight from the CpuNo line to the date.
            if (lisansModel.LisansTuru == "Joker")
            {
                lisansModel.CariTablosu = lisans.CariTablosu;
                if (lisans.CariTablosu != null && Convert.ToBoolean(lisans.CariTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.StokTablosu = lisans.StokTablosu;
                if (lisans.StokTablosu != null && Convert.ToBoolean(lisans.StokTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.KasaTablosu = lisans.KasaTablosu;
                if (lisans.KasaTablosu != null && Convert.ToBoolean(lisans.KasaTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.BankaTablosu = lisans.BankaTablosu;
                if (lisans.BankaTablosu != null && Convert.ToBoolean(lisans.BankaTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                // Every flag in this branch follows the same copy-then-append pattern with one
                // line each, 19 flag lines in total; their order here fixes which line stands for
                // which flag.
                lisansModel.IrsaliyeTablosu = lisans.IrsaliyeTablosu;
                if (lisans.IrsaliyeTablosu != null && Convert.ToBoolean(lisans.IrsaliyeTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.FaturaTablosu = lisans.FaturaTablosu;
                if (lisans.FaturaTablosu != null && Convert.ToBoolean(lisans.FaturaTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.HayvanKesim = lisans.HayvanKesim;
                if (lisans.HayvanKesim != null && Convert.ToBoolean(lisans.HayvanKesim))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.SiparisTablosu = lisans.SiparisTablosu;
                if (lisans.SiparisTablosu != null && Convert.ToBoolean(lisans.SiparisTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.UretimTablosu = lisans.UretimTablosu;
                if (lisans.UretimTablosu != null && Convert.ToBoolean(lisans.UretimTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.ButikUretim = lisans.ButikUretim;
                if (lisans.ButikUretim != null && Convert.ToBoolean(lisans.ButikUretim))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.DigerTablosu = lisans.DigerTablosu;
                if (lisans.DigerTablosu != null && Convert.ToBoolean(lisans.DigerTablosu))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.Trendyol = lisans.Trendyol;
                if (lisans.Trendyol != null && Convert.ToBoolean(lisans.Trendyol))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.Hepsiburada = lisans.Hepsiburada;
                if (lisans.Hepsiburada != null && Convert.ToBoolean(lisans.Hepsiburada))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.N11 = lisans.N11;
                if (lisans.N11 != null && Convert.ToBoolean(lisans.N11))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.EPTT = lisans.EPTT;
                if (lisans.EPTT != null && Convert.ToBoolean(lisans.EPTT))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.CicekSepeti = lisans.CicekSepeti;
                if (lisans.CicekSepeti != null && Convert.ToBoolean(lisans.CicekSepeti))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.Ticimax = lisans.Ticimax;
                if (lisans.Ticimax != null && Convert.ToBoolean(lisans.Ticimax))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.Amazon = lisans.Amazon;
                if (lisans.Amazon != null && Convert.ToBoolean(lisans.Amazon))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }

                lisansModel.Pazarama = lisans.Pazarama;
                if (lisans.Pazarama != null && Convert.ToBoolean(lisans.Pazarama))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
            }
            else if (lisansModel.LisansTuru == "Torderex")
            {
                // Second recognised type: 11 flags, each copied and turned into one 1 or 0 line in
                // this fixed order, so this branch contributes 11 flag lines against 19 in the
                // first.
                lisansModel.HizliSatis = lisans.HizliSatis;
                if (lisans.HizliSatis != null && Convert.ToBoolean(lisans.HizliSatis))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.Adisyon = lisans.Adisyon;
                if (lisans.Adisyon != null && Convert.ToBoolean(lisans.Adisyon))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.Rezervasyon = lisans.Rezervasyon;
                if (lisans.Rezervasyon != null && Convert.ToBoolean(lisans.Rezervasyon))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.MutfakEkrani = lisans.MutfakEkrani;
                if (lisans.MutfakEkrani != null && Convert.ToBoolean(lisans.MutfakEkrani))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.YazarKasa = lisans.YazarKasa;
                if (lisans.YazarKasa != null && Convert.ToBoolean(lisans.YazarKasa))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.Yemeksepeti = lisans.Yemeksepeti;
                if (lisans.Yemeksepeti != null && Convert.ToBoolean(lisans.Yemeksepeti))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.Getir = lisans.Getir;
                if (lisans.Getir != null && Convert.ToBoolean(lisans.Getir))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.GetirCarsi = lisans.GetirCarsi;
                if (lisans.GetirCarsi != null && Convert.ToBoolean(lisans.GetirCarsi))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.TrendyolYemek = lisans.TrendyolYemek;
                if (lisans.TrendyolYemek != null && Convert.ToBoolean(lisans.TrendyolYemek))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.PaketServis = lisans.PaketServis;
                if (lisans.PaketServis != null && Convert.ToBoolean(lisans.PaketServis))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
                lisansModel.StokTetikleme = lisans.StokTetikleme;
                if (lisans.StokTetikleme != null && Convert.ToBoolean(lisans.StokTetikleme))
                {
                    sifrelenecek += "1\r\n";
                }
                else
                {
                    sifrelenecek += "0\r\n";
                }
            }

            // Creation time in local server time. The model and the text share this one value, and
            // DateTime.ToString uses the current culture's default format, so the text form of the
            // same moment varies with the culture settings.
            lisansModel.LisansTarihi = DateTime.Now;
            sifrelenecek += lisansModel.LisansTarihi.ToString() + "\r\n";

            // Demo values are set and written only when Demo is non-null and true; otherwise the
            // demo fields stay unset and the text has no demo lines. The 15-day duration and the
            // count of 1000 are fixed here, not taken from the DTO.
            if (lisans.Demo != null && Convert.ToBoolean(lisans.Demo))
            {
                lisansModel.Demo = lisans.Demo;
                sifrelenecek += lisansModel.Demo.ToString() + "\r\n";
                lisansModel.DemoSuresi = 15;
                sifrelenecek += lisansModel.DemoSuresi.ToString() + "\r\n";
                // DateTime.Now is read a second time, so DemoBitis is 15 days after a moment
                // slightly later than LisansTarihi, not exactly LisansTarihi plus 15 days.
                lisansModel.DemoBitis = DateTime.Now.AddDays(15);
                sifrelenecek += lisansModel.DemoBitis.ToString() + "\r\n";
                lisansModel.DemoIslemAdedi = 1000;
                sifrelenecek += lisansModel.DemoIslemAdedi.ToString() + "\r\n";
            }

            lisansModel.CpuNo = lisans.CpuNo;
            // CpuNo is prepended, not appended, so it becomes the first line ahead of the flag
            // lines. A null CpuNo concatenates as an empty string and leaves an empty first line;
            // HddNo and ServerName behave the same way below.
            sifrelenecek = lisans.CpuNo + "\r\n" + sifrelenecek;
            lisansModel.HddNo = lisans.HddNo;
            sifrelenecek += lisansModel.HddNo + "\r\n";
            lisansModel.ServerName = lisans.ServerName;
            // ServerName ends the text with no trailing \r\n, unlike every other line.
            sifrelenecek += lisansModel.ServerName;
            // LisansNo is fixed before the customer and dealer fields below are copied, so those
            // fields have no effect on it.
            lisansModel.LisansNo = TextSifrele(sifrelenecek);

            lisansModel.MusteriAdi = lisans.MusteriAdi;
            lisansModel.VNO = lisans.VNO;
            lisansModel.TelNo = lisans.TelNo;
            lisansModel.EMail = lisans.EMail;
            lisansModel.WebLisans = lisans.WebLisans;
            lisansModel.BayiAdi = lisans.BayiAdi;
            lisansModel.BayiIlgiliAdi = lisans.BayiIlgiliAdi;
            lisansModel.BayiTelefon = lisans.BayiTelefon;
            return lisansModel;
        }

        /// <summary>
        /// Encrypts text into Base64. It encodes the text as UTF-16, draws a 32-byte key and then a
        /// 16-byte IV from one PasswordDeriveBytes instance, and passes them to Sifrele. The two
        /// GetBytes calls read consecutive output, so swapping them or drawing other bytes first
        /// changes both key and IV.
        /// </summary>
        public string TextSifrele(string sifrelenecekMetin)
        {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per character. Example: a
            // 100-character text gives 200 bytes, PKCS7 padding in Sifrele raises that to 208, and
            // Base64 of 208 bytes is 280 characters.
            byte[] sifrelenecek = Encoding.Unicode.GetBytes(sifrelenecekMetin);
            PasswordDeriveBytes derivebytes = new PasswordDeriveBytes(password, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
            byte[] sifrelenmis = Sifrele(sifrelenecek, derivebytes.GetBytes(32), derivebytes.GetBytes(16));
            return Convert.ToBase64String(sifrelenmis);
        }

        /// <summary>
        /// Encrypts a whole buffer in memory with Rijndael under the given key and IV, using the
        /// default mode and padding of Rijndael.Create.
        /// </summary>
        byte[] Sifrele(byte[] SifresizVeri, byte[] Key, byte[] IV)
        {
            MemoryStream msSifrele = new MemoryStream();
            Rijndael sifre = Rijndael.Create();
            // The key length sets the key size: the 32 bytes from TextSifrele make a 256-bit key,
            // and the 16-byte IV matches the default 128-bit block.
            sifre.Key = Key;
            sifre.IV = IV;

            CryptoStream cryptoStream = new CryptoStream(msSifrele, sifre.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(SifresizVeri, 0, SifresizVeri.Length);
            // Close flushes the final padded block into msSifrele, so it must run before ToArray;
            // ToArray still works after the MemoryStream is closed along with the CryptoStream.
            cryptoStream.Close();

            byte[] SifrelenmisVeri = msSifrele.ToArray();
            return SifrelenmisVeri;
        }
    }
}
