using System;
using System.Drawing;
using System.Linq;

namespace TORLEZO.SiparisListesi
{
    /// <summary>
    /// The warehouse's open orders as buttons (order number, customer, due date), KAPAT first; a
    /// button opens that order's lines.
    /// </summary>
    public class frmSiparisler : frmButonListesi
    {
        public frmSiparisler() : base("SİPARİŞLER") { }

        protected override void OnLoad(EventArgs e)
        {
            ButonlariOlustur(new[] { KapatButonu() }.Concat(clsSiparisler.Instance.Siparisler_().Select(s =>
                Buton(string.Format("{0}\r\n{1}\r\n{2:d}", s.SiparisNo, s.Cari, s.TerminTarihi), Color.Blue, s, BtnSiparis_Click))));
            base.OnLoad(e);
        }

        private void BtnSiparis_Click(object sender, EventArgs e)
        {
            using (frmSiparisSatirlari frm = new frmSiparisSatirlari((SiparisModel)((DevExpress.XtraEditors.SimpleButton)sender).Tag))
                frm.ShowDialog();
        }
    }
}
