/*
 * Integration tests that add rows with raw SQL through the inherited Sql helper, then check what
 * the order list, order lines, record-selection forms, lot queries, staff list and terminal
 * registration return. Each test relies on rows already in the database, such as header ID 1,
 * customer ID 1 and warehouse 1, and adds only the rows its case needs. Form tests open a form
 * with Ac, read its buttons through Tumu, click by button text with Tikla and then read the form's
 * VeriBilgisi result.
 */
using System.Data;
using System.Linq;
using TORLEZO.Parametreler;
using TORLEZO.SiparisListesi;
using Xunit;
using static TORLEZO.Tests.Ekran;
using PaketlemeSecimi = TORLEZO.KofteMenusu.Paketleme.frmVeriSecimi;
using KayitSecimi = TORLEZO.Kayit.frmVeriSecimi;

namespace TORLEZO.Tests
{
    public class VeriTestleri : Ortam
    {
        /// <summary>
        /// Records a delivery against one order line. It creates a document header of the given
        /// type in warehouse 1, then copies that order line's item into one document line with G_C
        /// 1, the given quantity, and SIPARIS_SATIR_ID pointing back at the order line.
        /// </summary>
        private void Teslimat(int tur, int siparisSatirID, int miktar)
        {
            // RETURNING ID makes Sql yield the new header's key, which the line insert needs as
            // BASLIK_ID.
            int fis = System.Convert.ToInt32(Sql($"INSERT INTO LANRERO_F01_FBASLIK (TUR, AMBAR_ID) VALUES ({tur}, 1) RETURNING ID"));
            Sql($"INSERT INTO LANRERO_F01_FSATIR (BASLIK_ID, ITEM_ID, MIKTAR, G_C, AMBAR_ID, SIPARIS_SATIR_ID) SELECT {fis}, ITEM_ID, {miktar}, 1, 1, ID FROM LANRERO_F01_SIPARIS_S WHERE ID = {siparisSatirID}");
        }

        [Fact]
        public void Acik_siparisler_tam_teslim_edilince_duser_kismi_teslimde_kalir()
        {
            var siparis = Assert.Single(clsSiparisler.Instance.Siparisler_());
            Assert.Equal("SIP-0001", siparis.SiparisNo);
            Assert.Equal("ÖRNEK MARKET", siparis.Cari);
            // Adds one manually closed order and one open order in warehouse 2, each given a line
            // of 5 below, so the next assertion expects neither to join the list.
            Sql("INSERT INTO LANRERO_F01_SIPARIS_B (FIS_NO, CARI_ID, AMBAR_ID, TUR, MANUEL_KAPAT) VALUES ('SIP-KAPALI', 1, 1, 1, 1), ('SIP-DIGER', 1, 2, 1, 0)");
            Sql("INSERT INTO LANRERO_F01_SIPARIS_S (BASLIK_ID, ITEM_ID, MIKTAR) SELECT ID, 1, 5 FROM LANRERO_F01_SIPARIS_B WHERE FIS_NO <> 'SIP-0001'");
            Assert.Single(clsSiparisler.Instance.Siparisler_());

            // Takes the first and last line IDs of header 1, so the deliveries below are spread
            // over both lines and over document types 3, 7 and 10.
            int satir1 = System.Convert.ToInt32(Sql("SELECT MIN(ID) FROM LANRERO_F01_SIPARIS_S WHERE BASLIK_ID = 1"));
            int satir2 = System.Convert.ToInt32(Sql("SELECT MAX(ID) FROM LANRERO_F01_SIPARIS_S WHERE BASLIK_ID = 1"));
            Teslimat(3, satir1, 20);
            Teslimat(7, satir2, 10);
            Teslimat(10, satir2, 30);
            // After deliveries of 20, 10 and 30 the order must still be listed; only the further
            // type-7 delivery of 30 on the second line is expected to drop it.
            Assert.Single(clsSiparisler.Instance.Siparisler_());
            Teslimat(7, satir2, 30);
            Assert.Empty(clsSiparisler.Instance.Siparisler_());
        }

