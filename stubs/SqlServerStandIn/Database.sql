-- Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
-- machine): the database's own tables, table types, procedures and functions, written in SQLite SQL.
-- The stand-in reads this file at start; every database gets the TABLE entries when it is first opened.
--
-- Format: an entry starts with a directive line and runs to the next directive line.
--   -- TABLE name            then the CREATE TABLE IF NOT EXISTS ... statement(s). Types are written
--                           as in SQL Server (int, decimal(18,6), nvarchar(50), datetime, bit, time);
--                           "int IDENTITY PRIMARY KEY" becomes an AUTOINCREMENT key. These tables do
--                           not count as user tables for EF's EnsureCreated.
--   -- TYPE name            a table type for table-valued parameters, with its columns in order:
--   -- COLUMNS a int, b nvarchar(max), c decimal(18,6)      (several COLUMNS lines may follow)
--   -- PROCEDURE name @a int, @b nvarchar(20) = 'BOS', @t TypeName READONLY, @c nvarchar(30) OUTPUT
--   -- FUNCTION name @a int
--   -- PARAMS @d bit                       more parameters (optional, several lines allowed)
--   -- RESULT Col1 int, Col2 decimal(18,6) SQL Server types of result columns, by column name
-- Names may be written [dbo].[X], dbo.X or X. A bare decimal means decimal(18,6), a bare nvarchar
-- nvarchar(max). A default is NULL, a number or a 'string'.
--
-- Procedure bodies: SQLite statements separated by ';', run with the parameters bound by name
-- (@a). EXEC arguments are matched by position or by @name = value. Every statement that returns
-- rows (SELECT, INSERT ... RETURNING) sends a result set to the caller. Output parameters (and
-- DECLAREd variables) are set T-SQL style with "SELECT @c = expression [FROM ...]" (last row wins)
-- or "SET @c = expression"; RETURN status is always 0. A table-valued parameter @t is the temp
-- table t during the call (dropped after it); it hides a real table of the same name, so write
-- main.X for the real table X (for example main.FATURA while @Fatura is a parameter).
-- Function bodies: one SELECT; a call FN$X(args) anywhere (SELECT * FROM [dbo].[FN$X] (@p0)) is
-- replaced by (that SELECT) with its parameters replaced by the arguments.
-- Result column types: RESULT first, then the declared type of a plain table column, then a CAST
-- or parameter in the expression, then the SQLite value (integer int/bigint, real float, text
-- nvarchar, blob varbinary). Dates are text 'yyyy-MM-dd HH:mm:ss.fffffff' (GETDATE() gives that),
-- time is 'HH:mm:ss.fffffff', bit is 0/1; DATEADD and DATEDIFF (year, month, day, hour, minute,
-- second), LEN, ISNULL (as IFNULL) and CAST(x AS date) work as in T-SQL.

-- TABLE FIYAT
CREATE TABLE IF NOT EXISTS FIYAT (
    Fiyat_ID int IDENTITY PRIMARY KEY,
    FiyatGrubu_FID int,
    StokKart_FID int,
    Birimi nvarchar(10),
    ParaBirimi nvarchar(10),
    BirimFiyati decimal(18,6)
);

-- TABLE BARKOD
CREATE TABLE IF NOT EXISTS BARKOD (
    StokKart_FID int,
    BARKODU nvarchar(50)
);

-- TABLE STOKBIRIM
CREATE TABLE IF NOT EXISTS STOKBIRIM (
    StokKart_FID int,
    BIRIM nvarchar(10),
    CARPAN decimal(18,6)
);

-- FUNCTION FN$StokBirimGetir @StokKartId int
-- RESULT StokKart_ID int, BIRIM nvarchar(10), CARPAN decimal(18,6)
SELECT u.StokKart_FID AS StokKart_ID, u.BIRIM, u.CARPAN
FROM STOKBIRIM u
WHERE u.StokKart_FID = @StokKartId

