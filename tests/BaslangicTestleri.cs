/*
 * Startup tests that run Program.Main, frmGiris and frmAnaMenu, answer each window or message box
 * a call opens with the handlers given to Yanitla, and then check what the program stored. The
 * base Ortam is given oturumAc: false, and tests that need a user get one through the login form
 * or through KullaniciGirisi.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORLEZO.IlkKurulum;
using TORLEZO.Parametreler;
using Xunit;
using static TORLEZO.Tests.Ekran;

namespace TORLEZO.Tests
{
    public class BaslangicTestleri : Ortam
    {
        public BaslangicTestleri() : base(oturumAc: false) { }

        [Fact]
        public void Ayar_dosyasi_yoksa_kurulum_sihirbazi_acilir_kapaninca_program_biter()
        {
            // With no settings file, Main is expected to open frmIlkKurulum first; closing it
            // without finishing must leave Belterex.Inc unwritten.
            Yanitla(Program.Main, Pencere<frmIlkKurulum>(f => f.Close()));
            Assert.False(File.Exists("Belterex.Inc"));
        }

        [Fact]
        public void Baslangic_terminali_kaydeder_girisle_ana_menuye_gecer()
        {
            // The station details are written first, so the test expects the login form, not the
            // setup wizard, as the first window Main opens.
            Assert.True(clsIstasyonBilgileri.Instance.IsletmeBilgileriYaz(out _));
            Yanitla(Program.Main,
                Pencere<frmGiris>(f =>
                {
                    Alan<TextBox>(f, "txtSifre").Text = "1234";
                    Tikla(f, "GİRİŞ");
                }),
                Pencere<frmAnaMenu>(f =>
                {
                    // Assert.Equal on the sequences is order-sensitive, so adding, renaming or
                    // moving a menu button breaks this check.
                    Assert.Equal(new[] { "KÖFTE YAPIMI", "PAKETLEME", "SİPARİŞLER", "CİHAZLAR", "SIYIRMA ETİKETLERİ", "KAPAT" }, Tumu(f).OfType<Button>().Select(b => b.Text));
                    Tikla(f, "KAPAT");
                }));
            Assert.Equal("AHMET YILMAZ", clsGenel.User.Unvan);
            int terminal = clsGenel.IstasyonBilgileri.TERMINAL_ID;
            Assert.True(terminal > 0);
            // The terminal row saved during startup, read back by its ID, must hold the serial
            // that getBoardSerials gives on this machine.
            Assert.Equal(clsTerminalIslemleri.Instance.getBoardSerials(), Sql($"SELECT TERMINAL_SERI_NO FROM LANRERO_F01_URETIM_ISTASYON_TERMINALLERI WHERE ID = {terminal}"));
            Assert.Equal(terminal, clsGenel.User.TerminalBilgisi.ID);
        }

        [Fact]
        public void Giris_yanlis_sifreyle_uyarir_dogru_sifreyle_kullaniciyi_kurar()
        {
            var giris = Ac(new frmGiris());
            var sifre = Alan<TextBox>(giris, "txtSifre");
            sifre.Text = "0000";
            // Two different wrong codes must both show the same message, leave clsGenel.User null
            // and keep the form open.
            Yanitla(() => Tikla(giris, "GİRİŞ"), Mesaj("Şifre hatalı"));
            Assert.Null(clsGenel.User);
            Assert.True(giris.Visible);
            sifre.Text = "9999";
            Yanitla(() => Tikla(giris, "GİRİŞ"), Mesaj("Şifre hatalı"));
            sifre.Text = "1234";
            Tikla(giris, "GİRİŞ");
            Assert.Equal(DialogResult.OK, giris.DialogResult);
            Assert.Equal("AHMET YILMAZ", clsGenel.User.Unvan);
        }

        [Fact]
        public void Ana_menunun_her_dugmesi_ekranini_acar()
        {
            clsGenel.User = clsKullanicilar.Instance.KullaniciGirisi("1234");
            var menu = Ac(new frmAnaMenu());
            // Each pair is a menu button's text and the form type its click must open; the handler
            // closes that form so the next button can be tried on the same menu.
            var ekranlar = new[] { ("KÖFTE YAPIMI", typeof(KofteMenusu.frmKofte)), ("PAKETLEME", typeof(KofteMenusu.Paketleme.frmPaketleme)), ("SİPARİŞLER", typeof(SiparisListesi.frmSiparisler)), ("CİHAZLAR", typeof(Cihaz.frmCihazlar)), ("SIYIRMA ETİKETLERİ", typeof(SiyirmaGirisi.frmYazdirmaListesi)) };
            foreach (var (dugme, ekran) in ekranlar)
                Yanitla(() => Tikla(menu, dugme), f =>
                {
                    Assert.IsType(ekran, f);
                    f.Close();
                });
            Tikla(menu, "KAPAT");
            Assert.False(menu.Visible);
        }
    }
}