        [Fact]
        public void Siparis_satirlari_urune_gore_sirali_sifir_miktarli_satir_haric()
        {
            // A line with MIKTAR 0 is added so the result shows that zero-quantity lines are left
            // out.
            Sql("INSERT INTO LANRERO_F01_SIPARIS_S (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, ADET, ADETMIKTAR) VALUES (1, 3, 4, 0, 0, 0)");
            var satirlar = clsSiparisler.Instance.SiparisSatirlari(1);
            Assert.Equal(new[] { "KASAP KÖFTE", "KÖFTE HARCI" }, satirlar.Select(s => s.UrunAciklamasi));
            Assert.Equal("KG", satirlar[1].Birim);
            // The expected figures fit together as Adet 2 times AdetMiktar 10 giving Miktar 20.
            Assert.Equal(20, satirlar[1].Miktar);
            Assert.Equal(2, satirlar[1].Adet);
            Assert.Equal(10, satirlar[1].AdetMiktar);
        }

        [Theory]
        [InlineData(KayitSecimi.TipSecimi.Cari, new[] { "ÖRNEK MARKET" })]
        [InlineData(KayitSecimi.TipSecimi.MalzemeSiyrilacak, new[] { "DANA BUT", "DANA KIYMA", "KÖFTE BAHARATI", "SOĞAN" })]
        [InlineData(KayitSecimi.TipSecimi.Recete, new[] { "KÖFTE HARCI" })]
        public void Kayit_secimi_kapat_ilk_dugmesi_secilen_satiri_dondurur(KayitSecimi.TipSecimi tip, string[] beklenen)
        {
            var secim = Ac(new KayitSecimi { IstenenVeri = tip });
            // Tumu walks every control of the form. Button order matters: KAPAT comes first, then
            // one button per record in the listed order.
            var dugmeler = Tumu(secim).OfType<DevExpress.XtraEditors.SimpleButton>().Select(b => b.Text).ToArray();
            Assert.Equal(new[] { "KAPAT" }.Concat(beklenen), dugmeler);
            Tikla(secim, beklenen[0]);
            Assert.False(secim.Visible);
            // Clicking a record button hides the form and leaves the chosen text in element 2 of
            // VeriBilgisi.
            Assert.Equal(beklenen[0], secim.VeriBilgisi[2]);

            var kapat = Ac(new KayitSecimi { IstenenVeri = tip });
            Tikla(kapat, "KAPAT");
            // A fresh form closed with KAPAT leaves VeriBilgisi null instead of a chosen record.
            Assert.Null(kapat.VeriBilgisi);
        }