-- PROCEDURE __TorderexPOSKategoriyeGoreStoklariGetir @KategoriId int
-- RESULT StokKart_ID int, STOKADI nvarchar(100), Birim_Fiyat decimal(18,6), STOKSIRASI int, KdvDurumKodu nvarchar(25), KDV decimal(18,6)
SELECT s.StokKart_ID, s.STOKADI,
       (SELECT f.BirimFiyati FROM FIYAT f WHERE f.StokKart_FID = s.StokKart_ID ORDER BY f.FiyatGrubu_FID, f.Fiyat_ID LIMIT 1) AS Birim_Fiyat,
       IFNULL(s.RETAILSIRA, 0) AS STOKSIRASI, s.DurumKodu AS KdvDurumKodu, IFNULL(s.KDV, 0) AS KDV
FROM main.STOKKART s
WHERE s.StokKategori_FID = @KategoriId
ORDER BY IFNULL(s.RETAILSIRA, 0), s.StokKart_ID;

-- PROCEDURE __TorderexPOSStokGetir @AnaStok_FID int, @StokKart_ID int, @CariKart_FID int, @Barkodu nvarchar(50) = 'BOS', @DepoId int, @DetayliBilgi bit = 0
-- RESULT StokKart_ID int, StokAdi nvarchar(100), StokKodu nvarchar(30), StokParaBirimi nvarchar(10), StokKdv decimal(18,6)
-- RESULT BirimTanim_FID int, VarsayilanBirim_FID int, StokBirimi nvarchar(10), StokRefBirim nvarchar(10), StokBirimCarpan decimal(18,6)
-- RESULT StokBirimFiyati decimal(18,6), KdvDurumKodu nvarchar(25), ind decimal(18,6), HizliUretimVar bit, VarsayilanBirim nvarchar(10)
-- RESULT TartiliMi bit, YazarKasaDepartmanId int, PLUNo int, REFCARP decimal(18,6), Mevcut decimal(18,6), SonSatisFiyati decimal(18,6)
-- RESULT UretimRecetesiVar bit, AltStokSablonId int, FaturaSablonuVarMi bit, FaturaSablonuZorunluMu bit, TakimUrun bit
DECLARE @Id int;
SET @Id = @StokKart_ID;
SELECT @Id = b.StokKart_FID FROM BARKOD b WHERE IFNULL(@Barkodu, 'BOS') <> 'BOS' AND b.BARKODU = @Barkodu;
SELECT s.StokKart_ID, s.STOKADI AS StokAdi, s.STOKKODU AS StokKodu, p.ParaBirimi AS StokParaBirimi, s.KDV AS StokKdv,
       s.BirimTanim_FID, s.BirimTanim_FID AS VarsayilanBirim_FID, u.BIRIM AS StokBirimi, u.BIRIM AS StokRefBirim,
       u.CARPAN AS StokBirimCarpan, p.BirimFiyati AS StokBirimFiyati, s.DurumKodu AS KdvDurumKodu, NULL AS ind,
       NULL AS HizliUretimVar, u.BIRIM AS VarsayilanBirim, NULL AS TartiliMi, NULL AS YazarKasaDepartmanId, NULL AS PLUNo,
       u.CARPAN AS REFCARP,
       (SELECT IFNULL(SUM(IFNULL(d.GIRENMIKTAR, 0) - IFNULL(d.CIKANMIKTAR, 0)), 0) FROM main.FATURADT d
         WHERE d.StokKart_FID = s.StokKart_ID AND (@DepoId IS NULL OR d.Depolar_FID = @DepoId)) AS Mevcut,
       (SELECT d.BIRIMFIYAT FROM main.FATURADT d WHERE d.StokKart_FID = s.StokKart_ID AND d.CIKANMIKTAR > 0
         ORDER BY d.FaturaDT_ID DESC LIMIT 1) AS SonSatisFiyati,
       NULL AS UretimRecetesiVar, @AnaStok_FID AS AltStokSablonId,
       EXISTS (SELECT 1 FROM main.__STOKFATURASABLONU t WHERE t.StokKart_FID = s.StokKart_ID) AS FaturaSablonuVarMi,
       NULL AS FaturaSablonuZorunluMu,
       EXISTS (SELECT 1 FROM main.TAKIMURUN t WHERE t.StokKart2_FID = s.StokKart_ID) AS TakimUrun
