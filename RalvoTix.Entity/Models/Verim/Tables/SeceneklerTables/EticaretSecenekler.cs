/*
 * Settings record with no id property and all members nullable, holding switches, web and mail
 * addresses, credentials and database connection parts as plain values.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables
{
    public class EticaretSecenekler
    {
        public bool? EticaretAktif { get; set; }
        public string WebSitesi { get; set; }
        public string WebSitesiIp { get; set; }
        public string FTPKullaniciAdi { get; set; }
        public string FTPPassword { get; set; }
        public bool? FtpAktarimAktif { get; set; }
        public bool? EpostaGonderimi { get; set; }
        public string GidenMailAdresi { get; set; }
        public string GidenMailSunucusu { get; set; }
        public string GidenMailSifresi { get; set; }
        public string AliciMailAdresi { get; set; }
        public string MuhasebeGorselAdresi { get; set; }
        public bool? OdemeGetir { get; set; }
        public string WebSiteOnEki { get; set; }
        public int? KargoId { get; set; }
        public bool? FiyatModuluAktif { get; set; }
        /// <summary>
        /// DataSource, InitialCatalog, UserId and Password are plain strings; nothing here builds
        /// or checks a connection from them.
        /// </summary>
        public string DataSource { get; set; }
        public string InitialCatalog { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// int? with no unit or range given in this class.
        /// </summary>
        public int? BeklemeSuresi { get; set; }
    }
}
