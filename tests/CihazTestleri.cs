/*
 * Tests of scale devices: defining, listing and deleting network scales on frmCihazlar, and
 * reading weights from them into frmKofte, its grid and frmPaketleme. The scales are TCP listeners
 * on loopback that write a fixed reading to every client; they are kept in teraziler and stopped
 * in Dispose before the base cleanup runs. CihazTanimla registers a scale through the form itself,
 * so each test goes through the same save path as a user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TORLEZO.Cihaz;
using TORLEZO.KofteMenusu;
using TORLEZO.KofteMenusu.Paketleme;
using MyLibrary;
using Xunit;
using static TORLEZO.Tests.Ekran;

namespace TORLEZO.Tests
{
    public class CihazTestleri : Ortam
    {
        /// <summary>
        /// Every listener Terazi starts, so Dispose can stop them and end their accept threads.
        /// </summary>
        private readonly List<TcpListener> teraziler = new List<TcpListener>();

        /// <summary>A network scale on loopback that sends the reading to each connection.</summary>
        private int Terazi(string okuma)
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint below, so
            // several scales in one test do not clash.
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            teraziler.Add(dinleyici);
            new Thread(() =>
            {
                try
                {
                    // Each client gets the reading plus CRLF and is closed at once; the loop ends
                    // only when Stop makes AcceptTcpClient throw a SocketException, which is
                    // swallowed, and the thread is a background one so it cannot keep the test
                    // process alive.
                    while (true)
                        using (var istemci = dinleyici.AcceptTcpClient())
                        using (var yazici = new StreamWriter(istemci.GetStream()))
                            yazici.Write(okuma + "\r\n");
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)dinleyici.LocalEndpoint).Port;
        }

        private void CihazTanimla(string ad, int port)
        {
            var ekran = Ac(new frmCihazlar());
            Alan<TextBox>(ekran, "txtAdi").Text = ad;
            Alan<TextBox>(ekran, "txtIpAdres").Text = "127.0.0.1";
            Alan<TextBox>(ekran, "txtIpPort").Text = port.ToString();
            Tikla(ekran, "KAYDET");
            // The device's button shows its name and address on two lines; NewLine is turned into
            // CRLF so the check also holds where NewLine is LF.
            Assert.Equal(ad + "\r\n127.0.0.1:" + port, Buton(ekran, ad).Text.Replace(Environment.NewLine, "\r\n"));
            ekran.Close();
        }

        public override void Dispose()
        {
            // The listeners are stopped before the base cleanup so their threads end first.
            teraziler.ForEach(t => t.Stop());
            base.Dispose();
        }

        [Fact]
        public void Ip_terazi_tanimlanir_listelenir_ve_silinir()
        {
            var ekran = Ac(new frmCihazlar());
            // Saving with no name must warn; the single device found after TERAZİ 1 is defined
            // shows nothing was saved here.
            Yanitla(() => Tikla(ekran, "KAYDET"), Mesaj("Cihaz adı girilmemiştir"));
            ekran.Close();
            CihazTanimla("TERAZİ 1", 4001);
            var cihaz = Assert.Single(clsCihazlar.Instance.cihazListesi());
            // The saved row must hold type 1, the loopback address, the port and the trim text kg.
            Assert.Equal((1, "127.0.0.1", 4001, "kg"), (cihaz.CIHAZ_TIPI, cihaz.IP_ADRES, cihaz.IP_PORT, cihaz.TRIMLEME));
            // MiktarGetir drops the trim text and reads the number: "  12.345 kg" gives 12.345,
            // and "7,5KG" with trim "KG" gives 7.5, so a comma separator is read as well.
            Assert.Equal(12.345, clsCihazlar.Instance.MiktarGetir("  12.345 kg", "kg"));
            Assert.Equal(7.5, clsCihazlar.Instance.MiktarGetir("7,5KG", "KG"));

            ekran = Ac(new frmCihazlar());
            // Answering No keeps the device; answering Yes deletes it, after which KAPAT is the
            // only button left in scrRoll.
            Yanitla(() => Tikla(ekran, "TERAZİ 1"), Mesaj("silinsin mi", DialogResult.No));
            Yanitla(() => Tikla(ekran, "TERAZİ 1"), Mesaj("silinsin mi", DialogResult.Yes));
            Assert.Empty(clsCihazlar.Instance.cihazListesi());
            Assert.Equal(new[] { "KAPAT" }, Tumu(ekran).OfType<SimpleButton>().Where(b => b.Parent == Alan<XtraScrollableControl>(ekran, "scrRoll")).Select(b => b.Text));
        }

        [Fact]
        public void Tek_terazinin_okumasi_miktari_doldurur_sarflari_olcekler_tart_satira_okur()
        {
            // For a scale reading of 12.345, the recipe from KofteTestleri.ReceteSec is expected
            // to scale its consumptions to 9.876, 1.852 and 0.617.
            CihazTanimla("TERAZİ 1", Terazi("  12.345 kg"));
            var kofte = KofteTestleri.ReceteSec();
            Tikla(kofte, "TERAZİDEN KİLO AL");
            Assert.Equal(12.345, Alan<TextEdit>(kofte, "txtUretimMiktar").Text._StringToDouble());
            Assert.Equal(new[] { 9.876, 1.852, 0.617 }, KofteTestleri.Sarflar(kofte));

            var tablo = Tumu(kofte).OfType<DataGridView>().Single();
            // Clicking the sixth cell of the second row reads the scale into that row only: it
            // becomes 12.345, while the production quantity and the other rows keep their values.
            tablo.CurrentCell = tablo.Rows[1].Cells[5];
            // OnCellClick is a protected DataGridView method, so it is raised by name through
            // Olay; CurrentCell is set first so the click lands on that cell.
            Olay(tablo, "OnCellClick", new DataGridViewCellEventArgs(5, 1));
            Assert.Equal(12.345, Alan<TextEdit>(kofte, "txtUretimMiktar").Text._StringToDouble());
            Assert.Equal(new[] { 9.876, 12.345, 0.617 }, KofteTestleri.Sarflar(kofte));

            var paket = Ac(new frmPaketleme());
            Tikla(paket, "TERAZİDEN KİLO AL");
            Assert.Equal(12.345, Alan<TextEdit>(paket, "txtUretimMiktar").Text._StringToDouble());
        }

        [Fact]
        public void Iki_terazide_secim_sorulur_secilmezse_uyarir_terazi_yoksa_cihaz_ekrani_acilir_yanitsizsa_hata()
        {
            var kofte = Ac(new frmKofte());
            // With no device defined, the button must warn and then open frmCihazlar, which the
            // handler closes.
            Yanitla(() => Tikla(kofte, "TERAZİDEN KİLO AL"), Mesaj("Sisteme tanımlı cihaz bulunamadı"), Pencere<frmCihazlar>(f => Tikla(f, "KAPAT")));

            CihazTanimla("TERAZİ 1", Terazi("1.000 kg"));
            CihazTanimla("TERAZİ 2", Terazi("2.500 kg"));
            // With two scales the read asks for a choice: frmCihazlar opens with grpYeni hidden,
            // and picking TERAZİ 2 fills in its 2.5 reading.
            Yanitla(() => Tikla(kofte, "TERAZİDEN KİLO AL"), Pencere<frmCihazlar>(f =>
            {
                Assert.False(Alan<GroupControl>(f, "grpYeni").Visible);
                Tikla(f, "TERAZİ 2");
            }));
            Assert.Equal(2.5, Alan<TextEdit>(kofte, "txtUretimMiktar").Text._StringToDouble());
            // Closing the chooser without picking a device must give the no-selection warning.
            Yanitla(() => Tikla(kofte, "TERAZİDEN KİLO AL"), Pencere<frmCihazlar>(f => Tikla(f, "KAPAT")), Mesaj("Cihaz Seçimi Yapılmamıştır"));

            foreach (var cihaz in clsCihazlar.Instance.cihazListesi()) clsCihazlar.Instance.CihazSil(cihaz.ID);
            // A port taken from a listener that is stopped at once has nothing listening on it, so
            // TERAZİ 3 cannot connect and both forms must report the connection error.
            var kapali = new TcpListener(IPAddress.Loopback, 0);
            kapali.Start();
            int port = ((IPEndPoint)kapali.LocalEndpoint).Port;
            kapali.Stop();
            CihazTanimla("TERAZİ 3", port);
            Yanitla(() => Tikla(kofte, "TERAZİDEN KİLO AL"), Mesaj("Terazi Bağlantı Hatası"));
            var paket = Ac(new frmPaketleme());
            Yanitla(() => Tikla(paket, "TERAZİDEN KİLO AL"), Mesaj("Terazi Bağlantı Hatası"));

            clsCihazlar.Instance.CihazSil(clsCihazlar.Instance.cihazListesi()[0].ID);
            // A device row inserted straight into the table, with a serial port path that does not
            // exist, must give the same error from both forms and from the grid's cell click.
            Sql("INSERT INTO LANRERO_F01_CIHAZLAR (TERMINAL_ID, CIHAZ_ADI, CIHAZ_TIPI, PORT, BAUND_HIZI, VERI_HIZI) VALUES (0, 'SERİ', 0, '/dev/ttyYOK', 9600, 8)");
            Yanitla(() => Tikla(kofte, "TERAZİDEN KİLO AL"), Mesaj("Terazi Bağlantı Hatası"));
            Yanitla(() => Tikla(paket, "TERAZİDEN KİLO AL"), Mesaj("Terazi Bağlantı Hatası"));
            var tablo = Tumu(KofteTestleri.ReceteSec()).OfType<DataGridView>().Single();
            Yanitla(() => Olay(tablo, "OnCellClick", new DataGridViewCellEventArgs(5, 1)), Mesaj("Terazi Bağlantı Hatası"));
        }
    }
}