FROM main.STOKKART s
LEFT JOIN STOKBIRIM u ON u.rowid = (SELECT b.rowid FROM STOKBIRIM b WHERE b.StokKart_FID = s.StokKart_ID AND b.CARPAN > 0
                                    ORDER BY b.CARPAN LIMIT 1)
LEFT JOIN FIYAT p ON p.Fiyat_ID = (SELECT f.Fiyat_ID FROM FIYAT f WHERE f.StokKart_FID = s.StokKart_ID AND f.Birimi = u.BIRIM
                                   ORDER BY f.FiyatGrubu_FID = (SELECT c.FiyatGrubu_FID FROM main.CARIKART c WHERE c.CariKart_ID = @CariKart_FID) DESC,
                                            f.FiyatGrubu_FID LIMIT 1)
WHERE s.StokKart_ID = @Id;

-- PROCEDURE SP$GetLastSeriNo @tabloAdi nvarchar(128), @alanAdi nvarchar(128), @firstChar nvarchar(10), @IslemKodu nvarchar(25), @sonSeriNo nvarchar(30) OUTPUT
SELECT @sonSeriNo = MAX(n.SeriNo) FROM (
    SELECT FATURANO AS SeriNo, ISLEMKODU AS IslemKodu FROM main.FATURA WHERE UPPER(@tabloAdi) = 'FATURA' AND UPPER(@alanAdi) = 'FATURANO'
    UNION ALL SELECT SIPARISNO, ISLEMKODU FROM main.SIPARIS WHERE UPPER(@tabloAdi) = 'SIPARIS' AND UPPER(@alanAdi) = 'SIPARISNO'
    UNION ALL SELECT IRSALIYENO, ISLEMKODU FROM main.STOKFISI WHERE UPPER(@tabloAdi) = 'STOKFISI' AND UPPER(@alanAdi) = 'IRSALIYENO'
    UNION ALL SELECT SERINO, IslemKodu FROM main.KASAISLEM WHERE UPPER(@tabloAdi) = 'KASAISLEM' AND UPPER(@alanAdi) = 'SERINO'
) n
WHERE (@firstChar IS NULL OR n.SeriNo LIKE @firstChar || '%') AND (@IslemKodu IS NULL OR n.IslemKodu = @IslemKodu);

-- PROCEDURE SP$BakimCariKartToplamlariTEK @cariKart_ID int
DECLARE @Borc decimal(18,6);
DECLARE @Alacak decimal(18,6);
SET @Borc = (SELECT IFNULL(SUM(NETBORC), 0) FROM main.FATURA WHERE CariKart_FID = @cariKart_ID)
          + (SELECT IFNULL(SUM(BORC), 0) FROM main.KASAISLEM WHERE CariKart_FID = @cariKart_ID);
SET @Alacak = (SELECT IFNULL(SUM(NETALACAK), 0) FROM main.FATURA WHERE CariKart_FID = @cariKart_ID)
            + (SELECT IFNULL(SUM(ALACAK), 0) FROM main.KASAISLEM WHERE CariKart_FID = @cariKart_ID);
UPDATE main.CARIKART SET BAKIYEBORC = MAX(@Borc - @Alacak, 0), BAKIYEALACAK = MAX(@Alacak - @Borc, 0) WHERE CariKart_ID = @cariKart_ID;
UPDATE main.__CARIKART SET BAKIYEBORC = MAX(@Borc - @Alacak, 0), BAKIYEALACAK = MAX(@Alacak - @Borc, 0) WHERE CariKart_ID = @cariKart_ID;

-- PROCEDURE __MasaGetir @departmanId int = 0
-- RESULT ID int, MasaAdi nvarchar(50), Fatura_ID int, TARIH datetime, NETBORC decimal(18,6), EFaturaNO nvarchar(20)
-- RESULT EFaturaTipi nvarchar(20), SAAT time, SECIM bit, SEVKTARIHIFDT datetime
SELECT m.ID, m.MasaAdi, f.Fatura_ID, f.TARIH, f.NETBORC, f.FATURANO AS EFaturaNO, f.ISLEMTIPI AS EFaturaTipi, f.SAAT,
       m.Kullanimda AS SECIM, f.TARIH AS SEVKTARIHIFDT
