using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORLEZO.Cihaz;
using TORLEZO.KofteMenusu;
using TORLEZO.KofteMenusu.Paketleme;
using TORLEZO.SiparisListesi;

namespace TORLEZO
{
    /// <summary>
    /// The main menu: a button per screen, KAPAT last.
    /// </summary>
    public class frmAnaMenu : frmButonListesi
    {
        public frmAnaMenu() : base("TORLEZO") { }

        protected override void OnLoad(EventArgs e)
        {
            // With no user, ?. gives null, and the title then ends in "ANA MENÜ - ".
            groupControl2.Text = "ANA MENÜ - " + clsGenel.User?.Unvan;
            // Each form is built by its factory at click time, so every visit gets a new form. The
            // SIYIRMA entry's UretimZamani is therefore the time of the click.
            ButonlariOlustur(new[]
            {
                Ekran("KÖFTE YAPIMI", () => new frmKofte()),
                Ekran("PAKETLEME", () => new frmPaketleme()),
                Ekran("SİPARİŞLER", () => new frmSiparisler()),
                Ekran("CİHAZLAR", () => new frmCihazlar()),
                Ekran("SIYIRMA ETİKETLERİ", () => new SiyirmaGirisi.frmYazdirmaListesi(new SiyirmaGirisi.Uretim() { UretimZamani = DateTime.Now, Personel = clsGenel.User?.Unvan, Girenler = new List<SiyirmaGirisi.Islemler>(), Cikanlar = new List<SiyirmaGirisi.Islemler>() }, SiyirmaGirisi.YazdirmaIslemi.YazdirmaYerleri.UretimIslemiBarkodu)),
                KapatButonu()
            });
            base.OnLoad(e);
        }

        private static DevExpress.XtraEditors.SimpleButton Ekran(string metin, Func<Form> ekran)
        {
            return Buton(metin, Color.Blue, null, (s, e) =>
            {
                // Close does not dispose a form shown with ShowDialog, so the using does it.
                using (Form frm = ekran())
                    frm.ShowDialog();
            });
        }
    }
}
