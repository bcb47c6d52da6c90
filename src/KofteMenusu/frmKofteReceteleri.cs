using MyLibrary;
using System;
using System.Data;
using System.Drawing;
using System.Linq;

namespace TORLEZO.KofteMenusu
{
    /// <summary>
    /// The meatball recipes of UrunID as buttons, KAPAT first. ReceteID is above 0 when one is chosen.
    /// </summary>
    public class frmKofteReceteleri : frmButonListesi
    {
        public int UrunID { get; set; }
        public int ReceteID { get; set; }

        public frmKofteReceteleri() : base("REÇETE SEÇİMİ") { }

        protected override void OnLoad(EventArgs e)
        {
            // Only recipes of this product with ACIKLAMASI 'M' and DURUMU 0 are listed, ordered by
            // KODU. The LEFT JOIN keeps a recipe even when no material row matches.
            DataTable dt = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, $"SELECT RB.ID, RB.KODU, MZ.ACIKLAMASI FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_RECETE_B RB LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME MZ ON RB.URUN_ID = MZ.ID WHERE RB.URUN_ID = @URUN_ID AND RB.ACIKLAMASI = 'M' AND RB.DURUMU = 0 ORDER BY RB.KODU", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari() { Parametre = UrunID, ParametreAdi = "@URUN_ID" });
            // The Tag holds the recipe ID as a boxed int, cast back on click. KAPAT leaves
            // ReceteID as it was.
            ButonlariOlustur(new[] { KapatButonu() }.Concat(dt.Rows.Cast<DataRow>().Select(dr =>
                Buton(dr[1]._ToString() + Environment.NewLine + dr[2]._ToString(), Color.Blue, dr[0]._ToIntegerR(), (s, a) => { ReceteID = (int)((DevExpress.XtraEditors.SimpleButton)s).Tag; Close(); }))));
            base.OnLoad(e);
        }
    }
}
