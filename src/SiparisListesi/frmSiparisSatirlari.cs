/*
 * Shows the lines of one order as large touch buttons in a scrollable panel, with a red close
 * button in the first slot. On Load the form fetches lines through
 * clsSiparisler.SiparisSatirlari(_model.ID) and places them left to right in rows. Clicking a line
 * stores it in VeriBilgisi without closing the form, so a caller can read the last pick after
 * closing. SiparisModel and SiparisSatirlari are plain data carriers.
 */
using DevExpress.Utils;
using MyLibrary;
using TORLEZO.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace TORLEZO.SiparisListesi
{
    public partial class frmSiparisSatirlari : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The model must not be null, because Load reads _model.ID.
        /// </summary>
        public frmSiparisSatirlari(SiparisModel model)
        {
            InitializeComponent();
            _model = model;
        }

        private void frmSiparisSatirlari_Load(object sender, EventArgs e)
        {
            ButonlariOlustur();
        }

        /// <summary>
        /// Buttons are 300 wide on a 335 stride, so the close button holds slot 1 at x=20 and the
        /// first line starts at x=355 with count 2. Before each next slot, a row wraps if
        /// (count+1)*335 exceeds the group width. At width 800, 3*335=1005 wraps to (20,160), then
        /// 2*335=670 fits at x=355, giving two per row.
        /// </summary>
        private void ButonlariOlustur()
        {
            int x = 355;
            int y = 30;
            int count = 2;

            KapatButonu();
            foreach (SiparisSatirlari veri in clsSiparisler.Instance.SiparisSatirlari(_model.ID))
            {
                DevExpress.XtraEditors.SimpleButton btnData = new DevExpress.XtraEditors.SimpleButton();
                // The Tag keeps the line so the click handler can recover it from the sender.
                btnData.Tag = veri;
                btnData.Appearance.Font = new Font("Tahoma", 15F, FontStyle.Bold);
                btnData.Appearance.Options.UseFont = true;
                btnData.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                btnData.Location = new Point(x, y);
                btnData.LookAndFeel.SkinMaskColor = Color.Blue;
                btnData.LookAndFeel.SkinMaskColor2 = Color.Blue;
                btnData.LookAndFeel.UseDefaultLookAndFeel = false;
                btnData.Name = "btnData";
                btnData.Size = new Size(300, 100);
                // The text shows the description, then "Adet x AdetMiktar Birim" on a second line.
                btnData.Text = string.Format("{0}\r\n{1} x {2} {3}", veri.UrunAciklamasi, veri.Adet, veri.AdetMiktar, veri.Birim);
                btnData.Click += BtnData_Click;
                scrRoll.Controls.Add(btnData);
                if ((count + 1) * 335 > groupControl2.Width)
                {
                    count = 1;
                    x = 20;
                    y += 130;
                }
                else
                {
                    count++;
                    x += 335;
                }
            }
        }

        private void KapatButonu()
        {
            DevExpress.XtraEditors.SimpleButton btnKapat = new DevExpress.XtraEditors.SimpleButton();
            btnKapat.Appearance.Font = new Font("Tahoma", 15F, FontStyle.Bold);
            btnKapat.Appearance.Options.UseFont = true;
            btnKapat.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnKapat.Location = new Point(20, 30);
            btnKapat.LookAndFeel.SkinMaskColor = Color.Red;
            btnKapat.LookAndFeel.SkinMaskColor2 = Color.Red;
            btnKapat.LookAndFeel.UseDefaultLookAndFeel = false;
            btnKapat.Name = "btnData";
            btnKapat.Size = new Size(300, 100);
            btnKapat.Text = "KAPAT";
            btnKapat.Click += BtnKapat_Click;
            scrRoll.Controls.Add(btnKapat);
        }

        private void BtnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each click overwrites the previous pick; VeriBilgisi stays null until a line button is
        /// clicked.
        /// </summary>
        private void BtnData_Click(object sender, EventArgs e)
        {
            VeriBilgisi = (sender as DevExpress.XtraEditors.SimpleButton).Tag as SiparisSatirlari;
        }

        private SiparisModel _model;
        public SiparisSatirlari VeriBilgisi { get; set; }
    }
    public class SiparisModel
    {
        public int ID { get; set; }
        public string SiparisNo { get; set; }
        public DateTime Tarih { get; set; }
        public string Cari { get; set; }
        public DateTime TerminTarihi { get; set; }
    }

    public class SiparisSatirlari
    {
        public string UrunAciklamasi { get; set; }
        public int Miktar { get; set; }
        public string Birim { get; set; }
        public int Adet { get; set; }
        public double AdetMiktar { get; set; }
    }
}
