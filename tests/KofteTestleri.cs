/*
 * Drives the meatball-mix production screen end to end against a fresh database per test.
 * ReceteSec is the shared entry path: it opens the screen, picks the single open order line and
 * then its recipe, and every test except the empty-screen check starts from there. The tests then
 * check how the grid scales with the amount, what saving writes (linked vouchers, lot numbers,
 * stock), which checks stop a save, and the close prompt.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using TORLEZO.KofteMenusu;
using TORLEZO.Uretim;
using MyLibrary;
using Xunit;
using static TORLEZO.Tests.Ekran;

namespace TORLEZO.Tests
{
    public class KofteTestleri : Ortam
    {
        private frmKofte kofte;
        /// <summary>
        /// Read through reflection on every access, so each use sees the form's current grid view.
        /// </summary>
        private GridView Izgara { get { return Alan<GridView>(kofte, "gridView1"); } }
        private TextEdit Miktar { get { return Alan<TextEdit>(kofte, "txtUretimMiktar"); } }

        /// <summary>The amounts to consume (column 5), rounded to grams.</summary>
        internal static double[] Sarflar(frmKofte kofte)
        {
            var izgara = Alan<GridView>(kofte, "gridView1");
            // Column 5 holds the consumption amount per recipe row; rounding to 3 decimals keeps
            // the gram-level values comparable with exact literals.
            return Enumerable.Range(0, izgara.RowCount).Select(i => Math.Round(Convert.ToDouble(izgara.GetRowCellValue(i, izgara.Columns[5])), 3)).ToArray();
        }

        /// <summary>STOK İÇİN ÜRET: the order line of the meatball mix, then its recipe.</summary>
        internal static frmKofte ReceteSec()
        {
            var kofte = Ac(new frmKofte());
            Yanitla(() => Tikla(kofte, "STOK İÇİN ÜRET"),
                Pencere<frmGonderilmemisVeUretilmemisSiparisler>(f =>
                {
                    // The picker must offer only the close button and one order button, whose
                    // three text lines are item, customer and amount with unit.
                    Assert.Equal(new[] { "KAPAT", "KÖFTE HARCI\r\nÖRNEK MARKET\r\n20 KG" }, Tumu(f).OfType<SimpleButton>().Select(b => b.Text));
                    Tikla(f, "KÖFTE HARCI");
                }),
                Pencere<frmKofteReceteleri>(f => Tikla(f, "RC-KH-01")));
            return kofte;
        }

        [Fact]
        public void Siparis_satiri_ve_recete_secilince_ekran_dolar_miktar_degisince_sarflar_olceklenir()
        {
            kofte = ReceteSec();
            Assert.Equal("KÖFTE HARCI", Alan<Label>(kofte, "lblMalzeme").Text);
            Assert.Equal("ÖRNEK MARKET", Alan<Label>(kofte, "lblMusteriBilgisi").Text);
            Assert.Equal(DateTime.Today.AddDays(3), Alan<Label>(kofte, "lblSiparisTarihi").Text._ToDateTimeR());
            Assert.Equal("KG", Alan<ComboBox>(kofte, "cmbBirim").Text);
            Assert.Equal("20", Miktar.Text);
            Assert.Equal(new[] { "DANA KIYMA", "SOĞAN", "KÖFTE BAHARATI" }, Enumerable.Range(0, 3).Select(i => Izgara.GetRowCellValue(i, Izgara.Columns[4])));
            Assert.Equal(new[] { 16, 3, 1.0 }, Sarflar(kofte));
            // Of the 12 grid columns only 4, 5 and 6 are visible.
            Assert.Equal(new[] { false, false, false, false, true, true, true, false, false, false, false, false }, Izgara.Columns.Select(c => c.Visible));
            // The consumption column is edited through the form's own btnTarti editor.
            Assert.Same(Alan<object>(kofte, "btnTarti"), Izgara.Columns[5].ColumnEdit);

            Miktar.Text = "25";
            // A key other than Return leaves the grid untouched, so the amounts stay 16, 3 and 1.
            Olay(Miktar, "OnKeyDown", new KeyEventArgs(Keys.A));
            Assert.Equal(new[] { 16, 3, 1.0 }, Sarflar(kofte));
            Olay(Miktar, "OnKeyDown", new KeyEventArgs(Keys.Return));
            // Return rescales by 25/20 = 1.25: 16 becomes 20, 3 becomes 3.75 and 1 becomes 1.25.
            Assert.Equal(new[] { 20, 3.75, 1.25 }, Sarflar(kofte));
        }

        [Fact]
        public void Kayit_uretim_ve_sarf_fisini_baglar_stogu_yurutur_etiket_sablonu_sorar()
        {
            kofte = ReceteSec();
            // Saving opens the print list, which is closed without printing.
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), Pencere<frmYazdirmaListesi>(f => f.Close()));

            int uretim = Convert.ToInt32(Sql("SELECT ID FROM LANRERO_F01_FBASLIK WHERE TUR = 10"));
            int sarf = Convert.ToInt32(Sql("SELECT ID FROM LANRERO_F01_FBASLIK WHERE TUR = 11"));
            // Each of the two headers stores the other's ID in EK20, so the link holds in both
            // directions.
            Assert.Equal(sarf.ToString(), Sql($"SELECT EK20 FROM LANRERO_F01_FBASLIK WHERE ID = {uretim}"));
            Assert.Equal(uretim.ToString(), Sql($"SELECT EK20 FROM LANRERO_F01_FBASLIK WHERE ID = {sarf}"));
            Assert.Equal(true, Sql($"SELECT RECETEDEN_URETIM FROM LANRERO_F01_FBASLIK WHERE ID = {uretim}"));
            // The first lot of the day is the date as yyMMdd followed by 0001.
            Assert.Equal(DateTime.Today.ToString("yyMMdd") + "0001", Sql($"SELECT LOT_NO FROM LANRERO_F01_FSATIR WHERE BASLIK_ID = {uretim}"));
            // Item 1 gains the 20 produced (120 in the template, as the packaging tests show,
            // becoming 140).
            Assert.Equal(140m, Stok(1));
            Assert.Equal(84m, Stok(4));
            Assert.Equal(17m, Stok(6));
            Assert.Equal(9m, Stok(5));
            // After saving, the screen is cleared: the tag resets to 0 and the grid is empty.
            Assert.Equal(0, Alan<Label>(kofte, "lblMalzeme").Tag);
            Assert.Equal(0, Izgara.RowCount);

            // With preview switched on, the next save shows a window whose text box carries the
            // barcode, now ending in 0002 as the second lot of the day.
            YazdirmaIslemi.Instance.dosyaYaz(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu, new Yazdirma { Yazici = "", SablonYolu = "", YazdirmadanOnceEkrandaGoster = true }, out _);
            kofte.Close();
            kofte = ReceteSec();
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), f =>
            {
                Assert.Contains("Barkod: " + DateTime.Today.ToString("yyMMdd") + "0002", Tumu(f).OfType<TextBox>().Single().Text);
                f.Close();
            });

            // With the printer set to YOK, saving ends in a message naming it, yet the count of 3
            // TUR 11 headers shows that this third save was still recorded.
            YazdirmaIslemi.Instance.dosyaYaz(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu, new Yazdirma { Yazici = "YOK", SablonYolu = "", YazdirmadanOnceEkrandaGoster = false }, out _);
            kofte.Close();
            kofte = ReceteSec();
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), Mesaj("YOK"));
            Assert.Equal(3L, Sql("SELECT COUNT(*) FROM LANRERO_F01_FBASLIK WHERE TUR = 11"));
            // The package number starts again from 1 on a new day.
            Assert.Equal(1, MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, "sp_PAKET_NO_F01", System.Data.CommandType.StoredProcedure, sqlArguman: new[] { new MyConnect.KomutArgumanlari { Parametre = DateTime.Today.AddDays(1), ParametreAdi = "@TARIH" }, new MyConnect.KomutArgumanlari { Parametre = "", ParametreAdi = "@SIRA_NO" } }));
        }

        [Fact]
        public void Kayit_recetesiz_miktarsiz_ve_stok_yetmezken_durur_sifir_sarf_sorulur()
        {
            kofte = Ac(new frmKofte());
            // A screen without a recipe refuses to save before anything else is checked.
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), Mesaj("reçete seçilmemiştir"));
            kofte.Close();
            kofte = ReceteSec();
            Miktar.Text = "0";
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), Mesaj("Üretim miktarı girilmemiştir"));

            // At 200 the recipe needs 160 of the first item, 30 of the second and 10 of the third;
            // the message lists the first two as short and leaves out the spice.
            Miktar.Text = "200";
            Olay(Miktar, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), f =>
            {
                Assert.Contains("DANA KIYMA ürününün depo miktarından 100", MesajMetni(f));
                Assert.Contains("SOĞAN", MesajMetni(f));
                Assert.DoesNotContain("BAHARATI", MesajMetni(f));
                f.Close();
            });

            Miktar.Text = "10";
            Olay(Miktar, "OnKeyDown", new KeyEventArgs(Keys.Return));
            // At 10 the amounts are 8, 1.5 and 0.5; setting row 1 to zero triggers the
            // zero-consumption question.
            Izgara.SetRowCellValue(1, Izgara.Columns[5], 0);
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), Mesaj("Sarf miktarı girilmeyen satırlar", DialogResult.No));
            // Answering No writes no header of either type.
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM LANRERO_F01_FBASLIK WHERE TUR IN (10, 11)"));
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), Mesaj("Sarf miktarı girilmeyen satırlar", DialogResult.Yes), Pencere<frmYazdirmaListesi>(f => f.Close()));
            // Answering Yes saves, but only 2 consumption lines: the zero row is left out, and
            // item 6 keeps its stock of 20 (the earlier test shows 17 after 3 are used).
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM LANRERO_F01_FSATIR FS JOIN LANRERO_F01_FBASLIK FB ON FB.ID = FS.BASLIK_ID WHERE FB.TUR = 11"));
            Assert.Equal(20m, Stok(6));

            // A refused consumption slip cancels its production slip and keeps the screen.
            kofte.Close();
            kofte = ReceteSec();
            FisReddet(11);
            Yanitla(() => Tikla(kofte, "İŞLEMİ BİTİR"), Pencere<frmYazdirmaListesi>(f => f.Close()));
            // Only the first save's 10 is added to item 1 (120 becoming 130); the refused run adds
            // nothing, and its 3 grid rows stay for another try.
            Assert.Equal(130m, Stok(1));
            Assert.Equal(3, Izgara.RowCount);
        }

        [Fact]
        public void Kapatma_kaydedilmemis_recetede_onay_ister()
        {
            kofte = ReceteSec();
            // No keeps the screen open and Yes closes it, so the prompt decides the close.
            Yanitla(() => Tikla(kofte, "KAPAT"), Mesaj("kaydedilmeyecektir", DialogResult.No));
            Assert.True(kofte.Visible);
            Yanitla(() => Tikla(kofte, "KAPAT"), Mesaj("kaydedilmeyecektir", DialogResult.Yes));
            Assert.False(kofte.Visible);
        }
    }
}
