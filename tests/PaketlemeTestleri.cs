/*
 * Exercises the packaging screen, which is opened once per test instance. Sec and Uret wrap the
 * two ways in: a picker opened by a button, and an amount followed by ÜRET, each with its expected
 * windows answered. The tests follow product, mix and customer selection through production, and
 * check voucher linking and stock. They also cover the order of the validation messages, a product
 * that only prints, and refused vouchers.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TORLEZO.KofteMenusu.Paketleme;
using TORLEZO.Uretim;
using Xunit;
using static TORLEZO.Tests.Ekran;

namespace TORLEZO.Tests
{
    public class PaketlemeTestleri : Ortam
    {
        private readonly frmPaketleme paket = Ac(new frmPaketleme());

        private void Sec(string dugme, string secenek)
        {
            // The picker's option button is clicked inside the responder, which closes the picker.
            Yanitla(() => Tikla(paket, dugme), f => Tikla(f, secenek));
        }

        private void Uret(string miktar, params System.Action<Form>[] yanitlar)
        {
            Alan<TextEdit>(paket, "txtUretimMiktar").Text = miktar;
            Yanitla(() => Tikla(paket, "ÜRET"), yanitlar);
        }

        /// <summary>
        /// The footer label sits on the grid control itself; the session list adds up the count and
        /// the amounts of the packages made.
        /// </summary>
        private string Alt { get { return Alan<Label>(Alan<DevExpress.XtraGrid.GridControl>(paket, "gridControl1"), "Alt").Text; } }

        [Fact]
        public void Paket_uretim_ve_sarf_fisini_baglar_oturum_listesi_ve_stok_guncellenir()
        {
            Sec("ÜRÜN SEÇİMİ", "KASAP KÖFTE");
            // The unit list for this product holds the two codes PKT and KOLİ.
            Assert.Equal(new[] { "PKT", "KOLİ" }, Alan<ComboBox>(paket, "cmbBirim").Items.Cast<System.Data.DataRowView>().Select(r => r["KODU"]));
            Sec("KÖFTE HARCI", "KÖFTE HARCI");
            Assert.Equal("DEPO STOK: 120.00 KG", Alan<Label>(paket, "label1").Text);
            Sec("CARİ SEÇİMİ", "ÖRNEK MARKET");
            Assert.Equal("ÖRNEK MARKET", Alan<Label>(paket, "lblCari").Text);

            Uret("10", Pencere<frmYazdirmaListesi>(f => f.Close()));
            int uretim = System.Convert.ToInt32(Sql("SELECT ID FROM LANRERO_F01_FBASLIK WHERE TUR = 10"));
            Assert.Equal(Sql("SELECT ID::text FROM LANRERO_F01_FBASLIK WHERE TUR = 11"), Sql($"SELECT EK20 FROM LANRERO_F01_FBASLIK WHERE ID = {uretim}"));
            // Unlike the recipe path on the meatball screen, packaging production is marked as not
            // coming from a recipe.
            Assert.Equal(false, Sql($"SELECT RECETEDEN_URETIM FROM LANRERO_F01_FBASLIK WHERE ID = {uretim}"));
            Assert.Equal(10m, Stok(2));
            Assert.Equal(110m, Stok(1));
            Assert.Equal("DEPO STOK: 110.00 KG", Alan<Label>(paket, "label1").Text);
            Assert.Equal("Malzeme: 1    Miktar: 10", Alt);

            Alan<ComboBox>(paket, "cmbBirim").SelectedIndex = 1;
            Uret("2", Pencere<frmYazdirmaListesi>(f => f.Close()));
            // Two KOLİ raise item 2 by 20 (10 becoming 30), yet the mix drops only by the entered
            // 2 (110 becoming 108); the footer adds up 10 + 2 = 12.
            Assert.Equal(30m, Stok(2));
            Assert.Equal(108m, Stok(1));
            Assert.Equal("Malzeme: 2    Miktar: 12", Alt);
            Assert.Equal("DEPO STOK: 108.00 KG", Alan<Label>(paket, "label1").Text);
        }

        [Fact]
        public void Eksik_urun_harc_miktar_ve_stok_uyarilir_pd_yalniz_yazdirilir()
        {
            // Checks run in order: product, then mix, then amount, then stock; 121 against 120 in
            // stock is refused and nothing is written.
            Uret("5", Mesaj("Üretilecek ürün seçilmemiştir"));
            Sec("ÜRÜN SEÇİMİ", "KASAP KÖFTE");
            Uret("5", Mesaj("Sarf edilecek ürün seçilmemiştir"));
            Sec("KÖFTE HARCI", "KÖFTE HARCI");
            Uret("0", Mesaj("Üretim miktarı girilmemiştir"));
            Uret("121", Mesaj("KÖFTE HARCI ürününün depo miktarından 120"));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM LANRERO_F01_FBASLIK WHERE TUR IN (10, 11)"));
            Uret("10", Pencere<frmYazdirmaListesi>(f => f.Close()));
            // After 10 are used, 110 remain, so 111 is refused.
            Uret("111", Mesaj("KÖFTE HARCI ürününün depo miktarından 110"));
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM LANRERO_F01_FBASLIK WHERE TUR IN (10, 11)"));

            Sec("ÜRÜN SEÇİMİ", "PİŞMİŞ DÖNER");
            Uret("3", Pencere<frmYazdirmaListesi>(f => f.Close()));
            YazdirmaIslemi.Instance.dosyaYaz(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu, new Yazdirma { Yazici = "YOK", SablonYolu = "", YazdirmadanOnceEkrandaGoster = false }, out _);
            Uret("4", Mesaj("YOK"));
            // The döner product only prints: no header is added, yet the depot label drops by 3
            // and then 4, from 110 to 103.
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM LANRERO_F01_FBASLIK WHERE TUR IN (10, 11)"));
            Assert.Equal("DEPO STOK: 103.00 KG", Alan<Label>(paket, "label1").Text);

            // A refused production or consumption voucher leaves no package and no production.
            Sec("ÜRÜN SEÇİMİ", "KASAP KÖFTE");
            FisReddet(10);
            // With production refused, no window opens.
            Uret("5");
            // The trigger is replaced, so now production is accepted and only consumption is
            // refused.
            FisReddet(11);
            Uret("5", Mesaj("YOK"));
            Assert.Equal((10m, 110m), (Stok(2), Stok(1)));
            Assert.Equal("DEPO STOK: 103.00 KG", Alan<Label>(paket, "label1").Text);
            // Neither refused run adds to the footer: 3 packages totalling 10 + 3 + 4 = 17.
            Assert.Equal("Malzeme: 3    Miktar: 17", Alt);
        }
    }
}