FROM main.__MASALAR m
LEFT JOIN main.FATURA f ON f.Fatura_ID = (SELECT MAX(o.Fatura_ID) FROM main.FATURA o WHERE o.PerFatura_FID = m.ID AND o.KAPATMA IS NULL)
WHERE IFNULL(@departmanId, 0) = 0 OR m.Departman_FID = @departmanId
ORDER BY m.ID;

-- TYPE __FaturaWebType
-- COLUMNS MasaId int, FaturaId int, CariId int, DepoId int, Aciklama nvarchar(100), Aciklama2 nvarchar(100)
-- COLUMNS Aciklama3 nvarchar(100), Aciklama4 nvarchar(100), SevkAdresi_FID int

-- TYPE __FaturaDetayWebType
-- COLUMNS SiraNo int, FaturaDetayId int, SepetId int, StokId int, Birimi nvarchar(10), BirimFiyat decimal(18,6)
-- COLUMNS Miktar decimal(18,6), Toplam decimal(18,6), OZELKOD3 nvarchar(20), TakimUrun bit, REFBIRIMI nvarchar(10)
-- COLUMNS REFCARP decimal(18,6), BARKOD nvarchar(30), IND decimal(18,6)

-- PROCEDURE __FaturaWebIslemleri @KullaniciId int, @FirmaId int, @Fatura __FaturaWebType READONLY, @FaturaDetay __FaturaDetayWebType READONLY
-- RESULT Fatura_ID int
DECLARE @Id int;
SELECT @Id = f.Fatura_ID FROM main.FATURA f JOIN Fatura h ON f.Fatura_ID = h.FaturaId;
INSERT INTO main.FATURA (PerFatura_FID, CariKart_FID, Depolar_FID, ACIKLAMA, ACIKLAMA2, ACIKLAMA3, ACIKLAMA4, SevkAdres_FID, TARIH, SAAT, ISLEMTIPI)
    SELECT h.MasaId, h.CariId, h.DepoId, h.Aciklama, h.Aciklama2, h.Aciklama3, h.Aciklama4, h.SevkAdresi_FID,
           CAST(GETDATE() AS date), TIME('now'), 'SATIS'
    FROM Fatura h WHERE @Id IS NULL;
SET @Id = IFNULL(@Id, last_insert_rowid());
INSERT INTO main.FATURADT (Fatura_FID, SATIR, StokKart_FID, BIRIMI, BIRIMFIYAT, MIKTARI, CIKANMIKTAR, TOPLAM, TakimUrun,
                           REFBIRIMI, REFCARP, BARKOD, IND, CariKart_FID, Depolar_FID, ISLEMTARIHI)
    SELECT @Id, d.SiraNo, d.StokId, d.Birimi, d.BirimFiyat, d.Miktar, d.Miktar, d.Toplam, d.TakimUrun,
           d.REFBIRIMI, d.REFCARP, d.BARKOD, d.IND, f.CariKart_FID, f.Depolar_FID, GETDATE()
    FROM FaturaDetay d JOIN main.FATURA f ON f.Fatura_ID = @Id
    ORDER BY d.SiraNo;
UPDATE main.FATURA
SET TOPLAM = (SELECT SUM(d.TOPLAM) FROM main.FATURADT d WHERE d.Fatura_FID = @Id),
    ToplamMiktar = (SELECT SUM(d.MIKTARI) FROM main.FATURADT d WHERE d.Fatura_FID = @Id),
    NETBORC = (SELECT SUM(d.TOPLAM) FROM main.FATURADT d WHERE d.Fatura_FID = @Id)
WHERE Fatura_ID = @Id;
SELECT @Id AS Fatura_ID;

-- TYPE __SiparisWebType
-- COLUMNS SiparisId int, CariId int, DepoId int, Aciklama nvarchar(100), Aciklama2 nvarchar(100), Aciklama3 nvarchar(100)
-- COLUMNS SevkAdresi_FID int, TARIH datetime

