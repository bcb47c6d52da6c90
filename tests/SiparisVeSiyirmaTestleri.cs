/*
 * Covers the order list screens, the stripping label workflow started from the main menu, and the
 * shrinkage calculation behind those labels. The first test checks that order lines with zero
 * amounts are not listed. The second test creates, edits, previews, auto-selects and deletes a
 * label design through the print list, and follows the files these steps write and delete. The
 * last two tests build Uretim objects by hand to check the waste value and the document built from
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TORLEZO.SiparisListesi;
using TORLEZO.SiyirmaGirisi;
using Xunit;
using static TORLEZO.Tests.Ekran;

namespace TORLEZO.Tests
{
    public class SiparisVeSiyirmaTestleri : Ortam
    {
        private static string[] Dugmeler(Form f)
        {
            // The button texts, in control order, are used to compare whole screens.
            return Tumu(f).OfType<SimpleButton>().Select(b => b.Text).ToArray();
        }

        [Fact]
        public void Acik_siparisler_listelenir_siparis_satirlari_sifir_miktarsiz_acilir()
        {
            // Adds a line with zero amounts to order 1, which must not show up in the line picker.
            Sql("INSERT INTO LANRERO_F01_SIPARIS_S (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, ADET, ADETMIKTAR) VALUES (1, 3, 4, 0, 0, 0)");
            var siparisler = Ac(new frmSiparisler());
            Assert.Equal(new[] { "KAPAT", "SIP-0001\r\nÖRNEK MARKET\r\n" + DateTime.Today.AddDays(3).ToString("d") }, Dugmeler(siparisler));
            Yanitla(() => Tikla(siparisler, "SIP-0001"), Pencere<frmSiparisSatirlari>(f =>
            {
                // Each line button reads the item and then "count x per-unit amount unit", for
                // example 2 x 10 KG.
                Assert.Equal(new[] { "KAPAT", "KASAP KÖFTE\r\n40 x 1 PKT", "KÖFTE HARCI\r\n2 x 10 KG" }, Dugmeler(f));
                Tikla(f, "KÖFTE HARCI");
                // Choosing a line sets its per-unit amount, 10 here, on the picker's data.
                Assert.Equal(10, f.VeriBilgisi.AdetMiktar);
                Tikla(f, "KAPAT");
            }));
            Tikla(siparisler, "KAPAT");
            Assert.False(siparisler.Visible);
        }

        [Fact]
        public void Siyirma_etiketleri_ana_menuden_yeni_duzenle_onizle_otomatik_yazdir_ve_sil()
        {
            var menu = Ac(new frmAnaMenu());
            SiyirmaGirisi.Uretim uretim = null;
            Yanitla(() => Tikla(menu, "SIYIRMA ETİKETLERİ"), Pencere<frmYazdirmaListesi>(f =>
            {
                // The main menu opens the print list in production-barcode mode with a new Uretim
                // that has a staff name and no entries on either side.
                Assert.Equal(YazdirmaIslemi.YazdirmaYerleri.UretimIslemiBarkodu, Alan<YazdirmaIslemi.YazdirmaYerleri>(f, "_yazdirmaYerleri"));
                uretim = Alan<SiyirmaGirisi.Uretim>(f, "_uretim");
                f.Close();
            }));
            Assert.Equal(("AHMET YILMAZ", 0, 0), (uretim.Personel, uretim.Girenler.Count, uretim.Cikanlar.Count));
            var form = Ac(new frmYazdirmaListesi(uretim, YazdirmaIslemi.YazdirmaYerleri.UretimIslemiBarkodu));
            string yol = Path.Combine(Klasor, "Etiket", "UretimIslemiBarkodu", "Siyirma.repx");
            var liste = Alan<ListView>(form, "listView1");
            Yanitla(() => Tikla(form, "YENİ RAPOR"), EtiketTestleri.Tasarim("dtUretim", yol, "Personel", "Fire"));
            liste.Items[0].Selected = true;
            // Updating the chosen design removes the Fire field, so the preview shows only the
            // staff line.
            Yanitla(() => Alan<ToolStripMenuItem>(form, "dtRaporuGuncelle").PerformClick(), EtiketTestleri.Tasarim("dtUretim", null, "Personel"));
            liste.Items[0].Selected = true;
            string onizleme = null;
            Yanitla(() => Olay(liste, "OnDoubleClick", EventArgs.Empty), f => onizleme = EtiketTestleri.Onizleme(f));
            Assert.Equal("Personel: AHMET YILMAZ\n", onizleme);

            Directory.SetCurrentDirectory(Path.GetTempPath());
            // The working folder moves to the temp folder, yet the auto-select file is written
            // under the program folder with an empty printer, the design path and N.
            Yanitla(() => Alan<CheckBox>(form, "chkSecilenOtomatik").Checked = true, Mesaj("Parametreler Oluşturuldu"));
            Assert.Equal(new[] { "", yol, "N" }, File.ReadAllLines(Path.Combine(Klasor, "UretimIslemiBarkodu.Inc")));
            // A newly opened list reads that file back and starts with auto-select ticked.
            Assert.True(Alan<CheckBox>(Ac(new frmYazdirmaListesi(uretim, YazdirmaIslemi.YazdirmaYerleri.UretimIslemiBarkodu)), "chkSecilenOtomatik").Checked);
            Alan<CheckBox>(form, "chkSecilenOtomatik").Checked = false;
            // Unticking deletes the file, and deleting the design removes both the list entry and
            // its .repx file.
            Assert.False(File.Exists(Path.Combine(Klasor, "UretimIslemiBarkodu.Inc")));
            Alan<ToolStripMenuItem>(form, "dtSecileniSil").PerformClick();
            Assert.Empty(liste.Items);
            Assert.False(File.Exists(yol));
        }

        [Fact]
        public void Fire_yalniz_hesaplanan_kalemlerden_toplamlardan_biri_sifirsa_sifir()
        {
            var uretim = new SiyirmaGirisi.Uretim
            {
                Girenler = new List<Islemler> { new Islemler { Hesapla = true, Miktar = 50 }, new Islemler { Hesapla = true, Miktar = 30 }, new Islemler { Hesapla = false, Miktar = 999 } },
                Cikanlar = new List<Islemler> { new Islemler { Hesapla = true, Miktar = 100 }, new Islemler { Hesapla = false, Miktar = 5 } }
            };
            // Only flagged rows count: outputs 100 minus inputs 50 + 30 gives 20, and the
            // unflagged 999 and 5 are ignored.
            Assert.Equal(20m, uretim.FireHesabi);
            uretim.Cikanlar.ForEach(x => x.Hesapla = false);
            Assert.Equal(0m, uretim.FireHesabi);
            uretim.Girenler.Clear();
            uretim.Cikanlar.ForEach(x => x.Hesapla = true);
            // With no flagged outputs, or with no inputs, the waste is 0 rather than a full or
            // negative amount.
            Assert.Equal(0m, uretim.FireHesabi);
        }

        [Fact]
        public void Siyirma_etiketi_uretim_satirindan_belge_kurar()
        {
            var uretim = new SiyirmaGirisi.Uretim
            {
                UretimZamani = new DateTime(2026, 12, 14, 8, 30, 0),
                Personel = "AHMET YILMAZ",
                Girenler = new List<Islemler> { new Islemler { Hesapla = true, Urun = "DANA BUT", Miktar = 80 } },
                Cikanlar = new List<Islemler> { new Islemler { Hesapla = true, Urun = "DANA KIYMA", Miktar = 100 } }
            };
            // With an empty template path the document falls back to one line per field, so its
            // single page lists the time, the staff name and a waste of 100 - 80 = 20.
            var rapor = YazdirmaIslemi.Instance.etiketYazdir("", uretim);
            Assert.Equal("UretimZamani: " + uretim.UretimZamani + Environment.NewLine + "Personel: AHMET YILMAZ" + Environment.NewLine + "Fire: " + 20.0m + Environment.NewLine, Assert.Single(rapor.Pages));
        }
    }
}