        [Fact]
        public void Carili_lotlar_giris_cikis_ve_kalan_iki_secim_ekraninda_ayni()
        {
            // Builds lot movements: a type-11 document with item 7 lots L-0001 (20) and L-0002
            // (5), then a type-12 line of 7 for L-0001.
            int fis = System.Convert.ToInt32(Sql("INSERT INTO LANRERO_F01_FBASLIK (TUR, AMBAR_ID) VALUES (11, 1) RETURNING ID"));
            Sql($"INSERT INTO LANRERO_F01_FSATIR (BASLIK_ID, ITEM_ID, MIKTAR, G_C, AMBAR_ID, LOT_NO, LOT_CARI_ID) VALUES ({fis}, 7, 20, 1, 1, 'L-0001', 1), ({fis}, 7, 5, 1, 1, 'L-0002', 1)");
            int fis12 = System.Convert.ToInt32(Sql("INSERT INTO LANRERO_F01_FBASLIK (TUR, AMBAR_ID) VALUES (12, 1) RETURNING ID"));
            Sql($"INSERT INTO LANRERO_F01_FSATIR (BASLIK_ID, ITEM_ID, MIKTAR, G_C, AMBAR_ID, LOT_NO, LOT_CARI_ID) VALUES ({fis12}, 7, 7, 1, 1, 'L-0001', 1)");
            // The same lot number on another item in the same warehouse keeps its own issues.
            Sql($"INSERT INTO LANRERO_F01_FSATIR (BASLIK_ID, ITEM_ID, MIKTAR, G_C, AMBAR_ID, LOT_NO, LOT_CARI_ID) VALUES (1, 4, 10, 0, 1, 'L-0001', 1), ({fis}, 4, 4, 1, 1, 'L-0001', 1)");

            // Both queries are sorted by product code before comparing, so their own row order
            // doesn't matter.
            var kayit = new KayitSecimi().LotLariGetirCarili(1, 1).OrderBy(l => l.UrunKodu).ToList();
            var paketleme = new PaketlemeSecimi().LotLariGetirCarili(0, 1).OrderBy(l => l.UrunKodu).ToList();
            Assert.Equal(2, kayit.Count);
            Assert.Equal(2, paketleme.Count);
            // Both forms must agree. For item 7 (DB001) the expected figures are entry 50, issues
            // -20 and remaining 50 - 20 = 30, so the type-12 line of 7 is not counted and L-0002
            // is not listed. For item 4 (DK001), the G_C 0 line gives entry 10, issue -4 and
            // remaining 6. The entry and issue figures compare as double and the remaining figure
            // as decimal.
            for (int i = 0; i < 2; i++)
                foreach (var lot in new[] { (kayit[i].LotNo, kayit[i].GirisMiktar, kayit[i].CikisMiktar, kayit[i].KalanMiktar, kayit[i].LotCarisi, kayit[i].UrunKodu, kayit[i].Birim), (paketleme[i].LotNo, paketleme[i].GirisMiktar, paketleme[i].CikisMiktar, paketleme[i].KalanMiktar, paketleme[i].LotCarisi, paketleme[i].UrunKodu, paketleme[i].Birim) })
                    Assert.Equal(i == 0 ? ("L-0001", 50.0, -20.0, 30m, "ÖRNEK MARKET", "DB001", "KG") : ("L-0001", 10.0, -4.0, 6m, "ÖRNEK MARKET", "DK001", "KG"), lot);
            // Issuing the remaining 30 and 6 brings both lots to zero, after which the query
            // returns nothing.
            Sql($"INSERT INTO LANRERO_F01_FSATIR (BASLIK_ID, ITEM_ID, MIKTAR, G_C, AMBAR_ID, LOT_NO, LOT_CARI_ID) VALUES ({fis}, 7, 30, 1, 1, 'L-0001', 1), ({fis}, 4, 6, 1, 1, 'L-0001', 1)");
            Assert.Empty(new KayitSecimi().LotLariGetirCarili(1, 1));
        }

        [Fact]
        public void Personel_listesi_yalniz_aktifler_adi_her_personel_icin()
        {
            DataTable liste = clsKullanicilar.Instance.PersonelListesi();
            // Only one active staff member is listed, while PersonelAdi still resolves ID 2, which
            // is absent from that list.
            Assert.Equal("AHMET YILMAZ", Assert.Single(liste.Rows.Cast<DataRow>())[1]);
            Assert.Equal("ESKİ PERSONEL", clsKullanicilar.Instance.PersonelAdi(2));
        }

        [Fact]
        public void Terminal_eklenince_islemci_bilgisiyle_bulunur()
        {
            // Before any terminal is added, TerminalGetir returns an object with ID 0 rather than
            // null, and TerminalEkle rejects null with false.
            Assert.Equal(0, clsTerminalIslemleri.Instance.TerminalGetir().ID);
            Assert.False(clsTerminalIslemleri.Instance.TerminalEkle(null));
            // The serial string starts with the machine name and a comma; it is stored as PROCESS
            // and read back unchanged from the found terminal.
            string seri = clsTerminalIslemleri.Instance.getBoardSerials();
            Assert.StartsWith(System.Environment.MachineName + ",", seri);
            Assert.True(clsTerminalIslemleri.Instance.TerminalEkle(new clsTerminal_ { KODU = "T1", PROCESS = seri }));
            var terminal = clsTerminalIslemleri.Instance.TerminalGetir();
            Assert.True(terminal.ID > 0);
            Assert.Equal("T1", terminal.KODU);
            Assert.Equal(seri, terminal.PROCESS);
        }
    }
}