-- TYPE __SiparisDetayWebType
-- COLUMNS SiraNo int, SiparisDetayId int, SepetId int, StokId int, Birimi nvarchar(10), BirimFiyat decimal(18,6)
-- COLUMNS Miktar decimal(18,6), Toplam decimal(18,6), OZELKOD3 nvarchar(20), TakimUrun bit, REFBIRIMI nvarchar(10)
-- COLUMNS REFCARP decimal(18,6), BARKOD nvarchar(30), IND decimal(18,6)

-- PROCEDURE __SiparisWebIslemleri @KullaniciId int, @FirmaId int, @Siparis __SiparisWebType READONLY, @SiparisDetay __SiparisDetayWebType READONLY
-- RESULT Siparis_ID int
DECLARE @Id int;
SELECT @Id = s.Siparis_ID FROM main.SIPARIS s JOIN Siparis h ON s.Siparis_ID = h.SiparisId;
INSERT INTO main.SIPARIS (CariKart_FID, Depolar_FID, ACIKLAMA, ACIKLAMA2, ACIKLAMA3, SevkAdres_FID, TARIH, SAAT, ISLEMTIPI)
    SELECT h.CariId, h.DepoId, h.Aciklama, h.Aciklama2, h.Aciklama3, h.SevkAdresi_FID, IFNULL(h.TARIH, CAST(GETDATE() AS date)),
           TIME('now'), 'SIPARIS'
    FROM Siparis h WHERE @Id IS NULL;
SET @Id = IFNULL(@Id, last_insert_rowid());
INSERT INTO main.SIPARISDT (Siparis_FID, SATIR, StokKart_FID, BIRIMI, BIRIMFIYAT, MIKTARI, KALAN, TOPLAM, OZELKOD3, TakimUrun,
                            REFBIRIMI, REFCARP, BARKOD, IND, CariKart_FID, Depolar_FID, ISLEMTARIHI)
    SELECT @Id, d.SiraNo, d.StokId, d.Birimi, d.BirimFiyat, d.Miktar, d.Miktar, d.Toplam, d.OZELKOD3, d.TakimUrun,
           d.REFBIRIMI, d.REFCARP, d.BARKOD, d.IND, s.CariKart_FID, s.Depolar_FID, s.TARIH
    FROM SiparisDetay d JOIN main.SIPARIS s ON s.Siparis_ID = @Id
    ORDER BY d.SiraNo;
UPDATE main.SIPARIS
SET TOPLAM = (SELECT SUM(d.TOPLAM) FROM main.SIPARISDT d WHERE d.Siparis_FID = @Id),
    ToplamMiktar = (SELECT SUM(d.MIKTARI) FROM main.SIPARISDT d WHERE d.Siparis_FID = @Id),
    NETBORC = (SELECT SUM(d.TOPLAM) FROM main.SIPARISDT d WHERE d.Siparis_FID = @Id)
WHERE Siparis_ID = @Id;
SELECT @Id AS Siparis_ID;

-- FUNCTION __DepolarinStokMevcuduRezervli
-- RESULT Depolar_FID int, StokKart_FID int, DEPOKODU nvarchar(10), DEPOADI nvarchar(20), TOPLAMGIRENMIKTAR decimal(18,6)
-- RESULT TOPLAMCIKANMIKTAR decimal(18,6), MEVCUT decimal(18,6)
SELECT d.Depolar_FID, d.StokKart_FID, w.DEPOKODU, w.DEPOADI,
       SUM(IFNULL(d.GIRENMIKTAR, 0)) AS TOPLAMGIRENMIKTAR, SUM(IFNULL(d.CIKANMIKTAR, 0)) AS TOPLAMCIKANMIKTAR,
       SUM(IFNULL(d.GIRENMIKTAR, 0) - IFNULL(d.CIKANMIKTAR, 0)) AS MEVCUT
FROM main.FATURADT d LEFT JOIN main.DEPOLAR w ON w.Depolar_ID = d.Depolar_FID
WHERE d.Depolar_FID IS NOT NULL AND d.StokKart_FID IS NOT NULL
GROUP BY d.Depolar_FID, d.StokKart_FID, w.DEPOKODU, w.DEPOADI

