/*
 * Label tests for frmYazdirmaListesi and YazdirmaIslemi: creating, editing, previewing and
 * deleting templates, saving auto-print settings, and building one label from a template. Designer
 * windows are answered with Tasarim and previews are read back as text with Onizleme. The
 * File.ReadAllLines check shows the template file expected: a TABLO= line followed by one ALAN=
 * line per field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORLEZO.Uretim;
using Xunit;
using static TORLEZO.Tests.Ekran;

namespace TORLEZO.Tests
{
    public class EtiketTestleri : Ortam
    {
        /// <summary>Answers the report designer: table, fields, and the file to save to when given.</summary>
        internal static Action<Form> Tasarim(string tablo, string yol, params string[] alanlar)
        {
            // The handler picks the table in the form's only combo box, ticks exactly the listed
            // fields and unticks the rest, sets the only text box to the path when one is given,
            // then saves; with a null path the text box keeps the path the designer loaded, which
            // is how the edit step rewrites the same file.
            return f =>
            {
                Tumu(f).OfType<ComboBox>().Single().SelectedItem = tablo;
                var liste = Tumu(f).OfType<CheckedListBox>().Single();
                for (int i = 0; i < liste.Items.Count; i++) liste.SetItemChecked(i, alanlar.Contains(liste.Items[i]));
                if (yol != null) Tumu(f).OfType<TextBox>().Single().Text = yol;
                Tikla(f, "KAYDET");
            };
        }

        internal static string Onizleme(Form f)
        {
            // CRLF becomes LF so the Contains checks can use \n; the form is closed after reading
            // so the next window in the sequence can be answered.
            string metin = Tumu(f).OfType<TextBox>().Single().Text.Replace("\r\n", "\n");
            f.Close();
            return metin;
        }

        private static UretimClass Paket(string malzeme, double miktar, string birim)
        {
            return new UretimClass { MalzemeBilgisi = malzeme, UretimMiktari = miktar, Birim = birim, Barkod = "2612140001", CariBilgisi = "ÖRNEK MARKET" };
        }

        [Fact]
        public void Sablon_yeni_duzenle_onizle_otomatik_yazdir_ve_sil()
        {
            // The preview checks expect rows grouped by material and unit with quantities summed:
            // the two A rows in KG (2 and 3) give one line of 5, while A in ADET and B stay
            // separate.
            var uretim = new List<UretimClass> { Paket("A", 2, "KG"), Paket("A", 3, "KG"), Paket("B", 4, "ADET"), Paket("A", 1, "ADET") };
            var form = Ac(new frmYazdirmaListesi(uretim, YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu));
            var liste = Alan<ListView>(form, "listView1");
            string yol = Path.Combine(Klasor, "Etiket", "KofteIslemBarkodu", "Toplam.repx");
            Yanitla(() => Tikla(form, "YENİ RAPOR"), Tasarim("dtEtiketToplam", yol, "Malzeme", "Miktar"));
            // The list shows the template by its file name without the .repx extension.
            Assert.Equal("Toplam", liste.Items.Cast<ListViewItem>().Single().Text);

            liste.Items[0].Selected = true;
            // Editing opens the designer on the saved path; ticking Birim as well must rewrite the
            // same file with the table line first and the three fields after it.
            Yanitla(() => Alan<ToolStripMenuItem>(form, "dtRaporuGuncelle").PerformClick(), f =>
            {
                Assert.Equal(yol, Tumu(f).OfType<TextBox>().Single().Text);
                Tasarim("dtEtiketToplam", null, "Malzeme", "Miktar", "Birim")(f);
            });
            Assert.Equal(new[] { "TABLO=dtEtiketToplam", "ALAN=Malzeme", "ALAN=Miktar", "ALAN=Birim" }, File.ReadAllLines(yol));

            liste.Items[0].Selected = true;
            string onizleme = null;
            Yanitla(() => Olay(liste, "OnDoubleClick", EventArgs.Empty), f => onizleme = Onizleme(f));
            Assert.Contains("Malzeme: A\nMiktar: 5\nBirim: KG", onizleme);
            Assert.Contains("Malzeme: B\nMiktar: 4\nBirim: ADET", onizleme);
            Assert.Contains("Malzeme: A\nMiktar: 1\nBirim: ADET", onizleme);
            // Barkod is not a ticked field, so it must not appear in the preview even though every
            // row has one.
            Assert.DoesNotContain("Barkod", onizleme);

            var otomatik = Alan<CheckBox>(form, "chkSecilenOtomatik");
            liste.SelectedItems.Clear();
            // Turning auto-print on with no template selected must warn and write no
            // KofteIslemBarkodu.Inc.
            Yanitla(() => otomatik.Checked = true, Mesaj("Şablon Seçiniz"));
            Assert.False(File.Exists("KofteIslemBarkodu.Inc"));
            otomatik.Checked = false;
            liste.Items[0].Selected = true;
            Alan<ComboBox>(form, "cmbYazici").Text = "ETIKET";
            // With a template and the printer ETIKET chosen, each checkbox change saves the
            // settings again; the read-back must hold the template path and the show-before-print
            // flag.
            Yanitla(() => otomatik.Checked = true, Mesaj("Parametreler Oluşturuldu"));
            Yanitla(() => Alan<CheckBox>(form, "chkBarkodEkrandaGosterilsin").Checked = true, Mesaj("Parametreler Oluşturuldu"));
            var ayar = YazdirmaIslemi.Instance.dosyaOku(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu);
            Assert.Equal(yol, ayar.SablonYolu);
            Assert.True(ayar.YazdirmadanOnceEkrandaGoster);
            // A newly opened form must show auto-print turned on, read from the saved settings.
            Assert.True(Alan<CheckBox>(Ac(new frmYazdirmaListesi(uretim, YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu)), "chkSecilenOtomatik").Checked);
            otomatik.Checked = false;
            // Turning auto-print off removes the settings, so dosyaOku gives null.
            Assert.Null(YazdirmaIslemi.Instance.dosyaOku(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu));

            liste.Items[0].Selected = true;
            Alan<ToolStripMenuItem>(form, "dtSecileniSil").PerformClick();
            // Deleting the selected template removes both its file and its list entry.
            Assert.False(File.Exists(yol));
            Assert.Empty(liste.Items);
        }

        [Fact]
        public void Etiket_yazdir_sablonun_alanlariyla_tek_etiket_belgesi_kurar_pismis_doner_sablonu()
        {
            string sablon = Path.Combine(Klasor, "Etiket2.repx");
            // Each ALAN line is expected to become one "name: value" line on the single page, in
            // file order.
            File.WriteAllLines(sablon, new[] { "TABLO=dtBaslik", "ALAN=Barkod", "ALAN=Personel", "ALAN=SonKullanmaTarihi" });
            var paket = Paket("KASAP KÖFTE", 10, "PKT");
            paket.SiparisTarihi = new DateTime(2026, 8, 31);
            var rapor = YazdirmaIslemi.Instance.etiketYazdir(sablon, paket, "AHMET YILMAZ");
            // The expected SonKullanmaTarihi is SiparisTarihi six months later, with the day
            // pulled back to the last day of the shorter month, written in the current culture's
            // DateTime text.
            Assert.Equal("Barkod: 2612140001\r\nPersonel: AHMET YILMAZ\r\nSonKullanmaTarihi: " + new DateTime(2027, 2, 28) + "\r\n", Assert.Single(rapor.Pages).Replace(Environment.NewLine, "\r\n"));
            // An empty template path must still give one page, and that page includes the
            // material.
            Assert.Contains("Malzeme: KASAP KÖFTE", Assert.Single(YazdirmaIslemi.Instance.etiketYazdir("", paket, "X").Pages));

            // The working directory is moved to the temp folder before the settings round trip;
            // the path read with true below must still be PD.repx under Klasor, not under the new
            // working directory.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            YazdirmaIslemi.Instance.dosyaYaz(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu, new Yazdirma { Yazici = "ETIKET", SablonYolu = sablon, YazdirmadanOnceEkrandaGoster = false }, out string mesaj);
            Assert.Equal("Parametreler Oluşturuldu.", mesaj);
            Assert.Equal(sablon, YazdirmaIslemi.Instance.dosyaOku(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu).SablonYolu);
            Assert.Equal(Path.Combine(Klasor, "PD.repx"), YazdirmaIslemi.Instance.dosyaOku(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu, true).SablonYolu);
            YazdirmaIslemi.Instance.dosyaSil(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu);
            // After dosyaSil nothing is read back for that print location.
            Assert.Null(YazdirmaIslemi.Instance.dosyaOku(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu));
        }
    }
}
