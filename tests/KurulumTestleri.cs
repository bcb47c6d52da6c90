/*
 * Walks the first-run setup wizard page by page with no user logged in. The test removes any
 * settings file, checks the licence and connection checks, and has the wizard list databases,
 * firms and warehouses. After finishing, it clears the global connection and station settings and
 * reads them back from the written file, which proves what the file holds.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using TORLEZO.IlkKurulum;
using TORLEZO.Parametreler;
using Xunit;
using static TORLEZO.Tests.Ekran;

namespace TORLEZO.Tests
{
    public class KurulumTestleri : Ortam
    {
        /// <summary>
        /// Setup runs before any login, so the base constructor is told not to open a session.
        /// </summary>
        public KurulumTestleri() : base(oturumAc: false) { }

        private static string[] Ogeler(ComboBox cmb)
        {
            // Data-bound items show column 1 of their row; plain items show their own text.
            return cmb.Items.Cast<object>().Select(o => o is DataRowView drv ? drv[1].ToString() : o.ToString()).ToArray();
        }

        [Fact]
        public void Sihirbaz_veritabanlarini_listeler_yanlis_sifrede_sayfada_kalir_firma_ambar_secip_sifreli_ayar_yazar()
        {
            // Deleting the settings file makes the final read depend on what this run writes.
            File.Delete("Belterex.Inc");
            var f = Ac(new frmIlkKurulum());
            var sihirbaz = Alan<WizardControl>(f, "wc_Kurulum");

            // Moving on before accepting the licence leaves the wizard on the welcome page.
            Yanitla(() => Tikla(sihirbaz, "&İleri"), Mesaj("Lisans Sözleşmesini"));
            Assert.Equal("pgKarsilama", sihirbaz.SelectedPage.Name);
            Alan<CheckEdit>(f, "chkSozlesme").Checked = true;
            Tikla(sihirbaz, "&İleri");
            Assert.Equal("pgMasterDepoBilgisi", sihirbaz.SelectedPage.Name);

            Alan<TextBox>(f, "txtServer2").Text = "127.0.0.1";
            Alan<TextBox>(f, "txtServerPort2").Text = Port;
            Alan<TextBox>(f, "txtUser2").Text = "postgres";
            var sifre = Alan<TextBox>(f, "txtPass2");
            var veritabani = Alan<ComboBox>(f, "cmbVeritabani2");
            sifre.Text = "yanlis";
            // Focusing the database list tries the connection; a wrong password shows a message
            // and leaves the list empty.
            Yanitla(() => veritabani.Focus(), Mesaj("Veritabanı Bağlantısı Hatalı"));
            Assert.Empty(veritabani.Items);

            sifre.Text = Sifre;
            // Moving focus away and back makes the list load again with the right password.
            Alan<TextBox>(f, "txtUser2").Focus();
            veritabani.Focus();
            Assert.Contains(Veritabani, Ogeler(veritabani));
            // The listing leaves out the server's own master database.
            Assert.DoesNotContain("master", Ogeler(veritabani));
            veritabani.SelectedItem = Veritabani;

            sifre.Text = "yanlis";
            // The connection is tested again on İleri, so a wrong password entered after picking a
            // database still keeps the wizard on this page.
            Yanitla(() => Tikla(sihirbaz, "&İleri"), Mesaj("Veritabanı Bağlantı Bilgileri Hatalı"));
            Assert.Equal("pgMasterDepoBilgisi", sihirbaz.SelectedPage.Name);
            sifre.Text = Sifre;
            Tikla(sihirbaz, "&İleri");
            Assert.Equal("pgIsletmeBilgisi", sihirbaz.SelectedPage.Name);

            var firma = Alan<ComboBox>(f, "cmbFirmaBilgisi");
            var ambar = Alan<ComboBox>(f, "cmbAmbarBilgisi");
            Assert.Equal(new[] { "SEÇİNİZ", "(F01) ÖRNEK ET SANAYİ" }, Ogeler(firma));
            Yanitla(() => Tikla(sihirbaz, "&İleri"), Mesaj("ÜRETİM AMBARI SEÇİLMEMİŞTİR"));
            firma.SelectedIndex = 1;
            // Picking a firm fills the warehouse list for that firm.
            Assert.Equal(new[] { "SEÇİNİZ", "(A01) ÜRETİM AMBARI", "(A02) SEVKİYAT AMBARI" }, Ogeler(ambar));
            ambar.SelectedIndex = 1;
            Yanitla(() => Tikla(sihirbaz, "&İleri"), Mesaj("PARAMETRELER KAYDEDİLDİ"));
            Assert.Equal("pgSonSayfa", sihirbaz.SelectedPage.Name);
            Tikla(sihirbaz, "&Kurulumu Tamamla");
            Assert.False(f.Visible);

            string dosya = File.ReadAllText("Belterex.Inc");
            // The file has 7 lines and neither the firm code nor the database name appears in it
            // as plain text.
            Assert.Equal(7, File.ReadAllLines("Belterex.Inc").Length);
            Assert.DoesNotContain("F01", dosya);
            Assert.DoesNotContain(Veritabani, dosya);

            clsGenel.MyConnect = null;
            clsGenel.IstasyonBilgileri = null;
            // The working folder moves to the temp folder, so the read must succeed without the
            // test folder being current.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            clsIstasyonBilgileri.Instance.IsletmeBilgileriOku();
            Assert.Contains("Initial Catalog=" + Veritabani, clsGenel.MyConnect);
            Assert.Equal(1, clsGenel.IstasyonBilgileri.FirmaID);
            Assert.Equal("F01", clsGenel.IstasyonBilgileri.FirmaKodu);
            Assert.Equal("(F01) ÖRNEK ET SANAYİ", clsGenel.IstasyonBilgileri.FirmaBilgisi);
            Assert.Equal(1, clsGenel.IstasyonBilgileri.AmbarID);
            Assert.Equal("A01", clsGenel.IstasyonBilgileri.AmbarKodu);
            // The station ID read back is 0.
            Assert.Equal(0, clsGenel.IstasyonBilgileri.TERMINAL_ID);
        }
    }
}