-- FUNCTION FN$CariValor @CariKart_FID int
-- RESULT CariKart_FID int, Borc decimal(18,6), Alacak decimal(18,6), Geciken_Bakiye decimal(18,6), Geciken_Gun int
-- RESULT Ortalama_Geciken_Toplam decimal(18,6), RaporTarihi datetime, Say int
SELECT v.CariKart_FID, v.Borc, v.Alacak, MAX(v.GecikenBorc - v.Alacak, 0) AS Geciken_Bakiye, v.Geciken_Gun,
       v.Ortalama_Geciken_Toplam, GETDATE() AS RaporTarihi, v.Say
FROM (SELECT c.CariKart_ID AS CariKart_FID,
             (SELECT IFNULL(SUM(f.NETBORC), 0) FROM main.FATURA f WHERE f.CariKart_FID = c.CariKart_ID)
           + (SELECT IFNULL(SUM(k.BORC), 0) FROM main.KASAISLEM k WHERE k.CariKart_FID = c.CariKart_ID) AS Borc,
             (SELECT IFNULL(SUM(f.NETALACAK), 0) FROM main.FATURA f WHERE f.CariKart_FID = c.CariKart_ID)
           + (SELECT IFNULL(SUM(k.ALACAK), 0) FROM main.KASAISLEM k WHERE k.CariKart_FID = c.CariKart_ID) AS Alacak,
             IFNULL(SUM(g.NETBORC), 0) AS GecikenBorc,
             MAX(DATEDIFF(day, DATEADD(day, IFNULL(c.VADEGUNU, 0), g.TARIH), GETDATE())) AS Geciken_Gun,
             SUM(g.NETBORC * DATEDIFF(day, DATEADD(day, IFNULL(c.VADEGUNU, 0), g.TARIH), GETDATE())) / SUM(g.NETBORC) AS Ortalama_Geciken_Toplam,
             COUNT(g.Fatura_ID) AS Say
      FROM main.CARIKART c
      LEFT JOIN main.FATURA g ON g.CariKart_FID = c.CariKart_ID AND g.NETBORC > 0
                             AND DATEADD(day, IFNULL(c.VADEGUNU, 0), g.TARIH) < GETDATE()
      WHERE c.CariKart_ID = @CariKart_FID
      GROUP BY c.CariKart_ID) v

-- FUNCTION FN$CariHesapExtresi @CariKart_FID int
-- RESULT Kart_ID int, Belge_ID int, TARIH datetime, SAAT time, ISLEMTIPI nvarchar(25), SERINO nvarchar(20), DONEMI nvarchar(10)
-- RESULT ACIKLAMA nvarchar(100), BORC decimal(18,6), ALACAK decimal(18,6), BakiyeBorc decimal(18,6), BakiyeAlacak decimal(18,6)
-- RESULT PARABIRIMI nvarchar(5), SATICIADI nvarchar(30)
SELECT f.CariKart_FID AS Kart_ID, f.Fatura_ID AS Belge_ID, f.TARIH, f.SAAT, f.ISLEMTIPI, f.FATURANO AS SERINO, f.DONEM AS DONEMI,
       f.ACIKLAMA, NULLIF(f.NETBORC, 0) AS BORC, NULLIF(f.NETALACAK, 0) AS ALACAK, NULL AS BakiyeBorc, NULL AS BakiyeAlacak,
       f.PARABIRIMI, NULL AS SATICIADI
FROM main.FATURA f WHERE f.CariKart_FID = @CariKart_FID
UNION ALL
SELECT k.CariKart_FID, k.KasaIslem_ID, k.TARIH, k.SAAT, k.ISLEMTIPI, k.SERINO, k.DONEMNO, k.ACIKLAMA,
       NULLIF(k.BORC, 0), NULLIF(k.ALACAK, 0), NULL, NULL, k.PARABIRIMI, k.SATICIADI
FROM main.KASAISLEM k WHERE k.CariKart_FID = @CariKart_FID
