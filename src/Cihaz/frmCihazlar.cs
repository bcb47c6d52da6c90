using DevExpress.XtraEditors;
using MyLibrary;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORLEZO.Cihaz
{
    /// <summary>
    /// The station's scales: a button per device, a new device below. A device button deletes the
    /// device after asking; with Secim set it picks the device into Model instead.
    /// </summary>
    public class frmCihazlar : frmButonListesi
    {
        public bool Secim { get; set; }
        public CihazModal Model { get; set; }

        private readonly GroupControl grpYeni = new GroupControl();
        private readonly ComboBox cmbTipi = new ComboBox();
        private readonly TextBox txtAdi = new TextBox(), txtPort = new TextBox(), txtBaudHizi = new TextBox(), txtVeriHizi = new TextBox(),
            txtIpAdres = new TextBox(), txtIpPort = new TextBox(), txtTrimleme = new TextBox();

        public frmCihazlar() : base("CİHAZLAR")
        {
            groupControl2.Text = "CİHAZ LİSTESİ";
            cmbTipi.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipi.Items.AddRange(new object[] { "SERİ PORT TERAZİ", "IP TERAZİ" });
            // The item index is the stored CIHAZ_TIPI (0 serial, 1 IP), since BtnKaydet_Click
            // saves SelectedIndex as it is. Reordering the items changes what is saved.
            cmbTipi.SelectedIndex = 1;
            txtBaudHizi.Text = "9600";
            txtVeriHizi.Text = "8";
            txtTrimleme.Text = "kg";

            TableLayoutPanel alanlar = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 4, AutoScroll = true, Font = new Font("Tahoma", 12F, FontStyle.Bold) };
            // With four columns, each row of the table holds two label and box pairs.
            var kutular = new (string, Control)[] { ("ADI", txtAdi), ("TİPİ", cmbTipi), ("SERİ PORT", txtPort), ("BAUD HIZI", txtBaudHizi), ("VERİ BİTİ", txtVeriHizi), ("IP ADRESİ", txtIpAdres), ("IP PORT", txtIpPort), ("TRİMLEME", txtTrimleme) };
            foreach (var (baslik, kutu) in kutular)
            {
                kutu.Width = 160;
                alanlar.Controls.Add(new Label() { Text = baslik, AutoSize = false, Width = 120, Height = 30, TextAlign = ContentAlignment.MiddleRight });
                alanlar.Controls.Add(kutu);
            }
            SimpleButton btnKaydet = Buton("KAYDET", Color.Green, null, BtnKaydet_Click);
            btnKaydet.Dock = DockStyle.Right;
            btnKaydet.Width = 160;
            grpYeni.Text = "YENİ CİHAZ";
            grpYeni.Dock = DockStyle.Bottom;
            grpYeni.Height = 190;
            grpYeni.Controls.Add(alanlar);
            grpYeni.Controls.Add(btnKaydet);
            Controls.Add(grpYeni);
        }

        protected override void OnLoad(EventArgs e)
        {
            // In picking mode the new-device panel is hidden, so a device button only picks.
            grpYeni.Visible = !Secim;
            Listele();
            base.OnLoad(e);
        }

        private void Listele()
        {
            // KAPAT comes first, then the devices in ID order. A serial device shows its PORT, any
            // other type shows IP:port.
            ButonlariOlustur(new[] { KapatButonu() }.Concat(clsCihazlar.Instance.cihazListesi().Select(c =>
                Buton(c.CIHAZ_ADI + Environment.NewLine + (c.CIHAZ_TIPI == 0 ? c.PORT : c.IP_ADRES + ":" + c.IP_PORT), Color.Blue, c, BtnCihaz_Click))));
        }

        private void BtnCihaz_Click(object sender, EventArgs e)
        {
            // The Tag holds the CihazModal set in Listele. KAPAT has its own handler and never
            // reaches here.
            CihazModal cihaz = (sender as SimpleButton).Tag as CihazModal;
            if (Secim)
            {
                Model = cihaz;
                Close();
            }
            else if (MessageBox.Show(cihaz.CIHAZ_ADI + " cihazı silinsin mi?", "KULLANICI BİLGİSİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The list is rebuilt whatever CihazSil returns.
                clsCihazlar.Instance.CihazSil(cihaz.ID);
                Listele();
            }
        }

        private void BtnKaydet_Click(object sender, EventArgs e)
        {
            // Only the name is required; the other fields are saved as typed.
            if (txtAdi.Text._ToStringIsEmpty())
            {
                MessageBox.Show("Cihaz adı girilmemiştir.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            CihazModal cihaz = new CihazModal() { CIHAZ_ADI = txtAdi.Text, CIHAZ_TIPI = cmbTipi.SelectedIndex, PORT = txtPort.Text, BAUND_HIZI = txtBaudHizi.Text._ToIntegerR(), VERI_HIZI = txtVeriHizi.Text._ToIntegerR(), IP_ADRES = txtIpAdres.Text, IP_PORT = txtIpPort.Text._ToIntegerR(), TRIMLEME = txtTrimleme.Text };
            if (clsCihazlar.Instance.CihazKaydet(cihaz))
            {
                // Only the name is cleared, so the next device can be added with the same
                // settings.
                txtAdi.Text = "";
                Listele();
            }
            else
                MessageBox.Show("KAYIT HATASI.\nHATA MESAJI: " + MyConnect.Instance.exp.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
