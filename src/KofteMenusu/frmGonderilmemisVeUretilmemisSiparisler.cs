using MyLibrary;
using System;
using System.Data;
using System.Drawing;
using System.Linq;

namespace TORLEZO.KofteMenusu
{
    /// <summary>
    /// The open order lines of the station's warehouse that are not shipped in full, as buttons,
    /// KAPAT first. SatirBilgisi is the chosen line (null when closed without a choice): 0 line ID,
    /// 1 order number, 2 product ID, 3 product, 4 delivery date, 5 customer, 6 unit, 7 quantity
    /// still to ship.
    /// </summary>
    public class frmGonderilmemisVeUretilmemisSiparisler : frmButonListesi
    {
        public enum UretimTipi
        {
            RecetedenUretim
        }

        public UretimTipi uretimTipi { get; set; }
        public DataRowView SatirBilgisi { get; set; }

        public frmGonderilmemisVeUretilmemisSiparisler() : base("GÖNDERİLMEMİŞ SİPARİŞLER") { }

        protected override void OnLoad(EventArgs e)
        {
            string firma = clsGenel.IstasyonBilgileri.FirmaKodu;
            // Deliveries (types 3 and 7) are netted against the lines as in clsSiparisler. For a
            // production from a recipe, only products with an active meatball recipe are listed.
            string sql = $@"WITH IRS AS (SELECT FS.SIPARIS_SATIR_ID, SUM(FS.MIKTAR) MKT FROM LANRERO_{firma}_FBASLIK AS FB INNER JOIN LANRERO_{firma}_FSATIR FS ON FB.ID = FS.BASLIK_ID WHERE FB.SILEN_KULLANICI IS NULL AND FB.IPTAL_EDEN IS NULL AND FS.SIPARIS_SATIR_ID IS NOT NULL AND FB.TUR IN (3, 7) GROUP BY FS.SIPARIS_SATIR_ID)
SELECT SS.ID, SB.FIS_NO, SS.ITEM_ID, MZ.ACIKLAMASI, SB.TESLIM_TARIHI, CR.ACIKLAMASI AS CARI, MB.KODU, CAST(SS.MIKTAR - ISNULL(IRS.MKT, 0) AS FLOAT) AS MIKTAR
FROM LANRERO_{firma}_SIPARIS_S SS INNER JOIN LANRERO_{firma}_SIPARIS_B SB ON SS.BASLIK_ID = SB.ID LEFT OUTER JOIN LANRERO_{firma}_MALZEME MZ ON SS.ITEM_ID = MZ.ID LEFT OUTER JOIN LANRERO_{firma}_CARILER CR ON SB.CARI_ID = CR.ID LEFT OUTER JOIN LANRERO_{firma}_MALZEME_BIRIMI MB ON SS.BIRIM_ID = MB.ID LEFT OUTER JOIN IRS ON IRS.SIPARIS_SATIR_ID = SS.ID
WHERE SB.MANUEL_KAPAT = 0 AND SB.SILEN_KULLANICI IS NULL AND SB.IPTAL_EDEN IS NULL AND SB.TUR = 1 AND SB.AMBAR_ID = @AMBAR_ID AND SS.MIKTAR > ISNULL(IRS.MKT, 0)
{(uretimTipi == UretimTipi.RecetedenUretim ? $"AND EXISTS (SELECT 1 FROM LANRERO_{firma}_RECETE_B RB WHERE RB.URUN_ID = SS.ITEM_ID AND RB.ACIKLAMASI = 'M' AND RB.DURUMU = 0)" : "")}
ORDER BY SB.TESLIM_TARIHI, SB.FIS_NO";
            DataView satirlar = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, sql, CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari() { Parametre = clsGenel.IstasyonBilgileri.AmbarID, ParametreAdi = "@AMBAR_ID" }).DefaultView;
            ButonlariOlustur(new[] { KapatButonu() }.Concat(satirlar.Cast<DataRowView>().Select(drv =>
                Buton(string.Format("{0}\r\n{1}\r\n{2} {3}", drv[3], drv[5], drv[7]._ToDoubleR(), drv[6]), Color.Blue, drv, (s, a) => { SatirBilgisi = (DataRowView)((DevExpress.XtraEditors.SimpleButton)s).Tag; Close(); }))));
            base.OnLoad(e);
        }
    }
}
